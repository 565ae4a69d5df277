/*
 * Runs a setup dialog for a coaxial one-port calibration on test ports 1 and 2. On subscribe,
 * updateThisForm copies each port's connector, sex, load selection and load type from the
 * calibrator's parameter set for the current CalMethod into the per-port objects in CollObj, then
 * shows them in the combo boxes, radio buttons and check boxes. User edits change those per-port
 * objects through the handlers below. The OK button checks that at least one port is ticked, then
 * updateMTVariables writes the per-port values back into the same parameter set and closes the
 * form. Connector, shared with the base dialog, encodes and decodes combo-box indexes and must get
 * the calibrator, line type and method before any list is filled.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public class OnePortTwoPortCoaxialDlg : SolriFen.TablesDialogsComponents.Dialogs.BaseRFCalDialogControl2
	{
		/// <summary>
		/// Per-port state shared by every handler; each item carries its own combo box, check box,
		/// ids, sex, load selection and load type, and is looked up by port number.
		/// </summary>
		private SolriFen.TablesDialogsComponents.Dialogs.IOnePortCalObjCollection collObj= new SolriFen.TablesDialogsComponents.Dialogs.OnePortCalObjCollection(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2);
		/// <summary>
		/// Points to the base class's m_Connector, assigned in the constructor, so combo-box
		/// decoding and encoding go through the same object the base dialog uses.
		/// </summary>
		protected SolriFen.TablesDialogsComponents.Dialogs.ConnectorList Connector;
		public SolriFen.TablesDialogsComponents.Dialogs.IOnePortCalObjCollection CollObj
		{get{return collObj;} set{collObj=value;}}

		protected PortSel Port= new PortSel();

		#region SUCKED from AC_OnePortTwoPortCoaxialSetupDlg
		protected System.Windows.Forms.Button cancelButton;
		protected System.Windows.Forms.NumericUpDown refImpedancePE;
		protected System.Windows.Forms.Label refImpedanceLabel;
		protected System.Windows.Forms.Button standardInfoButton;
		protected System.Windows.Forms.Label selectStandardLabel;
		protected System.Windows.Forms.ComboBox standardSel;
		protected System.Windows.Forms.Button applyButton;
		protected System.Windows.Forms.ComboBox standardSel2;
		protected System.Windows.Forms.Label selectStandardLabel2;
		protected System.Windows.Forms.Button standardInfoButton2;
		protected System.Windows.Forms.GroupBox port2GroupBox1;
		protected System.Windows.Forms.GroupBox port1GroupBox;
		protected System.Windows.Forms.CheckBox testPort1CheckBox;
		protected System.Windows.Forms.CheckBox testPort2CheckBox;

		#endregion 

		private System.Windows.Forms.Label p2SelectLoadTypeLO;
		protected System.Windows.Forms.Panel p2SelectBBLoadPanel;
		private System.Windows.Forms.RadioButton p2Load2;
		private System.Windows.Forms.RadioButton p2Load1;
		private System.Windows.Forms.Label p2SelectBBTypeLO;
		private System.Windows.Forms.RadioButton p2SlidingLoad;
		private System.Windows.Forms.RadioButton p2BBLoad;
		protected System.Windows.Forms.Panel p1SelectBBLoadPanel;
		private System.Windows.Forms.RadioButton p1Load2;
		private System.Windows.Forms.RadioButton p1Load1;
		private System.Windows.Forms.Label p1SelectBBLoadLO;
		private System.Windows.Forms.RadioButton p1SlidingLoad;
		private System.Windows.Forms.RadioButton p1BBLoad;
		private System.Windows.Forms.Label p1SelectLoadTypeLO;
		protected System.Windows.Forms.Label p2Note1;
		protected System.Windows.Forms.Label p1Note1;
		protected System.Windows.Forms.Label generalNote;
		protected System.Windows.Forms.Panel p2SelectLoadTypePanel;
		protected System.Windows.Forms.Panel p1SelectLoadTypePanel;
		private System.Windows.Forms.Panel port1Panel;
		private System.Windows.Forms.Panel port2Panel;
		protected System.Windows.Forms.Button LoadCalKitPort1;
		private System.Windows.Forms.Button LoadCalKitPort2;


		private System.ComponentModel.IContainer components = null;


		public OnePortTwoPortCoaxialDlg() 
		{
			InitializeComponent();

			// The connector must be aliased before anything calls updateConnectorInfo or the
			// decode methods, which all go through Connector.
			Connector=m_Connector;
			refImpedanceLabel.Text="Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

			// Binds each port object to its own combo box and check box, so loops over CollObj can
			// refill either port's list and label without knowing which controls belong to it.
			CollObj[MTEnum.PortNumberEnum.Port1].SetComboBoxObj(standardSel, testPort1CheckBox);
			CollObj[MTEnum.PortNumberEnum.Port2].SetComboBoxObj(standardSel2, testPort2CheckBox);

			// setup initial port test ui
			testPort1CheckBox.Checked=true;
			port2GroupBox1.Visible=false;
			testPort2CheckBox.Checked=false;
			testPort1CheckBox.Enabled=false;
			generalNote.Visible=false;


		}

		/// <summary>
		/// Each access reads through MTCalibrator, so these always reflect the calibrator's current
		/// parameter objects rather than a copy kept by the dialog.
		/// </summary>
		protected AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXCalPortCollection SOLXport{get{return MTCalibrator.SolxParams.PortConnectors;}}
		protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTCalPortCollection SSLTport{get{return MTCalibrator.SSLTParams.PortConnectors;}}
		protected AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTCalPortCollection SSSTport{get{return MTCalibrator.SSSTParams.PortConnectors;}}

		#region a few case specific properties
		/// <summary>
		/// Each pair of properties below is a shortcut to the same field on the port 1 or port 2
		/// object in CollObj, used by the combo-box handlers.
		/// </summary>
		protected SOLXConnectorId SOLXId
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port1].SOLXId;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port1].SOLXId=value;}
		}

		protected SOLXConnectorId SOLX2Id
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port2].SOLXId;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port2].SOLXId=value;}
		}

		protected SSLTConnectorId SSLTId
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port1].SSLTId;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port1].SSLTId=value;}
		}

		protected SSLTConnectorId SSLT2Id
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port2].SSLTId;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port2].SSLTId=value;}
		}

		protected SSSTConnectorId SSSTId
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port1].SSSTId;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port1].SSSTId=value;}
		}
		protected SSSTConnectorId SSST2Id
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port2].SSSTId;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port2].SSSTId=value;}
		}

		#endregion		



		#region SOLPort properties derived from AC_OnePortTwoPortCoaxialSetupDlg
		/// <summary>
		/// Port 1 and port 2 sex are stored separately, so decoding one combo box never changes the
		/// other port's sex.
		/// </summary>
		protected MTEnum.ConnectorSex ConnectorSex
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port1].ConnectorSex;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port1].ConnectorSex=value;}
		}

		protected MTEnum.ConnectorSex Connector2Sex
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port2].ConnectorSex;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port2].ConnectorSex=value;}
		}



		/// <summary>
		/// Reads or sets the port number held by the first or second item; the loops below use this
		/// value, not the item's position, to index the calibrator's port collections.
		/// </summary>
		protected MTEnum.PortNumberEnum  PortSelection
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port1].PortSelection;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port1].PortSelection=value;}
		}

		protected MTEnum.PortNumberEnum  Port2Selection
		{
			get
			{return CollObj[MTEnum.PortNumberEnum.Port2].PortSelection;}
			set
			{this.CollObj[MTEnum.PortNumberEnum.Port2].PortSelection=value;}
		}
		#endregion 


		/// <summary>
		/// On subscribe the form is refreshed first, then the three user-defined table dialogs are
		/// hooked so that editing any of them reloads the connector lists. Removal with a new
		/// delegate works because C# delegates compare equal on target and method.
		/// </summary>
		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents (subscribe);
			if(subscribe)
			{
				updateThisForm();
				// event to update sel if user def table is edited.

				((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent+=new SolriFen.TablesDialogsComponents.Dialogs.ValueChangedEventHandler(OnePortTwoPortCoaxialDlg_ValueChangedEvent);
				((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent+=new ValueChangedEventHandler(OnePortTwoPortCoaxialDlg_ValueChangedEvent);
				((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent+=new ValueChangedEventHandler(OnePortTwoPortCoaxialDlg_ValueChangedEvent);
			
				// The SSST subclass hides port 1's broadband load picker; the same panel stays
				// visible for every other dialog type.
				if (this is SolriFen.TablesDialogsComponents.OnePortTwoPortCoaxialSSSTDlg)
					p1SelectBBLoadPanel.Visible=false;
				
			}
			else
			{
				((UserDefineSOLLDlg)DialogCollections["UserDefineSOLLDialog"]).ValueChangedEvent-=new ValueChangedEventHandler(OnePortTwoPortCoaxialDlg_ValueChangedEvent);
				((UserDefineSSLLDlg)DialogCollections["UserDefineSSLLDialog"]).ValueChangedEvent-=new ValueChangedEventHandler(OnePortTwoPortCoaxialDlg_ValueChangedEvent);
				((UserDefineSSSDlg)DialogCollections["UserDefineSSSDialog"]).ValueChangedEvent-=new ValueChangedEventHandler(OnePortTwoPortCoaxialDlg_ValueChangedEvent);
			}
		}

		/// <summary>
		/// Any change in a user-defined SOLL, SSLL or SSS table can add or rename entries, so both
		/// ports' lists are rebuilt.
		/// </summary>
		void OnePortTwoPortCoaxialDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
		{
			updateConnectorInfo();
		}


		/// <summary>
		/// Shows one port object's load selection and load type in that port's radio buttons. Ports
		/// other than 1 and 2 fall through the switch and change nothing. Checking a sliding or
		/// broadband button raises the sliding-load handler, which writes the same load type back.
		/// </summary>
		private void updatePortInfo(IOnePortCalObj t)
		{
			switch(t.PortSelection)
			{
				case MTEnum.PortNumberEnum.Port1:
					if(t.LoadSelection==MTEnum.LoadSelection.Load1)
						p1Load1.Checked=true;
					else
						p1Load2.Checked=true;

					if(t.LoadType==MTEnum.LoadType.Broadband)					
						p1BBLoad.Checked=true;					
					else					
						p1SlidingLoad.Checked=true;					
					break;
				case MTEnum.PortNumberEnum.Port2:
					if(t.LoadSelection==MTEnum.LoadSelection.Load1)
						p2Load1.Checked=true;
					else
						p2Load2.Checked=true;

					if(t.LoadType==MTEnum.LoadType.Broadband)
						p2BBLoad.Checked=true;					
					else					
						p2SlidingLoad.Checked=true;
					break;
			}
		}


		/// <summary>
		/// Asks Connector to refresh its type list, then for each port clears and refills the combo
		/// box, selects the text Connector encodes for that port and method, and rewrites the
		/// check-box label. Inside the loop, CollObj names the loop item, not the property.
		/// </summary>
		virtual protected void updateConnectorInfo()
		{
			Connector.getCorrectConnectorType();

			foreach(IOnePortCalObj CollObj in CollObj)
			{
				CollObj.StandardSel.Items.Clear();
				CollObj.StandardSel.Items.AddRange(Connector.ConnectorType);
				CollObj.StandardSel.Text=Connector.EncodeCoaxConnector(CollObj, CalMethod);
				updateTestPortConnectorLabel(CollObj);
			}
		}


		private AC_MiddleTierPublic.PostProcessing.Calibration.ILoadTypeSubSetCollection LoadTypesColl{get{return MTCalibrator.LoadTypeCollection;}}

		#region someshit
		/// <summary>
		/// Maps Port1..Port4 to CalNum P1..P4; for example Port3 gives P3. Any other port returns
		/// the default CalNum value produced by the parameterless constructor.
		/// </summary>
		private  AC_MiddleTierPublic.MTEnum.CalNum GetCorrespondingCalNumGivenPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
		{
			AC_MiddleTierPublic.MTEnum.CalNum c= new AC_MiddleTierPublic.MTEnum.CalNum();
			switch(p)
			{
				case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1:					
					c=AC_MiddleTierPublic.MTEnum.CalNum.P1;
					break;
				case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2:					
					c=AC_MiddleTierPublic.MTEnum.CalNum.P2;
					break;
				case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3:					
					c=AC_MiddleTierPublic.MTEnum.CalNum.P3;
					break;
				case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4:					
					c=AC_MiddleTierPublic.MTEnum.CalNum.P4;
					break;
			}
			return c;
		}
		#endregion 
	

		/// <summary>
		/// Connector is given the calibrator, line type and method first because
		/// updateConnectorInfo at the end relies on them. Then each port object is loaded from the
		/// SOLX, SSLT or SSST port collection chosen by CalMethod, indexed by the object's own
		/// PortSelection.
		/// </summary>
		virtual protected void updateThisForm()
		{			
			Connector.MTCalibrator=	MTCalibrator;
			Connector.LineType=LineType;
			Connector.CalMethod=CalMethod;

			this.Text="Full One Port Cal" + NameOfDialog();
			foreach(IOnePortCalObj CollObj in CollObj)
        	{
				switch(CalMethod)
				{
						// SOLT and OSLN share the SOLX parameter set; any method not listed leaves
						// ids, sex and load selection unchanged but still reads the load type
						// below.
						case MTEnum.CalMethod.SOLT:
					case MTEnum.CalMethod.OSLN:
						CollObj.SOLXId=SOLXport[CollObj.PortSelection].Connector.ConnectorType;
						CollObj.ConnectorSex=SOLXport[CollObj.PortSelection].Connector.ConnectorSex;
						CollObj.LoadSelection=SOLXport[CollObj.PortSelection].LoadSelection;
					break;

				case MTEnum.CalMethod.SSLT:
					CollObj.SSLTId=SSLTport[CollObj.PortSelection].Connector.ConnectorType;
					CollObj.ConnectorSex=SSLTport[CollObj.PortSelection].Connector.ConnectorSex;
					CollObj.LoadSelection=SSLTport[CollObj.PortSelection].LoadSelection;
				break;
				
				case MTEnum.CalMethod.SSST:
					CollObj.SSSTId=SSSTport[CollObj.PortSelection].Connector.ConnectorType;
					CollObj.ConnectorSex=SSSTport[CollObj.PortSelection].Connector.ConnectorSex;
					CollObj.LoadSelection=SSSTport[CollObj.PortSelection].LoadSelection;
				break;
				}
				// The load type comes from a separate collection keyed by CalNum, so the port is
				// first mapped through GetCorrespondingCalNumGivenPort.
				CollObj.LoadType=LoadTypesColl[GetCorrespondingCalNumGivenPort(CollObj.PortSelection)].LoadType;
				updatePortInfo(CollObj);
			}
			// In P2Port mode the reference impedance is shown but cannot be edited.
			if(SystemControl.ValleNor==MTEnum.ValleNor.P2Port)
			{
				refImpedancePE.Enabled=false;
			}

			

			// Setting a NumericUpDown value outside its Minimum or Maximum throws
			// ArgumentOutOfRangeException, so the calibrator's impedance must be in the control's
			// range.
			refImpedancePE.Value=Convert.ToDecimal(MTCalibrator.RefImpedance); 
			
			// This assignment replaces the title set earlier in the method, so this is the title
			// shown.
			this.Text="One Port Cal Setup" + NameOfDialog();
			updateConnectorInfo();			
		}

		/// <summary>
		/// Builds the check-box text as the port object's Label followed by the connector label in
		/// parentheses; for Label "Test Port 1" and connector label "X" it gives "Test Port 1(X)".
		/// </summary>
		virtual protected void updateTestPortConnectorLabel(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
		{
			IOnePortCalObj Obj = CollObj[p];
			Obj.TestPortCheckBox.Text=Obj.Label + "(" + Connector.GetCoaxConnectorLabel(Obj, CalMethod) + ")" ;
		}
		virtual protected void updateTestPortConnectorLabel(IOnePortCalObj r)
		{
			r.TestPortCheckBox.Text=r.Label + "(" + Connector.GetCoaxConnectorLabel(r, CalMethod) + ")" ;
		}

		virtual protected void updateTestPort1ConnectorLabel()
		{
			this.updateTestPortConnectorLabel(CollObj[MTEnum.PortNumberEnum.Port1]);			
		}
		virtual protected void updateTestPort2ConnectorLabel()
		{
			updateTestPortConnectorLabel(CollObj[MTEnum.PortNumberEnum.Port2]);
		}
		/// <summary>
		/// Returns a CalPort built by its parameterless constructor; updateMTVariables stores this
		/// value in MTCalibrator.PortSelection.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.CalPort GetCalPort()
		{
			AC_MiddleTierPublic.MTEnum.CalPort c=new AC_MiddleTierPublic.MTEnum.CalPort();
			return c;
		}
		/// <summary>
		/// Copies each port object's SOLX id, sex and load selection into the calibrator and writes
		/// its load type back through the CalNum mapping. IsPortUsedInCal is true only for Port1
		/// and false for every other port, whatever the check boxes show.
		/// </summary>
		private void updateMTSOLX()
		{	
			AC_MiddleTierPublic.MTEnum.PortNumberEnum port;
			foreach(IOnePortCalObj CollObj in CollObj)
			{
				port=CollObj.PortSelection;
				SOLXport[port].Connector.ConnectorType=CollObj.SOLXId;
				SOLXport[port].Connector.ConnectorSex=CollObj.ConnectorSex;				
				SOLXport[port].LoadSelection=CollObj.LoadSelection;
			
				if(port==AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1)
				{
					((AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort)SOLXport[port]).IsPortUsedInCal=true;
				}
				else
				{
					((AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort)SOLXport[port]).IsPortUsedInCal=false;
				}
				LoadTypesColl[GetCorrespondingCalNumGivenPort(port)].LoadType=CollObj.LoadType;
					
			}
			
		}	
		/// <summary>
		/// Same copy for SSLT, except that IsPortUsedInCal follows each port's test check box.
		/// </summary>
		private void updateMTSSLT()
		{
			AC_MiddleTierPublic.MTEnum.PortNumberEnum port;
			foreach(IOnePortCalObj CollObj in CollObj)
        	{
				port=CollObj.PortSelection;
				SSLTport[port].Connector.ConnectorType=CollObj.SSLTId;
				SSLTport[port].Connector.ConnectorSex=CollObj.ConnectorSex;				
				SSLTport[port].LoadSelection=CollObj.LoadSelection;
				((AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort)SSLTport[port]).IsPortUsedInCal=CollObj.TestPortCheckBox.Checked;
				LoadTypesColl[GetCorrespondingCalNumGivenPort(port)].LoadType=CollObj.LoadType;

			}

		}
		/// <summary>
		/// Same copy for SSST with IsPortUsedInCal taken from the check box; unlike the other two,
		/// it does not write the load type collection.
		/// </summary>
		private void updateMTSSST()
		{
			AC_MiddleTierPublic.MTEnum.PortNumberEnum port;
			foreach(IOnePortCalObj CollObj in CollObj)
        	{
				port=CollObj.PortSelection;
				SSSTport[port].Connector.ConnectorType=CollObj.SSSTId;
				SSSTport[port].Connector.ConnectorSex=CollObj.ConnectorSex;				
				SSSTport[port].LoadSelection=CollObj.LoadSelection;
				((AC_MiddleTierPublic.PostProcessing.Calibration.ICalPort)SSSTport[port]).IsPortUsedInCal=CollObj.TestPortCheckBox.Checked;
		        
			}
		}
		/// <summary>
		/// Writes the impedance first, then the per-port values for the current method, then the
		/// port selection. An exception stops the remaining writes and is only logged, and finally
		/// still sets SendCommit, so a partial update is committed as well.
		/// </summary>
		virtual protected void updateMTVariables()
		{
			try
			{
			MTCalibrator.RefImpedance=Convert.ToDouble(refImpedancePE.Value);

			switch(CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.OSLN:
					updateMTSOLX();
				break;
				case MTEnum.CalMethod.SSLT:
					updateMTSSLT();
				break;
				case MTEnum.CalMethod.SSST:
					updateMTSSST();
				break;
			}
		
				MTCalibrator.PortSelection=GetCalPort();
			}
			catch(Exception Fred)
			{
				WriteErrorToEventLog("Error in updating onePortTwoPortCoaxial params: " + Fred.Message);
			}
			finally
			{
				SendCommit=true;

			}


		}

		/// <summary>
		/// Returns false only when both test ports are unticked; one ticked port is enough.
		/// </summary>
		protected bool ValidatePortSelection()
		{
			bool result=true;
			if((!testPort1CheckBox.Checked)&&(!testPort2CheckBox.Checked))
			{
				result=false;
			}
			return result;
		}

		#region SUCKEDFROMAC_OnePortTwoPortCoaxialSetupDlg
		/// <summary>
		/// On a failed check the form stays open with nothing written; otherwise the calibrator is
		/// updated before the form closes, so the values are in place when the caller sees the
		/// dialog close.
		/// </summary>
		private void applyButton_Click(object sender, System.EventArgs e)
		{
			
			if(!ValidatePortSelection())
			{
				MessageBox.Show(this, "At least one port must be selected.", "Not Allowed.", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{			
				updateMTVariables();
				this.Close();
			}

		}

		#region should be simplified in the future

		/// <summary>
		/// These copy the id and sex from the chosen port object into the caller's variables;
		/// whatever the caller passed in is overwritten.
		/// </summary>
		private void getAppropriateSOLXConnectorInfo(AC_MiddleTierPublic.MTEnum.PortNumberEnum port, ref SOLXConnectorId id, ref AC_MiddleTierPublic.MTEnum.ConnectorSex sex)
		{			
				id = CollObj[port].SOLXId;
				sex = CollObj[port].ConnectorSex;
		}
		private void getAppropriateSSLTConnectorInfo(AC_MiddleTierPublic.MTEnum.PortNumberEnum port, ref SSLTConnectorId id, ref AC_MiddleTierPublic.MTEnum.ConnectorSex sex)
		{
				id = CollObj[port].SSLTId;
				sex = CollObj[port].ConnectorSex;
		}
		private void getAppropriateSSSTConnectorInfo(AC_MiddleTierPublic.MTEnum.PortNumberEnum port, ref SSSTConnectorId id, ref AC_MiddleTierPublic.MTEnum.ConnectorSex sex)
		{
				id = CollObj[port].SSSTId;
				sex = CollObj[port].ConnectorSex;
		}
		#endregion 

		/// <summary>
		/// Opens the standard information for port 1 or 2, chosen by the clicked button's Name. An
		/// unknown name keeps the port 1 defaults. The combo-box index picks the user-defined
		/// dialog or the standard-info dialog, which receives that port's id and sex before
		/// changeDialog_Click is called with subDialogName already set.
		/// </summary>
		private void standardInfoButtonGeneric_Click(object sender, System.EventArgs e)
		{		
		
			BaseCalKitDialogControl CalKitDlg= new BaseCalKitDialogControl();

			System.Windows.Forms.ComboBox ThisStandardSel= standardSel;
			AC_MiddleTierPublic.MTEnum.ConnectorSex ThisConnectorSex=this.ConnectorSex;

			AC_MiddleTierPublic.MTEnum.PortNumberEnum port=AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
				
			switch(((Button)sender).Name)
			{
				case "standardInfoButton":
					ThisStandardSel=CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1].StandardSel;
					port=AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1;
					ThisConnectorSex=this.ConnectorSex;
					break;
				case "standardInfoButton2":
					ThisStandardSel=CollObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2].StandardSel;
					port=AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2;
					ThisConnectorSex=this.Connector2Sex;
					break;
				default:
					break;
			}

			CalKitDlg.LineType=this.LineType;
			CalKitDlg.CalMethod=this.CalMethod;

			switch(CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.OSLN:
					SOLXConnectorId ThisSOLXId=SOLXConnectorId.NA;
					getAppropriateSOLXConnectorInfo(port, ref ThisSOLXId, ref ThisConnectorSex);
					// Indexes at or above UserDefineStartIndex are user-defined kits. With no
					// selection the index is -1, which takes the standard path whenever the start
					// index is zero or more.
					if (ThisStandardSel.SelectedIndex >= Connector.UserDefineStartIndex())
					{
						this.subDialogName = "UserDefineSOLLDialog";
						
						((UserDefineSOLLDlg)DialogCollections[subDialogName]).ConnectorId=ThisSOLXId;
						((UserDefineSOLLDlg)DialogCollections[subDialogName]).Sex=ThisConnectorSex;
					}
					else
					{
						subDialogName="StndrdInfoSOLXDialog";
						((StandardInfoSOLXDlg)DialogCollections[subDialogName]).ConnectorId=ThisSOLXId;
						((StandardInfoSOLXDlg)DialogCollections[subDialogName]).Sex=ThisConnectorSex;
					}
					break;
				case MTEnum.CalMethod.SSLT:
				
					SSLTConnectorId ThisSSLTId=SSLTConnectorId.NA;
					getAppropriateSSLTConnectorInfo(port, ref ThisSSLTId, ref ThisConnectorSex);
					if (ThisStandardSel.SelectedIndex >= Connector.UserDefineStartIndex())
					{
						this.subDialogName = "UserDefineSSLLDialog";
						((UserDefineSSLLDlg)DialogCollections[subDialogName]).ConnectorId=ThisSSLTId;
						((UserDefineSSLLDlg)DialogCollections[subDialogName]).Sex=ThisConnectorSex;
					}
					else
					{
						subDialogName = "StndrdInfoSSLDialog";
						((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId=ThisSSLTId;
						((StandardInfoOffsetShortDlg)DialogCollections[subDialogName]).Sex=ThisConnectorSex;
					}
					break;
				case MTEnum.CalMethod.SSST:
					SSSTConnectorId ThisSSSTId=SSSTConnectorId.NA;
					getAppropriateSSSTConnectorInfo(port, ref ThisSSSTId, ref ThisConnectorSex);
					if (ThisStandardSel.SelectedIndex >= Connector.UserDefineStartIndex())
					{
						// Only the SSS dialogs are also given the line type, and the user-defined
						// one the method too.
						this.subDialogName = "UserDefineSSSDialog";
						((UserDefineSSSDlg)DialogCollections[subDialogName]).ConnectorId=ThisSSSTId;
						((UserDefineSSSDlg)DialogCollections[subDialogName]).Sex=ThisConnectorSex;
						((UserDefineSSSDlg)DialogCollections[subDialogName]).LineType = this.LineType;
						((UserDefineSSSDlg)DialogCollections[subDialogName]).CalMethod = this.CalMethod;
					}
					else
					{
						subDialogName = "StndrdInfoSSSDialog";
						((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).ConnectorId=ThisSSSTId;
						((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).Sex=ThisConnectorSex;
						((StandardInfoTripleOffsetShortDlg)DialogCollections[subDialogName]).LineType = this.LineType;
					}
					break;
			}
		
			changeDialog_Click(sender, e);
		}


		protected override void changeDialog_Click(object sender, System.EventArgs e)
		{			
			base.changeDialog_Click (sender, e);
		}



		/// <summary>
		/// Decodes port 1's selected index into the id for the current method.
		/// Connector.ConnectorSex is read after the decode call, so port 1's sex follows
		/// Connector's state once decoding is done. The label is then rebuilt to match.
		/// </summary>
		virtual protected void standardSel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.OSLN:
					SOLXId=Connector.DecodeCoaxSOLX(standardSel.SelectedIndex);
					break;
				case MTEnum.CalMethod.SSLT:
					SSLTId=Connector.DecodeCoaxSSL(standardSel.SelectedIndex);
					break;
				case MTEnum.CalMethod.SSST:
					SSSTId=Connector.DecodeCoaxSSS(standardSel.SelectedIndex);
					break;
			}
			ConnectorSex=Connector.ConnectorSex;

			updateTestPort1ConnectorLabel();
		}


		/// <summary>
		/// Mirror of the port 1 handler for port 2's combo box, writing only the port 2 id and sex.
		/// </summary>
		virtual protected void standardSel2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(CalMethod)
			{
				case MTEnum.CalMethod.SOLT:
				case MTEnum.CalMethod.OSLN:
					SOLX2Id=Connector.DecodeCoaxSOLX(standardSel2.SelectedIndex);
				break;
				case MTEnum.CalMethod.SSLT:
					SSLT2Id=Connector.DecodeCoaxSSL(standardSel2.SelectedIndex);
				break;
				case MTEnum.CalMethod.SSST:
					SSST2Id=Connector.DecodeCoaxSSS(standardSel2.SelectedIndex);
				break;
			}
			Connector2Sex=Connector.ConnectorSex;
			
			updateTestPort2ConnectorLabel();
		}

		protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
		{
			base.numericEntries_Leave_Generic (sender, e);
		}
		#endregion 

		/// <summary>
		/// Unticking a port disables its whole panel, so its kit, load and info controls cannot be
		/// changed while the port is out of the cal.
		/// </summary>
		protected virtual void testPort1CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(testPort1CheckBox.Checked)
				port1Panel.Enabled=true;
			else
				port1Panel.Enabled=false;
		}

		protected virtual void testPort2CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if(testPort2CheckBox.Checked)
				port2Panel.Enabled=true;
			else
				port2Panel.Enabled=false;
		}

		
		/// <summary>
		/// Fires on both check and uncheck. Since the sliding and broadband buttons share one
		/// panel, unchecked means broadband, so the load type always matches the visible choice and
		/// the note shows only for sliding loads.
		/// </summary>
		private void p1SlidingLoad_CheckedChanged(object sender, System.EventArgs e)
		{
			if(p1SlidingLoad.Checked)
			{
				p1Note1.Visible=true;
				collObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1].LoadType=AC_MiddleTierPublic.MTEnum.LoadType.SlidingLoad;
			}
			else
			{
				p1Note1.Visible=false;
				collObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1].LoadType=AC_MiddleTierPublic.MTEnum.LoadType.Broadband;
			}
		}



		private void p2SlidingLoad_CheckedChanged(object sender, System.EventArgs e)
		{
			if(p2SlidingLoad.Checked)
			{
				p2Note1.Visible=true;
				collObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2].LoadType=AC_MiddleTierPublic.MTEnum.LoadType.SlidingLoad;
			}
			else
			{
				p2Note1.Visible=false;
				collObj[AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2].LoadType=AC_MiddleTierPublic.MTEnum.LoadType.Broadband;
			}
		}


		#region OldStuff

		/// <summary>
		/// Synchronously gets the result of a windows form dialog based on a name.
		/// </summary>
		/// <param name="name">Name of windows form dialog to be displayed</param>
		public DialogResult DisplayDlgAndGetResult(string name)
		{
			// Shows the named dialog modally and returns its result; any exception, including an
			// unknown name, is written to the console and returned as Abort.
			try
			{
				return(DialogCollections[name].ShowDialog());
			}
			catch(Exception Fred)
			{
				Console.WriteLine("Exception in DisplayDlgAndGetResult" + Fred.Message);
				return DialogResult.Abort;
			}
		}

		/// <summary>
		/// The connector lists are rebuilt only when LoadCalKitPort returns Yes; any other answer
		/// leaves both combo boxes as they were.
		/// </summary>
		private void LoadCalKitPort1_Click(object sender, System.EventArgs e)
		{
			if(LoadCalKitPort()==DialogResult.Yes)
				updateConnectorInfo();
		}

		/// <summary>
		/// LoadCalKitPort takes no port, so the port 2 button runs exactly the port 1 handler.
		/// </summary>
		private void LoadCalKitPort2_Click(object sender, System.EventArgs e)
		{
			LoadCalKitPort1_Click(sender, e);
		}
		#endregion 

		/// <summary>
		/// Disposes the designer's component container when disposing explicitly, then lets the
		/// base class release its own resources.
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

		#region Legacy Code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cancelButton = new System.Windows.Forms.Button();
			this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
			this.refImpedanceLabel = new System.Windows.Forms.Label();
			this.standardInfoButton = new System.Windows.Forms.Button();
			this.selectStandardLabel = new System.Windows.Forms.Label();
			this.standardSel = new System.Windows.Forms.ComboBox();
			this.applyButton = new System.Windows.Forms.Button();
			this.port1GroupBox = new System.Windows.Forms.GroupBox();
			this.testPort1CheckBox = new System.Windows.Forms.CheckBox();
			this.port1Panel = new System.Windows.Forms.Panel();
			this.LoadCalKitPort1 = new System.Windows.Forms.Button();
			this.p1SelectBBLoadPanel = new System.Windows.Forms.Panel();
			this.p1Load2 = new System.Windows.Forms.RadioButton();
			this.p1Load1 = new System.Windows.Forms.RadioButton();
			this.p1SelectBBLoadLO = new System.Windows.Forms.Label();
			this.p1SelectLoadTypePanel = new System.Windows.Forms.Panel();
			this.p1Note1 = new System.Windows.Forms.Label();
			this.p1SlidingLoad = new System.Windows.Forms.RadioButton();
			this.p1BBLoad = new System.Windows.Forms.RadioButton();
			this.p1SelectLoadTypeLO = new System.Windows.Forms.Label();
			this.port2GroupBox1 = new System.Windows.Forms.GroupBox();
			this.port2Panel = new System.Windows.Forms.Panel();
			this.LoadCalKitPort2 = new System.Windows.Forms.Button();
			this.p2SelectBBLoadPanel = new System.Windows.Forms.Panel();
			this.p2Load2 = new System.Windows.Forms.RadioButton();
			this.p2Load1 = new System.Windows.Forms.RadioButton();
			this.p2SelectBBTypeLO = new System.Windows.Forms.Label();
			this.p2SelectLoadTypePanel = new System.Windows.Forms.Panel();
			this.p2Note1 = new System.Windows.Forms.Label();
			this.p2SlidingLoad = new System.Windows.Forms.RadioButton();
			this.p2BBLoad = new System.Windows.Forms.RadioButton();
			this.p2SelectLoadTypeLO = new System.Windows.Forms.Label();
			this.standardSel2 = new System.Windows.Forms.ComboBox();
			this.selectStandardLabel2 = new System.Windows.Forms.Label();
			this.standardInfoButton2 = new System.Windows.Forms.Button();
			this.testPort2CheckBox = new System.Windows.Forms.CheckBox();
			this.generalNote = new System.Windows.Forms.Label();
			this.scrollablePanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
			this.port1GroupBox.SuspendLayout();
			this.port1Panel.SuspendLayout();
			this.p1SelectBBLoadPanel.SuspendLayout();
			this.p1SelectLoadTypePanel.SuspendLayout();
			this.port2GroupBox1.SuspendLayout();
			this.port2Panel.SuspendLayout();
			this.p2SelectBBLoadPanel.SuspendLayout();
			this.p2SelectLoadTypePanel.SuspendLayout();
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
			this.scrollablePanel.Size = new System.Drawing.Size(433, 435);
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(433, 435);
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			this.toolStripContainer.Size = new System.Drawing.Size(433, 460);
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(240, 403);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// refImpedancePE
			// 
			this.refImpedancePE.DecimalPlaces = 3;
			this.refImpedancePE.Location = new System.Drawing.Point(161, 22);
			this.refImpedancePE.Maximum = new System.Decimal(new int[] {
																		   1410065408,
																		   2,
																		   0,
																		   0});
			this.refImpedancePE.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   131072});
			this.refImpedancePE.Name = "refImpedancePE";
			this.refImpedancePE.Size = new System.Drawing.Size(110, 20);
			this.refImpedancePE.TabIndex = 1;
			this.refImpedancePE.Value = new System.Decimal(new int[] {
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
			// standardInfoButton
			// 
			this.standardInfoButton.Location = new System.Drawing.Point(257, 11);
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
			this.selectStandardLabel.Location = new System.Drawing.Point(11, 14);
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
			this.standardSel.Location = new System.Drawing.Point(124, 11);
			this.standardSel.Name = "standardSel";
			this.standardSel.Size = new System.Drawing.Size(110, 21);
			this.standardSel.TabIndex = 2;
			this.standardSel.SelectedIndexChanged += new System.EventHandler(this.standardSel_SelectedIndexChanged);
			// 
			// applyButton
			// 
			this.applyButton.Location = new System.Drawing.Point(135, 403);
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
			this.port1GroupBox.Location = new System.Drawing.Point(34, 48);
			this.port1GroupBox.Name = "port1GroupBox";
			this.port1GroupBox.Size = new System.Drawing.Size(370, 164);
			this.port1GroupBox.TabIndex = 2;
			this.port1GroupBox.TabStop = false;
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
			// port1Panel
			// 
			this.port1Panel.Controls.Add(this.LoadCalKitPort1);
			this.port1Panel.Controls.Add(this.p1SelectBBLoadPanel);
			this.port1Panel.Controls.Add(this.p1SelectLoadTypePanel);
			this.port1Panel.Controls.Add(this.standardSel);
			this.port1Panel.Controls.Add(this.selectStandardLabel);
			this.port1Panel.Controls.Add(this.standardInfoButton);
			this.port1Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.port1Panel.Location = new System.Drawing.Point(3, 16);
			this.port1Panel.Margin = new System.Windows.Forms.Padding(0);
			this.port1Panel.Name = "port1Panel";
			this.port1Panel.Size = new System.Drawing.Size(364, 145);
			this.port1Panel.TabIndex = 22;
			// 
			// LoadCalKitPort1
			// 
			this.LoadCalKitPort1.Location = new System.Drawing.Point(257, 45);
			this.LoadCalKitPort1.Name = "LoadCalKitPort1";
			this.LoadCalKitPort1.Size = new System.Drawing.Size(91, 23);
			this.LoadCalKitPort1.TabIndex = 22;
			this.LoadCalKitPort1.Text = "Load Cal Kit";
			this.LoadCalKitPort1.UseVisualStyleBackColor = true;
			this.LoadCalKitPort1.Click += new System.EventHandler(this.LoadCalKitPort1_Click);
			// 
			// p1SelectBBLoadPanel
			// 
			this.p1SelectBBLoadPanel.Controls.Add(this.p1Load2);
			this.p1SelectBBLoadPanel.Controls.Add(this.p1Load1);
			this.p1SelectBBLoadPanel.Controls.Add(this.p1SelectBBLoadLO);
			this.p1SelectBBLoadPanel.Location = new System.Drawing.Point(6, 40);
			this.p1SelectBBLoadPanel.Name = "p1SelectBBLoadPanel";
			this.p1SelectBBLoadPanel.Size = new System.Drawing.Size(248, 40);
			this.p1SelectBBLoadPanel.TabIndex = 21;
			// 
			// p1Load2
			// 
			this.p1Load2.AutoSize = true;
			this.p1Load2.Location = new System.Drawing.Point(178, 9);
			this.p1Load2.Name = "p1Load2";
			this.p1Load2.Size = new System.Drawing.Size(58, 17);
			this.p1Load2.TabIndex = 2;
			this.p1Load2.TabStop = true;
			this.p1Load2.Text = "Load 2";
			this.p1Load2.UseVisualStyleBackColor = true;
			// 
			// p1Load1
			// 
			this.p1Load1.AutoSize = true;
			this.p1Load1.Location = new System.Drawing.Point(109, 9);
			this.p1Load1.Name = "p1Load1";
			this.p1Load1.Size = new System.Drawing.Size(58, 17);
			this.p1Load1.TabIndex = 1;
			this.p1Load1.TabStop = true;
			this.p1Load1.Text = "Load 1";
			this.p1Load1.UseVisualStyleBackColor = true;
			// 
			// p1SelectBBLoadLO
			// 
			this.p1SelectBBLoadLO.AutoSize = true;
			this.p1SelectBBLoadLO.Location = new System.Drawing.Point(3, 11);
			this.p1SelectBBLoadLO.Name = "p1SelectBBLoadLO";
			this.p1SelectBBLoadLO.Size = new System.Drawing.Size(84, 13);
			this.p1SelectBBLoadLO.TabIndex = 0;
			this.p1SelectBBLoadLO.Text = "Select BB Load:";
			// 
			// p1SelectLoadTypePanel
			// 
			this.p1SelectLoadTypePanel.Controls.Add(this.p1Note1);
			this.p1SelectLoadTypePanel.Controls.Add(this.p1SlidingLoad);
			this.p1SelectLoadTypePanel.Controls.Add(this.p1BBLoad);
			this.p1SelectLoadTypePanel.Controls.Add(this.p1SelectLoadTypeLO);
			this.p1SelectLoadTypePanel.Location = new System.Drawing.Point(6, 84);
			this.p1SelectLoadTypePanel.Name = "p1SelectLoadTypePanel";
			this.p1SelectLoadTypePanel.Size = new System.Drawing.Size(342, 46);
			this.p1SelectLoadTypePanel.TabIndex = 20;
			// 
			// p1Note1
			// 
			this.p1Note1.AutoSize = true;
			this.p1Note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.p1SlidingLoad.Location = new System.Drawing.Point(234, 9);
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
			this.p1BBLoad.Location = new System.Drawing.Point(109, 9);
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
			// port2GroupBox1
			// 
			this.port2GroupBox1.Controls.Add(this.port2Panel);
			this.port2GroupBox1.Controls.Add(this.testPort2CheckBox);
			this.port2GroupBox1.Location = new System.Drawing.Point(34, 218);
			this.port2GroupBox1.Name = "port2GroupBox1";
			this.port2GroupBox1.Size = new System.Drawing.Size(370, 153);
			this.port2GroupBox1.TabIndex = 3;
			this.port2GroupBox1.TabStop = false;
			// 
			// port2Panel
			// 
			this.port2Panel.Controls.Add(this.LoadCalKitPort2);
			this.port2Panel.Controls.Add(this.p2SelectBBLoadPanel);
			this.port2Panel.Controls.Add(this.p2SelectLoadTypePanel);
			this.port2Panel.Controls.Add(this.standardSel2);
			this.port2Panel.Controls.Add(this.selectStandardLabel2);
			this.port2Panel.Controls.Add(this.standardInfoButton2);
			this.port2Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.port2Panel.Enabled = false;
			this.port2Panel.Location = new System.Drawing.Point(3, 16);
			this.port2Panel.Margin = new System.Windows.Forms.Padding(0);
			this.port2Panel.Name = "port2Panel";
			this.port2Panel.Size = new System.Drawing.Size(364, 134);
			this.port2Panel.TabIndex = 20;
			// 
			// LoadCalKitPort2
			// 
			this.LoadCalKitPort2.Location = new System.Drawing.Point(257, 41);
			this.LoadCalKitPort2.Name = "LoadCalKitPort2";
			this.LoadCalKitPort2.Size = new System.Drawing.Size(91, 23);
			this.LoadCalKitPort2.TabIndex = 20;
			this.LoadCalKitPort2.Text = "Load Cal Kit";
			this.LoadCalKitPort2.UseVisualStyleBackColor = true;
			this.LoadCalKitPort2.Click += new System.EventHandler(this.LoadCalKitPort2_Click);
			// 
			// p2SelectBBLoadPanel
			// 
			this.p2SelectBBLoadPanel.Controls.Add(this.p2Load2);
			this.p2SelectBBLoadPanel.Controls.Add(this.p2Load1);
			this.p2SelectBBLoadPanel.Controls.Add(this.p2SelectBBTypeLO);
			this.p2SelectBBLoadPanel.Location = new System.Drawing.Point(3, 35);
			this.p2SelectBBLoadPanel.Name = "p2SelectBBLoadPanel";
			this.p2SelectBBLoadPanel.Size = new System.Drawing.Size(248, 40);
			this.p2SelectBBLoadPanel.TabIndex = 19;
			// 
			// p2Load2
			// 
			this.p2Load2.AutoSize = true;
			this.p2Load2.Location = new System.Drawing.Point(178, 9);
			this.p2Load2.Name = "p2Load2";
			this.p2Load2.Size = new System.Drawing.Size(58, 17);
			this.p2Load2.TabIndex = 2;
			this.p2Load2.TabStop = true;
			this.p2Load2.Text = "Load 2";
			this.p2Load2.UseVisualStyleBackColor = true;
			// 
			// p2Load1
			// 
			this.p2Load1.AutoSize = true;
			this.p2Load1.Location = new System.Drawing.Point(109, 9);
			this.p2Load1.Name = "p2Load1";
			this.p2Load1.Size = new System.Drawing.Size(58, 17);
			this.p2Load1.TabIndex = 1;
			this.p2Load1.TabStop = true;
			this.p2Load1.Text = "Load 1";
			this.p2Load1.UseVisualStyleBackColor = true;
			// 
			// p2SelectBBTypeLO
			// 
			this.p2SelectBBTypeLO.AutoSize = true;
			this.p2SelectBBTypeLO.Location = new System.Drawing.Point(3, 11);
			this.p2SelectBBTypeLO.Name = "p2SelectBBTypeLO";
			this.p2SelectBBTypeLO.Size = new System.Drawing.Size(84, 13);
			this.p2SelectBBTypeLO.TabIndex = 0;
			this.p2SelectBBTypeLO.Text = "Select BB Load:";
			// 
			// p2SelectLoadTypePanel
			// 
			this.p2SelectLoadTypePanel.Controls.Add(this.p2Note1);
			this.p2SelectLoadTypePanel.Controls.Add(this.p2SlidingLoad);
			this.p2SelectLoadTypePanel.Controls.Add(this.p2BBLoad);
			this.p2SelectLoadTypePanel.Controls.Add(this.p2SelectLoadTypeLO);
			this.p2SelectLoadTypePanel.Location = new System.Drawing.Point(3, 78);
			this.p2SelectLoadTypePanel.Name = "p2SelectLoadTypePanel";
			this.p2SelectLoadTypePanel.Size = new System.Drawing.Size(342, 49);
			this.p2SelectLoadTypePanel.TabIndex = 18;
			// 
			// p2Note1
			// 
			this.p2Note1.AutoSize = true;
			this.p2Note1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.p2SlidingLoad.Location = new System.Drawing.Point(234, 9);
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
			this.p2BBLoad.Location = new System.Drawing.Point(109, 9);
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
			// standardSel2
			// 
			this.standardSel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.standardSel2.FormattingEnabled = true;
			this.standardSel2.Items.AddRange(new object[] {
															  "SMA (M)"});
			this.standardSel2.Location = new System.Drawing.Point(121, 8);
			this.standardSel2.Name = "standardSel2";
			this.standardSel2.Size = new System.Drawing.Size(110, 21);
			this.standardSel2.TabIndex = 2;
			this.standardSel2.SelectedIndexChanged += new System.EventHandler(this.standardSel2_SelectedIndexChanged);
			// 
			// selectStandardLabel2
			// 
			this.selectStandardLabel2.AutoSize = true;
			this.selectStandardLabel2.Location = new System.Drawing.Point(8, 11);
			this.selectStandardLabel2.Name = "selectStandardLabel2";
			this.selectStandardLabel2.Size = new System.Drawing.Size(95, 13);
			this.selectStandardLabel2.TabIndex = 15;
			this.selectStandardLabel2.Text = "Cal Kit";
			// 
			// standardInfoButton2
			// 
			this.standardInfoButton2.Location = new System.Drawing.Point(257, 8);
			this.standardInfoButton2.Name = "standardInfoButton2";
			this.standardInfoButton2.Size = new System.Drawing.Size(91, 23);
			this.standardInfoButton2.TabIndex = 3;
			this.standardInfoButton2.Text = "Standard Info";
			this.standardInfoButton2.UseVisualStyleBackColor = true;
			this.standardInfoButton2.Click += new System.EventHandler(this.standardInfoButtonGeneric_Click);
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
			// generalNote
			// 
			this.generalNote.AutoSize = true;
			this.generalNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.generalNote.ForeColor = System.Drawing.Color.Blue;
			this.generalNote.Location = new System.Drawing.Point(37, 371);
			this.generalNote.Name = "generalNote";
			this.generalNote.Size = new System.Drawing.Size(204, 15);
			this.generalNote.TabIndex = 19;
			this.generalNote.Text = "* At least one port must be selected. ";
			// 
			// OnePortTwoPortCoaxialDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(433, 460);
			this.Name = "OnePortTwoPortCoaxialDlg";
			this.Text = "One Port Cal Setup";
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
			this.p1SelectBBLoadPanel.ResumeLayout(false);
			this.p1SelectBBLoadPanel.PerformLayout();
			this.p1SelectLoadTypePanel.ResumeLayout(false);
			this.p1SelectLoadTypePanel.PerformLayout();
			this.port2GroupBox1.ResumeLayout(false);
			this.port2GroupBox1.PerformLayout();
			this.port2Panel.ResumeLayout(false);
			this.port2Panel.PerformLayout();
			this.p2SelectBBLoadPanel.ResumeLayout(false);
			this.p2SelectBBLoadPanel.PerformLayout();
			this.p2SelectLoadTypePanel.ResumeLayout(false);
			this.p2SelectLoadTypePanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
