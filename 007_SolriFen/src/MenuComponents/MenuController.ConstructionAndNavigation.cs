/*
 * Hosts every soft-key menu in a dictionary keyed by menu name and switches between them, keeping
 * one active menu and the previous-menu name. CreateMenus wires up the main menu for the
 * instrument family reported by SystemControl.ValleNor and then activates "MainMenu". Every menu
 * change follows the same order: record the menu names, hide the old menu, set ActiveMenuName
 * (which also replaces activeMenu), rebuild the keyboard navigation state with PopulateMenuItems,
 * then invoke aj. Item selections arrive through MenuItemSelected and are moved onto the UI thread
 * with BeginInvoke, as are frequency-blanking and preset events. Each selection either shows the
 * numeric text box strip or switches to a submenu.
 */
using System; 
using System.Windows.Forms; 
using System.Drawing;
using BrireZo; 
using AC_DisplayControl;
using SolriFen.DisplayComponents;
using SolriFen.TablesDialogsComponents;
using SolriFen.TextBoxComponents;
using SolriFen.MenuComponents.Menus;
using SolriFen.MenuComponents.VectorStarMenus; //svtl
using SolriFen.MenuComponents.KrakatoaMenus; // TRL
using AC_MiddleTier; 
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using System.Collections.Generic;
namespace SolriFen.MenuComponents
{
    public partial class MenuController : System.Windows.Forms.UserControl, IMenuCollections
	{
        /// <summary>
        /// Replaced by the ActiveMenuName setter on every menu switch. It is null until CreateMenus
        /// first sets a name, so anything that reads it earlier throws.
        /// </summary>
        IMenu activeMenu = null;
        /// <summary>
        /// Maps a submenu name to the ParamLabel of the main-menu item that opens it, so
        /// ChangeActiveMenu can highlight that item. Labels must match exactly, including the CRLF
        /// in "Sweep\r\nSetup". Two keys share the "Application" label.
        /// </summary>
        private Dictionary<string, string> mainMenuItemsAndSubItemsMap = new Dictionary<string, string>();
	    
		/// <summary>
		/// A single space means no menu. The ActiveMenuName setter skips the dictionary lookup for
		/// it.
		/// </summary>
		string activeMenuName = " ";
	    string prevActiveMenuName = " ";
	 
		/// <summary>
		/// Set only at the end of CreateMenus. Until then AssignFrequencyBlanking does not index
		/// menuCollections with the placeholder name.
		/// </summary>
		bool menusCreated = false;
	    string nextActiveMenuName = " ";

        List<ToolStripItem> m_OrderedListOfMenuItems = new List<ToolStripItem>();
        /// <summary>
        /// Refreshed from the test-set configuration each time a non-null SystemControl is
        /// assigned.
        /// </summary>
        bool m_bIsMultiPortMode = false;

        /// <summary>
        /// Overwritten with the new menu's TopicString after each menu change.
        /// </summary>
        string m_strHelpTopicString = "MainMenu";
        
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Static, so one value is shared by all instances. A preset state change sets it, and the
        /// switch-menu path of UpdateItemSelected reads it and clears it.
        /// </summary>
        public static bool m_bPresetOperation = false;

        /// <summary>
        /// Only the dictionary, the shared event object and the submenu-to-label map are built
        /// here. The menus themselves wait for InitializeController, once the collaborators have
        /// been assigned. Dictionary.Add throws on a repeated key, so each menu name may appear
        /// only once in the map.
        /// </summary>
        public MenuController(IObjectFactory a_objectFactory)
        {
            menuCollections = new Dictionary<string, IMenu>();
            menuEventArg = new SolriFen.Events.MenuItemEventObject();
            menusCreated = false;
            
            InitializeComponent();
            // Registers this instance in a static slot on BaseMenuControl, so the most recently
            // built controller replaces any earlier one.
            BaseMenuControl.sMenuCntrller = this;
            
            mainMenuItemsAndSubItemsMap.Add("LinLogFrequencyMenu", "Frequency");
            mainMenuItemsAndSubItemsMap.Add("ChannelMenu", "Channel");
            mainMenuItemsAndSubItemsMap.Add("ChanLayoutMenu", "Chan. Layout");
            mainMenuItemsAndSubItemsMap.Add("LinLogFreqPowerMenu", "Power");
            mainMenuItemsAndSubItemsMap.Add("SweepSetupMenu", "Sweep\r\nSetup");
            mainMenuItemsAndSubItemsMap.Add("AveragingMenu", "Averaging");
            mainMenuItemsAndSubItemsMap.Add("TraceLayoutMenu", "Trace Layout");
            mainMenuItemsAndSubItemsMap.Add("TraceMenu", "Trace");
            mainMenuItemsAndSubItemsMap.Add("ResponseMenuTr", "Response");
            mainMenuItemsAndSubItemsMap.Add("DisplayMenu", "Display");
            mainMenuItemsAndSubItemsMap.Add("ScaleMenu", "Scale");
            mainMenuItemsAndSubItemsMap.Add("MarkerMenu", "Marker");
            mainMenuItemsAndSubItemsMap.Add("RFCalTRMenu", "Calibration");
            mainMenuItemsAndSubItemsMap.Add("MeasurementTRMenu", "Measurement");
            mainMenuItemsAndSubItemsMap.Add("ApplicationMenu", "Application");
            mainMenuItemsAndSubItemsMap.Add("MultipleSourceSetupMenu", "Application");
            mainMenuItemsAndSubItemsMap.Add("SystemMenu", "System");
            mainMenuItemsAndSubItemsMap.Add("TimeDomain", "TimeDomain");
             
            m_objectFactory = a_objectFactory;
            
        }

