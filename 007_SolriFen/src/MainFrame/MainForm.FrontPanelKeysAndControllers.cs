/*
 * Routes front-panel key presses to menu changes and records a help topic for each key. Key
 * presses come from the keyboard filter's key and knob events and from the GPIB menu event, and
 * all of them go through ServiceFrontPanelKeyReceived. The file also subscribes to middle-tier
 * system-control events and mirrors their state in the form: reference labels, remote lock-out,
 * marker and table panels, active menu and GPIB power-cal dialogs. Most of these use a setter that
 * stores a field and then runs an update method on the UI thread, through BeginInvoke when called
 * from another thread. InitializeMenuController and InitializeTableDialogController pass on the
 * channels field that InitializeMiddleTier fills, so they rely on it having run first.
 */
using System;
using System.Diagnostics;
using System.Messaging;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Cryptography;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;
using SolriFen.TablesDialogsComponents;

using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_DisplayControl;
using SolriFen.MenuComponents;
using SolriFen.MainFrame;
using SolriFen.Events;
using SolriFen.Utilities;
using System.Xml.Serialization;
using IChannel = AC_MiddleTierPublic.IChannel;



namespace SolriFen.MainFrame
{
	public partial class MainForm : Form, IMessageFilter
	{
	
		#region Menu Handling Methods

		/// <summary>
		/// Records which top menu is open by the sender's Name; a name not in the switch leaves
		/// activeTopMenuItem unchanged, and a sender that is not a ToolStripMenuItem makes the cast
		/// throw.
		/// </summary>
		private void TopMenuItem_Opened( object sender, EventArgs e )
		{
			string menuNameForSender = ( ( ToolStripMenuItem )sender ).Name;

			switch ( menuNameForSender )
			{
				// Only the File menu does extra work on opening.
				case "fileTopMenu":
				{
					activeTopMenuItem = GUIEnum.TopMenuItem.File;

					// Make sure the snapshot state is updated right away
					tableDialogControl.DialogControl.CreateMeasurementSnapshot();
					break;
				}
				case "mainTopMenu":
				{
					activeTopMenuItem = GUIEnum.TopMenuItem.Main;
					break;
				}
				case "channelTopMenu":
				{
					activeTopMenuItem = GUIEnum.TopMenuItem.Channel;
					break;
				}
				case "traceTopMenu":
				{
					activeTopMenuItem = GUIEnum.TopMenuItem.Trace;
					break;
				}
				default:
					break;
			}
		}

