using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using MTEnum = AC_MiddleTierPublic.MTEnum;
using GEnum = SolriFen.GUIEnum;
using SolriFen.DisplayComponents;
using SolriFen.TablesDialogsComponents;
using SolriFen.Events;
using SolriFen.Utilities;
using SolriFen.MenuComponents.Menus;

namespace SolriFen.MenuComponents
{
    public partial class BaseMenuControl : UserControl, IMenu,
                    ICloseBtnEventListener, IReturnBtnEventListener
    {
        /// <summary>
        /// Delegate declaration of the event handler.
        /// </summary>
        public delegate void CloseButtonClickedHandler();

        /// <summary>
        /// Delegate declaration of the event handler.
        /// </summary>
        public delegate void ReturnButtonClickedHandler();

        /// <summary>
        /// Delegate declaration of the event handler.
        /// </summary>
        public delegate void NextButtonClickedHandler();

        /// <summary>
        /// Delegate declaration of the event handler.
        /// </summary>
        public delegate void HomeButtonClickedHandler();

        /// <summary>
        /// MVP for channels
        /// </summary>
        private static IChannelCollection channels;

        //some variables
        protected MTEnum.ChannelEnum activeChanNum;
        private IChannel activeChannel;
        private ITrace activeTrace;
        private ITransmissionReflection trApp;
        private IHarmonic harmonicApp;
        private IThirdOrderModulation imdApp;
        private IApplication currentApp;
        private static DisplayController displayController;

        protected string prevMenuName;
        /// <summary>
        /// stores themane of the next menu.
        /// </summary>
        protected string nextMenuName;
        /// <summary>
        /// stores the menuname.
        /// </summary>
        protected string menuName;
        //caption for the subMenu or function menu
        private string m_strTopicString;

        /// <summary>
        /// true if need to send commit
        /// </summary>
        private bool sendCommit;
        
        private static TableDialogController tableDialogController;

        /// <summary>
        /// stores the application type of the activechannel.
        /// </summary>
        private MTEnum.ApplicationEnum appName;
        private MTEnum.TraceEnum activeTraceNum;
        /// <summary>
        /// Control system
        /// </summary>
        private static ISystemControl systemControl;
        private static IFrontPanelKeyBoardFilter frontPanelFilter;

        /// <summary>
        /// These fields are static, so every menu instance shares one text-box state, tool-strip
        /// state, menu dictionary, system state and troubleshooting flag. Instance properties such
        /// as InTroubleShooting read and write these same values.
        /// </summary>
        private static bool textBoxVisible = false;
        private static bool toolStripEnabled = false;
        private static IDictionary<String, IMenu> menuCollections;
        private static MTEnum.SystemStateEnum systemState;
        private static bool inTroubleShooting = false;

        private GUIEnum.FrontPanelKeys keyCode = GUIEnum.FrontPanelKeys.None;
        private GUIEnum.MenuType typeOfMenu = GUIEnum.MenuType.Normal;
        private static IMenuCollections menuCtrl = null;
        /// <summary>
        /// The backing field is static, so assigning through any instance sets it for all.
        /// SwitchfromToolBar, MenuCollections, Channels and SystemControl behave the same way.
        /// </summary>
        public IMenuCollections MenuCtrl
         {
             get { return menuCtrl; }
             set { menuCtrl = value; }
         }
        private static MenuController gMenuController = null;

        /// <summary>
        /// Per instance, but navigation replaces it with the controller's list before use. It
        /// therefore holds whatever list the controller last reported.
        /// </summary>
        List<ToolStripItem> OrderedListOfMenuItems = new List<ToolStripItem>();
        /// <summary>
        /// Static: one current, next and previous item is kept for all menus together.
        /// </summary>
        private static BaseRMenuItem gCurrentItem = null;
        private static BaseRMenuItem gNextItem = null;
        private static BaseRMenuItem gPreviousItem = null;

        /// <summary>
        /// The menu that is currently visible.
        /// </summary>
        private static BaseMenuControl m_ActiveMenu = null;

        /// <summary>
        /// Per instance, unlike the navigation fields: each menu tracks its own event
        /// subscriptions.
        /// </summary>
        bool subscribeBaseEventAlready = false;
        private static bool mIsSwitchfromToolBar = false;

        public bool SwitchfromToolBar
        {
            get { return mIsSwitchfromToolBar; }
            set { mIsSwitchfromToolBar = value; }
        }

        /// <summary>
        /// MVP's
        /// </summary>
        public static MenuController sMenuCntrller
        {
            get { return gMenuController; }
            set { gMenuController = value; }
        }

        public static BaseRMenuItem CurrentItem
        {
            get { return gCurrentItem; }
            set { gCurrentItem = value; }
        }

        public static BaseRMenuItem NextItem
        {
            get { return gNextItem; }
            set { gNextItem = value; }
        }

        public static BaseRMenuItem PreviousItem
        {
            get { return gPreviousItem; }
            set { gPreviousItem = value; }
        }

        public GUIEnum.MenuType TypeOfMenu
        {
            get { return typeOfMenu; }
            set { typeOfMenu = value; }
        }

        protected bool InTroubleShooting
        {
            get { return inTroubleShooting; }
            set { inTroubleShooting = value; }
        }

        protected static MTEnum.SystemStateEnum SystemState
        {
            get { return systemState; }
            set { systemState = value; }
        }

        protected static bool TextBoxVisible
        {
            get { return textBoxVisible; }
            set { textBoxVisible = value; }
        }

        protected static bool ToolStripEnabled
        {
            get { return toolStripEnabled; }
            set { toolStripEnabled = value; }
        }

        public IDictionary<String, IMenu> MenuCollections
        {
            get { return menuCollections; }
            set { menuCollections = value; }
        }

        public GUIEnum.FrontPanelKeys KeyCode
        {
            get { return keyCode; }
            set { keyCode = value; }
        }

        public BaseMenuControl()
        {
            InitializeComponent();
            rMenuStrip.Dock = DockStyle.Top;
            
            // Registering with both strips routes their button clicks to the OnNotification
            // overloads below.
            menuTitleStrip.RegisterListener<BaseMenuControl>(this);
            menuReturnStrip1.RegisterListener<BaseMenuControl>(this);
            this.BackColor = ProfessionalColors.RaftingContainerGradientEnd;
            scrollablePanel1.VerticalScroll.SmallChange = 67;
        }

        //close event
        [Description("Fires when the close button is clicked.")]
        public event CloseButtonClickedHandler CloseBtnClicked;
        public void OnNotification(ICloseBtnEventPublisher publisher, string s)
        {
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }

        //return event
        [Description("Fires when the return button is clicked.")]
        public event ReturnButtonClickedHandler ReturnBtnClicked;

        //next event
        [Description("Fires when the next button is clicked.")]
        public event NextButtonClickedHandler NextBtnClicked;
        //home event
        [Description("Fires when the home button is clicked.")]
        public event HomeButtonClickedHandler HomeBtnClicked;

        /// <summary>
        /// Back, Next and Home each raise their own event. Any other strip type is ignored, and
        /// nothing happens when no handler is attached.
        /// </summary>
        public void OnNotification(GUIEnum.ReturnStripType type,
                                    IReturnBtnEventPublisher publisher, string s)
        {
            if (type == GUIEnum.ReturnStripType.Back)
            {
                if (ReturnBtnClicked != null)
                    ReturnBtnClicked();
            }
            else if (type == GUIEnum.ReturnStripType.Next)
            {
                if (NextBtnClicked != null)
                    NextBtnClicked();
            }
            else if (type == GUIEnum.ReturnStripType.Home)
            {
                if (HomeBtnClicked != null)
                    HomeBtnClicked();
            }
        }

        /// <summary>
        /// This event is fired when a menu item is clicked.
        /// </summary>
        /// <remarks>
        /// The event argument object is of type 'RMenuItemEventArguments'.
        /// It contains the name of the menu/submenu to be
        /// displayed - 'string MenuName',
        /// A flag indicating whether textboxVisibile is true or false - 
        /// 'bool TextBoxVisible'. 
        /// If the flag is set to true, it indicates that the position
        /// of the textbox needs to be set to the municated by the
        /// parent form.
        /// </remarks>
        public virtual event EventHandler MenuItemClicked;

        private void subMenu_Click(object sender, EventArgs e)
        {
            BaseRMenuItem item = (BaseRMenuItem)sender;
            // Only an item that shows a submenu and names one raises the event. Any other item
            // falls through to the knob-press path, which acts only when sKnobPressed is set.
            if (item.ShowHasSubMenu && item.SubMenuName != null)
            {
                if (MenuItemClicked != null)
                {
                    MenuItemClicked(item, new RMenuItemEventArg(
                            false,
                            true,
                            item.SubMenuName,
                            item.HasAssociatedTable,
                            item.TableName));
                    // Cleared after the handler has run, and only when a handler exists.
                    textBoxVisible = false;
                }
            }
            else
                HandleSubMenuOnKnobPress();
        }

        /// <summary>
        /// Determine the system instrument type
        /// </summary>
        protected GUIEnum.InstrumentType InstrumentType
        {
            // The stored setting passes through int, so its numeric value must match a
            // GUIEnum.InstrumentType member.
            get { return (SolriFen.GUIEnum.InstrumentType)(int)Properties.Settings.Default.InstrumentType; }
        }
        /// <summary>
        /// Returns false for every instrument type.
        /// </summary>
        protected bool IsKrakatoa
        {
            get
            {
                bool bIsKrakatoa = false;
                return bIsKrakatoa;
            }
        }
        /// <summary>
        /// True only for Vesuvius and VesuviusT.
        /// </summary>
        protected bool IsVesuvius
        {
            get
            {
                bool bIsVesuvius = false;
                if (InstrumentType == GEnum.InstrumentType.Vesuvius ||
                    InstrumentType == GEnum.InstrumentType.VesuviusT)
                    bIsVesuvius = true;
                return bIsVesuvius;
            }
        }

        /// <summary>
        /// Raise the MenuItemClick event if it has been subscribed to. 
        /// This method will result in the MenuControl executing its changeMenu
        /// method.
        /// </summary>
        /// <param name="newMenuName"></param>
        protected virtual void changeMenu(string newMenuName)
        {
            // With no subscriber the text-box flag is left as it was. The last argument is true,
            // in the position where the two-argument overload passes ignoreCurrentMenu.
            if (MenuItemClicked != null)
            {
                textBoxVisible = false;
                MenuItemClicked(
                        this,
                        new RMenuItemEventArg(
                                false,
                                true,
                                newMenuName,
                                true));
            }
        }

        /// <summary>
        /// This method allows caller to specify whether text box will be displayed.
        /// </summary>
        /// <param name="newMenuName"></param>
        /// <param name="showText"></param>
        protected virtual void changeMenuIgnoreTextBox(string newMenuName, bool showText)
        {
            if (MenuItemClicked != null)
            {
                // Set before the event so that handlers read the requested state. With no
                // subscriber nothing changes.
                textBoxVisible = showText;
                MenuItemClicked(
                        this,
                        new RMenuItemEventArg(
                                showText,
                                true,
                                newMenuName,
                                true));
            }
        }        

        /// <summary>
        /// This override is called from places where the desired menu is not our next menu
        /// or our previous menu.
        /// </summary>
        /// <param name="newMenuName"></param>
        /// <param name="ignoreCurrentMenu"></param>
        protected virtual void changeMenu(string newMenuName, bool ignoreCurrentMenu)
        {
            if (MenuItemClicked != null)
            {
                textBoxVisible = false;
                MenuItemClicked(
                        this,
                        new RMenuItemEventArg(
                                false,
                                true,
                                newMenuName,
                                ignoreCurrentMenu));
            }
        }

        /// <summary>
        /// Raise the MenuItemClick event if it has been subscribed to. 
        /// This method will result in the MenuControl hiding the textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void hideText_Click(object sender, EventArgs e)
        {
            // Two roles. With the text box open it closes it. Otherwise the call came from a
            // selection, and it may enter a submenu after a knob press.
            if (textBoxVisible)
            {
                // A null sender gives a null item, which is passed on as the event source.
                BaseRMenuItem item = (BaseRMenuItem)sender;
                if (MenuItemClicked != null)
                {
                    textBoxVisible = false;
                    MenuItemClicked(
                            item, new RMenuItemEventArg(false));
                }
            }
            else
            {
                //When we are here, it is probably due to a submenu (or a radiobutton item)
                // with the <ENTER> key being pressed on the frontpanel, remember to check
                //if the hidetext operation is disabled at the menucontroller level.
                if (MenuCtrl != null)
                {
                    if (MenuCtrl.GetTextBoxVisible())
                    {
                        MenuCtrl.HideTextBoxIfNeedTo();
                    }
                }
                HandleSubMenuOnKnobPress();
            }
        }


        /// <summary>
        /// This flag will be set to true when the current menu item that has
        /// focus is a submenu, which would have been clicked by the user by pressing
        /// the 'Enter' key on the frontpanel.
        /// </summary>
        private static bool sKnobPressed = false;

        /// <summary>
        /// Acts at most once per knob or Enter press: sKnobPressed is set by HandleKnobSelectPress
        /// and consumed here. Only a SubRMenuItem that the controller holds as active gets clicked.
        /// </summary>
        private void HandleSubMenuOnKnobPress()
        {
            if (sKnobPressed)
            {
                //reset the flag, otherwise after user switches focus from the submenu
                //and back to the submenu, it will automatically enter the submenu.
                sKnobPressed = false;
                BaseRMenuItem item;
                getActiveMenuItem(out item);
                if (null != item)
                {
                    if (item is SubRMenuItem)
                    {
                        SubRMenuItem subItem = item as SubRMenuItem;
                        subItem.OnClickEvent();
                    }
                }
            }
        }

        /// <summary>
        /// Raise the MenuItemClick event with information that commands the MenuController
        /// to revert to the previous menu. This method handles the 'back' button event from
        /// the return menustrip.
        /// <remarks>
        /// You probably wont see this method appear in many MenuControl classes since all
        /// we need to do is raise the ReturnBtnClick event and by registering our MenuControl
        /// with the MenuController class, the MenuController can then handle it properly once
        /// one implements the OnNotification method. However, in certain cases, for example
        /// the AdvancedSetupMenuControl, this method may be used so that the MenuController class
        /// takes care of going back to the previous menu.
        /// </remarks>
        /// </summary>
        protected void ReturnToPrevMenu()
        {
            if (ReturnBtnClicked != null)
                ReturnBtnClicked();
        }

        private void numericItem_Click(object sender, EventArgs e)
        {
            // sender must be a NumericRMenuItem or null; any other type fails the cast.
            NumericRMenuItem item = (NumericRMenuItem)sender;
            if (MenuItemClicked != null && item != null)
            {
                // Set before raising so that handlers and HandleKnobTurnAction see the box as
                // open.
                textBoxVisible = true;
                MenuItemClicked(sender, new RMenuItemEventArg(
                        true,
                        item.TextBoxStripLabel));
            }
        }
        private void numericItem_Click(NumericRMenuItem sender)
        {
            if (MenuItemClicked != null && sender != null)
            {
                textBoxVisible = true;
                MenuItemClicked(sender, new RMenuItemEventArg(
                        true,
                        sender.TextBoxStripLabel));
            }
        }

        /// <summary>
        /// Showing a menu subscribes it and makes it the active menu; hiding it unsubscribes.
        /// Nothing is done until Channels is assigned. Hiding does not clear m_ActiveMenu, so it
        /// keeps the last menu shown.
        /// </summary>
        private void BaseMenuControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);