        /// <summary>
        /// Leaves menuCollections, menuEventArg and the label map unset or empty, and does not run
        /// InitializeComponent.
        /// </summary>
        public MenuController()
        {
        }

        /// <summary>
        /// Both arguments are ignored; construction goes through the parameterless constructor.
        /// </summary>
        public MenuController(VnaDisplayControl displayCtrl, IChannelCollection channels)
            : this()
        {
           
        }


        private ManagedEventLog EventLog
        {
            get
            {
                return ManagedEventLog.GetInstance();
            }
        }

        protected void WriteInfoToEventLog(string s)
        {
            EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        protected void WriteInfoToEventLog(Exception ex)
        {
            // The parts are joined without a separator: source "X" and message "Y" give "Source:
            // XMessage: Y".
            string strExceptionMessage = "Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.GUIMain, strExceptionMessage);
        }

        protected void WriteInfoToEventLog(string s, Exception ex)
        {
            // The caller's text comes first, then a space, then the same source-and-message text
            // as the single-argument overload.
            string strExceptionMessage = s + " Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.GUIMain, strExceptionMessage);
        }

        protected void WriteErrorToEventLog(string s)
        {
            EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.GUIMain, s);
        }

        protected void WriteErrorToEventLog(Exception ex)
        {
            string strExceptionMessage = "Source: " + ex.Source + "Message: " + ex.Message;
            EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.GUIMain, strExceptionMessage);
        }

        protected void WriteErrorToEventLog(string s, Exception ex)
        {
            string strExceptionMessage = s + " Source: " + ex.Source + "Message: " + ex.Message;
            ManagedEventLog.GetInstance().WriteErrorFromSource(ManagedEventLog.LogSources.GUIMain, strExceptionMessage);
        }

        /// <summary>
        /// The two helpers below send plain text to the event log singleton's CajaNueva channel,
        /// tagged with no source.
        /// </summary>
        protected void WriteInfoToCajaLog(string s)
        {
            ManagedEventLog.GetInstance().WriteInfoToCajaNueva(s);
        }

        protected void WriteErrorToCajaLog(string s)
        {
            ManagedEventLog.GetInstance().WriteErrorToCajaNueva(s);
        }

        /// <summary>
        /// Same pattern as the event log helpers, but aimed at the service log singleton and
        /// private to this class.
        /// </summary>
        private ManagedServiceLog ServiceLog
        {
            get
            {
                return ManagedServiceLog.GetInstance();
            }
        }

        private void WriteInfoToServiceLog(string s)
        {
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        private void WriteInfoToServiceLog(Exception ex)
        {
            string strExceptionMessage = "Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.GUIMain, strExceptionMessage);
        }

        private void WriteInfoToServiceLog(string s, Exception ex)
        {
            string strExceptionMessage = s + " Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteInfoFromSource(ManagedServiceLog.LogSources.GUIMain, strExceptionMessage);
        }

        private void WriteErrorToServiceLog(string s)
        {
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.GUIMain, s);
        }

        private void WriteErrorToServiceLog(Exception ex)
        {
            string strExceptionMessage = "Source: " + ex.Source + "Message: " + ex.Message;
            ServiceLog.WriteErrorFromSource(ManagedServiceLog.LogSources.GUIMain, strExceptionMessage);
        }

        private void WriteErrorToServiceLog(string s, Exception ex)
        {
            string strExceptionMessage = s + " Source: " + ex.Source + "Message: " + ex.Message;
            ManagedServiceLog.GetInstance().WriteErrorFromSource(ManagedServiceLog.LogSources.GUIMain, strExceptionMessage);
        }

        public IFrontPanelKeyBoardFilter KeyBoardFilter
        {
            get
            {
                return keyBoardFilter;
            }
            set
            {
                keyBoardFilter = value;
            }
        }

        /// <summary>
        /// The multi-port flag is captured only at assignment time. Assigning null keeps the
        /// previous flag.
        /// </summary>
        public ISystemControl SystemControl
        {
            get
            {
                return systemControl;
            }
            set
            {
               systemControl = value;
               if (null != systemControl)
               {
                   m_bIsMultiPortMode =  systemControl.Configuration.IsExternalPortsTestSetOn;
               }
            }
        }

        public TableDialogController TableDialogController
        {
            get
            {
                return tableDialogController;
            }
            set
            {
                tableDialogController = value;
            }
        }

        /// <summary>
        /// Returns the live dictionary, so callers that add or remove menus change what this
        /// controller navigates.
        /// </summary>
        public IDictionary<String, IMenu> MenuCollection
        {
            get
            {
                return menuCollections;
            }
        }

