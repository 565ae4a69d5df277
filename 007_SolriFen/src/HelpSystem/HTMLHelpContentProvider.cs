using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;

using ACMT = AC_MiddleTier;

namespace SolriFen.HelpSystem
{
    /// <summary>
    /// Handles the different lookup modes in <see cref="TopicString"/>.
    /// </summary>
    public enum LOOKUPMODE
    {
        /// <summary>
        /// If the LookupMode isn't identifiable.
        /// </summary>
        NOTASSIGNED,

        /// <summary>
        /// Displays the Contents tab for a topic.
        /// Be sure that the ContextString is set accordingly.
        /// QueryString for this is "tab=contents".
        /// </summary>
        CONTENTS,

        /// <summary>
        /// Displays the Index tab for a topic.
        /// Be sure that the ContextString is set accordingly.
        /// QueryString for this is "tab=index".
        /// </summary>
        INDEX,

        /// <summary>
        /// Displays the Search tab for a topic.
        /// Be sure that the ContextString is set accordingly.
        /// QueryString for this is "tab=search".
        /// </summary>
        SEARCH,

        /// <summary>
        /// Displays the Favorites tab for a topic.
        /// Be sure that the ContextString is set accordingly.
        /// QueryString for this is "tab=favorites".
        /// </summary>
        FAVORITES,

        /// <summary>
        /// Displays the basic automatic table of contents. Don't define a ContextString.
        /// Simply create a TopicString of the HTM file you wish to display.
        /// </summary>
        BROWSE,

        /// <summary>
        /// Displays a single window of topic information.
        /// No navigation tools.
        /// </summary>
        VIEWSINGLEHELP,

        /// <summary>
        /// Context-sensitive help: the topic of the menu or dialog that is clicked next.
        /// F1 is its other name.
        /// </summary>
        CONTEXTSENSITIVE,
        F1 = CONTEXTSENSITIVE,

        /// <summary>
        /// Displays the topic tab, the default when no mode was chosen.
        /// </summary>
        TOPIC,

        /// <summary>
        /// Another name for NOTASSIGNED, set when a help mode is switched off.
        /// </summary>
        NONE = NOTASSIGNED
    }

    /// <summary>
    /// Contains the definition for displaying the help file, either as a compiled
    /// help file or as HTML pages in a web browser control.
    /// </summary>
    internal class HTMLHelpContentProvider : IHelpContentProvider
    {
        /// <summary>
        /// Holds the name of the environment variable pointing to the IVI root folder.
        /// </summary>
        private const string m_strEnvironmentVar = "IVIROOTDIR32";

        /// <summary>
        /// Holds the path of the compiled help file relative to the IVI root folder.
        /// </summary>
        private const string m_strConstantPath = "drivers\\niVNA\\documentation\\nivna.chm";

        /// <summary>
        /// Holds the string representing the first page to display.
        /// </summary>
        private const string m_strLandingPage = @"::/NI_VNA_SFP.html";

        /// <summary>
        /// Holds the topic file name to be displayed.
        /// This string will be used in conjunction with
        /// <see cref="AC_MiddleTierPublic.ISystemPath.HelpSystemPath"/>.
        /// </summary>
        private string m_strTopicString;

        /// <summary>
        /// Holds the web browser display platform that was created.<br/>
        /// </summary>
        private System.Windows.Forms.WebBrowser m_webBrowser;

        /// <summary>
        /// Holds the hook to the system control object to get the location to the help files.<br/>
        /// </summary>
        private AC_MiddleTierPublic.ISystemControl m_systemControl;

        /// <summary>
        /// Holds the hook to the ISystemPath object sourced from m_systemControl.
        /// </summary>
        private AC_MiddleTierPublic.ISystemPath m_systemPath;

        /// <summary>
        /// Holds the object factory.<br/>
        /// </summary>
        private ACMT.IObjectFactory m_objectFactory;

        /// <summary>
        /// Holds the lookup mode in which to display help.
        /// </summary>
        private LOOKUPMODE m_elookupMode;

        /// <summary>
        /// Holds the context string to use.<br/>
        /// This is a unique string for every topic.<br/>
        /// </summary>
        private string m_strContextString;

        /// <summary>
        /// Holds the current help state.
        /// </summary>
        private HELPSTATE m_eHelpState;

        #region events
        /// <summary>
        /// Holds the event handler for the IHelpContentProvider.
        /// </summary>
        private static HelpSystemEventHandler HelpSystemEventHandler;