                if (this.Visible)
                {
                    m_ActiveMenu = this;
                }
            }
        }


        public DisplayController DisplayController
        {
            get { return displayController; }
            set { displayController = value; }
        }

        public TableDialogController TableDialogController
        {
            get { return tableDialogController; }
            set { tableDialogController = value; }
        }

        /// <summary>
        /// Setting the number also resolves ActiveTrace from CurrentApp, so CurrentApp must be
        /// non-null first.
        /// </summary>
        protected MTEnum.TraceEnum ActiveTraceNum
        {
            get { return activeTraceNum; }
            set
            {
                activeTraceNum = value;
                ActiveTrace = CurrentApp.TraceCollection[value];
            }
        }

        protected IChannel ActiveChannel
        {
            get { return activeChannel; }
            set { activeChannel = value; }
        }

        protected ITrace ActiveTrace
        {
            get { return activeTrace; }
            set { activeTrace = value; }
        }

        /// <summary>
        /// Setting true commits the current application at once and leaves the flag false. Setting
        /// false does nothing.
        /// </summary>
        [DefaultValue(false)]
        protected bool SendCommit
        {
            get { return sendCommit; }
            set
            {
                if (value)//true
                {
                    CurrentApp.Commit();
                    sendCommit = false;
                }
            }
        }
        /// <summary>
        /// A null or empty name hides the Back button but keeps the stored name. A name equal to
        /// MenuName is ignored entirely, so the button keeps its state.
        /// </summary>
        public string PrevMenuName
        {
            get { return prevMenuName; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (value != MenuName)
                    {
                        prevMenuName = value;
                        menuReturnStrip1.BackButtonVisible = true;
                    }
                }
                else
                    menuReturnStrip1.BackButtonVisible = false;
            }
        }

        /// <summary>
        /// Same rules as PrevMenuName, applied to the Next button.
        /// </summary>
        public string NextMenuName
        {
            get { return nextMenuName; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    if (value != MenuName)
                    {
                        nextMenuName = value;
                        menuReturnStrip1.NextButtonVisible = true;
                    }
                }
                else
                    menuReturnStrip1.NextButtonVisible = false;
            }
        }

        /// <summary>
        /// Also pushed to the shared menu controller when one is set, so the last menu to assign it
        /// wins.
        /// </summary>
        public string TopicString
        {
            get { return m_strTopicString; }
            set
            {
                m_strTopicString = value;

                if (null != gMenuController)
                {
                    gMenuController.TopicString = m_strTopicString;
                }
            }
        }

        /// <summary>
        /// Topic of the measurement guide that belongs to the menu's current setup (set by the
        /// application menus beside TopicString).
        /// </summary>
        public string MGTopicString { get; set; }

        protected IThirdOrderModulation ImdApp
        {
            get { return imdApp; }
            set { imdApp = value; }
        }

        protected IHarmonic HarmonicApp
        {
            get { return harmonicApp; }
            set { harmonicApp = value; }
        }

        protected ITransmissionReflection TrApp
        {
            get { return trApp; }
            set
            {
                // A null value is ignored and the previous application stays.
                if (null != (object)value)
                {
                    trApp = value;
                }
            }
        }

        public string Title
        {
            get { return menuTitleStrip.MenuTitle; }
            set
            {
                menuTitleStrip.MenuTitle = value;
            }
        }
        public MTEnum.ChannelEnum ActiveChanNum
        {
            get { return activeChanNum; }
            set { activeChanNum = value; }
        }
        /// <summary>
        /// May be called off the UI thread. BeginInvoke queues the refresh on the UI thread and
        /// returns before it runs.
        /// </summary>
        protected virtual void updateLocalVariables()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdateTextControls));                
            }
            else
            {
                UpdateTextControls();
            }            
        }

        private void UpdateTextControls()
        {
            UpdateTextBox();
            // Layout menus scroll so the active item's top edge sits at the top of the panel.
            // Every other case scrolls back to 0.
            if (null != rMenuStrip.ActiveItem && GUIEnum.MenuType.LayoutType == TypeOfMenu)
            {
                scrollablePanel1.AutoScrollVPos = rMenuStrip.ActiveItem.Bounds.Top;
            }
            else
            {
                scrollablePanel1.AutoScrollVPos = 0;
            }            
        }

        /// <summary>
        /// Removes the handlers that a menu attached only under some condition. A menu that does
        /// so overrides it and calls it when it unsubscribes.
        /// </summary>
        protected virtual void UnsubscribeIfNeedTo()
        {
        }

        /// <summary>
        /// Whether the menu belongs to the active channel's current application.
        /// </summary>
        protected bool IsMenuApplicable(MTEnum.ApplicationMeasurementEnum application)
        {
            return ActiveChannel.ApplicationMeasurementType == application;
        }

        /// <summary>
        /// The menu does not fit the channel's current application: it lets go of its handlers
        /// and hands over to the application menu.
        /// </summary>
        protected void UnsubscribeEventAndChangeToAppMenu()
        {
            UnsubscribeEventAndChangeToAppMenu("ApplicationMenu", null);
        }

        /// <summary>
        /// As above, showing menuName instead, after previousMenuName so that Back leads there.
        /// </summary>
        protected void UnsubscribeEventAndChangeToAppMenu(string menuName, string previousMenuName)
        {
            SubscribeEvents(false);
            if (previousMenuName != null)
                changeMenu(previousMenuName, true);
            changeMenu(menuName, false);
        }

        /// <summary>
        /// This is used by the various menu to subscribe to event.
        /// </summary>
        /// <param name="subscribe"></param>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // updateBaseLocalVariables runs on every subscribe call. Showing a menu that is
            // already subscribed still refreshes its cached channel, application and trace.
            if (subscribe)
            {
                updateBaseLocalVariables();

                // The flag keeps the handlers from being added twice when the menu is shown again.
                if (!subscribeBaseEventAlready)
                {
                    SystemControl.SystemStateChangeEvent += systemControl_SystemStateChangeEvent;
                    SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += TroubleShooting_InTroubleShootingModeChange;
                    Channels.ActiveChannelChangeEvent += channels_ActiveChannelChangeEvent;
                    activeChannel.ApplicationChangeEvent += activeChannel_ApplicationChangeEvent;
                    activeChannel.CurrentApplication.TraceCollection.ActiveTraceChangeEvent += TraceCollection_ActiveTraceChangeEvent;

                    subscribeBaseEventAlready = true;
                }
            }
            else
            {
                // Removal goes through the cached activeChannel, so it must still be the channel
                // the handlers were added to.
                if (subscribeBaseEventAlready)
                {
                    SystemControl.SystemStateChangeEvent -= systemControl_SystemStateChangeEvent;
                    SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= TroubleShooting_InTroubleShootingModeChange;
                    Channels.ActiveChannelChangeEvent -= channels_ActiveChannelChangeEvent;
                    activeChannel.ApplicationChangeEvent -= activeChannel_ApplicationChangeEvent;
                    activeChannel.CurrentApplication.TraceCollection.ActiveTraceChangeEvent -= TraceCollection_ActiveTraceChangeEvent;

                    subscribeBaseEventAlready = false;
                }
            }
        }

        /// <summary>
        /// This is used by the various menu to subscribe to event.
        /// </summary>
        /// <param name="subscribe"></param>
        protected virtual void SubscribeEventsWithoutActiveTrace(bool subscribe)
        {
            // Same as SubscribeEvents but leaves the active-trace event alone. Both share
            // subscribeBaseEventAlready, so after subscribing through one, a subscribe call
            // through the other adds nothing.
            if (subscribe)
            {
                updateBaseLocalVariables();

                if (!subscribeBaseEventAlready)
                {
                    SystemControl.SystemStateChangeEvent += systemControl_SystemStateChangeEvent;
                    SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange += TroubleShooting_InTroubleShootingModeChange;
                    Channels.ActiveChannelChangeEvent += channels_ActiveChannelChangeEvent;
                    activeChannel.ApplicationChangeEvent += activeChannel_ApplicationChangeEvent;

                    subscribeBaseEventAlready = true;
                }
            }
            else
            {
                if (subscribeBaseEventAlready)
                {
                    SystemControl.SystemStateChangeEvent -= systemControl_SystemStateChangeEvent;
                    SystemControl.Diagnostics.TroubleShooting.InTroubleShootingModeChange -= TroubleShooting_InTroubleShootingModeChange;
                    Channels.ActiveChannelChangeEvent -= channels_ActiveChannelChangeEvent;
                    activeChannel.ApplicationChangeEvent -= activeChannel_ApplicationChangeEvent;
                    
                    subscribeBaseEventAlready = false;
                }
            }
        }

        /// <summary>
        /// Order matters. activeChannel is read first and everything else is taken from it.
        /// CurrentApp must be assigned before DielectricVal, which reads the currentApp field.
        /// Throws if Channels or its active channel is null.
        /// </summary>
        private void updateBaseLocalVariables()
        {
            //after allocation to my MVP(files) here update my variables
                //channel
                activeChanNum = Channels.ActiveChannelNumber;
            //activechannel
                activeChannel = Channels.ActiveChannel;
                // TrApp keeps its previous value when the channel returns null. HarmonicApp and
                // ImdApp take null as given.
                TrApp = activeChannel.TransmisionReflection;
                HarmonicApp = activeChannel.HarmonicApplication;
                ImdApp = activeChannel.ImdApplication;
                //activeapplication
                CurrentApp = activeChannel.CurrentApplication;
                DielectricVal = currentApp.ReferencePlane.DielectricVal;
                appName = activeChannel.ApplicationType;
                //activeTrace
                ActiveTraceNum = activeChannel.CurrentApplication.TraceCollection.ActiveTraceNum;
                // The CurrentApp setter has already set ActiveTraceNum and ActiveTrace from the
                // same collection; this repeats the lookup.
                ActiveTrace = activeChannel.CurrentApplication.TraceCollection[ActiveTraceNum];
                SystemState = SystemControl.SystemState;
                InTroubleShooting = SystemControl.Diagnostics.TroubleShooting.InTroubleShootingMode;
        }

        /// <summary>
        /// Only a visible numeric item with IntEnabled set gets a text box.
        /// </summary>
        private bool updateTextBoxValid(BaseRMenuItem item)
        {
            bool valid = false;
            if(item is INumericRMenuItem &&
                item.Visible &&
                item.IntEnabled)
                valid = true;
            return valid;
        }

        protected void UpdateTextBox(string name)
        {
            if (null != rMenuStrip.ActiveItem)
            {
                // string.CompareTo is culture-sensitive; 0 means the names compare equal in the
                // current culture. The text box is reopened only when the named item is the active
                // one, which refreshes its shown value.
                int result = rMenuStrip.ActiveItem.Name.CompareTo(name);
                //if frequency base is modified, update the central frequency text box as well automatically
                if (0 == result && updateTextBoxValid(rMenuStrip.ActiveItem))
                    numericItem_Click(rMenuStrip.ActiveItem, null);
            }
        }

        protected void UpdateTextBox()
        {
            // Markers show the box only while they are on and active; otherwise it is hidden. A
            // missing, non-numeric, hidden or disabled active item also hides it, unless the
            // switch came from the tool bar.
            BaseRMenuItem item = rMenuStrip.ActiveItem;
            if (item!=null && updateTextBoxValid(item))
            {
                if (item is MarkerRMenuItem)
                {
                    MarkerRMenuItem marker = (MarkerRMenuItem)item;
                    //if the item text box is visible, update the text within it
                    if (marker.IsOn && marker.IsActive)
                    {
                        numericItem_Click(item, null);
                    }
                    else
                    {
                        hideText_Click(item, null);
                    }
                }
                else
                {
                    //if the item is visible, update the text within it
                        numericItem_Click(item, null);
                }
            }
            else if(!SwitchfromToolBar)
            hideText_Click(item, null);
        }
        /***************************** EVENT HANDLERS *************************/
        /// <summary>
        /// Moved from Formlocalvariable
        /// </summary>
        public IChannelCollection Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        /// <summary>
        /// Base Name
        /// </summary>
        public string MenuName
        {
            get { return menuName; }
            set { menuName = value; }
        }

        /// <summary>
        /// To read/set the visibility of a frequency
        /// </summary>
        public virtual bool FrequencyBlanking
        {
            get { return rMenuStrip.FrequencyBlanking; }
            set { rMenuStrip.FrequencyBlanking = value; }
        }

        /// <summary>
        /// To read/set the value of dielectric constant
        /// </summary>
        public virtual Double DielectricVal
        {
            get { return rMenuStrip.DielectricVal; }
            set { rMenuStrip.DielectricVal = value; }
        }

        public void RedrawOnIdle()
        {
            if (SendCommit == true)
            {
                CurrentApp.Commit();
                SendCommit = false;
            }
        }
        /// <summary>
        /// A null application is stored, but ActiveTraceNum and ActiveTrace are left unchanged.
        /// </summary>
        public IApplication CurrentApp
        {
            get { return currentApp; }
            set
            {
                currentApp = value;
                if (null != currentApp)
                {
                    ActiveTraceNum = currentApp.TraceCollection.ActiveTraceNum;
                    ActiveTrace = currentApp.TraceCollection[ActiveTraceNum];
                }
            }
        }
        /// <summary>
        /// Method that returns the active menu.
        /// </summary>
        public static BaseMenuControl GetActiveMenu()
        {
            // Null until the first menu becomes visible with Channels set.
            return m_ActiveMenu;
        }

        /// <summary>
        /// Set the flag for controlling the visibility of the textbox
        /// </summary>
        public static void SetTextBoxVisible(bool bVisible)
        {
            textBoxVisible = bVisible;
        }
        public static void SetToolStripEnable(bool bEnable)
        {
            toolStripEnabled = bEnable;
        }

        public static bool GetToolStripEnable()
        {
            return toolStripEnabled;
        }

        public static bool GetTableVisibleStatus()
        {
            // False when no controller has been assigned.
            bool bTableVisible = false;
            try
            {
                if (null != gMenuController)
                {
                    bTableVisible = gMenuController.GetTableVisibleStatus();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return bTableVisible;
        }
        /// <summary>
        /// set the focus back to active menu for the frontpanel key
        /// </summary>
        public static void SetFocusToActiveMenuOnTextBoxHidden()
        {
            //because when numeric textbox pops up, the menu looses focus, so we need it back again to receive the front panel acceleration key
            //this circumstance also applies to the adv menu, where there is no booster menu to handle the list
            if (!textBoxVisible)
                GetActiveMenu().Focus();
        }

        /// <summary>
        /// Unsubscribing and resubscribing reloads every cached channel, application and trace
        /// value. Every item is then flagged to redraw.
        /// </summary>
        private void ReinitializeMenu()
        {
            SubscribeEvents(false);
            SubscribeEvents(true);

            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item is BaseRMenuItem)
                {
                    BaseRMenuItem bm = (BaseRMenuItem)item;
                    bm.NeedRedraw = true;
                }
            }
        }

        public enum CHANNELTRACE { Channel, Trace, Unassigned }

        /// <summary>
        /// Unsubscribing has to come before the number changes, because the handlers are removed
        /// through the channel still cached. The resubscribe at the end reloads every cached value
        /// from Channels. ChannelMenu has its own subscription method, so it is driven through its
        /// states instead of the base pair.
        /// </summary>
        private void HandleChannelEventSubscription(CHANNELTRACE enumChannelTrace, MTEnum.ChannelEnum chanNum, MTEnum.TraceEnum traceNum)
        {
            ChannelMenu chMenu = this as ChannelMenu;
            if (chMenu != null)
            {
                chMenu.SubscribeEvents(ChannelMenu.EVENTSUBSCRIPTIONSTATE.Unsubscribe);
            }
            else
            {
                SubscribeEvents(false);
            }

            // Only the number named by enumChannelTrace is written. The other argument is passed
            // as 0 and is not used.
            if (enumChannelTrace == CHANNELTRACE.Channel)
            {
                activeChanNum = chanNum;
            }
            else if (enumChannelTrace == CHANNELTRACE.Trace)
            {
                // The ActiveTraceNum setter also resolves ActiveTrace from CurrentApp.
                ActiveTraceNum = traceNum; 
            }

            if (chMenu != null)
            {
                chMenu.SubscribeEvents(ChannelMenu.EVENTSUBSCRIPTIONSTATE.Unassigned);
            }
            else
            {
                SubscribeEvents(true);
            }
        }

        /// <summary>
        /// Requires MenuCtrl to be a MenuController with ActiveMenuName set; otherwise the cast or
        /// the comparison throws.
        /// </summary>
        private void ChangeActiveChan(MTEnum.ChannelEnum chanNum)
        {
            //If we have made a blind channel change, we should always handle the 
            // event. This is so we don't get screwed by a bug in front panel key
            // acceleration.
            //We can determine the context of this event by looking at the 
            //ActiveMenu property of the menucontroller. We only want to update
            // information if we are the active menu.
            
            if (0 == ((MenuController)MenuCtrl).ActiveMenuName.CompareTo(menuName))
            {
                // 0 fills the unused trace argument; only the channel number is applied.
                HandleChannelEventSubscription(CHANNELTRACE.Channel, chanNum, 0);

                foreach (ToolStripItem item in rMenuStrip.Items)
                {
                    if (item is BaseRMenuItem)
                    {
                        BaseRMenuItem bm = (BaseRMenuItem)item;
                        bm.NeedRedraw = true;
                    }
                }
            }
            else
            {
                // A menu that is not the controller's active menu drops its handlers. It
                // resubscribes and reloads when it next becomes visible.
                SubscribeEvents(false);
            }
        }

        /// <summary>
        /// Handles the changing of the active trace.
        /// </summary>
        /// <param name="traceNum"></param>
        private void ChangeActiveTrace(MTEnum.TraceEnum traceNum)
        {
            //If we have made a blind channel change, we should always handle the 
            // event. This is so we don't get screwed by a bug in front panel key
            // acceleration.
            //We can determine the context of this event by looking at the 
            //ActiveMenu property of the menucontroller. We only want to update
            // information if we are the active menu.
            if (0 == ((MenuController)MenuCtrl).ActiveMenuName.CompareTo(menuName))
            {
                // 0 fills the unused channel argument; only the trace number is applied.
                HandleChannelEventSubscription(CHANNELTRACE.Trace, 0, traceNum);

                foreach (ToolStripItem item in rMenuStrip.Items)
                {
                    if (item is BaseRMenuItem)
                    {
                        BaseRMenuItem bm = (BaseRMenuItem)item;
                        bm.NeedRedraw = true;
                    }
                }
            }
            else
            {
                SubscribeEvents(false);
            }
        }

        /// <summary>
        /// Handles the blank frequency event from the system control. When it does, we set
        /// the state of the associated property to on
        /// </summary>
        /// <param name="sender">The system control that fired off the event</param>
        /// <param name="e">Data specific to the event</param>
        private void systemControl_BlankFrequencyEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> param = (ThreeParamEventArgs<bool>)e;
            FrequencyBlanking = param.ParamValue;
        }

        /// <summary>
        /// Handles the event that occurs when the active application changes.
        /// </summary>
        /// <param name="sender">The channel object</param>
        /// <param name="e">Previous and current instrument states</param>
        private void activeChannel_ApplicationChangeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.ApplicationEnum> param = (ThreeParamEventArgs<MTEnum.ApplicationEnum>)e;
            // Rebuilt only on a real change, because the trace collection being followed belongs
            // to the channel's current application.
            if (appName != param.ParamValue)
            {
                appName = param.ParamValue;
                ReinitializeMenu();
            }
        }

        void TroubleShooting_InTroubleShootingModeChange(object sender, OneParamEventArg<bool> e)
        {
            // Compared first so that a repeated notification does not rebuild the menu.
            if (e.Arg1 != InTroubleShooting)
            {
                InTroubleShooting = e.Arg1;
                ReinitializeMenu();
            }
        }

        private void systemControl_SystemStateChangeEvent(object sender, OneParamEventArg<MTEnum.SystemStateEnum> e)
        {
            // Only cached; unlike the other state changes, this does not rebuild the menu.
            if (e.Arg1 != SystemState)
            {
                SystemState = e.Arg1;
            }
        }

        private void channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            OneParamEventArg<MTEnum.ChannelEnum> param = (OneParamEventArg<MTEnum.ChannelEnum>)e;
            // Only a number that differs from the cached one triggers the change, so repeated
            // events are dropped.
            if (param.Arg1 != activeChanNum)
            {
                ChangeActiveChan(param.Arg1);
            }
        }

        private void TraceCollection_ActiveTraceChangeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.TraceEnum> param =
                    (ThreeParamEventArgs<MTEnum.TraceEnum>)e;
            if (param.ParamValue != ActiveTraceNum)
            {
                ChangeActiveTrace(param.ParamValue);
            }
        }

        private void rMenuStrip_Click(object sender, EventArgs e)
        {
            // Keeps focus inside this control so that its ProcessCmdKey receives the navigation
            // keys.
            scrollablePanel1.Focus();
        }

        protected void SetToolStripItemSize(int width)
        {
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                item.Width = width;
            }
        }

        /// <summary>
        /// The item comes from the controller's active menu, which may be a different instance from
        /// this one. It is null when no controller is set.
        /// </summary>
        private void getActiveMenuItem(out BaseRMenuItem baseRMenuItem)
        {
            baseRMenuItem = null;
            if (null != gMenuController)
            {
                gMenuController.GetActiveMenuItemFromActiveMenu(out baseRMenuItem);
            }
        }

        /// <summary>
        /// Order: clear any system message, mark the clicked item active, dispatch by type, then
        /// recompute the knob neighbours.
        /// </summary>
        private void rMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            clearSystemMessage();
            
            if (e.ClickedItem is BaseRMenuItem)
            {
                BaseRMenuItem item = (BaseRMenuItem)e.ClickedItem;

                SetActiveItem(item, true);
                if (e.ClickedItem is MarkerRMenuItem)
                {
                    HandleSubClick(item);
                }
                else if (e.ClickedItem is NumericRMenuItem)
                {
                    if (MenuCtrl != null)
                    {
                        // Requires MenuCtrl to be a MenuController. ParamChange is held true only
                        // while the numeric click is handled.
                        MenuController mController = (MenuController)MenuCtrl;
                        mController.ParamChange = true;
                        numericItem_Click(item, e);
                        mController.ParamChange = false;
                    }
                    else
                        numericItem_Click(item, e);

                }
                else
                {
                    // Plain items get the subclass's HandleSubClick first, then either enter a
                    // submenu or close the text box.
                    HandleSubClick(item);
                    HandleSubMenuOrText(e, item);
                }
                // The neighbours are recomputed around CurrentItem, not around the clicked item.
                // The out arguments are the same static fields the callee writes through its
                // properties.
                DetermineMenuItemPositions(CurrentItem, out gPreviousItem, out gNextItem);
            }
        }

        private void clearSystemMessage()
        {
            MainFrame.MainForm.setSystemMessage(string.Empty);
        }





        /// <summary>
        /// Note: Knob Push Press to Press Handler for front panel.
        /// </summary>
        private void HandleKnobSelectPress()
        {
            // A press while the text box is open only closes it. Otherwise CurrentItem falls back
            // to the first listed item. With an empty list CurrentItem stays null, the property
            // access below throws, and the catch turns the press into a no-op.
            try
            {
                BaseRMenuItem menuItem = null;

                clearSystemMessage();

                if (textBoxVisible == true)
                {
                    HideTextBox();
                    return;
                }

                getActiveMenuItem(out menuItem);

                if (CurrentItem == null)
                {
                    if (OrderedListOfMenuItems.Count >= 1)
                    {
                        CurrentItem = (BaseRMenuItem)OrderedListOfMenuItems[0];
                    }
                }

                // A radio item is moved onto as follows. The controller's active item is
                // deselected and CurrentItem is selected before the handler runs. Without a
                // controller item neither path runs and the press is ignored.
                if (true == CurrentItem.IsRadio)
                {
                    if (menuItem != null)
                    {
                        SetActiveItem(menuItem, false);

                        SetActiveItem(CurrentItem, true);

                        CurrentItem.ShowRadio = true;

                        // Set before the handler so that, when the handler reaches hideText_Click
                        // or subMenu_Click, HandleSubMenuOnKnobPress enters the submenu.
                        sKnobPressed = true;

                        KnobSelectPressHandler(CurrentItem);

                        CurrentItem.Rollover = true;

                        return;
                    }
                }

                if (menuItem != null)
                {
                    // Same ordering as the radio path: the flag has to be up before the handler
                    // runs.
                    sKnobPressed = true;

                    KnobSelectPressHandler(menuItem);
                    menuItem.Rollover = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rollover follows the active state, so deselecting an item also removes its knob
        /// highlight.
        /// </summary>
        private void SetActiveItem(BaseRMenuItem baseRMenuItem, bool bTrue)
        {
            baseRMenuItem.ActiveItem = bTrue;
            baseRMenuItem.Rollover = (baseRMenuItem.ActiveItem ? true : false);
            baseRMenuItem.NeedRedraw = true;
        }
        /// <summary>
        /// Note: Frontpanel arrow keys handler
        /// </summary>
        /// <param name="enumKnobDirectionEnum"></param>
        private void DetermineMenuItemPositions(GUIEnum.KnobDirectionEnum enumKnobDirectionEnum)
        {
            // Moves CurrentItem to the NextItem or PreviousItem computed earlier, then recomputes
            // the neighbour on that side. A null neighbour throws on access and the exception is
            // swallowed.
            try
            {
                if (CurrentItem == null)
                {
                    if (OrderedListOfMenuItems.Count >= 1)
                    {
                        CurrentItem = (BaseRMenuItem)OrderedListOfMenuItems[0];
                    }
                }

                if (enumKnobDirectionEnum == GUIEnum.KnobDirectionEnum.Foward)
                {
                    // A radio item keeps its ActiveItem state when the knob leaves it, so the
                    // chosen radio option stays selected. Only the rollover highlight moves.
                    if (CurrentItem.IsRadio)
                    {
                        PreviousItem = CurrentItem;

                        CurrentItem = NextItem;

                        PopulateNextItem(CurrentItem);

                        CurrentItem.Rollover = true;
                        CurrentItem.NeedRedraw = true;
                        CurrentItem.ShowRadio = (CurrentItem.ShowRadio ? true : false);
                    }
                    else
                    {
                        SetActiveItem(CurrentItem, false);

                        PreviousItem = CurrentItem;

                        CurrentItem = NextItem;

                        // The item moved onto is selected only when it is not a radio item. A
                        // radio item is only highlighted.
                        if (CurrentItem.IsRadio == false)
                            SetActiveItem(CurrentItem, true);
                        else
                        {
                            CurrentItem.Rollover = true;
                            CurrentItem.NeedRedraw = true;
                            CurrentItem.ShowRadio = (CurrentItem.ShowRadio ? true : false);
                        }
                        PopulateNextItem(CurrentItem);
                    }
                }
                else
                {
                    if (enumKnobDirectionEnum == GUIEnum.KnobDirectionEnum.Backward)
                    {
                        // Mirror of the forward case, with PopulatePreviousItem recomputing the
                        // new previous neighbour.
                        if (CurrentItem.IsRadio)
                        {
                            NextItem = CurrentItem;

                            CurrentItem = PreviousItem;

                            PopulatePreviousItem(CurrentItem);
                            CurrentItem.Rollover = true;
                            CurrentItem.NeedRedraw = true;
                            CurrentItem.ShowRadio = (CurrentItem.ShowRadio ? true : false);
                        }
                        else
                        {
                            SetActiveItem(CurrentItem, false);

                            NextItem = CurrentItem;

                            CurrentItem = PreviousItem;

                            if (CurrentItem.IsRadio == false)
                                SetActiveItem(CurrentItem, true);
                            else
                            {
                                CurrentItem.Rollover = true;
                                CurrentItem.NeedRedraw = true;
                                CurrentItem.ShowRadio = (CurrentItem.ShowRadio ? true : false);
                                
                            }
                            PopulatePreviousItem(CurrentItem);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///  Populates the Normal, Previous and Next MenuItem objects depending on the problem
        /// </summary>
        /// <param name="baseRMenuItem"></param>
        /// <param name="previousItem"></param>
        /// <param name="nextItem"></param>
        private void DetermineMenuItemPositions(BaseRMenuItem baseRMenuItem,
                                                out BaseRMenuItem previousItem,
                                                out BaseRMenuItem nextItem)
        {
            // Position is found by Name, so two items with the same name resolve to the first.
            // Example with five items and the item at index 2: PreviousItem becomes item 1 and
            // NextItem becomes item 3. The first item has no wraparound: it becomes its own
            // previous.
            int count = 0;

            // At the call site in rMenuStrip_ItemClicked these out parameters are the static
            // fields behind PreviousItem and NextItem. This reset therefore clears both, and the
            // property writes below refill the same storage.
            previousItem = null;
            nextItem = null;

            if (baseRMenuItem == null)
                return;

            // Requires gMenuController to be set. The controller's list replaces this menu's own
            // list.
            OrderedListOfMenuItems = gMenuController.OrderedListOfMenuItems;

            //if only a single item in the menu
            if (OrderedListOfMenuItems.Count == 1)
            {
                // In a one-item menu both neighbours point at CurrentItem, so knob turns stay on
                // it.
                NextItem = PreviousItem = CurrentItem;
                return;
            }

            try
            {
                foreach (BaseRMenuItem bs in OrderedListOfMenuItems)
                {
                    if (bs.Name == baseRMenuItem.Name)
                    {
                        break;
                    }
                    ++count;
                }

                if (count == 0)
                {
                    PreviousItem = CurrentItem;
                    NextItem = (BaseRMenuItem)OrderedListOfMenuItems[count + 1];
                }
                else
                {
                    // count equals Count only when no name matched. NextItem then stays on
                    // CurrentItem and PreviousItem is the last item.
                    if (count == OrderedListOfMenuItems.Count)
                    {
                        NextItem = CurrentItem;
                        PreviousItem = (BaseRMenuItem)OrderedListOfMenuItems[count - 1];
                    }
                    else
                    {
                        int i = count;
                        if (i >= OrderedListOfMenuItems.Count - 1)
                        {
                            PreviousItem = (BaseRMenuItem)OrderedListOfMenuItems[count - 1];
                            NextItem = CurrentItem;
                        }
                        else
                        {
                            PreviousItem = (BaseRMenuItem)OrderedListOfMenuItems[count - 1];
                            NextItem = (BaseRMenuItem)OrderedListOfMenuItems[count + 1];
                        }
                    }
                }
            }
            catch (Exception)
            {
                PreviousItem = CurrentItem;
                NextItem = (BaseRMenuItem)OrderedListOfMenuItems[1];
            }
        }

        /// <summary>
        /// Compares the list of MenuItems for a match for given baseRMenuItem
        /// </summary>
        /// <param name="baseRMenuItem"></param>
        private static bool MenuItemMatch(BaseRMenuItem baseRMenuItem)
        {
            // Matches by reference, unlike DetermineMenuItemPositions, which matches by Name. Any
            // exception, such as a missing controller, yields false.
            try
            {
                foreach (BaseRMenuItem bs in gMenuController.OrderedListOfMenuItems)
                {
                    if (baseRMenuItem == bs)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Populates the Next MenuItem depending the knob direction
        /// </summary>
        private void PopulateNextItem(BaseRMenuItem baseRmenuItem)
        {
            // NextItem becomes the first enabled, visible item after the given one, with no
            // wraparound. Example: with items A, B (disabled) and C, giving A yields C. Giving C
            // finds nothing after it, so NextItem stays C and the knob stops at the end. An item
            // absent from the list also yields itself.
            try
            {
                bool skip = false;
                bool nextItemFound = false;

                foreach (BaseRMenuItem foundItem in OrderedListOfMenuItems)
                {
                    if (skip == true && foundItem.Enabled && foundItem.Visible)
                    {
                        NextItem = foundItem;
                        nextItemFound = true;
                        break;
                    }
                    if (foundItem == baseRmenuItem)
                    {
                        skip = true;
                    }
                }

                if(nextItemFound == false)
                    NextItem = baseRmenuItem;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Populates the Previous MenuItem depending the knob turning direction
        /// </summary>
        private void PopulatePreviousItem(BaseRMenuItem baseRmenuItem)
        {
            // PreviousItem becomes the last enabled, visible item before the given one. When none
            // precedes it, PreviousItem keeps its value. The backward move has already set that
            // value to the current item, so the knob stops at the top. A null PreviousItem is
            // replaced by the item itself.
            try
            {
                foreach (BaseRMenuItem foundItem in OrderedListOfMenuItems)
                {
                    if (foundItem == baseRmenuItem && foundItem.Visible)
                    {
                        if (null == PreviousItem)
                        {
                            PreviousItem = foundItem;
                        }
                        break;
                    }
                    else if (foundItem.Enabled && foundItem.Visible)
                        PreviousItem = foundItem;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Note: Handles the frontpanel arrow keys command.
        /// </summary>
        /// <param name="e">FrontPanelKnobEventArg object that contains the Knob direction</param>
        private void HandleKnobTurnAction(FrontPanelKnobEventArg e)
        {
            try
            {
                // Knob turns are ignored while the numeric text box is open or the tool strip is
                // enabled.
                if (false == textBoxVisible && toolStripEnabled == false)
                {
                    // Refreshed from the controller so that navigation follows the menu now shown.
                    OrderedListOfMenuItems = gMenuController.OrderedListOfMenuItems;

                    DetermineMenuItemPositions(e.Direction);

                    // AdjustVScrollBarPos takes "is up", so forward passes false.
                    if (e.Direction == GUIEnum.KnobDirectionEnum.Foward)
                        AdjustVScrollBarPos(false);
                    else if (e.Direction == GUIEnum.KnobDirectionEnum.Backward)
                        AdjustVScrollBarPos(true);
                }
            }
            catch (Exception)
            {
            }
        }

        private void SwitchOffRollOverState()
        {
            try
            {
                OrderedListOfMenuItems = gMenuController.OrderedListOfMenuItems;

                foreach (BaseRMenuItem foundItem in OrderedListOfMenuItems)
                {
                    foundItem.Rollover = false;
                    foundItem.NeedRedraw = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marker and plain items go to m_ActiveMenu's HandleSubClick. The override of the menu on
        /// screen therefore runs even when this handler runs on another instance.
        /// </summary>
        private void KnobSelectPressHandler(BaseRMenuItem menuItem)
        {
            try
            {
                // Selected before dispatch so that the handlers see the item as active.
                menuItem.ActiveItem = true;//Select it

                if (menuItem is MarkerRMenuItem)
                {
                    if (null != m_ActiveMenu)
                    {
                        m_ActiveMenu.HandleSubClick(menuItem);
                    }
                }
                else if (menuItem is NumericRMenuItem)
                {
                    //This is because the item type checking cannot be moved to the
                    //HandleNumericClick() method
                    numericItem_Click(menuItem, null);
                }
                else if (menuItem is ToggleRMenuItem)
                {
                    ToggleRMenuItem toggleItem = menuItem as ToggleRMenuItem;
                    toggleItem.OnClickEvent();
                }
                else
                {
                    //RMenuItem can only be clicked when pressing the return key. In this way
                    //the active menu can check for what drawing surface is used
                    //and modify the menu items accordingly.
                    if (null != m_ActiveMenu)
                    {
                        m_ActiveMenu.HandleSubClick(menuItem);
                    }
                    // Runs on this instance, not on m_ActiveMenu.
                    HandleSubMenuOrText(menuItem);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Note: Method to handle SUB-MENU clicks from the front panel and toolstrip
        /// </summary>
        /// <param name="e"></param>
        /// <param name="item"></param>
        protected virtual void HandleSubMenuOrText(ToolStripItemClickedEventArgs e, BaseRMenuItem item)
        {
            // Exceptions from the submenu or text-box path are swallowed.
            try
            {
                if (item.ShowHasSubMenu == true)
                {
                    subMenu_Click(e.ClickedItem, e);
                }
                else
                {
                    hideText_Click(e.ClickedItem, e);
                }
            }
            catch (Exception)
            {
            }
        }

        //when clicking a segmented sweep setup item, EditSegmentedSweepMenu needs to know the
        //segmented sweep type to build its list
        protected virtual void HandleSubMenuOrText(BaseRMenuItem item)
        {
            // Both segmented-sweep items share one target menu. Its sweep type and topic are set
            // before the click, and SubMenuName is rewritten so that the click opens it.
            // MenuCollections must hold an EditSegmentedSweepMenu under that key; a missing key
            // throws KeyNotFoundException.
            if (item.ShowHasSubMenu)
            {
                if (item.Name == "freqBaseSegmentedSweepSub")
                {
                    //set the enum in EditSegSweepMenu
                    (MenuCollections["EditSegmentedSweepMenu"] as EditSegmentedSweepMenu).SegSweepType = MTEnum.SegSweepType.SST_FREQUENCY;
                    (MenuCollections["EditSegmentedSweepMenu"] as EditSegmentedSweepMenu).TopicString = "FreqBaseSetupMenu";
                    //then simulate a click on this menu item to go to the editsegsweesetupmenu
                    item.SubMenuName = "EditSegmentedSweepMenu";
                }
                else if (item.Name == "indexBaseSegmentedSweepSub")
                {
                    //set the enum in EditSegSweepMenu
                    (MenuCollections["EditSegmentedSweepMenu"] as EditSegmentedSweepMenu).SegSweepType = MTEnum.SegSweepType.SST_INDEX;
                    (MenuCollections["EditSegmentedSweepMenu"] as EditSegmentedSweepMenu).TopicString = "IndexBaseSetupMenu";
                    //then simulate a click on this menu item to go to the editsegsweesetupmenu
                    item.SubMenuName = "EditSegmentedSweepMenu";
                }

                subMenu_Click(item, null);
            }
            else
            {
                hideText_Click(item, null);
            }
        }

        /// <summary>
        /// Note: Method to handle Check or Toggle buttons clicks from the front
        /// panel or the toolstrip
        /// </summary>
        /// <param name="item"></param>
        protected virtual void HandleSubClick(BaseRMenuItem item)
        {
        }

        /// <summary>
        /// Note: Method to handle Front Panel Knob Press clicks.
        /// </summary>
        protected virtual void HandleNumericClick(NumericRMenuItem item)
        {
            numericItem_Click(item);
        }

        /// <summary>
        /// Note: Hide the textbox on the current active menu item if it
        /// visible on the GUI
        /// </summary>
        protected virtual void HideTextBox(BaseRMenuItem item)
        {
            // The flag is cleared after the handlers run, and only when a handler exists.
            if ((MenuItemClicked != null))
            {
                MenuItemClicked(
                        item, new RMenuItemEventArg(false));
                textBoxVisible = false;
            }
        }

        protected virtual void HideTextBox()
        {
            if ((MenuItemClicked != null))
            {
                MenuItemClicked
                    (rMenuStrip.ActiveItem, new RMenuItemEventArg(false));
                textBoxVisible = false;
            }
        }

        /// <summary>
        /// Hides only when the active item has the given name and is numeric. The event's sender is
        /// item, not the active item.
        /// </summary>
        protected void HideTextBox(BaseRMenuItem item, string name)
        {
            if (null != rMenuStrip.ActiveItem)
            {
                int result = rMenuStrip.ActiveItem.Name.CompareTo(name);
                if (0 == result && rMenuStrip.ActiveItem is INumericRMenuItem) 
                {
                    if ((MenuItemClicked != null))
                    {
                        MenuItemClicked(
                            item, new RMenuItemEventArg(false));
                        textBoxVisible = false;
                    }
                }
            }
        }

        protected void WriteInfoToEventLog(string s)
        {
            ELWrapper.WriteInfoToEventLog(s);
        }

        protected void WriteInfoToEventLog(Exception ex)
        {
            ELWrapper.WriteInfoToEventLog(ex);
        }

        protected void WriteInfoToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteInfoToEventLog(s, ex);
        }

        protected void WriteErrorToEventLog(string s)
        {
            ELWrapper.WriteErrorToEventLog(s);
        }


        protected void WriteErrorToEventLog(Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(ex);
        }

        protected void WriteErrorToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(s, ex);
        }

        protected void WriteInfoToServiceLog(string s)
        {
            ELWrapper.WriteInfoToServiceLog(s);
        }

        protected void WriteInfoToServiceLog(Exception ex)
        {
            ELWrapper.WriteInfoToServiceLog(ex);
        }

        protected void WriteInfoToServiceLog(string s, Exception ex)
        {
            ELWrapper.WriteInfoToServiceLog(s, ex);
        }

        protected void WriteErrorToServiceLog(string s)
        {
            ELWrapper.WriteErrorToServiceLog(s);
        }


        protected void WriteErrorToServiceLog(Exception ex)
        {
            ELWrapper.WriteErrorToServiceLog(ex);
        }

        protected void WriteErrorToServiceLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToServiceLog(s, ex);
        }
        protected void DisplayOnScreenKeyboard()
        {
            OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
        }

        protected void CloseOnScreenKeyboard()
        {
            OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
        }

        public ISystemControl SystemControl
        {
            get { return systemControl; }
            set { systemControl = value; }
        }

        public IFrontPanelKeyBoardFilter FrontPanelFilter
        {
            get { return frontPanelFilter; }
            set
            {
                // Handlers are added on every non-null assignment and none are removed here. The
                // filter field is shared by all menus, but the handlers belong to the instance
                // that assigns it.
                frontPanelFilter = value;
                if (value != null)
                {
                    frontPanelFilter.OnKnobEvent += frontPanelFilter_OnKnobEvent;
                    frontPanelFilter.OnKeyPressed += frontPanelFilter_OnKeyPressed;
                }
            }
        }

        void frontPanelFilter_OnKeyPressed(object sender, SolriFen.Events.FrontPanelKeyEventArg e)
        {
            // The Select key and a knob press both go through HandleKnobSelectPress.
            if (SolriFen.GUIEnum.FrontPanelKeys.Select == e.Key)
            {
                HandleKnobSelectPress();
            }
        }

        void frontPanelFilter_OnKnobEvent(object sender, SolriFen.Events.FrontPanelKnobEventArg e)
        {
            if (SolriFen.GUIEnum.KnobDirectionEnum.Select == e.Direction)
            {
                HandleKnobSelectPress();
            }
            else
            {
                HandleKnobTurnAction(e);
            }
        }
        public void ServiceRemoteStateChange(bool val)
        {
            // Clears the mouse-down state of every item, whatever val is.
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item is BaseRMenuItem)
                {
                    BaseRMenuItem bMenu = item as BaseRMenuItem ;
                    bMenu.SetMouseDownState(false);
                }
            }
        }

        private void rMenuStrip_MouseEnter(object sender, EventArgs e)
        {
            // When the mouse enters the strip, the knob highlight on the controller's active item
            // is removed.
            BaseRMenuItem menuItem = null;
            getActiveMenuItem(out menuItem);
            if (null != menuItem)
            {
                if (menuItem.Rollover)
                {
                    menuItem.Rollover = false;
                    menuItem.NeedRedraw = true;
                }

            }
        }

        /// <summary>
        /// Handle page down, down, tab, page up, up, right, left and return keys to switch between items within the menu
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // 0x100 is WM_KEYDOWN, so only key-down messages are handled. Returning true consumes
            // the key so that WinForms does not apply its own handling, such as moving focus on
            // Tab.
            FrontPanelKnobEventArg e = new FrontPanelKnobEventArg(GUIEnum.KnobDirectionEnum.Foward);
            
            // Next Item
            if (msg.Msg == 0x100 && 
                (keyData == (Keys.Next) ||
                keyData == Keys.Down ||
                keyData == (Keys.Tab))
                )
            {
                e.Direction = GUIEnum.KnobDirectionEnum.Foward;
                HandleKnobTurnAction(e);
                return true;
            }
            else if (msg.Msg == 0x100 && (keyData == (Keys.Prior)|| keyData == (Keys.Up)))
            {
                // Previous Item
                e.Direction = GUIEnum.KnobDirectionEnum.Backward;
                HandleKnobTurnAction(e);
                return true;
            }
            // Right arrow key => Enter sub-menu
            else if (msg.Msg == 0x100 && keyData == Keys.Right)
            {
                SolriFen.MenuComponents.BaseRMenuItem item;
                getActiveMenuItem(out item);
                if (item != null)
                {
                    if (item.ShowHasSubMenu)
                    {
                        item.PerformClick();
                    }
                }
                // Consumed even when the active item has no submenu.
                return true;
            }
            //added left key to go back NavMenu
            else if (msg.Msg == 0x100 && keyData == Keys.Left)
            {
                // Goes back through the static controller, so sMenuCntrller must be set.
                sMenuCntrller.GotoPreviousMenu();
                return true;
            }
            // Enter key => Select or confirm menu item
            else if (msg.Msg == 0x100 && keyData == Keys.Return)
            {
                // Enter behaves like a knob press.
                HandleKnobSelectPress();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Adjust scroll bar position
        /// </summary>
        /// <param name="bIsUp"></param>
        private void AdjustVScrollBarPos(bool bIsUp)
        {
            // Keeps CurrentItem in view in the active menu's panel. Moving down with panel height
            // 200 and an item spanning 201 to 268, VPos becomes 268 - 200 = 68. Moving up with
            // VPos 134 and an item starting at 67, VPos becomes 67. Exceptions are only written to
            // the console.
            try
            {
                if (bIsUp)
                {
                    if (CurrentItem.Bounds.Top < GetActiveMenu().scrollablePanel1.AutoScrollVPos)
                    {
                        GetActiveMenu().scrollablePanel1.AutoScrollVPos = CurrentItem.Bounds.Top;
                    }
                    else if (GetActiveMenu().scrollablePanel1.AutoScrollVPos < CurrentItem.Bounds.Bottom - GetActiveMenu().scrollablePanel1.Height)
                    {
                        GetActiveMenu().scrollablePanel1.AutoScrollVPos = CurrentItem.Bounds.Bottom - GetActiveMenu().scrollablePanel1.Height;
                    }
                }
                else
                {
                    if (CurrentItem.Bounds.Bottom > GetActiveMenu().scrollablePanel1.Height)
                    {
                        GetActiveMenu().scrollablePanel1.AutoScrollVPos = CurrentItem.Bounds.Bottom - GetActiveMenu().scrollablePanel1.Height;
                    }
                    else if (GetActiveMenu().scrollablePanel1.AutoScrollVPos > CurrentItem.Bounds.Top)
                    {
                        GetActiveMenu().scrollablePanel1.AutoScrollVPos = CurrentItem.Bounds.Top;
                    }
                    else if (GetActiveMenu().scrollablePanel1.AutoScrollVPos < CurrentItem.Bounds.Top - GetActiveMenu().scrollablePanel1.Height)
                    {
                        GetActiveMenu().scrollablePanel1.AutoScrollVPos = CurrentItem.Bounds.Top - GetActiveMenu().scrollablePanel1.Height;
                    }

                }
            }
            catch (Exception Exp)
            {
                Console.WriteLine(Exp.Message);
            }
        }

        public bool CheckUpdateDefaultTerminatorPrefix
            (MTEnum.GraphTypeEnum graph, double dValue, AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix curTermPrefix)
        {
            // True only for linear or log magnitude graphs whose value is zero while no prefix is
            // in use.
            bool bResult = false;
            if (MTEnum.GraphTypeEnum.LINEAR_MAGNITUDE == graph ||
                MTEnum.GraphTypeEnum.LOG_MAGNITUDE == graph)
            {
                // Double.Epsilon is the smallest positive double, so this test holds only for 0.0
                // and -0.0.
                if (Math.Abs(dValue) < Double.Epsilon &&
                    curTermPrefix == AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE)
                    bResult = true;
            }
            return bResult;
        }

        public AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix
            ActiveTraceResTermPrefix(AC_MiddleTierPublic.Utilities.Terminator.TerminatorType type)
        {
            AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix traceTermPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            float fActiveTraceRes = ActiveTrace.Scaling.Resolution;
            // Convert.ToDecimal(float) throws OverflowException for NaN, infinity, or values
            // beyond the range of decimal. ActiveTrace must be set. The prefix comes back through
            // the out parameter; NONE is only its initial value.
            AC_MiddleTierPublic.Utilities.UnitConversion.ConvertToCurrentUnit(
                Convert.ToDecimal(fActiveTraceRes), type, out traceTermPrefix);
            return traceTermPrefix;
        }

        #region IMenu Members
        public virtual void InvokeSubMenu(string subManu)
        {
            // With false, Find searches only the strip's top-level items by Name. The first match
            // is clicked only if it is a BaseRMenuItem, and no match does nothing.
            ToolStripItem[] items = this.rMenuStrip.Items.Find(subManu, false);
            if (null != items && 0 < items.Length)
            {
                if (items[0] is BaseRMenuItem)
                {
                    (items[0] as BaseRMenuItem).PerformClick();
                }
            }
        }
        #endregion
    } // End of Class BaseMenuControl
}