        public IChannelCollection Channels
        {
            get
            {
                return channels;
            }
            set
            {
                channels = value;
            }
        }

        
	
		internal DisplayController DisplayController
		{
			get
			{
				return displayController;
			}
			set
			{
				displayController = value;
                
			}
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unknown name, so callers check
		/// MenuCollection.ContainsKey first. For " ", only the name changes and activeMenu keeps
		/// pointing at the old menu.
		/// </summary>
		internal string ActiveMenuName
		{
			get
			{
				return activeMenuName;
			}
			set
			{
				activeMenuName = value;
				if(value!=" ")
				{
					activeMenu = menuCollections[value];
				}
			}
		}

		/// <summary>
		/// Pushes the blanking flag to three places: the active menu (only once menus exist), the
		/// display controller, and the numeric strip. The strip is only ever hidden here, and only
		/// when blanking is on and the strip's controller uses no terminator. Turning blanking off
		/// never shows it again.
		/// </summary>
		private void AssignFrequencyBlanking()
		{
            bool bBlankFrequencyBlanking = FrequencyBlanking;
			if(menusCreated)
                menuCollections[ActiveMenuName].FrequencyBlanking = bBlankFrequencyBlanking;
			
			if(DisplayController != null) 
                DisplayController.BlankFrequency = bBlankFrequencyBlanking;

			if(NumericTextBoxStrip != null)
			{
				if(NumericTextBoxStrip.Controller != null)
				{
					if(NumericTextBoxStrip.Controller.Settings.TerminatorType == Terminator.TerminatorType.TT_None)
					{
						if(bBlankFrequencyBlanking)
							NumericTextBoxStrip.Visible = false;
					}
				}
			}
		}
        /// <summary>
        /// The attribute only informs the designer and serialization; it does not set the field's
        /// starting value.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
		public bool FrequencyBlanking
		{
			get
			{
				return frequencyBlanking;
			}
			set
			{
				// The field is stored at once, but applying it is queued with BeginInvoke when
				// called off the UI thread. The caller can therefore return before the menu, the
				// display and the strip have been updated.
				frequencyBlanking = value;
                    if (this.InvokeRequired)
                        this.BeginInvoke(new MethodInvoker(AssignFrequencyBlanking));
                    else
                        AssignFrequencyBlanking();
			}
		}

        private void SystemControl_BlankFrequencyEvent(object sender, EventArgs e)
        {
            // Any EventArgs other than ThreeParamEventArgs<bool> makes this cast throw
            // InvalidCastException.
            ThreeParamEventArgs<bool> obValue = (ThreeParamEventArgs<bool>)e;
            FrequencyBlanking = obValue.ParamValue;
            
        }

		public TextBoxToolStrip NumericTextBoxStrip
		{
			get
			{
				return numericTextBoxStrip;
			}
			set
			{
				numericTextBoxStrip = value;
			}
		}

		

		/// <summary>
		/// CreateMenus runs first and dereferences SystemControl, NumericTextBoxStrip and the other
		/// collaborators. They must all be assigned before this call.
		/// </summary>
		public void InitializeController()
		{
			CreateMenus();
            
			TopicString = "MainMenu";
			
            this.Name = "MenuController";
            this.Size = new System.Drawing.Size(206,528);
            this.EnabledChanged += new EventHandler(MenuController_EnabledChanged);
            this.ResumeLayout(false);
		}


        public void CreateMenus()
        {
           

            CreateMenuObjects();

            // There are three instrument families. VNA_768 uses mainMenu; VNA_TRL, VNA_842 and
            // VNA_ACERNA use mainMenuKrakatoa; every other value uses mainMenuVectorStar. The same
            // split decides which menu is shown and focused below.
            if (MTEnum.ValleNor.VNA_768 == SystemControl.ValleNor)
            {
               
                mainMenu.SystemControl = SystemControl;
                mainMenu.Channels = Channels;
                mainMenu.FrontPanelFilter = KeyBoardFilter;
                mainMenu.DisplayController = DisplayController;
                mainMenu.TableDialogController = TableDialogController;
                mainMenu.MenuCollections = menuCollections;
                mainMenu.MenuCtrl = this;
                traceFormatMenu.ListenToPresetEvent();
            }
            else if (MTEnum.ValleNor.VNA_TRL == SystemControl.ValleNor || MTEnum.ValleNor.VNA_842 == SystemControl.ValleNor || MTEnum.ValleNor.VNA_ACERNA == SystemControl.ValleNor)
            {
                mainMenuKrakatoa.SystemControl = SystemControl;
                mainMenuKrakatoa.Channels = Channels;
                mainMenuKrakatoa.FrontPanelFilter = KeyBoardFilter;
                mainMenuKrakatoa.DisplayController = DisplayController;
                mainMenuKrakatoa.TableDialogController = TableDialogController;
                mainMenuKrakatoa.MenuCollections = menuCollections;
                mainMenuKrakatoa.MenuCtrl = this;
                traceFormatMenuKrakatoa.ListenToPresetEvent();
                rfCalPerform1PortCalMenu.ListenToPresetEvent();
            }
            else
            {
                mainMenuVectorStar.SystemControl = SystemControl;
                mainMenuVectorStar.Channels = Channels;
                mainMenuVectorStar.FrontPanelFilter = KeyBoardFilter;
                mainMenuVectorStar.DisplayController = DisplayController;
                mainMenuVectorStar.TableDialogController = TableDialogController;
                mainMenuVectorStar.MenuCollections = menuCollections;
                mainMenuVectorStar.MenuCtrl = this;
                traceFormatMenuVectorStar.ListenToPresetEvent();
            }
            // This condition matches exactly the VectorStar branch above, so the time-domain gate
            // and window menus listen for presets only on that family.
            if (MTEnum.ValleNor.VNA_768 != SystemControl.ValleNor && MTEnum.ValleNor.VNA_TRL != SystemControl.ValleNor && MTEnum.ValleNor.VNA_842 != SystemControl.ValleNor && MTEnum.ValleNor.VNA_ACERNA != SystemControl.ValleNor)
            {
                tdGateFunctionMenu.ListenToPresetEvent();
                tdWindowShapeMenu.ListenToPresetEvent();
            }
            // menuCollections must hold a "MainMenu" entry by now, or the setter throws
            // KeyNotFoundException.
            ActiveMenuName = "MainMenu";
            prevActiveMenuName = "MainMenu";
            if (MTEnum.ValleNor.VNA_768 == SystemControl.ValleNor)
                mainMenu.Visible = true;
            else if (MTEnum.ValleNor.VNA_TRL == SystemControl.ValleNor || MTEnum.ValleNor.VNA_842 == SystemControl.ValleNor || MTEnum.ValleNor.VNA_ACERNA == SystemControl.ValleNor)
                mainMenuKrakatoa.Visible = true;
            else
                mainMenuVectorStar.Visible = true;

            NumericTextBoxStrip.Visible = false;
            // menusCreated is set before FrequencyBlanking so that AssignFrequencyBlanking also
            // reaches the active menu. The event subscriptions that follow are added again each
            // time CreateMenus runs.
            menusCreated = true;
            FrequencyBlanking = SystemControl.IsBlankFrequency;
            SystemControl.BlankFrequencyEvent += new EventHandler(SystemControl_BlankFrequencyEvent);
            SystemControl.PresetStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>>(SystemControl_PresetStateChangeEvent);
            // Builds the previous, current and next items for the main menu before it takes focus,
            // so the arrow keys work at once.
            PopulateMenuItems(ActiveMenuName);
            if (MTEnum.ValleNor.VNA_768 == SystemControl.ValleNor)
                mainMenu.Focus();
            else if (MTEnum.ValleNor.VNA_TRL == SystemControl.ValleNor || MTEnum.ValleNor.VNA_842 == SystemControl.ValleNor || MTEnum.ValleNor.VNA_ACERNA == SystemControl.ValleNor)
                mainMenuKrakatoa.Focus();
            else
                mainMenuVectorStar.Focus();

        }

        void SystemControl_PresetStateChangeEvent(object sender, OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
            // The flag is set right away on the raising thread; only hiding the strip is moved to
            // the UI thread.
            m_bPresetOperation = true;
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(HideNumericTextBoxStrip));
            else
                HideNumericTextBoxStrip();
        }