        /// <summary>
        /// Shows a modal OK/Cancel warning owned by this form and returns the user's choice; the
        /// Preset key goes ahead only on OK.
        /// </summary>
        private DialogResult ContinueToPreset()
        {
            DialogResult dlgResult = DialogResult.Cancel;
       
                dlgResult = MessageBox.Show(this, "Continuing will erase current setup and calibration.", "Preset",
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                return dlgResult;
        }
		/// <summary>
		/// Any menu closing resets the state to None, whichever menu it was.
		/// </summary>
		private void TopMenuItem_Closed( object sender, EventArgs e )
		{
			activeTopMenuItem = GUIEnum.TopMenuItem.None;
		}
		#endregion // Menu Handling Methods

		#region Private Method
		/// <summary>
		/// While GPIB is in remote, the Clear key does nothing. Otherwise a visible numeric entry
		/// strip is closed first, and later presses toggle the menu panel.
		/// </summary>
		private void ServiceClearKey()
		{
			if ( systemControl.GpibInRemote )
			{
			}
		    else if (mainTextBoxToolStrip.Visible == true)
				mainTextBoxToolStrip.Visible = false;
			else
			{
				// menuIsNotDisplay true means the menu is hidden, so HideMenu(false) shows it
				// again, and a visible menu is hidden.
				if ( menuIsNotDisplay == true ) HideMenu( false ); else  HideMenu( true );
			}
		}
		#endregion //private method

		#region Public Methods
		/// <summary>
		/// Lets other classes refresh the measurement snapshot without reaching into the dialog
		/// controller.
		/// </summary>
		public void CreateMeasurementSnapshot( )
		{
			tableDialogControl.DialogControl.CreateMeasurementSnapshot();
		}
		#endregion

		/// <summary>
		/// Re-enables the on-screen keyboard button and asks the keyboard process to close, but
		/// only if one was started and is still running; CloseMainWindow sends a close request and
		/// does not wait for the process to exit.
		/// </summary>
		private void CloseOnScreenKeyboard()
		                  {
		                      btn_OnScreenKeyboard.Enabled = true;
		
		if( m_keyBoard != null && !m_keyBoard.HasExited )
		{
		    m_keyBoard.CloseMainWindow();
		}
		                  }

		#region Front Panel Key Handlers
		private void setupGPIBFPKmenu()
		{
		}
		
		
		/// <summary>
		/// The integer argument is cast straight to FrontPanelKeys. A number with no matching
		/// member goes through the dispatcher and ends in the default case, which sets the topic to
		/// MainMenu.
		/// </summary>
		public void GPIBFPKMenuEvent( object sender, OneParamEventArg<int> e )
		{
			ServiceFrontPanelKeyReceived( ( GUIEnum.FrontPanelKeys ) e.Arg1 );
		}
		
		/// <summary>
		/// Central dispatcher for every key source. Clear and a ShutDown in hard-shutdown mode are
		/// handled first and leave the menu alone. ShutDown in any other power-on mode has no case
		/// of its own, so it falls into the switch's default: the menu is reshown if hidden and the
		/// topic becomes MainMenu.
		/// </summary>
		private void ServiceFrontPanelKeyReceived( GUIEnum.FrontPanelKeys key )
		{
			if( key == GUIEnum.FrontPanelKeys.Clear )
			{
				ServiceClearKey();
			}
			else if( key == GUIEnum.FrontPanelKeys.ShutDown && systemControl.PowerOnSetting.Type == MTEnum.PowerOnSetupEnum.HardShutDownMode )
			{
				// The shutdown flag is set before the exit handler runs, so it is already true
				// during exit; the handler gets null sender and args.
				m_IsShutDown = true;
				exitTopMenuItem_Click(null,null);
			}
			else
			{
				try
				{
				}
				catch( Exception ex )
				{
					WriteErrorToEventLog( "GPIB Connection problem. The PCI-GPIB card may be missing on this instrument." + ex.Message );
				}
				
				// Every other key first brings a hidden menu back, so the menu it opens is
				// visible.
				if( menuIsNotDisplay == true )HideMenu( false );
				
				// Each menu key opens a menu by name and stores the help topic the Help key falls
				// back on. The two names can differ: Calibration opens RFCalTRMenu but stores
				// CalibrationMenu.
				switch( key )
				{
					case GUIEnum.FrontPanelKeys.Calibration:
						{
							menuController.ChangeActiveMenu( "RFCalTRMenu" );
							
							m_strTopicString = "CalibrationMenu";
							break;
						}
						
					case GUIEnum.FrontPanelKeys.Measurement:
						{
							menuController.ChangeActiveMenu( "MeasurementTRMenu" );
							
							m_strTopicString = "MeasurementMenu";
							break;
						}
						
					case GUIEnum.FrontPanelKeys.Application:
						{
							menuController.ChangeActiveMenu( "ApplicationMenu" );
							
							m_strTopicString = "ApplicationMenu";
							break;
						}
						
					case GUIEnum.FrontPanelKeys.Diagnostics:
						{
							menuController.ChangeActiveMenu( "DiagnosticsMenu" );
							
							m_strTopicString = "DiagnosticsMenu";
							break;
						}
					case GUIEnum.FrontPanelKeys.System:
						{
							menuController.ChangeActiveMenu( "SystemMenu" );
							
							m_strTopicString = "SystemMenu";
							break;
						}
					case GUIEnum.FrontPanelKeys.File:
						{
							menuController.ChangeActiveMenu( "FileMenu" );
							
							m_strTopicString = "FileMenu";
							break;
						}
						
					case GUIEnum.FrontPanelKeys.Help:
						{
							// The keyboard is closed before help is shown.
							CloseOnScreenKeyboard();
							
							// Help uses the menu controller's current topic rather than
							// m_strTopicString; an empty topic falls back to MainMenu.
							m_strTopicString = menuController.TopicString;
							
							if( m_strTopicString == string.Empty )
							{
								m_strTopicString = "MainMenu";
							}
							
							// check or un-check the right menu
							browseHelpMenuItem.Checked = false;
							
							// Each Help press flips HelpState and the context-sensitive item's
							// check mark together, then passes the new state and the topic to the
							// help controller.
							if( HelpState == HelpSystem.HELPSTATE.SHOW )
							{
								HelpState = HelpSystem.HELPSTATE.HIDE;
								contextSensitiveHelpMenuItem.Checked = true;
							}
							else
							{
								HelpState = HelpSystem.HELPSTATE.SHOW;
								contextSensitiveHelpMenuItem.Checked = false;
							}
							
							
							m_HelpSystemController.HandleHelpInvoke( HelpSystem.LOOKUPMODE.CONTEXTSENSITIVE, HelpState, m_strTopicString );
							
							break;
						}
						
					case GUIEnum.FrontPanelKeys.Preset:
						// Preset stops without any prompt as soon as one channel is in RF-cal
						// state and CheckIFAutocal returns true for its cal method. Otherwise the
						// user confirms, and only OK runs DefaultSetup and lights the Preset key;
						// Cancel leaves the setup and topic as they were.
						foreach( IChannel channel in systemControl.ChannelCollection )
						{
							if( channel.TransmisionReflection.RFCalibrator.InRFCalState )
							{
								if( channel.TransmisionReflection.RFCalibrator.CheckIFAutocal( channel.TransmisionReflection.RFCalibrator.CalMethod ) == true )
								{
									return;
								}
							}
						}
						if( ContinueToPreset() == DialogResult.OK )
						{
							m_strTopicString = "Preset Main Menu";
							DefaultSetup();
							SetBackLight( key );
						}						

						break;
						
					case GUIEnum.FrontPanelKeys.Frequency:
						m_strTopicString = "FrequencyMenu";
						
						menuController.ChangeActiveMenu( "LinLogFrequencyMenu" );
						break;
					case GUIEnum.FrontPanelKeys.Power:
						m_strTopicString = "PowerMenu";
						
						menuController.ChangeActiveMenu( "LinLogFreqPowerMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.Sweep:
						m_strTopicString = "SweepMenu";
						
						menuController.ChangeActiveMenu( "SweepSetupMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.Average:
						m_strTopicString = "AveragingMenu";
						
						menuController.ChangeActiveMenu( "AveragingMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.Response:
						m_strTopicString = "ResponseMenu";
						
						menuController.ChangeActiveMenu( "ResponseMenuTr" );
						break;
						
					case GUIEnum.FrontPanelKeys.Display:
						m_strTopicString = "DisplayMenu";
						
						menuController.ChangeActiveMenu( "DisplayMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.Scale:
						m_strTopicString = "ScaleMenu";
						
						menuController.ChangeActiveMenu( "ScaleMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.Marker:
						m_strTopicString = "Markers1Menu";
						
						menuController.ChangeActiveMenu( "MarkerMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.Channel:
						m_strTopicString = "ChannelMenu";
						
						menuController.ChangeActiveMenu( "ChannelMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.Trace:
						m_strTopicString = "TraceMenu";
						
						menuController.ChangeActiveMenu( "TraceMenu" );
						break;
						
					case GUIEnum.FrontPanelKeys.TDomain:
						m_strTopicString = "TimeDomain";
						
						menuController.ChangeActiveMenu( "TimeDomain" );
						break;
						
					// easyTest opens a file and a form rather than a menu.
					case GUIEnum.FrontPanelKeys.EasyTest:
						m_strTopicString = "easyTest";
						
						EasyTestHandle();
						break;
						
					case GUIEnum.FrontPanelKeys.Home:
						m_strTopicString = "Home";
						
						// Home hides the table dialog area before returning to the main menu.
						menuController.TableDialogController.TableVisible = false;
						menuController.ChangeActiveMenu( "MainMenu" );
						break;
						
					// Select and Knob change neither the menu nor the topic, so the previous topic
					// stays.
					case GUIEnum.FrontPanelKeys.Select:
						break;
						
					case GUIEnum.FrontPanelKeys.Knob:
						break;
						
					default:
						m_strTopicString = "MainMenu";
						break;
				}
			}
		}

		/// <summary>
		/// isEasyTestInProg allows one easyTest at a time. It is set before the file dialog and
		/// cleared here only when the dialog is cancelled; once an EasyTest form is shown the flag
		/// stays set, and nothing in this method clears it.
		/// </summary>
		private void EasyTestHandle()
		{
			if (!isEasyTestInProg)
			{
				isEasyTestInProg = true;
				OpenFileDialog FileDialog = new OpenFileDialog();
				// Only single *.ett files can be picked.
				FileDialog.Filter = "Ett Files (*.ett)|*.ett";
				FileDialog.FilterIndex = 1;
				FileDialog.Multiselect = false;
				if (FileDialog.ShowDialog() == DialogResult.OK)
				{
					// The test form is modeless and centred on this form. It gets the chosen path,
					// the system control and the channel collection.
					new SolriFen.TablesDialogsComponents.Dialogs.EasyTest(this,
						FileDialog.FileName, SystemControl, this.channels)
						{ StartPosition = FormStartPosition.CenterParent }.Show();
				}
				else
					isEasyTestInProg = false;
			}
			else
			{
				MessageBox.Show("easyTest is in progress already. Please finish before starting another easyTest.",
					"Info",	MessageBoxButtons.OK,	MessageBoxIcon.Information);
			}
		}

		public SolriFen.HelpSystem.HELPSTATE HelpState
		{
			get { return m_eHelpState; }
			set { m_eHelpState = value; }
		}
		#endregion //Front Panel Key Handlers

		#region KeyBpard Filter Control methods
		/// <summary>
		/// Try-style accessor: returns true only when a keyboard filter exists, and the out value
		/// is the field either way, so it is null when false is returned.
		/// </summary>
		internal bool GetKeyBoardFilter( out FrontPanelKeyboardFilter keyboardfilter )
		{
			bool fpkStatus = false;
			
			fpkStatus = keyBoardFilter == null ? false : true;
			
			keyboardfilter = keyBoardFilter;
			
			return fpkStatus;
		}
		
		/// <summary>
		/// Without a keyboard filter there is no backlight to set, so the call is a no-op.
		/// </summary>
		private void SetBackLight( GUIEnum.FrontPanelKeys key )
		{
			if( keyBoardFilter != null )
			{
				keyBoardFilter.SetBackLight( key );
			}
		}
		
		/// <summary>
		/// Knob events go through the same dispatcher as key presses, using the key carried in the
		/// knob event.
		/// </summary>
		private void keyBoardFilter_OnKnobEvent( object sender, FrontPanelKnobEventArg e )
		{
			ServiceFrontPanelKeyReceived( e.Key );
		}
		
		private void keyBoardFilter_OnKeyPressed( object sender, FrontPanelKeyEventArg e )
		{
			ServiceFrontPanelKeyReceived( e.Key );
		}

		#endregion
		
		#region Reference and Reference State

		/// <summary>
		/// The setter stores the value and then refreshes the reference label on the UI thread.
		/// From another thread BeginInvoke only queues the refresh, so the label changes after the
		/// setter returns.
		/// </summary>
		private MTEnum.TenMHzReference TenMHzRefType
		{
			set
			{
				tenMHzRefType = value;
				if( InvokeRequired ) this.BeginInvoke(new MethodInvoker(UpdateTenMHzReference)); else UpdateTenMHzReference();
			}
			get
			{
				return tenMHzRefType;
			}
		}
		
		/// <summary>
		/// Same pattern as TenMHzRefType, refreshing through UpdateHundredMHzReference.
		/// </summary>
		private MTEnum.HundredMHzReference HundredMHzRefType
		{
			get
			{
				return hundredMHzRefType;
			}
			set
			{
				hundredMHzRefType = value;
				
				if( InvokeRequired ) this.BeginInvoke(new MethodInvoker(UpdateHundredMHzReference)); else UpdateHundredMHzReference();
			}
		}
		#endregion 

		#region Private Methods

		/// <summary>
		/// Maps the stored integer setting to the middle tier's model enum. The deprecated entry
		/// and any unmatched number both give the initial default value.
		/// </summary>
		private MTEnum.Model GetMTModel()
		{
			MTEnum.Model model = MTEnum.Model.CMT_Series;
			switch (Properties.Settings.Default.ModelEnum)
			{
				case (int)GUIEnum.Model.ENA_Series_NIVNA:
					model = MTEnum.Model.ENA_Series_NIVNA;
					break;
				case (int)GUIEnum.Model.ENA_Series:
					model = MTEnum.Model.ENA_Series;
					break;
				case (int)GUIEnum.Model.CMT_Series:
					model = MTEnum.Model.CMT_Series;
					break;
				case (int)GUIEnum.Model.Fieldfox_Depricated:
					model = MTEnum.Model.CMT_Series;
					break;
				case (int)GUIEnum.Model.FieldFox:
					model = MTEnum.Model.FieldFox;
					break;
			}
			return model;
		}
		/// <summary>
		/// Subscribes to the configuration and recall events and takes the channel collection
		/// before the setup is deserialized. The finally block runs whether or not DeserializeSetup
		/// throws, so the system is started and the other events are wired up even when the logged
		/// exception is rethrown.
		/// </summary>
		private void InitializeMiddleTier()
		{
			IObjectFactory mcf = RootFactory.Instance.GetFactory( "" );

			m_iSystemConfiguration.NumPointSelectionChangedEvent += new EventHandler<OneParamEventArg<MTEnum.NumPointSetupEnum>>( m_iSystemConfiguration_NumPointSelectionChangedEvent );
			systemControl.RecallRequestedEventHandle += new EventHandler<OneParamEventArg<MTEnum.ChannelEnum>>(systemControl_RecallRequestedEventHandle);
	
			channels = systemControl.ChannelCollection;

			try
			{
				mcf.DeserializeSetup( systemControl );
			}
			catch ( Exception ex )
			{
				WriteErrorToEventLog("Error in Initialization MT " + ex.Message);
				throw ex;
			}
			finally
			{
				systemControl.StartSystem();

				// Assigning through the properties, not the fields, updates the reference label at
				// start-up.
				TenMHzRefType = systemControl.TenMHzRefConnection;
				HundredMHzRefType = systemControl.HundredMHzRefConnection;

				systemControl.RemoteStateChangeEvent += new EventHandler( systemControl_RemoteStateChangeEvent );
				systemControl.MarkerController.MarkerTableChangeEvent += new EventHandler<OneParamEventArg<bool>>( MarkerController_MarkerTableChangeEvent );

				systemControl.ChangeActiveMenuEvent += new EventHandler<OneParamEventArg<string>>( systemControl_ChangeActiveMenuEvent );

				systemControl.PresetStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>>( systemControl_PresetStateChangeEvent );

				systemControl.TenMHzReferenceConnectedEvent += new EventHandler<OneParamEventArg<MTEnum.TenMHzReference>>( systemControl_TenMHzReferenceConnectedEvent );
				systemControl.HundredMHzReferenceConnectedEvent += new EventHandler<OneParamEventArg<MTEnum.HundredMHzReference>>( systemControl_HundredMHzReferenceConnectedEvent );

				systemControl.PowerCalInitiatedViaGPIBEvent += new EventHandler<TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.PowerCalType>>( systemControl_PowerCalInitiatedViaGPIBEvent );
				
				systemControl.DspWaitForPC += new EventHandler( systemControl_DspWaitForPC );
				
				// Each displayed channel commits its current application. The collection is
				// indexed by ChannelNumber, so the index has to match the channel's number.
				foreach ( IChannel channel in channels )
				{
					if ( channel.IsDisplay )
						channels[ channel.ChannelNumber ].CurrentApplication.Commit();
				}
			}
			
		}//InitializeMiddleTier()
		
		/// <summary>
		/// A recall for AllChannels counts as a late recall. Before TraceMenu exists in the menu
		/// collection, the flag is only stored in lateRecallDetachedFormsAllCh; afterwards the
		/// detached forms are deserialized at once.
		/// </summary>
		private void systemControl_RecallRequestedEventHandle(object sender, OneParamEventArg<MTEnum.ChannelEnum> e)
		{
			bool lateRecall = e.Arg1 == MTEnum.ChannelEnum.AllChannels;
			if (!menuController.MenuCollection.Keys.Contains("TraceMenu"))
				lateRecallDetachedFormsAllCh = lateRecall;
			else
				MenuComponents.Menus.TraceMenu.DeserializeDetachedForms(lateRecall);
		}
		/// <summary>
		/// set pwrCalType, and spawn processes to handle dialogs on the GUI thread.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void systemControl_PowerCalInitiatedViaGPIBEvent( object sender, TwoParamEventArgs<MTEnum.ChannelEnum, MTEnum.PowerCalType> e )
		{
			// The cal type is stored in a field before marshalling because the display method
			// takes no arguments and reads pwrCalType.
			this.pwrCalType = e.Arg2;
			

			if( InvokeRequired )
				this.BeginInvoke( new MethodInvoker( HandlePowerCalInitiatedViaGpib ) );
			else
				HandlePowerCalInitiatedViaGpib();
		}
		
		/// <summary>
		/// Keeps one asynchronous run of the display delegate in flight. A finished previous run is
		/// collected with EndInvoke before a new one starts. An unfinished one is logged, and
		/// EndInvoke then blocks until it ends. The first call just starts a run. Exceptions are
		/// logged, not rethrown.
		/// </summary>
		private void HandlePowerCalInitiatedViaGpib()
		{
			try
			{
				if (powerCalDlgDisplayResult != null)
				{
					if (powerCalDlgDisplayResult.IsCompleted)
					{
						this.displayPowerCalDelegate.EndInvoke(powerCalDlgDisplayResult);
						displayPowerCalDelegate = new HandleDisplayingPowerCalDialog(DisplayLinearPowerCalInitiatedViaGpib);
						powerCalDlgDisplayResult = this.displayPowerCalDelegate.BeginInvoke(null, null);
					}
					else
					{
						this.WriteErrorToEventLog("Something went wrong with HandlePowerCalInitiatedViaGpib");

						this.displayPowerCalDelegate.EndInvoke(powerCalDlgDisplayResult);
						this.displayPowerCalDelegate = null;
						displayPowerCalDelegate = new HandleDisplayingPowerCalDialog(DisplayLinearPowerCalInitiatedViaGpib);

						powerCalDlgDisplayResult = this.displayPowerCalDelegate.BeginInvoke(null, null);
					}
				}
				else
				{
					displayPowerCalDelegate = new HandleDisplayingPowerCalDialog( DisplayLinearPowerCalInitiatedViaGpib );
					powerCalDlgDisplayResult = this.displayPowerCalDelegate.BeginInvoke(null, null);
				}
				
			}
			catch(Exception ex)
			{
				ELWrapper.WriteErrorToEventLog("Exception caught inhandleLinearPowerCalInitiatedRemotely.", ex);
			}


		}

		/// <summary>
		/// passes pwrCalType from the Middle Tier event to the dialog prior to raising the dialog.
		/// </summary>
		private void DisplayLinearPowerCalInitiatedViaGpib()
		{
			// The delegate runs on a thread-pool thread, so the method reposts itself to the UI
			// thread and returns, which ends the pooled run quickly.
			if( InvokeRequired )
			{
				this.BeginInvoke( new MethodInvoker( DisplayLinearPowerCalInitiatedViaGpib ) );
				return;
			}
			try
			{
				String name = "LinearPwrCalRemoteDialog";
				DialogController dc = tableDialogControl.DialogControl;

				// assumes the calType for the lin power cal has been set
				( ( SolriFen.TablesDialogsComponents.Dialogs.LinearPowerCalRemoteDlg )dc.DialogCollection[name] ).SetCalType( pwrCalType );

				// An open active dialog is closed before switching to the power-cal dialog. With
				// no known active dialog, the switch happens only if the power-cal dialog is in
				// the collection.
				if (dc.DialogCollection.ContainsKey(dc.ActiveDialogName))
				{
					if (dc.DialogCollection[dc.ActiveDialogName].Visible == true)
					{
						dc.DialogCollection[dc.ActiveDialogName].CloseForm();
					}

					tableDialogControl.ChangeDialog(name);
				}
				else
				{
					if (dc.DialogCollection.ContainsKey(name))
					{
						tableDialogControl.ChangeDialog(name);
					}
				}
			}
			catch (Exception ex)
			{
				ELWrapper.WriteErrorToEventLog("Exception caught in mainform of systemControl_PowerCalInitiatedViaGPIBEvent", ex);
			}
		}

		/// <summary>
		/// For any ValleNor other than the four listed, the label shows a two-way internal/external
		/// 10 MHz text. The four listed values use a three-way text that includes backplane. A
		/// reference value with no case leaves the previous text in place.
		/// </summary>
		private void UpdateTenMHzReference()
		{
			try
			{
				if (systemControl.ValleNor != MTEnum.ValleNor.MX && systemControl.ValleNor != MTEnum.ValleNor.HX && systemControl.ValleNor != MTEnum.ValleNor.MX2 && systemControl.ValleNor != MTEnum.ValleNor.FieldFox)
				{
					if (TenMHzRefType == MTEnum.TenMHzReference.Internal)
					{
						referenceStatusLabel.Text = "Int. 10 MHz";
					}
					else
					{// TenMHzReference.External
						referenceStatusLabel.Text = "Ext. 10 Mhz";
					}
				}
				else
				{
					switch (TenMHzRefType)
					{
						case MTEnum.TenMHzReference.BackPlane:
							referenceStatusLabel.Text = "Backplane Ref.";
							break;
						case MTEnum.TenMHzReference.Internal:
							referenceStatusLabel.Text = "Int. Ref.";
							break;
						case MTEnum.TenMHzReference.External:
							referenceStatusLabel.Text = "Ext. Ref.";
							break;
					}
				}
				// Invalidate forces a repaint with the new text.
				referenceStatusLabel.Invalidate();
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Exception caught in UpdateTenMHzReference() of mainform.cs.", ex);
			}
		}

		/// <summary>
		/// Only MX and HX show the 100 MHz reference in a three-way text. Every other ValleNor
		/// value shows the 10 MHz text taken from TenMHzRefType.
		/// </summary>
		private void UpdateHundredMHzReference()
		{
			try
			{
				if (systemControl.ValleNor != MTEnum.ValleNor.MX && systemControl.ValleNor != MTEnum.ValleNor.HX)
				{
					if (TenMHzRefType == MTEnum.TenMHzReference.Internal)
					{
						referenceStatusLabel.Text = "Int. 10 MHz";
					}
					else
					{// TenMHzReference.External
						referenceStatusLabel.Text = "Ext. 10 Mhz";
					}
				}
				else
				{
					switch (HundredMHzRefType)
					{
						case MTEnum.HundredMHzReference.BackPlane:
							referenceStatusLabel.Text = "Backplane Ref.";
							break;
						case MTEnum.HundredMHzReference.Internal:
							referenceStatusLabel.Text = "Int. Ref.";
							break;
						case MTEnum.HundredMHzReference.External:
							referenceStatusLabel.Text = "Ext. Ref.";
							break;
					}
				}
				referenceStatusLabel.Invalidate();
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("Exception caught in UpdateHundredMHzReference() of mainform.cs.", ex);
			}
		}

		/// <summary>
		/// Middle-tier events may arrive on another thread, so label updates go through BeginInvoke
		/// when needed.
		/// </summary>
		private void systemControl_TenMHzReferenceConnectedEvent( object sender, OneParamEventArg<MTEnum.TenMHzReference> e ) 
		{
			TenMHzRefType = e.Arg1;

			if( InvokeRequired ) this.BeginInvoke(new MethodInvoker(UpdateTenMHzReference)); else UpdateTenMHzReference();
		}

		private void systemControl_HundredMHzReferenceConnectedEvent( object sender, OneParamEventArg<MTEnum.HundredMHzReference> e ) 
		{
			// The property setter does the UI-thread refresh.
			HundredMHzRefType = e.Arg1;
		}

		/// <summary>
		/// When the middle tier raises this event, any output queued in the keyboard filter is
		/// flushed; without a filter nothing happens.
		/// </summary>
		private void systemControl_DspWaitForPC( object sender, EventArgs e )
		{
			if( keyBoardFilter != null )
				keyBoardFilter.FlushOutputQueue();
		}

		#region NumOfPoints Changes Handler
		/// <summary>
		/// Revert back to the original 259k-513 file if NumPoint 25k or 83k choice is selected;
		/// Otherwise, we replace it with 100k-201, which using start vector star.
		/// </summary>
		private void DeleteLink()
		{
			// File.Delete does not throw for a missing file. Other failures are only logged, so
			// CopyLink still runs afterwards.
			try
			{
				File.Delete(m_strShortCut_Dest_25k_100k);
				File.Delete(m_strStartVectorStar_Dest_25K_100k);
			}
			catch (Exception ex)
			{
				WriteErrorToEventLog("File cleanup failed during the 25k <-> 100k switch :" + ex.Message.ToString());
			}
		}

		/// <summary>
		/// When the configuration is already a 100k setup, the 25k sources are copied; otherwise
		/// the 100k sources are. The overwrite flag replaces existing targets, and copy errors go
		/// up to the caller.
		/// </summary>
		private void CopyLink()
		{
			if (systemControl.Configuration.Is100KSetup)
			{
				File.Copy(m_strShortCut_Source_25k, m_strShortCut_Dest_25k_100k, true);
				File.Copy(m_strStartVectorStar_Source_25k, m_strStartVectorStar_Dest_25K_100k, true);
			}
			else
			{
				File.Copy(m_strShortCut_Source_100k, m_strShortCut_Dest_25k_100k, true);
				File.Copy(m_strStartVectorStar_Source_100k, m_strStartVectorStar_Dest_25K_100k, true);
			}
		}

		/// <summary>
		/// Locks the UI through InRemote, swaps the two files and starts an OS restart. If anything
		/// throws, the error is logged and the UI is unlocked again with no restart; both catch
		/// blocks do the same.
		/// </summary>
		private void m_iSystemConfiguration_NumPointSelectionChangedEvent( object sender, OneParamEventArg<MTEnum.NumPointSetupEnum> e )
		{
			try
			{
				InRemote = true; // Blocks all interactions.

				// Delete and copy two files when NumOfPoints is changed.
				// They are used in two NumOfPoints setups, 25k & 100k. 
				DeleteLink();
				CopyLink();

				// shutdown.exe with -r -t 00 restarts at once; the window is hidden and the
				// process is not waited on.
				Process rebootProc = Process.Start( new ProcessStartInfo() { FileName = "shutdown.exe", Arguments = "-r -t 00", WindowStyle = ProcessWindowStyle.Hidden } );
			}
			catch ( FileNotFoundException ex )
			{
				WriteErrorToEventLog( "Error in the 25k <-> 100k context switchApplication Path : " + Application.ExecutablePath + "  " + ex.Message.ToString() );
				InRemote = false;
			}
			catch ( Exception ex )
			{
				WriteErrorToEventLog( "Error in the 25k <-> 100k context switchApplication Path : " + Application.ExecutablePath + "  " + ex.Message.ToString() );
				InRemote = false;
			}
		}
		#endregion

		/// <summary>
		/// The menu name comes from a field because MethodInvoker takes no arguments; errors from
		/// the menu switch are logged, not rethrown.
		/// </summary>
		private void ChangeMenu()
		{
			try
			{
				menuController.ChangeActiveMenu( tempMenuString );
			}
			catch ( Exception ex )
			{
				WriteErrorToEventLog( "Error in ChangeMenu.", ex );
			}
		}

		private void systemControl_ChangeActiveMenuEvent( object sender, OneParamEventArg<string> e )
		{
			tempMenuString = e.Arg1;

			if( InvokeRequired ) this.BeginInvoke( new MethodInvoker( ChangeMenu ) ); else ChangeMenu();
		}

		/// <summary>
		/// The menu controller, top menu strip and toolbar all take the opposite of InRemote.
		/// Entering remote also closes the numeric entry strip and gives focus back to the form.
		/// The message filter is added based on systemControl's own remote flags, not on InRemote.
		/// </summary>
		private void RemoteStateChange()
		{
			try
			{
				bool enabledState = InRemote ? false : true;

				menuController.Enabled = enabledState;
				topMenuStrip.Enabled = enabledState;

				if( inRemote && mainTextBoxToolStrip.Visible == true )
				{
					mainTextBoxToolStrip.Visible = false;
					this.Focus();
				}

				mainToolBar.Enabled = enabledState;

				updateStatusStripRemoteStatus();

				if( systemControl.GpibInRemote || systemControl.InRemote ) 
					Application.AddMessageFilter( this );
			}

			catch ( Exception ex )
			{
				WriteErrorToEventLog( "Exception caught in RemoteStateChange.", ex );
			}
		}

		/// <summary>
		/// The setter stores the flag first, so RemoteStateChange, which may run later on the UI
		/// thread, reads the value that was set.
		/// </summary>
		public bool InRemote
		{
			get { return inRemote; }
			set
			{
				try
				{
					inRemote = value;

					if( InvokeRequired ) this.BeginInvoke( new MethodInvoker( RemoteStateChange ) ); else RemoteStateChange();
				}
				catch ( Exception ex )
				{
					WriteErrorToEventLog( "Problem when setting InRemote in MainForm. ", ex );
				}
			}
		}

		private void systemControl_RemoteStateChangeEvent( object sender, EventArgs e )
		{
			// The args are cast to OneParamEventArg<bool>; args of any other type make the cast
			// throw.
			OneParamEventArg<bool> oneParamEventArg = (OneParamEventArg<bool>)e;
			InRemote = oneParamEventArg.Arg1;
		}

		/// <summary>
		/// The shared controllers, channels and the single keyboard filter are handed over before
		/// InitializeController runs. The same filter object goes to the numeric strip, the menu
		/// controller and the table control. The table dialog panel starts collapsed.
		/// </summary>
		private void InitializeMenuController()
		{
			try
			{
				WriteInfoToEventLog( "Start Menu Controller Creation" );
				
				menuController.DisplayController = displayController;
				menuController.SystemControl = systemControl;
				menuController.Channels = channels;
				menuController.TableDialogController = tableDialogControl;
				menuController.NumericTextBoxStrip = mainTextBoxToolStrip;
				mainTextBoxToolStrip.KeyBoardFilter = keyBoardFilter;
				menuController.KeyBoardFilter = keyBoardFilter;
				menuController.InitializeController();

				tableDialogControl.TableControl.KeyBoardFilter = keyBoardFilter;

				displayDialogSplitContainer.Panel2Collapsed = true;

				WriteInfoToEventLog( "Menu Controller Initialize" );
			}
			catch ( Exception ex )
			{
				throw ex;
			}
			
		}

		private void menuController_HideMenuEvent( object sender, EventArgs e )
		{
			OneParamEventArg<bool> oneParamEvent = ( OneParamEventArg<bool> ) e;

			// Acts only when the requested state differs from the current one, so repeated events
			// cause no extra work.
			if( menuIsNotDisplay != oneParamEvent.Arg1 )
			{
				menuIsNotDisplay = oneParamEvent.Arg1;
				HideMenu( menuIsNotDisplay );
			}
		}
		
		/// <summary>
		/// Hiding also closes the numeric strip and turns the key backlight off. The help panel is
		/// then given the opposite of HelpState, so with HelpState HIDE it receives SHOW.
		/// </summary>
		private void HideMenu( bool hide )
		{
			try
			{
				menuIsNotDisplay = hide;
				if( hide )
				{
					// On 43522, when hidding menu, make sure to restore the back light on the 42521 KB as well.
					// Before this fix, one can hide the menu by presssing the clear key then by pressing 'Set' key, the
					// menu was restored but the KB was not back-lielght highlighted to 'Set' Key.
					mainTextBoxToolStrip.Visible = false;
					SetBackLight( GUIEnum.FrontPanelKeys.None );
				}

				displayMenuSplitContainer.Panel2Collapsed = hide;

				// Also hide help if it shows.
				HelpSystem.HELPSTATE helpstate = HelpState == HelpSystem.HELPSTATE.HIDE ? HelpSystem.HELPSTATE.SHOW : HelpSystem.HELPSTATE.HIDE;
				HandleHelpSystemPanelControl( helpstate );
			}
			catch ( Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// The setter stores the value and then collapses or opens the table panel on the UI
		/// thread.
		/// </summary>
		public bool TablePanelCollapse
		{
			get
			{
				return tablePanelCollapse;
			}
			set
			{
				tablePanelCollapse = value;

				if( InvokeRequired ) this.BeginInvoke( new MethodInvoker( SetTablePanelCollapse ) ); else SetTablePanelCollapse();
			}
		}

		private void SetTablePanelCollapse()
		{
			displayDialogSplitContainer.Panel2Collapsed = tablePanelCollapse;
		}

		/// <summary>
		/// The display controller, channels, table controller and system control must be assigned
		/// before InitializeController. The About dialog is then looked up by name and cast, which
		/// throws if it is missing or of another type.
		/// </summary>
		private void InitializeTableDialogController()
		{
			try
			{
				tableDialogControl.DisplayController = displayController;

				tableDialogControl.Channels = channels;

				tableDialogControl.TableControl = tableController;

				tableDialogControl.DialogControl.SystemControl = systemControl;
				tableDialogControl.TableControl.SystemControl = systemControl;

				tableDialogControl.InitializeController();
				((SolriFen.TablesDialogsComponents.Dialogs.AboutDlg)tableDialogControl.DialogControl.DialogCollection["AboutDialog"])
					.SetSoftwareVersion(systemControl.Configuration.VersionNumber, systemControl.Configuration.DSPVersionNumber,
						systemControl.IsSimulationMode, systemControl.Configuration.ModelType);
			}
			catch ( Exception ex )
			{
				throw ex;
			}
		}

		/// <summary>
		/// Despite its name, hide true means show the table: ShowTable(true) stores true and sets
		/// TablePanelCollapse to false.
		/// </summary>
		private void ShowTable( bool hide )
		{
			showTable = hide;
			TablePanelCollapse = !hide;	// if hide = true then show the table
		}

		/// <summary>
		/// Reapplies the stored showTable flag to the panel.
		/// </summary>
		private void ShowTable()
		{
			TablePanelCollapse = !showTable;
		}

		private void tableController_ShowTableEvent( object sender, EventArgs e )
		{
			OneParamEventArg<bool> oneParamEvent = ( OneParamEventArg<bool> ) e;

			// Only a change of state is acted on. Showing the table hides the marker table first
			// if one is displayed. Hiding the table with a marker table on shows the marker table
			// instead, which keeps the panel open; otherwise the panel collapses.
			if( showTable != oneParamEvent.Arg1 )
			{
				showTable = oneParamEvent.Arg1;

				if( showTable )
				{
					if( DisplayMarkerTable )
						SetMarkerTableVisibility( false );

					ShowTable( showTable );
				}
				else
				{
					if( DisplayMarkerTable )
						SetMarkerTableVisibility( true );
					else
						ShowTable( showTable );
				}
			}
		}

		/// <summary>
		/// Showing the marker table forces the panel open; hiding it leaves the panel's collapse
		/// state alone.
		/// </summary>
		private void SetMarkerTableVisibility( bool show )
		{
			markerTable.Visible = show;
			
			if( show && this.TablePanelCollapse )
				TablePanelCollapse = false;
		}

		private void MarkerController_MarkerTableChangeEvent( object sender, OneParamEventArg<bool> e )
		{
			DisplayMarkerTable = e.Arg1;
		}

		/// <summary>
		/// While the table is shown the marker table is left alone. Otherwise the panel opens with
		/// the marker table or collapses without it.
		/// </summary>
		private void ShowMarkerTable()
		{
			if( !showTable ) // Don't do any thing if Table is displaying
			{
				if( displayMarkerTable )
				{
					SetMarkerTableVisibility( true );
					TablePanelCollapse = false;
				}
				else
				{
					SetMarkerTableVisibility( false );
					TablePanelCollapse = true;
				}
			}
		}

		/// <summary>
		/// The setter stores the flag and then runs ShowMarkerTable on the UI thread.
		/// </summary>
		private bool DisplayMarkerTable
		{
			get { return displayMarkerTable; }
			set
			{
				displayMarkerTable = value;
				
				if( InvokeRequired ) this.BeginInvoke( new MethodInvoker( ShowMarkerTable ) ); else ShowMarkerTable();
			}
		}
		
		/// <summary>
		/// Creates a windowed Direct3D hardware device on adapter 0 for this form, with hardware
		/// vertex processing and FpuPreserve, and disposes it right away. Any failure to create the
		/// device goes up to the caller.
		/// </summary>
		private void InitializeGraphics()
		{
			Microsoft.DirectX.Direct3D.PresentParameters Pp = new Microsoft.DirectX.Direct3D.PresentParameters();
			
			Pp.Windowed = true;
			Pp.SwapEffect = Microsoft.DirectX.Direct3D.SwapEffect.Discard;
			
			Microsoft.DirectX.Direct3D.Device _3DDevice = new Microsoft.DirectX.Direct3D.Device(
				0,
				Microsoft.DirectX.Direct3D.DeviceType.Hardware,
				this,
				Microsoft.DirectX.Direct3D.CreateFlags.HardwareVertexProcessing | Microsoft.DirectX.Direct3D.CreateFlags.FpuPreserve,
				Pp );
			
			_3DDevice.Dispose();
			_3DDevice = null;
			
			Pp =  null;
		}
		#endregion //Private Method
	}
}