        /// <summary>
        /// Holds the event that the subscriber pool can register upon to know when the
        /// state of the help container has changed.
        /// </summary>
        public static event HelpSystemEventHandler HelpSystemEvent
        {
            // The add and remove accessors go to a static field, so a subscriber stays registered
            // until it removes itself, whichever instance it was added through.
            add { HelpSystemEventHandler += value; }
            remove { HelpSystemEventHandler -= value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Call when the object is created.
        /// </summary>
        public HTMLHelpContentProvider(AC_MiddleTierPublic.ISystemControl sysCtrl)
        {
            // The default topic matches the fallback returned by TopicString, so a page is
            // available before the caller sets one.
            m_strTopicString = "MainMenu";
            m_webBrowser = null;
            m_objectFactory = ACMT.RootFactory.Instance.GetFactory("");
            m_systemControl = sysCtrl;
            m_systemPath = m_systemControl.SystemPath;
            m_elookupMode = LOOKUPMODE.NOTASSIGNED;
            // This default context is used in every mode except Browse until the caller replaces
            // it.
            m_strContextString = "MS4640A_Operation";
            m_eHelpState = HELPSTATE.HIDE;
        }
        #endregion

        #region decisional
        /// <summary>
        /// Initializes the Web Browser custom display platform.
        /// </summary>
        private void Initialize()
        {
            // If web browser display platform isn't null....
            if (null != m_webBrowser)
            {
                // allow navigation in browser...
                m_webBrowser.AllowNavigation = true;
                // allow context menu of IE support
                m_webBrowser.IsWebBrowserContextMenuEnabled = true;
                // allow the shortcuts of IE support
                m_webBrowser.WebBrowserShortcutsEnabled = true;
                // Dropping content onto the browser is turned off.
                m_webBrowser.AllowWebBrowserDrop = false;
                // Script errors are not shown as message boxes.
                m_webBrowser.ScriptErrorsSuppressed = true;
                // Without a browser stored, nothing here is set, and Display would then
                // dereference a null control and fail silently.
                return;
            }
        }
        #endregion

        #region InitProcs

        /// <summary>
        /// Displays the previously created web browser instance and
        /// sets it to the help page for the current lookup mode and topic.
        /// </summary>
        private void Display()
        {
            // Every failure in building the address or opening help is swallowed, so the caller
            // still raises the state event that follows.
            try
            {
            // An instrument type of zero uses the HTML help pages;
            // any other type uses the compiled help file.
            if (Properties.Settings.Default.InstrumentType == 0u)
            {
                // So build the url from the help system path.
                String strHelpUrl;
                // ConstructURL returns an empty string if it fails, and the Uri constructor then
                // throws; the outer catch of this method swallows that, so the browser simply
                // keeps its previous page.
                ConstructURL(out strHelpUrl);
                // get the absolute path
                Uri uriAbsolutePath = new Uri(strHelpUrl);
                m_webBrowser.Url = uriAbsolutePath;

            }
            else
            {
                // If reading the variable fails, the value stays empty rather than null, so the
                // check below still passes and a path relative to the current folder is used.
                String strEnvironmentVariable = String.Empty;

                // 
                // Get the IVIRoot by accessing it from the environment variable.
                //
                try
                {
                    // Get the IVIRoot
                    strEnvironmentVariable = System.Environment.GetEnvironmentVariable(HTMLHelpContentProvider.m_strEnvironmentVar);
                }
                catch (System.Security.SecurityException)
                {
                    // Only a security exception is logged here; any other failure in this branch
                    // reaches the outer catch and is ignored without a log entry.
                    SolriFen.ELWrapper.WriteErrorToServiceLog("Unable to access the help folder on this system");
                }

                // If the variable is defined, show the compiled help file below that folder.
                if (null != strEnvironmentVariable)
                {
                    // The environment value is joined to the relative path with no separator
                    // added, so the value must already end in a path separator for the result to
                    // name a real file.
                    string strLibraryPath = strEnvironmentVariable + HTMLHelpContentProvider.m_strConstantPath;
                    System.Windows.Forms.HelpNavigator topIndex = System.Windows.Forms.HelpNavigator.Topic;
                    string strHelpPage = strLibraryPath + m_strLandingPage;
                    // The stored browser control is passed as the parent of the help window; in
                    // this branch the browser itself is never navigated.
                    System.Windows.Forms.Help.ShowHelp(m_webBrowser, strLibraryPath, topIndex, strHelpPage);
                }
            }

            }// End Try

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the help URL for the current lookup mode, context string and topic.
        /// </summary>
        private void ConstructURL(out String strHelpUrl)
        {
            // The out value is set first so the caller always receives a defined string, even when
            // an exception is swallowed below.
            strHelpUrl = string.Empty;

            try
            {
                // Get the url to the main help file, index.html
                String strBaseURL = m_systemPath.HelpSystemPath + "index.html";

                // Encode the path
                strBaseURL = new Uri(strBaseURL).ToString();

                StringBuilder HelpURL;

                //
                // Utilize Table of Contents lookup mode.
                //
                if(m_elookupMode == LOOKUPMODE.CONTENTS)
                {
                    HelpURL = new StringBuilder(strBaseURL + "?tab=contents&context=");
                }

                //
                // Utilize the Index lookup option lookup mode.
                //
                else if(m_elookupMode == LOOKUPMODE.INDEX)
                {
                    HelpURL = new StringBuilder(strBaseURL + "?tab=index&context=");
                }

                //
                // Utilize the search lookup mode.
                //
                else if (m_elookupMode == LOOKUPMODE.SEARCH)
                {
                    HelpURL = new StringBuilder(strBaseURL + "?tab=search&context=");
                }

                //
                // Utilize the favorites lookup mode.
                //
                else if (m_elookupMode == LOOKUPMODE.FAVORITES)
                {
                    HelpURL = new StringBuilder(strBaseURL + "?tab=favorites&context=");
                }

                //
                // Utilize the basic lookup mode of a window that displays the Table
                // of Contents tab and the right window that displays the contents of 
                // the currently selected topic of the table of contents.
                //
                else if(m_elookupMode == LOOKUPMODE.BROWSE)
                {
                    // Browse mode opens the index page alone, with no tab, context or topic in the
                    // query, and returns before those parts are appended below.
                    HelpURL = new StringBuilder(strBaseURL);
                    strHelpUrl = HelpURL.ToString();
                    return;
                }

                //
                // Utilize the basic lookup mode of the contents of a currently selected topic of the 
                // table of contents.
                //
                else
                {
                    // Any mode not handled above, including NOTASSIGNED, falls through to the
                    // single-window view; the constructor's default mode therefore produces this
                    // form.
                    HelpURL = new StringBuilder(strBaseURL + "?single=true&context=");
                }

                // The context and topic are appended as they are, without URL escaping, so values
                // holding characters such as '&' or '#' would change the query.
                HelpURL.Append(m_strContextString);
                HelpURL.Append("&topic=");
                HelpURL.Append(m_strTopicString);

                strHelpUrl = HelpURL.ToString(); 
            } 
            catch (Exception)
            {
            }
        }
        #endregion

        #region Event Delegates

        /// <summary>
        /// Raises the event handler that the help controller will publish all subscribers
        /// when the help state has changed.
        /// </summary>
        public void OnHelpSystemEvent()
        {
            HelpSystemEventArgs args = new HelpSystemEventArgs();
            // The state reported is whatever HelpState was last set to; this method never changes
            // it.
            args.HelpState = m_eHelpState;

            // The delegate is checked for null because invoking an event with no subscribers would
            // throw.
            if (null != HelpSystemEventHandler)
            {
                // The handler field is static, so subscribers receive events from every instance
                // of this provider, and the sender tells them which one raised it.
                HelpSystemEventHandler(this, args);
            }
        }
        #endregion

        #region From IHelpContentProvider
        /// <summary>
        /// Takes the display platform passed from the caller and checks to see what type it is.<br/>
        /// If it is a web browser control, it is stored in a local member variable,
        /// initialized and displayed. Any other type is ignored.
        /// </summary>
        /// <param name="oDisplayPlatform"></param>
        public void Show(Object oDisplayPlatform)
        {
            // Check to see if the object passed is a web browser type.
            if (oDisplayPlatform is System.Windows.Forms.WebBrowser)
            {
                // Cast the incoming parameter
                m_webBrowser = oDisplayPlatform as System.Windows.Forms.WebBrowser;

                // The 'is' check above already guarantees a non-null result, so this test always
                // passes.
                if (m_webBrowser != null)
                {
                    HandleWebBrowserInitialization();
                }
            }
            else
            {
                // For a test system, this error message is meaningless or meant for a developer that
                // hasn't the intimate code knowlege that an end user might have. The purpose of a log
                // is to determine what is typically not anticipated when running the application.
                // Additionally, the incorrect object types wouldn't even be passed in the first place
                // if the code to call proc were done correctly.
            }
        }

        private void HandleWebBrowserInitialization()
        {
            try
            {
                // The order matters: the browser settings are applied before navigation, and
                // subscribers are told of the state only after the display attempt.
                Initialize();
                Display();
                OnHelpSystemEvent();
            }
            catch (Exception)
            {
                // Display and ConstructURL already swallow their own exceptions, so this catch
                // mainly handles failures raised by event subscribers.
                System.Diagnostics.Trace.WriteLine("Web Browser help display platform initialization failed.");
            }

        }
        #endregion

        #region accessors/mutators
        /// <summary>
        /// Saves the incoming topic string to this class.<br/>
        /// The value returned if the stored string is empty
        /// is "MainMenu", the first topic.
        /// </summary>
        public string TopicString
        {
            get
            {
                // A null stored value is not equal to the empty string and would be returned as it
                // is; only the empty string is replaced by the default.
                if (m_strTopicString != string.Empty)
                {
                    return m_strTopicString;
                }
                return "MainMenu";
            }
            set
            {
                // An empty value is ignored so the previous topic is kept; null is not filtered
                // and is stored.
                if (value != string.Empty)
                {
                    m_strTopicString = value;
                }
            }
        }

        /// <summary>
        /// Accessor / Modifier for Lookup Mode.
        /// </summary>
        public LOOKUPMODE LookupMode
        {
            get
            {
                return m_elookupMode;
            }
            set
            {
                // A new mode takes effect only on the next Show call, because the address is built
                // only while displaying.
                m_elookupMode = value;
            }
        }

        /// <summary>
        /// Gets / sets the help state.
        /// </summary>
        public HELPSTATE HelpState
        {
            get { return m_eHelpState; }
            // Setting the state raises no event; subscribers hear of it only when
            // OnHelpSystemEvent runs.
            set { m_eHelpState = value; }
        }
        #endregion  
    }
}