        void HideNumericTextBoxStrip()
        {
            NumericTextBoxStrip.Visible = false;
        }

        /// <summary>
        /// Show on which menu we are currently and where can we go using up/down key
        /// </summary>
       
		private void PopulateMenuItems(string strMenu)
		{
			// Any exception, such as an unknown menu name, is swallowed. That leaves the ordered
			// list cleared and the three navigation items null.
			try
			{
                OrderedListOfMenuItems.Clear();
                BaseMenuControl baseMenuControl = (BaseMenuControl)menuCollections[(strMenu)];

				bool bActiveFound = false;
                bool bNextFound = false;
                bool bPreviousFoundBeforeCurrent = false;
				
                BaseMenuControl.PreviousItem = null;
                BaseMenuControl.CurrentItem = null;
                BaseMenuControl.NextItem = null;

				// Only BaseRMenuItem entries are collected. PreviousItem follows the last enabled
				// item seen until it is locked at the active item. When the active item is itself
				// enabled, it becomes its own PreviousItem. Example: A, B (active) and C, all
				// enabled, give Previous=B, Current=B, Next=C. If B is disabled, the result is
				// Previous=A, Current=B, Next=C.
				foreach(ToolStripItem menuItem in baseMenuControl.rMenuStrip.Items)
				{
					if (menuItem is BaseRMenuItem) 
					{
						BaseRMenuItem rMenuItem =  (BaseRMenuItem)menuItem;
						OrderedListOfMenuItems.Add(rMenuItem);
                        if (rMenuItem.Enabled)
                        {
                            if (!bPreviousFoundBeforeCurrent)
                            {
                                BaseMenuControl.PreviousItem = rMenuItem;
                            }
                        }
                        if (bActiveFound)
                        {
                            if (rMenuItem.Enabled)
                            {
                                if (!bNextFound)
                                {
                                    BaseMenuControl.NextItem = rMenuItem;
                                    bNextFound = true;
                                }
                            }
                        }

						// If the first item is active but no enabled item has been seen yet, the
						// lock is not set. PreviousItem then keeps moving and ends on the last
						// enabled item.
						if(rMenuItem.ActiveItem)
						{
							bActiveFound = true;
							BaseMenuControl.CurrentItem = rMenuItem;
							if(BaseMenuControl.PreviousItem != null)
							{
								bPreviousFoundBeforeCurrent = true;
							}
						}
					}
				}
				// Fallback when no item is marked active. The first enabled item becomes both
				// current and previous, and the next enabled item becomes next.
				if(!(bActiveFound))
				{
                    if (0 != OrderedListOfMenuItems.Count)
                    {
                        foreach (BaseRMenuItem rMenuItem2 in OrderedListOfMenuItems)
                        {
                            if (bActiveFound)
                            {
                                if (rMenuItem2.Enabled)
                                {
                                    // Previous item already found so this is the next item. 
                                    BaseMenuControl.NextItem = rMenuItem2;
                                    break;
                                }
                            }
                            if(!bActiveFound)
                            {
                                if (rMenuItem2.Enabled)
                                {
                                    BaseMenuControl.CurrentItem = rMenuItem2;
                                    BaseMenuControl.PreviousItem = rMenuItem2;
                                    bActiveFound = true;
                                }
                            }
                        }
                        // The chosen current item is moved to the front of the ordered list and
                        // marked active and redrawn. With no enabled items, CurrentItem stays null
                        // and this step is skipped.
                        if (OrderedListOfMenuItems.Contains(BaseMenuControl.CurrentItem))
                        {
                            OrderedListOfMenuItems.Remove(BaseMenuControl.CurrentItem);
                            BaseMenuControl.CurrentItem.ActiveItem = true;
							BaseMenuControl.CurrentItem.NeedRedraw = true;
                            OrderedListOfMenuItems.Insert(0, BaseMenuControl.CurrentItem);
                        }
                    }
				}
                // With only one enabled item, or none, previous and next fall back to the current
                // item, so the up and down keys stay on it.
                if (BaseMenuControl.PreviousItem == null)
                {
                    BaseMenuControl.PreviousItem = BaseMenuControl.CurrentItem;
                }
                if (BaseMenuControl.NextItem == null)
                {
                    BaseMenuControl.NextItem = BaseMenuControl.CurrentItem;
                }
			}
			catch(Exception) 
			{
			}
		}

