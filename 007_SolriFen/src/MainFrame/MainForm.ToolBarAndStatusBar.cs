/*
 * Sets up and drives the main window's toolbar and status bar, and the display, marker-table and
 * GPIB objects they depend on. During start-up, the initializers wire shared channel and system
 * objects into the display controller, build the toolbar from the hardware configuration and any
 * saved layout, and subscribe the status bar to channel, trigger and message events. Toolbar
 * buttons and clickable status labels are mapped to front-panel key actions or submenu paths.
 * Status values are stored in fields and pushed to their labels on the window's thread, and a 100
 * ms timer refreshes and clears the message labels. Printing either scales a saved bitmap onto a
 * landscape page or is posted to the window's thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using AC_DisplayControl;
using BrireZo;
using SolriFen;
using SolriFen.DisplayComponents;
using SolriFen.MenuComponents;
using SolriFen.RendererStyle;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using Microsoft.DirectX.Direct3D;
using Microsoft.Win32;
using Keys=System.Windows.Forms.Keys;
using Screen=System.Windows.Forms.Screen;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.MainFrame
{
	public partial class MainForm : Form, IMessageFilter
	{
		#region === Form Visuals ===

		#region === Display and Channel Setting ===

		/// <summary>initialize DisplayController List.</summary>
		private void InitializeDisplayController()
		{
			// Any failure while setting up, including a null configuration or channel, is rethrown
			// as a VNASystemException carrying the original message.
			try
			{
				// The controller is created only once, so calling this again rebinds the same
				// instance instead of replacing it.
				if (this.displayController == null)
					this.displayController = new DisplayController(m_objectFactory);

				// The channel collection, system control and display-channel control must be
				// assigned before Init, because Init builds one display per channel from these
				// shared objects.
				this.displayController.MTChannels = this.channels;
				this.displayController.SystemControl = this.systemControl;
				this.displayController.DisplayChannels = vnaDisplayControl;

				// add display channel and init UI.
				this.displayController.Init(systemControl.Configuration.MaxChannelAvailable);
				// Status-strip labels created by the controller send their clicks to
				// OnChannelToolStrip_Click, which chooses a menu from the label's Name.
				this.displayController.SetToolStripHandler(new EventHandler(OnChannelToolStrip_Click));

                // limit controller events, limit control is system wide
                this.systemControl.SystemLimitController.ShowFailSignStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_ShowFailSignStateChanged);
                // Both handlers are attached to the single system-wide limit controller, not to
                // each channel, so every display shares one fail-sign and limit-test state.
                this.systemControl.SystemLimitController.LimitTestStateChanged += new EventHandler<TwoParamEventArgs<bool, object>>(SystemLimitController_LimitTestStateChanged);

				// Only displays whose current application uses a linear sweep get their sweep
				// parameters seeded from the application's frequency sweep; other sweep types are
				// left as Init produced them.
				foreach (DisplayControl display in this.displayController.DisplayControls)
				{
					if (display.CurrentApp.SweepType == MTEnum.SweepTypeEnum.LinearSweep)
						display.DisplayChannel.InitSweepParameter(display.CurrentApp.AppAccessPoint.FrequencySweep);
				}
			}
			catch (Exception exp)
			{
				throw new VNASystemException(ExceptionEnum.DisplayControlInitFailureException,
					"Exception occurs when trying to InitializeDisplayController. " + exp.Message,
					"DisplayControl Initialize exception.");
			}
		}

		/// <summary>
		/// The sender is cast to ToolStripStatusLabel and then matched by Name, so any other sender
		/// type gives a null and throws on the Name access.
		/// </summary>
		private void OnChannelToolStrip_Click(object sender, System.EventArgs e)
		{
			// determine which tool strip label is send event
			ToolStripLabel toolStrip = (sender as ToolStripStatusLabel);
			// Matching is done on the lowercased Name with Contains, so a label named, for
			// example, "toolStripStatusLabelIFBW" counts as the IF bandwidth tool.
			bool IFbwTool = toolStrip.Name.ToLower().Contains("ifbw");
			bool AverageTool = toolStrip.Name.ToLower().Contains("average");

			// The active channel's sweep type decides which menu opens, both for the IFBW/average
			// labels and for the start/stop labels.
			MTEnum.SweepTypeEnum sweepType = channels.ActiveChannel.CurrentApplication.SweepType;

			if (IFbwTool || AverageTool)
			{
				// The segmented-sweep table route is used only when the system supports expanded
				// segmented sweep; without that, both labels open the Average menu.
				if (systemControl.IsExpandedSegSweepSupported)
				{
					switch (sweepType)
					{
						case MTEnum.SweepTypeEnum.SegmentedSweep:
						case MTEnum.SweepTypeEnum.ExpandedSegmentedSweep:
							// Each selection flag is set only when it is false, so the segment
							// table shows the IFBW or averaging column for the label that was
							// clicked, and a column that is already shown stays on.
							if (IFbwTool && !LinearSegmentedSweep.DisplayIFBWSelection)
								LinearSegmentedSweep.DisplayIFBWSelection = true;

							if (AverageTool && !LinearSegmentedSweep.DisplayAveragingSelection)
								LinearSegmentedSweep.DisplayAveragingSelection = true;

							// A frequency-based segmented sweep opens the frequency-based segment
							// submenu; the expanded variant opens the index-based one.
							if (sweepType == MTEnum.SweepTypeEnum.SegmentedSweep)
								SwitchToSubMenu(GUIEnum.FrontPanelKeys.Sweep, "freqBaseSegmentedSweepSub");
							else
								SwitchToSubMenu(GUIEnum.FrontPanelKeys.Sweep, "indexBaseSegmentedSweepSub");
							break;
						default:
							// Linear, log, power and any other sweep types open the Average
							// front-panel menu even when expanded segmented sweep is supported.
							ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Average);
							break;
					}
				}
				else
					ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Average);
			}
			else if (toolStrip.Name.ToLower().Contains("calon"))
			{
				// Any label whose lowercased name contains "calon" opens the Calibration menu.
				ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Calibration);
			}
			else if ((toolStrip.Name == "toolStripStatusLabelStartValue") || (toolStrip.Name == "toolStripStatusLabelStopValue"))
			{
				// A time-domain trace takes precedence over the sweep type: its start/stop values
				// belong to the time-domain range setup, reached through the two-step path
				// "timeDomainSub/rangeSetupSub".
				if (channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.IsInTimeAxis)
					SwitchToSubMenu(GUIEnum.FrontPanelKeys.Display, "timeDomainSub/rangeSetupSub");
				else if ((sweepType == MTEnum.SweepTypeEnum.FrequencySweep) ||
						(sweepType == MTEnum.SweepTypeEnum.LinearSweep))
					ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Frequency);
				else if ((sweepType == MTEnum.SweepTypeEnum.SegmentedSweep))
					SwitchToSubMenu(GUIEnum.FrontPanelKeys.Sweep, "freqBaseSegmentedSweepSub");
				else if ((sweepType == MTEnum.SweepTypeEnum.ExpandedSegmentedSweep))
					SwitchToSubMenu(GUIEnum.FrontPanelKeys.Sweep, "indexBaseSegmentedSweepSub");
				else if ((sweepType == MTEnum.SweepTypeEnum.LogSweep) ||
					     (sweepType == MTEnum.SweepTypeEnum.PowerSweep))
				{
					// For log and power sweeps the active channel's display is indexed by channel
					// number; in single-power mode the power setup submenu opens directly,
					// otherwise only the Power menu opens.
					if(displayController.DisplayControls[(int)channels.ActiveChannelNumber].SinglePowerMode)
						SwitchToSubMenu(GUIEnum.FrontPanelKeys.Power, "pwrSetupSub");
					else
						ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Power);
				}
			}
		}

		/// <summary>
		/// Pressing the front-panel key first makes that key's menu active, so the first submenu
		/// name is looked up in the right menu.
		/// </summary>
		private void SwitchToSubMenu(GUIEnum.FrontPanelKeys frontPanel, string subMenu)
		{
			// This runs even when subMenu is null or empty, so the call then behaves like a plain
			// front-panel key press.
			ServiceFrontPanelKeyReceived(frontPanel);

			// look through any sub menu invocation which difine in SubMenu column
			if (!string.IsNullOrEmpty(subMenu))
			{
				// break if contains '/'
				string[] subMenuSeq = subMenu.Split('/');

				// For "timeDomainSub/rangeSetupSub" this loop runs twice: first timeDomainSub is
				// invoked on the Display menu, then rangeSetupSub on whatever menu is active after
				// that.
				for (int i = 0; i < subMenuSeq.Length; i++)
				{
					// The active menu name is read again on every pass so that each path segment
					// is invoked on the menu the previous step made active.
					string invokeMenuName = menuController.ActiveMenuName;
					menuController[invokeMenuName].InvokeSubMenu(subMenuSeq[i]);
				}
			}
		}

		/// <summary>
		/// Gives the marker table the shared channel collection and the system's marker controller,
		/// which it reads marker data from.
		/// </summary>
		private void InitializeMarkerTable()
		{
			try
			{
				markerTable.ChannelCollection = this.channels;
				markerTable.MkrTable = systemControl.MarkerController;
			}
			catch (Exception excp)
			{
				// Rethrows to the caller; no local handling is done here.
				throw excp;
			}
		}

		/// <summary>
		/// Creates the managed GPIB object and initializes it against the shared system control.
		/// </summary>
		private void InitializeGPIB()
		{
			try
			{
				//create CS Manage object
				CSGpib = new CSManagedGpib();

				// Init. GPIB controller
				CSGpib.InitCSGpib(systemControl);
			}
			catch (Exception excp)
			{
				// A GPIB failure is logged to the event log before being rethrown, so start-up
				// still sees the error.
				WriteErrorToEventLog("Error While Opening GPIB: " + excp.Message);
				throw excp;
			}
		}

		#endregion

		#region === ToolBar Setting ===

		/// <summary>
		/// The content provider receives its capability flags before the saved layout is loaded and
		/// before buttons are created, so items for unsupported features can be left out.
		/// </summary>
		private void InitializeToolBar()
		{
			try
			{
				// Icons come from the large-icon image list, and drawing uses the shared menu
				// renderer style.
				this.mainToolBar.Renderer = new MenuRenderer();
				this.mainToolBar.ImageList = this.largeIconImageList;
				toolBarContent = new ToolBarContentProvider(this.mainToolBar, SystemControl.Configuration);
				// Channel-related items are enabled only when more than one channel is available,
				// for example MaxChannelAvailable = 1 gives false.
				toolBarContent.ChannelSupport = SystemControl.Configuration.MaxChannelAvailable > 1;

                // Power items are supported on every model except VNA2Port.
                toolBarContent.PowerSupport = systemControl.ValleNor != MTEnum.ValleNor.VNA2Port ? true : false;
                // The ?: applies to the whole || expression, so time domain is supported when the
                // TimeDomain_002 option is present or when the model is VNA2Port.
                toolBarContent.TimeDomainSupport = SystemControl.Configuration.OptionsAvailable.TimeDomain_002 || (systemControl.ValleNor == MTEnum.ValleNor.VNA2Port) ? true : false;

                // A missing or unreadable saved layout is handled inside DeserializeToolBar and
                // does not stop the buttons from being created below.
                DeserializeToolBar(toolBarContent);

				// Buttons are created before the items are loaded into the strip, and both use the
				// layout just deserialized, if any.
				toolBarContent.CreateToolBarButtons();
				toolBarContent.LoadToolBarItems();
			}
			catch (Exception excp)
			{
				// Creation errors are logged and rethrown, so the info entry below is written only
				// when the toolbar was built without error.
				WriteErrorToEventLog("Error while creating toolbar items: " + excp.Message);
				throw excp;
			}

			WriteInfoToEventLog("Created All Menu Toolbar Buttons");	
		}

		/// <summary>
		/// Loads the saved toolbar layout from the serialization folder; if no file exists the
		/// provider keeps the content it was constructed with.
		/// </summary>
		private void DeserializeToolBar(ToolBarContentProvider toolBarContent)
		{
			// The same file name is used by SerializeToolBar, so a layout saved there is what this
			// reads on the next start.
			string path = systemControl.SystemPath.SerializationPath + "\\ToolBarContent.xml";
			try
			{
				if (File.Exists(path))
				{
					// The main toolbar is reassigned to the provider only after a file was
					// actually read.
					toolBarContent.DeserializeToolBarItems(toolBarContent, path);
					toolBarContent.MainFrameToolBar = mainToolBar;
				}
			}
			catch (Exception excp)
			{
				// Load errors are only logged, so a corrupt file leaves the toolbar running
				// without the saved layout instead of failing start-up.
				WriteErrorToEventLog("Error when deserialize tool bar items: " + excp.Message);
			}

		}

		/// <summary>
		/// Writes the current toolbar layout to the file that DeserializeToolBar reads; errors are
		/// logged and never reach the caller.
		/// </summary>
		private void SerializeToolBar()
		{
			string path = systemControl.SystemPath.SerializationPath + "\\ToolBarContent.xml";
			try
			{
				toolBarContent.SerializeToolBarItems(toolBarContent, path);
			}
			catch (Exception excp)
			{
				WriteErrorToEventLog("Error when serialize tool bar items: " + excp.Message);
			}
		}

		#endregion
		
		/// <summary>
		/// Toggles the main toolbar between shown and hidden.
		/// </summary>
		private void displayToolBarToggle()
		{
			ToolStrip bar = mainToolBar;
			bar.Visible = !bar.Visible;
			// The content below moves with the toolbar panel (Mono's container does not lay out again
			// on its own when the panel grows back).
			displayToolStripContainer.PerformLayout();
		}

		/// <summary>
		/// The customize dialog works on the same content provider the toolbar uses, so changes
		/// made in it act on the live toolbar; the dialog is modal and is disposed once it closes.
		/// </summary>
		private void customizeToolBar()
		{
			ToolBarCust toolBarUI = new ToolBarCust(toolBarContent, this);
			toolBarUI.ShowDialog();
			toolBarUI.Dispose();
		}

		/// <summary>
		/// Dispatch is by the clicked item's Text, so renaming a button's text breaks its mapping;
		/// a text that matches no case does nothing except clear the system message.
		/// </summary>
		private void mainToolBar_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// An open soft menu is hidden before the toolbar action runs.
			if (menuIsNotDisplay)
				HideMenu(false);
			// Clears the shared static preset flag so the action is not treated as part of a
			// preset.
			SolriFen.MenuComponents.MenuController.m_bPresetOperation = false;
			try
			{
				// Most buttons forward to ServiceFrontPanelKeyReceived, so they behave the same as
				// the matching front-panel key; the rest act on channels, traces or markers
				// directly.
				switch (e.ClickedItem.Text)
				{
						// FP Menu
					case "Freq":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Frequency);
						break;
					case "Application":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Application);
						break;
					case "Trace":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Trace);
						break;
					case "File":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.File);
						break;
					case "Help":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Help);
						break;
					case "Marker":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Marker);
						break;
					case "Channel":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Channel);
						break;
					case "Print":
						// Print starts the print path rather than a front-panel menu.
						this.PrintProc();
						break;
					case "Scale":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Scale);
						break;
					case "Average":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Average);
						break;
					case "Sweep":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Sweep);
						break;
					case "Calibration":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Calibration);
						break;
					case "Display":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Display);
						break;
					case "Measurement":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Measurement);
						break;
					case "Power":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Power);
						break;
					case "Response":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Response);
						break;
					case "System":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.System);
						break;
					case "Preset":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Preset);
						break;
					case "Ch->Max":
						// Maximizes the active channel's display.
						displayController.ChannelMax();
						break;
					case "Ch->Next":
						this.channels.NextChanActive();
						break;
					case "Ch->Prev":
						this.channels.PrevChanActive();
						break;
					case "Tr->Max":
						// The active channel number is cast to int and used as an index into the
						// display list, so display order must match channel numbering.
						displayController.DisplayControls[(int)this.channels.ActiveChannelNumber].TraceMax();
						break;
					case "Tr->Next":
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.NextTraceActive();
						break;
					case "Tr->Prev":
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.PrevTraceActive();
						break;
						// Marker in Trace in Channel 
					case "Marker->Peak":
						// Each marker search first ensures some marker is on, since the search
						// runs on the active marker of the active trace.
						turnOnMarkerIfNeeded();
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.
							MarkerCollection.ActiveMarker.MarkerPeak.Search(MTEnum.MarkerPeakSearchType.Peak);
						break;
					case "Marker->Pk Lft":
						turnOnMarkerIfNeeded();
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.
							MarkerCollection.ActiveMarker.MarkerPeak.Search(MTEnum.MarkerPeakSearchType.PeakLeft);
						break;
					case "Marker->Pk Rt":
						turnOnMarkerIfNeeded();
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.
							MarkerCollection.ActiveMarker.MarkerPeak.Search(MTEnum.MarkerPeakSearchType.PeakRight);
						break;
					case "Marker->Max":
						turnOnMarkerIfNeeded();
						// Max and Min are selected by setting the active marker's search type, not
						// by calling Search like the peak cases.
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.
							MarkerCollection.ActiveMarker.MarkerSearch.SearchType = MTEnum.MarkerSearchType.Max;
						break;
					case "Marker->Min":
						turnOnMarkerIfNeeded();
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.
							MarkerCollection.ActiveMarker.MarkerSearch.SearchType = MTEnum.MarkerSearchType.Min;
						break;
					case "Marker->Off":
						// Only the active marker is switched off; other markers on the trace stay
						// on.
						this.channels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.
							MarkerCollection.ActiveMarker.IsOn = false;
						break;
						// Flow option
					case "Hold":
						// Hold and Continue change the active channel's hold state and then Commit
						// the current application.
						channels.ActiveChannel.Hold.HoldChannel();
						channels.ActiveChannel.CurrentApplication.Commit();
						break;
					case "Continue":
						channels.ActiveChannel.Hold.ContinueChannel();
						channels.ActiveChannel.CurrentApplication.Commit();
						break;
						// Fav. Menu
					case "Time Domain":
						// Favourite-menu buttons map to front-panel keys just like the main menu
						// buttons.
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.TDomain);
						break;
					case "easyTest":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.EasyTest);
						break;
					case "Home":
						this.ServiceFrontPanelKeyReceived(GUIEnum.FrontPanelKeys.Home);
						break;
				}

				// Clear the system message.
				updateSystemMessage(String.Empty);

			}
			catch (Exception excp)
			{
				// Errors from any action are logged only; the system message is then left
				// uncleared because the clear step is skipped.
				WriteErrorToEventLog("Unable to process toolbar click: " + excp.Message);
			}
		}

		/// <summary>
		/// Turns on Marker1 when no marker is on the active trace, so marker searches always act on
		/// a marker that is on.
		/// </summary>
		private void turnOnMarkerIfNeeded()
		{
			// When any marker is already on, nothing changes, even if Marker1 itself is off.
			if (!this.channels.ActiveChannel.CurrentApplication.TraceCollection.
				ActiveTrace.MarkerCollection.IsAnyMarkerOn)
			{
				this.channels.ActiveChannel.CurrentApplication.TraceCollection.
					ActiveTrace.MarkerCollection[MTEnum.MarkerEnum.Marker1].IsOn = true;
			}
		}

        #endregion

        /// <summary>
        /// Time shown in the status bar, refreshed by the clock timer and used for the time
        /// tooltip.
        /// </summary>
        private DateTime CurrTime
        {
            get { return this.currTime; }
            set { this.currTime = value; }
        }

        /// <summary>
        /// Last sweeping port shown in the status bar; tmUpdateDP_Tick compares it with the
        /// system's current sweeping port.
        /// </summary>
        private MTEnum.PortNumberEnum DrivingPort
        {
            get { return this.drivingPort; }
            set { this.drivingPort = value; }
        }

        /// <summary>
        /// Message kind from the last system-message event; it picks the icon drawn next to the
        /// system message.
        /// </summary>
        private MTEnum.DisplayInfoType InfoTypeMsg
        {
            get { return this.infoTypeMsg; }
            set { this.infoTypeMsg = value; }
        }

        #region === Status  ===

        /// <summary>
        /// Set/Get system message.
        /// </summary>
        public string SystemMessage
        {
            // Returns the static message field shared by all instances and set by
            // setSystemMessage.
            get
            {
                // Returns the text last stored, which can be newer than what the label shows until
                // the next refresh.
                return systemMessage;
            }
            set
            {
                try
                {
                    // Assigning here only stores the text; the label shows it on the next timer
                    // tick or updateSystemMessage call.
                    systemMessage = value;
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog("Problem setting system message in MainForm. ", e);
                }
            }
        }

        /// <summary>
        /// Set/Get status message.
        /// </summary>
        public string StatusMessage
        {
            // The warning text shown in the status bar; it is cleared every ten timer ticks.
            get
            {
                return this.statusMessage;
            }
            set
            {
                try
                {
                    // The field is set before the update, so the label refresh, even when queued
                    // on the window's thread, reads the new value.
                    this.statusMessage = value;

                    // From another thread the label update is posted with BeginInvoke and the
                    // setter returns without waiting.
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(updateStatusMessage));
                    else
                        updateStatusMessage();
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog("Problem setting status message in MainForm. ", e);
                }
            }
        }

        /// <summary>
        /// Set/Get trigger status.
        /// </summary>
        public MTEnum.TriggerMode TriggerStatus
        {
            // Trigger mode shown in the status label; set from the trigger mode change event.
            get
            {
                return this.triggerStatus;
            }
            set
            {
                try
                {
                    // Stored first, then shown as text by updateTriggerStatus on the window's
                    // thread.
                    this.triggerStatus = value;

                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(updateTriggerStatus));
                    else
                        updateTriggerStatus();
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog("Problem setting trigger status in MainForm.", e);
                }
            }
        }


        /// <summary>
        /// Set/Get active channel.
        /// </summary>
        public MTEnum.ChannelEnum ActiveChannel
        {
            // Zero-based channel value whose display name is built by updateActiveChannel.
            get
            {
                return this.activeChannel;
            }
            set
            {
                try
                {
                    // Stored first and then shown through updateActiveChannel, which runs on the
                    // window's thread.
                    this.activeChannel = value;

                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(updateActiveChannel));
                    else
                        updateActiveChannel();
                }
                catch (Exception e)
                {
                    WriteErrorToEventLog("Problem setting active channel in MainForm. ", e);
                }
            }
        }

        /// <summary>
        /// Initialize the status bar.
        /// </summary>
        private void InitializeStatusBar()
        {
            try
            {
                // The timer is a Windows Forms timer, so its Tick handler runs on the window's
                // thread and its label updates take the direct path.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                // initialize label content
                this.CurrTime = DateTime.Now;
                // The time label shows the short time; its tooltip gets the long date.
                this.timeLabel.Text = CurrTime.ToShortTimeString();
                this.timeLabel.ToolTipText = CurrTime.ToLongDateString();

                // The status message subscription is enabled before the event handlers and the
                // first label refresh below.
                SubscribeToStatusMessage(true);

                // Active channel and trigger mode changes from the system are pushed into the
                // matching properties, which update their labels.
                channels.ActiveChannelChangeEvent += new EventHandler(channels_ActiveChannelChangeEvent);
                // Trigger mode changes arrive through this event and are routed through the
                // TriggerStatus setter.
                systemControl.Trigger.TriggerModeChangeEvent += new EventHandler<OneParamEventArg<MTEnum.TriggerMode>>(Trigger_TriggerModeChangeEvent);

                // System Message timer
                timer.Interval = 100;
                // With a 100 ms interval, timerSP_Tick clears the warning text every 10 ticks (1
                // s) and the system message every 20 ticks (2 s).
                timer.Tick += new EventHandler(this.timerSP_Tick);
                timer.Start();

                // These calls fill every status label once with the current values, so the bar is
                // correct before any change event arrives.
                updateStatusMessage();
                this.updateSystemMessage(systemMessage);
                // Assigning through the property, not the field, also refreshes the trigger label.
                this.TriggerStatus = systemControl.Trigger.TriggerMode;
				// Shows a slot number for some models and a remote/local state for others.
				updateStatusStripRemoteStatus() ;
                updateActiveChannel() ;
                updateDrivingPort();
            }
            catch (Exception excp)
            {
                // Rethrows to the caller; no local handling is done here.
                throw excp;
            }
        }

        /// <summary>
        /// Routes the new mode through the TriggerStatus setter so the label refresh is marshalled
        /// when needed.
        /// </summary>
        private void Trigger_TriggerModeChangeEvent(object sender, OneParamEventArg<MTEnum.TriggerMode> e)
        {
            TriggerStatus = e.Arg1;
        }

        /// <summary>
        /// Update system message.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void timerSP_Tick(object sender, EventArgs e)
        {
            // The counter counts 100 ms ticks; the system message label is refreshed on every
            // tick, so a message set through the static setter appears within one tick.
            systemMessageCounter++;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(updateToolStripSystemMessage));
            }
            else
            {
                this.updateToolStripSystemMessage();
            }
            // Clear the message after a while.
            if (systemMessageCounter % 10 == 0)
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(clearStatusMessage));
                }
                else
                {
                    this.clearStatusMessage();
                }
            }
            // Clear the message after a while.
            if (systemMessageCounter == 20)
            {
                setSystemMessage(String.Empty);
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(updateToolStripSystemMessage));
                }
                else
                {
                    this.updateToolStripSystemMessage();
                }
                systemMessageCounter = 0;
            }
        }

        /// <summary>
        /// Polls the system's sweeping port and refreshes the port labels only when the port has
        /// changed, so the labels are not recolored on every tick.
        /// </summary>
        private void tmUpdateDP_Tick(object sender, EventArgs e)
        {
           
            if (DrivingPort != systemControl.SweepingPort)
            {
                DrivingPort = systemControl.SweepingPort;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(updateDrivingPort));
                }
                else
                {
                    this.updateDrivingPort();
                }
            }
        }

        /// <summary>
        /// Update driving port.
        /// </summary>
        private void updateDrivingPort()
        {
            // Light blue marks idle port labels and orange marks the sweeping port.
            Color defaultColor = Color.LightBlue;
            Color sweepingColor = Color.Orange;
            try
            {
                // For a balanced CE application on the sweeping channel, every port label is drawn
                // as sweeping instead of highlighting one port.
                if (SystemControl.ChannelCollection[SystemControl.SweepingChannel].CurrentApplication.AppConfigType != MTEnum.AppConfigType.BalancedCE)
                {
                    ToolStripStatusLabel label;
                    // The lock guards the port-label dictionary while one entry is taken out,
                    // recolored and put back.
                    lock (localLock)
                    {
                        // If the driving port has no label in the dictionary, no colors change.
                        if (m_dctSwpPortLabel.ContainsKey(DrivingPort))
                        {
                            label = m_dctSwpPortLabel[DrivingPort];
                            label.BackColor = sweepingColor;
                            // The sweeping label is removed before the loop so it is not reset,
                            // and the dictionary is not changed while its values are enumerated.
                            m_dctSwpPortLabel.Remove(DrivingPort);

                            foreach (ToolStripStatusLabel labels in m_dctSwpPortLabel.Values)
                            {
                                // Only labels whose color differs are reset, leaving unchanged
                                // labels untouched.
                                if (labels.BackColor != defaultColor)
                                    labels.BackColor = defaultColor;
                            }
                            // The sweeping label is added back under the same port key, so the
                            // dictionary keeps the same entries.
                            m_dctSwpPortLabel.Add(DrivingPort, label);
                        }
                    }
                }
                else
                {
                    // This branch recolors the labels without taking the lock.
                    foreach (ToolStripStatusLabel label in m_dctSwpPortLabel.Values)
                    {
                        label.BackColor = sweepingColor;
                    }
                }
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Goes through the StatusMessage setter, so the warning label and its icon are updated
        /// too.
        /// </summary>
        private void clearStatusMessage() { StatusMessage = ""; }

        /// <summary>
        /// Set system message.
        /// </summary>
        /// <param name="strMessage">message</param>
        public static void setSystemMessage(string strMessage)
        {	// just in case it's called on a null thread -- update the local statuic string
            // The static field is shared by every MainForm and can be set without a form instance;
            // the label catches up on the next timer tick.
            systemMessage = strMessage;
        }

        /// <summary>
        /// Show system message/icon.
        /// </summary>
        /// <param name="strMsg">message</param>
        private void updateSystemMessage(string strMsg)
        {
            // Stores the text first, then refreshes the label directly or by posting to the
            // window's thread.
            setSystemMessage(strMsg);

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(updateToolStripSystemMessage));
            }
            else
            {
                this.updateToolStripSystemMessage();
            }
        }

        /// <summary>
        /// Update the system message when need to refresh.
        /// </summary>
        /// <param name="sender">EventMTLibrary</param>
        /// <param name="e">message</param>
        private void systemControl_SystemMessageEvent(object sender, TwoParamEventArgs<MTEnum.DisplayInfoType, string> e)
        {
            // The message kind is stored before the text is shown, so the icon matches the message
            // that was just received.
            InfoTypeMsg = e.Arg1;
            updateSystemMessage(e.Arg2);
        }

        /// <summary>
        /// Update the active channel when it changes.
        /// </summary>
        /// <param name="sender">EventMTLibrary</param>
        /// <param name="e">channel</param>
        private void channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            // The event args are cast to the one-parameter channel type, so any other EventArgs
            // type throws InvalidCastException here.
            OneParamEventArg<MTEnum.ChannelEnum> channelArgs = (OneParamEventArg<MTEnum.ChannelEnum>)e;
            ActiveChannel = channelArgs.Arg1;
        }

        /// <summary>
        /// Update the warning messge box when need to refresh.
        /// </summary>
        /// <param name="sender">EventMTLibrary</param>
        /// <param name="e">message</param>
        private void systemControl_LockErrEvent(object sender, OneParamEventArg<string> e)
        {
            // A lock error text from the system is shown as the warning message, which the timer
            // then clears within about a second.
            StatusMessage = e.Arg1;
        }

        /// <summary>
        /// Update the active channel text in status bar.
        /// </summary>
        private void updateActiveChannel()
        {
            // ChannelEnum has other names for each channel: the label takes its first, Ch1..Ch16.
            this.activeChannelLabel.Text = "Ch" + ((int)ActiveChannel + 1);
        }

        /// <summary>
        /// Update the warning messge box.
        /// </summary> 
        private void updateStatusMessage()
        {
            // When doUpdateStatusMessage is false the stored text still changes but the label is
            // left as it is.
            if (doUpdateStatusMessage)
            {
                // Longer text is cut so label plus "..." equals the limit: with a limit of 40 and
                // a 50-character message, 37 characters are kept and "..." added.
                if (StatusMessage.Length > maxStatusMessageLength)
                {
                    this.warningLabel.Text = StatusMessage.Remove(maxStatusMessageLength - 3) + "...";
                }
                else
                {
                    this.warningLabel.Text = StatusMessage;
                }

                // A non-empty message shows the error icon; an empty one switches to text-only
                // display, which hides any icon left on the label.
                if (StatusMessage != "")
                {
                    warningLabel.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    warningLabel.Image = SystemIcons.Error.ToBitmap();
                }
                else
                {
                    warningLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }

            }
        }

        /// <summary>
        /// Update the system message box.
        /// </summary> 
        private void updateToolStripSystemMessage()
        {
            // The same switch as the warning label controls whether the system message label is
            // refreshed.
            if (doUpdateStatusMessage)
            {
                // Same truncation as the warning label but with the system-message limit, so the
                // visible text never exceeds that limit.
                if (SystemMessage.Length > maxSystemMessageLength)
                {
                    this.systemMessageLabel.Text = SystemMessage.Remove(maxSystemMessageLength - 3) + "...";
                }
                else
                {
                    this.systemMessageLabel.Text = SystemMessage;
                }

                if (SystemMessage != String.Empty)
                {
                    this.systemMessageLabel.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    this.systemMessageLabel.DisplayStyle = ToolStripItemDisplayStyle.Text;
                }

                // The previous icon is kept so it can be disposed once it has been replaced.
                Image oldImage = systemMessageLabel.Image;
                // Each recognized message kind gets a new bitmap; any other kind keeps the current
                // icon.
                switch (InfoTypeMsg)
                {
                    case MTEnum.DisplayInfoType.ErrorMessage:
                        systemMessageLabel.Image = SystemIcons.Error.ToBitmap();
                        break;
                    case MTEnum.DisplayInfoType.Information:
                        systemMessageLabel.Image = SystemIcons.Information.ToBitmap();
                        break;
                    case MTEnum.DisplayInfoType.Warning:
                        systemMessageLabel.Image = SystemIcons.Warning.ToBitmap();
                        break;
                }
                // The old bitmap is disposed only when a new one replaced it, never while it is
                // still on the label.
                if (oldImage != null && oldImage != systemMessageLabel.Image)
                    oldImage.Dispose();
            }
        }

        private void updateTriggerStatus()
        {
            // External and hardware external share one label text, as do internal and fast
            // internal; modes not listed keep the previous text.
            switch (this.TriggerStatus)
            {
                case MTEnum.TriggerMode.External:
                case MTEnum.TriggerMode.HWExternal: this.statusLabel.Text = "External"; break;
                case MTEnum.TriggerMode.GPIB: this.statusLabel.Text = "GPIB"; break;
                case MTEnum.TriggerMode.Internal:
                case MTEnum.TriggerMode.FastInternal: this.statusLabel.Text = "Internal"; break;
                case MTEnum.TriggerMode.Manual: this.statusLabel.Text = "Manual"; break;
                case MTEnum.TriggerMode.Backplane: this.statusLabel.Text = "Backplane"; break;
            }
        }

        private void updateStatusStripRemoteStatus()
        {
            // For VNA 88162 model the remote is dispayed as Slot #.
			if (systemControl.ValleNor == MTEnum.ValleNor.VNA44GHz_4CH
			  || systemControl.ValleNor == MTEnum.ValleNor.VNA20GHz_System
			  || systemControl.ValleNor == MTEnum.ValleNor.VNA2Port
			  || systemControl.ValleNor == MTEnum.ValleNor.VNA44GHz_2CH)
            {
                // For the four listed models the label shows "Slot " followed by the stored slot
                // number instead of a remote state.
                remoteLabel.Text = "Slot " + this.slotNum.ToString();
            }
            else
            {
                // Other models show "Remote" or "Local" from the GPIB remote state.
                if (systemControl.GpibInRemote)
                {
                    remoteLabel.Text = "Remote";
                }
                else
                {
                    remoteLabel.Text = "Local";
                }
            }
            
        }

        /// <summary>
        /// Updates the time shown in the label; the long date for the tooltip is built from
        /// CurrTime when the pointer hovers.
        /// </summary>
        private void clockTimer_Tick(object sender, System.EventArgs e)
        {
            this.CurrTime = DateTime.Now;
            this.timeLabel.Text = CurrTime.ToShortTimeString();
        }

        /// <summary>
        /// Clicks on the time label have no effect; date and time settings open on double-click.
        /// </summary>
        private void timeLabel_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens the Windows date and time control panel applet from the system32 folder under the
        /// windir environment variable.
        /// </summary>
        private void timeLabel_DoubleClick(object sender, System.EventArgs e)
        {
            if (null != this.timedateProc)
            {
                this.timedateProc = null;
            }
            string timedate;
            timedate = Environment.GetEnvironmentVariable("windir") + "\\system32\\timedate.cpl";
            if (this.timedateProc == null || this.timedateProc.MainWindowHandle == IntPtr.Zero)
            {
                this.timedateProc = System.Diagnostics.Process.Start(timedate);
            }
        }

        /// <summary>
        /// Tooltip on mouse over for status strip items
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void statusStrip_MouseHover(object sender, EventArgs e)
        {
            // The sender's Name chooses the tooltip text and where it appears; an unknown name
            // shows empty text at x = 0.
            string name = ((ToolStripLabel)sender).Name;
            string text = "";
            int x = 0;
            // A y of -20 places the tooltip above the status strip.
            int y = -20;

            // Port 1 and 2 labels always add to the sweeping-port width; ports 3 and 4 add only
            // when visible.
            int sweepPortLblwidth = sweepPort1Label.Width + sweepPort2Label.Width;
            if (sweepPort3Label.Visible) sweepPortLblwidth += sweepPort3Label.Width;
            if (sweepPort4Label.Visible) sweepPortLblwidth += sweepPort4Label.Width;

            switch (name)
            {
                case "systemMessageLabel":
                    text = SystemMessage;
                    // This tooltip has a fixed x of 150 instead of one measured from label widths.
                    x = 150;
                    break;
                case "warningLabel":
                    text = StatusMessage;
                    x = systemMessageLabel.Width;
                    break;
                case "statusLabel":
                    text = "Trigger Status";
                    // Left-side tooltips are centred over their label by adding the widths of the
                    // labels before it: widths 300, 200 and 80 put the trigger tooltip at 300 +
                    // 200 + 40 = 540.
                    x = systemMessageLabel.Width + warningLabel.Width
                            + statusLabel.Width / 2;
                    break;
                case "referenceStatusLabel":
                    text = "Reference Status";
                    x = systemMessageLabel.Width + warningLabel.Width + statusLabel.Width + referenceStatusLabel.Width / 2;
                    break;
                case "remoteLabel":
                    // Models that show a slot number get a "Geographical Address" title; other
                    // models get "Remote Status".
                    text = (systemControl.ValleNor == MTEnum.ValleNor.VNA44GHz_4CH
                        || systemControl.ValleNor == MTEnum.ValleNor.VNA20GHz_System
                        || systemControl.ValleNor == MTEnum.ValleNor.VNA44GHz_2CH
                        || systemControl.ValleNor == MTEnum.ValleNor.VNA2Port) ? "Geographical Address" : "Remote Status";
                    x = systemMessageLabel.Width + warningLabel.Width + statusLabel.Width + referenceStatusLabel.Width + remoteLabel.Width / 2;
                    break;
                case "activeChannelLabel":
                    text = "Active Channel";
                    // Right-side labels are measured back from the form width, subtracting the
                    // time label and sweeping-port labels that sit to their right.
                    x = Width - timeLabel.Width - sweepPortLabel.Width - sweepPortLblwidth - activeChannelLabel.Width / 2;
                    break;
                case "sweepPortLabel":
                case "sweepPort1Label":
                case "sweepPort2Label":
                case "sweepPort3Label":
                case "sweepPort4Label":
                    text = "Sweeping Port";
                    x = Width - timeLabel.Width - sweepPortLblwidth - sweepPortLabel.Width / 2;
                    break;
                case "timeLabel":
                    // The long date plus a hint about double-clicking the time label.
                    text = CurrTime.ToLongDateString() + "\nDouble mouse click to adjust date/time properties";
                    x = Width - 150;
                    break;
                default:
                    break;
            }
            // The tooltip is drawn relative to the status strip, so x and y are offsets from the
            // strip's origin.
            statusStripToolTip.Show(text, systemStatusStrip, x, y);
        }

        /// <summary>
        /// Tooltip on mouse leave for status strip items
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void statusStrip_MouseLeave(object sender, EventArgs e)
        {
            // Hides the status strip tooltip.
            statusStripToolTip.Hide(systemStatusStrip);
        }

        /// <summary>
        /// Captures image and displays the PrintDialog
        /// </summary>
        private void CaptureAndPrint()
        {
            // Errors in capture or printing are logged and not rethrown.
            try
            {
                // Waits 50 ms before capturing the screen into a bitmap.
                Thread.Sleep(50);
                // The bitmap is saved to the same Temp file that printDocument_PrintPage reads
                // when it draws the page.
                String path = systemControl.SystemPath.DefaultData + "\\Temp\\image.bmp";
                // The second argument is the negated marker-table flag from the marker controller.
                write_bitmap(path, ! systemControl.MarkerController.MarkerTable);

                // Display the print dialog
                PrintDialog pDlg = new PrintDialog();
                // The dialog edits the shared printDocument, and its PrintPage handler draws the
                // saved bitmap.
                pDlg.Document = printDocument;
                DialogResult result = pDlg.ShowDialog(this);

                // if the user hit 'okay', print the image.
                if (result == DialogResult.OK)
                {
                    // Pages are always printed in landscape, whatever orientation the dialog
                    // shows.
                    printDocument.DefaultPageSettings.Landscape = true;
                    printDocument.Print();
                }
            }
            catch (Exception exp)
            {
                WriteErrorToEventLog("Error in MainFrame.PrintProc " + exp.Message);
            }
        }

        /// <summary>
        /// Tells PrintProc which print route to take.
        /// </summary>
        public bool SaveTheBitmaps()
        {
            return false;
        }

        private void PrintProc()
        {
            if (SaveTheBitmaps())
            {
                PrintDelegateHandler delPrint = new PrintDelegateHandler(this.CaptureAndPrint);
                IAsyncResult result = delPrint.BeginInvoke(null, null);
            }
            else
            {
                // The delegate wraps PrintPrinterGraphics and is passed to BeginInvoke.
                PrintDelegateHandler delPrint = new PrintDelegateHandler(this.PrintPrinterGraphics);
                // Posted to the window's thread, where the print dialog and the print status
                // window are forms that can open; the call still returns without waiting.
                IAsyncResult result = this.BeginInvoke(delPrint);
            }
        }

        /// <summary>
        /// Print Page Event gets the image and prints it.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A missing or unreadable bitmap file shows an error message box instead of throwing
            // to the print system.
            try
            {
                String path = systemControl.SystemPath.DefaultData + "\\Temp\\image.bmp";

                // The using block disposes the bitmap after drawing, so the file can be
                // overwritten by the next capture.
                using (Image img = new Bitmap(path))
                {
                    // get the dimension of the bitmap
                    float iImageWidth = img.Width;
                    // Page bounds are in hundredths of an inch, so the 100-unit offsets below take
                    // one inch off each dimension.
                    float iImageHeight = img.Height;

                    // get the dimension of the page
                    float iPageWidth = e.PageBounds.Width;
                    float iPageHeight = e.PageBounds.Height;

                    // Factors used to decrease the bounds reported by e.PageBounds
                    // Mainly used to decrease the left and right margins
                    float xOffset = 100f;
                    float yOffset = 100f;

                    int locX = (int)(0.4f * xOffset); // Make the top and left edge of image appear
                    // Both offsets are 100, so the image is drawn 40 units, about 0.4 inch, from
                    // the top and left.
                    int locY = (int)(0.4f * yOffset); // Something less than 1 cm away from paper's edge

                    iPageWidth = iPageWidth - xOffset;
                    iPageHeight = iPageHeight - yOffset;

                    int imgWidth = (int)iPageWidth;
                    // With equal offsets this is pageWidth × imageHeight / imageWidth, keeping the
                    // aspect ratio: an 800 × 600 image on a 1000 × 750 area gives 1000 × 750.
                    int imgHeight = (int)((iPageWidth * yOffset * iImageHeight) / (xOffset * iImageWidth));

                    // if the image size goes beyond the print size, adjust the image width & height 
                    // so as to fit the document
                    if (imgHeight > iPageHeight)
                    {
                        // If the height is too large, it is fixed to the page height and the width
                        // is scaled down: an 800 × 700 image first gets height 875, over 750, so
                        // it becomes 750 high and 857 wide.
                        imgHeight = (int)iPageHeight;
                        imgWidth = (int)((iPageHeight * xOffset * iImageWidth) / (yOffset * iImageHeight));
                    }

                    e.Graphics.DrawImage(img, locX, locY, imgWidth, imgHeight);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error printing: \r\n" + exc.Message);
            }
        }
        #endregion

        #region getter/setter

            /// <summary>
            /// Stores and returns a fail flag with no other effect.
            /// </summary>
            public bool FailFlag
            {
                get
                {
                    return failFlag;
                }
                set
                {
                    failFlag = value;
                }
            }
        #endregion


    }
}