        /// <summary>
        /// Get the current menu item of the current menu
        /// </summary>
        public void GetActiveMenuItemFromActiveMenu(out BaseRMenuItem baseMenuItem)
        {
            // The first match in list order wins: either an item already marked active, or a radio
            // item under rollover, which is marked active on the way. The result is null if
            // neither is found, and exceptions are swallowed.
            baseMenuItem = null;
            try
            {
                foreach (BaseRMenuItem menuItem in OrderedListOfMenuItems)
                {
                    if (menuItem.ActiveItem)
                    {
                        baseMenuItem = menuItem;
                        break;
                    }
                    else if (menuItem.Rollover && menuItem.IsRadio)
                    {
                        menuItem.ActiveItem = true;
                        baseMenuItem = menuItem;
                        break;
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Change the current menu which needs to be visible
        /// </summary>
        /// <param name="menuName"></param>
        public GUIEnum.PassFail ChangeActiveMenu(string menuName)
        {
            // By default the main menu is passed through first, so that its matching item can be
            // highlighted.
            return ChangeActiveMenu(menuName, true);
        }
        public GUIEnum.PassFail ChangeActiveMenu(String menuName, bool bIsMainMenuHandlingReq)
        {
            GUIEnum.PassFail bChangeStatus = GUIEnum.PassFail.Fail;
            // HandleGoHomeWithOutVisible makes MainMenu active and rebuilds the ordered list from
            // its items, so ChangeActiveItem below searches the main menu. Without this step it
            // searches whatever menu is current.
            if (bIsMainMenuHandlingReq)
            {
                HandleGoHomeWithOutVisible();
            }
            if(mainMenuItemsAndSubItemsMap.ContainsKey(menuName))
                ChangeActiveItem(mainMenuItemsAndSubItemsMap[menuName]);
            // An unknown name returns Fail, but the menu that was active is still made visible
            // below.
            bChangeStatus = ChangeActiveMenuFromMenu(menuName);
            // menuChange is true only while the visibility change is applied.
            numericTextBoxStrip.menuChange = true;
            activeMenu.Visible = true;
            numericTextBoxStrip.menuChange = false;
            
            SetFocusToActiveMenuOnTextBoxHidden();
            return bChangeStatus;
        }

        private void HandleGoHomeWithOutVisible()
        {
            // Makes MainMenu visible with SwitchfromToolBar set only around that change. The new
            // menu's PrevMenuName and NextMenuName are left untouched.
            try
            {
                String strHomeMenu = "MainMenu";
                bool FrequencyBlank = activeMenu.FrequencyBlanking;
                tableDialogController.TableVisible = false;
                if (MenuCollection.ContainsKey(strHomeMenu))
                {

                    NextActiveMenuName = strHomeMenu;
                    prevActiveMenuName = ActiveMenuName;
                    activeMenu.Visible = false;
                    ActiveMenuName = strHomeMenu;
                    PopulateMenuItems(strHomeMenu);
                    activeMenu.SwitchfromToolBar = true;
                    activeMenu.Visible = true;
                    activeMenu.SwitchfromToolBar = false;
                    activeMenu.FrequencyBlanking = FrequencyBlanking;
                    m_strHelpTopicString = activeMenu.TopicString;
                    // aj is invoked here without a null check, while ah and ai are checked first
                    // elsewhere.
                    aj(this, null);

                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in GotoHomeMenuClicked, menuController ", ex);
            }
        }
        /// <summary>
        /// Get focus to the current menu
        /// </summary>
        public void SetFocustoActiveMenu()
        {
            // Uses the active menu as reported by BaseMenuControl rather than this controller's
            // activeMenu field.
            BaseMenuControl.GetActiveMenu().Focus();
            BaseMenuControl.SetTextBoxVisible(false);
        }

        /// <summary>
        /// Change the current selected item(menuitem) to the menuitem which is passed as an arg
        /// </summary>
        /// <param name="menuItemName"></param>
        public void ChangeActiveItem(string menuItemName)
        {
            // Expects GetActiveMenuItemFromActiveMenu to find an item; a null result makes the
            // label comparison throw. The search uses exact ParamLabel matches, and no other
            // item's ActiveItem flag is cleared here.
            BaseRMenuItem baseMenuItem = null;
            GetActiveMenuItemFromActiveMenu(out baseMenuItem);
            // Check if item to be selected is already selected.
            if (baseMenuItem.ParamLabel == menuItemName)
                return;

            foreach (BaseRMenuItem rMenuItem in OrderedListOfMenuItems)
            {                
                if (rMenuItem.ParamLabel == menuItemName)
                {
                    rMenuItem.ActiveItem = true;
                    baseMenuItem = rMenuItem;
                    break;
                }
            }
        }
        /// <summary>
        /// Helper method to change the menu using the string
        /// </summary>
        /// <param name="menuName"></param>
		public GUIEnum.PassFail ChangeActiveMenuFromMenu(string menuName)
		{
			// Links the menus both ways before switching. Example: with "MainMenu" active,
			// switching to "ScaleMenu" sets MainMenu.NextMenuName to "ScaleMenu" and
			// ScaleMenu.PrevMenuName to "MainMenu". The new menu is not shown here; each caller
			// sets Visible itself. Exceptions are rethrown to the caller.
			try
			{
                if (MenuCollection.ContainsKey(menuName))
                {
                    NextActiveMenuName = menuName;
                    prevActiveMenuName = ActiveMenuName;
                    // Must run before ActiveMenuName changes, because activeMenu still refers to
                    // the outgoing menu.
                    activeMenu.NextMenuName = menuName;
                    activeMenu.Visible = false;
                    ActiveMenuName = menuName;
                    activeMenu.FrequencyBlanking = FrequencyBlanking;
                    activeMenu.PrevMenuName = prevActiveMenuName;
                    PopulateMenuItems(menuName);
                    m_strHelpTopicString = activeMenu.TopicString;
                    BaseMenuControl.SetToolStripEnable(false);
                    aj(this, null);
                    return GUIEnum.PassFail.Success;
                }
                else
                    return GUIEnum.PassFail.Fail;
			}
			catch(Exception Ex)
			{
				throw Ex;
			}
		}
        public void GotoPreviousMenu()
        {
           
            GotoPrevMenuClicked();
        }
        /// <summary>
        /// hide the textbox if it need to be...
        /// </summary>
        private void HideMenuClicked()
        {
            // ah is invoked only when it has handlers, with a true argument.
            if(ah != null)ah(this, new OneParamEventArg<bool>(true));
        }
		
        /// <summary>
        /// scroll thru the menu using the prev/next softkey
        /// </summary>
        /// <param name="newMenuName"></param>
        private void ChangePrevNextMenu(string newMenuName)
        {
            // Unlike ChangeActiveMenuFromMenu, this leaves the menus' PrevMenuName and
            // NextMenuName alone, so walking the chain does not rewrite it. It also shows the new
            // menu, takes focus and hides the numeric strip. Unknown names are ignored and errors
            // are logged.
            try
            {
                if (MenuCollection.ContainsKey(newMenuName))
                {

                    NextActiveMenuName = newMenuName; 
                    prevActiveMenuName = ActiveMenuName;
                    activeMenu.Visible = false;
                    ActiveMenuName = newMenuName;
                    PopulateMenuItems(newMenuName);
                    activeMenu.Visible = true;
                    SetFocusToActiveMenuOnTextBoxHidden();
                    activeMenu.FrequencyBlanking = FrequencyBlanking;
                    m_strHelpTopicString = activeMenu.TopicString;
                    BaseMenuControl.SetToolStripEnable(false);
                    aj(this, null);
                    NumericTextBoxStrip.Visible = false;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in ChangePrevNextMenu ", ex);
            }
        }
        /// <summary>
        /// Go to the previous menu sotkey
        /// </summary>
        private void GotoPrevMenuClicked()
        {
            try
            {
                // An empty PrevMenuName means there is no previous menu, and nothing happens.
                string prevMenuName  = menuCollections[activeMenuName].PrevMenuName;
                if (prevMenuName != "")
                {
                    tableDialogController.TableVisible = false;
                    ChangePrevNextMenu(prevMenuName);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in GotoPrevMenuClicked, menuController ", ex);
            }
        }

        public bool GetTableVisibleStatus()
        {
            // Returns false when reading the property throws, for example when no table dialog
            // controller has been assigned.
            bool bIsTableVisible = false;
            try
            {
                bIsTableVisible = tableDialogController.TableVisible;
            }
            catch (Exception ex)
            {
                WriteInfoToEventLog("Unable to read the table visible property from the tabledialogcontroller object", ex);
            }
            return bIsTableVisible;
        }

        /// <summary>
        /// goto next menu softkey
        /// </summary>
        private void GotoNextMenuClicked()
        {
            try
            {
                // Mirrors GotoPrevMenuClicked, following NextMenuName instead.
                string nextMenuName = menuCollections[activeMenuName].NextMenuName;
                if (nextMenuName != "")
                {
                    tableDialogController.TableVisible = false;
                    ChangePrevNextMenu(nextMenuName);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in GotoNextMenuClicked, menuController ", ex);
            }
        }

        /// <summary>
        /// go to main menu
        /// </summary>
        private void GotoHomeMenuClicked()
        {
            try
            {
                // Goes through ChangePrevNextMenu, so unlike HandleGoHomeWithOutVisible it also
                // takes focus and hides the numeric strip.
                string strHomeMenu = "MainMenu";
                tableDialogController.TableVisible = false;
                ChangePrevNextMenu(strHomeMenu);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in GotoHomeMenuClicked, menuController ", ex);
            
            }
        }
		
		internal MenuItemEventObject MenuEventArg
		{
			get
			{
				return menuEventArg;
			}
			set
			{
				menuEventArg = value;
			}
		}

        private void UpdateItemSelected()
        {
            try
            {
                // Reads the shared MenuEventArg as it is when this runs, not when it was posted. A
                // later selection that arrives before a queued call runs replaces the sender and
                // arguments.
                RMenuItemEventArg e = MenuEventArg.Args;
			    object sender = MenuEventArg.Sender;
                // A numeric item opens the strip. With blanking off, the strip follows
                // ShowTextBox. With blanking on, it is forced hidden when the item's terminator
                // type is TT_None. A non-numeric sender in this branch changes nothing.
                if (e.ShowTextBox && !e.SwitchMenu)
                {
                    if (sender is INumericRMenuItem)
                    {
                        numericTextBoxStrip.Controller = (INumericRMenuItem)sender;
                        numericTextBoxStrip.keyPadHandleHide(true);
                        numericTextBoxStrip.Label = e.Label;
                        numericTextBoxStrip.Visible = (!FrequencyBlanking)
                                                      ? e.ShowTextBox
                                                      : (numericTextBoxStrip.Controller.Settings. TerminatorType ==
                                                         Terminator.TerminatorType.TT_None) ? false : e.ShowTextBox;

                    }
                }
                else
                {
                    // Every other case makes the strip's visibility follow ShowTextBox, then
                    // switches menus only when SwitchMenu is set.
                    numericTextBoxStrip.Visible = e.ShowTextBox;

                    if (e.SwitchMenu)
                    {
                        if (sender is BaseMenuControl)
                        {                            
                            if (e.MiscFlag)
                            {
                                // if the MiscFlag is set in the EventArg then its a back button for the menu
                                // do not need to populate all the y-port linear menu items such asTrace Format etc
                                string prevMenu = prevActiveMenuName;
                                ChangeActiveMenuFromMenu(e.SubMenuName);
                                activeMenu.PrevMenuName = prevMenu;
                            }
                            else
                            {
                                ChangeActiveMenuFromMenu(e.SubMenuName);
                            }
                            activeMenu.Visible = true;
                            SetFocusToActiveMenuOnTextBoxHidden();
                        }
                        else
                        {
                            ChangeActiveMenuFromMenu(e.SubMenuName);
                            activeMenu.Visible = true;

                            // Outside a preset, a radio current item is looked up again through
                            // GetActiveMenuItemFromActiveMenu. During a preset the current item is
                            // cleared. The preset flag is reset even when CurrentItem is null.
                            if (null != BaseMenuControl.CurrentItem)
                            {
                                if (BaseMenuControl.CurrentItem.IsRadio && !m_bPresetOperation)
                                {
                                    //The function GetActiveMenuItemFromActiveMenu performs a loop which sets the ActiveItem to true
                                    //which is essential to display the boxes in color.
                                    BaseRMenuItem baseMenuItem;
                                    GetActiveMenuItemFromActiveMenu(out baseMenuItem);
                                    BaseMenuControl.CurrentItem = baseMenuItem;
                                }
                                else if (m_bPresetOperation)
                                {
                                    BaseMenuControl.CurrentItem = null;
                                }
                            }

                            SetFocusToActiveMenuOnTextBoxHidden();
                            m_bPresetOperation = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            { 
                WriteErrorToEventLog("Error in UpdateItemSelected, menuController ", ex);
            }
        }

        private void SetFocusToActiveMenuOnTextBoxHidden()
        {
            BaseMenuControl.SetFocusToActiveMenuOnTextBoxHidden();
        }

        /// <summary>
        /// Variant that takes the event object directly. It handles ShowTextBox whatever SwitchMenu
        /// says, skips keyPadHandleHide, always restores the earlier previous-menu name for
        /// BaseMenuControl senders, and does no preset handling.
        /// </summary>
        private void UpdateItemSelected(MenuItemEventObject val)
        { 
           
            RMenuItemEventArg e = val.Args;
            if (e.ShowTextBox)
            {
                if (val.Sender is INumericRMenuItem)
                {
                    numericTextBoxStrip.Controller = (INumericRMenuItem) val.Sender;
                    numericTextBoxStrip.Label = e.Label;
                    numericTextBoxStrip.Visible =(!FrequencyBlanking)
                                                  ? e.ShowTextBox
                                                  : (numericTextBoxStrip.Controller.Settings.TerminatorType ==
                                                     Terminator.TerminatorType.TT_None) ? false : e.ShowTextBox;
                    
                }
            }
            else
            {
                numericTextBoxStrip.Visible = e.ShowTextBox;
                if (e.SwitchMenu)
                {
                    if (val.Sender is BaseMenuControl)
                    {
                        string prevMenu = prevActiveMenuName;
                        ChangeActiveMenuFromMenu(e.SubMenuName);
                        activeMenu.PrevMenuName = prevMenu;
                        activeMenu.Visible = true;
                        SetFocusToActiveMenuOnTextBoxHidden();
                    }
                    else
                    {
                            ChangeActiveMenuFromMenu(e.SubMenuName);
                            activeMenu.Visible = true;
                            SetFocusToActiveMenuOnTextBoxHidden();
                    }
                }
            }
        }

        
		
		/// <summary>
		/// change the active menu when the menu item is selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MenuItemSelected(object sender, EventArgs e)
		{
			// The cast throws InvalidCastException for any EventArgs that is not
			// RMenuItemEventArg; it is logged. ai is invoked afterwards in every case. When
			// BeginInvoke is used, ai fires before the queued update has run.
			try
			{
				MenuEventArg.Sender = sender;
				MenuEventArg.Args = (RMenuItemEventArg)e;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(UpdateItemSelected));
                }
                else UpdateItemSelected();
			}
			catch(Exception ex)
			{
				WriteErrorToEventLog("Error in MenuItemSelected, menuController ", ex);
			}
            //to enable or disable  prev next bcoz of coming back from table does not enable next or prev
            //if the buttons were true.. now we can always fire the active menu change
            if (ai != null)
            {
				ai(this, new EventArgs());
			}
		}

        #region IMenuCollections Members

        public int Count
        {
            get
            {
                // Counts the dictionary entries, so it matches MenuCollection.
                return menuCollections.Count;
            }
        }

        public IEnumerator<IMenu> GetEnumerator()
        {
            return MenuCollection.Values.GetEnumerator();
        }

        /// <summary>
        /// A key that is not a string throws InvalidCastException. The getter throws for unknown
        /// names; the setter adds the menu or replaces the existing one.
        /// </summary>
        public IMenu this[object key]
        {
            get
            {
                return menuCollections[(string)key];
            }
            set
            {
                menuCollections[(string)key] = value;
            }
        }

        #endregion
    
        private void MenuController_EnabledChanged(object sender, EventArgs e)
        {

            // Acts only when the control is disabled, passing false to the active menu.
            // Re-enabling is not forwarded, and activeMenu must already be set.
            if (!this.Enabled)
            {
                activeMenu.ServiceRemoteStateChange(this.Enabled);
            }
        }

        public void HideTextBoxIfNeedTo()
        {
            if (numericTextBoxStrip.Visible)
            {
                numericTextBoxStrip.Visible = false;
            }
        }

        public bool GetTextBoxVisible()
        {
            // Returns false when no strip has been assigned; HideTextBoxIfNeedTo has no such
            // check.
            if ( null != numericTextBoxStrip )
            {
                return numericTextBoxStrip.Visible;
            }
            return false;
        }
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer components are disposed here; menus and event subscriptions are left
			// as they are.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Sets the same name, size and EnabledChanged handler that InitializeController applies
        /// again after CreateMenus.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MenuController";
            this.Size = new System.Drawing.Size(206, 528);
            this.EnabledChanged += new System.EventHandler(this.MenuController_EnabledChanged);
            this.ResumeLayout(false);

        }
    }
}
