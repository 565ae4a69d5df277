/*
 * Startup hardware selection for the main window: the code chooses between simulated and real
 * hardware, asks a local instrument server for exclusive use through message queues, counts cards
 * through four driver wrappers, and registers the chosen card. ReadHamConfig reads flags from
 * HamConfig.xml. QueryForSimulationMode and RestoreToInstrumentMode switch modes by copying a
 * template over that same file, so the file decides which path the next ReadHamConfig call takes.
 * The first HandleNIDeviceCreation overload drives the whole sequence and can fall back to
 * simulation through dialogs. The second registers only the card whose unique id matches and
 * offers no fallback. Results go into shared state such as MainForm.key, serialNum and slotNum,
 * and into the ValleNor value on the passed factory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Messaging;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using AC_DisplayControl;

using SolriFen.Startup;
using SolriFen.Utilities;



using AC_MiddleTier;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;
using SolriFen.DisplayComponents;
using SolriFen.HelpSystem;


using BrireZo;
using DriverWrapper_Vesuvius;
using DriverWrapper_KittyHawk;
using DriverWrapper_Krakatoa;
using DriverWrapper_ONEPort;
using DriverConstants;


using SolriFen.TextBoxComponents;
using VNAException = AC_MiddleTierPublic.VNAException;


namespace SolriFen.MainFrame
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Fixed source and destination paths for a desktop shortcut and a startup script. The two
        /// source variants differ only in their install folder suffix, and both share one
        /// destination each.
        /// </summary>
        const String m_strShortCut_Source_25k = "C:\\Program Files\\Rendalor Company\\VectorStar\\Bin\\VectorStar.lnk";
        const String m_strShortCut_Source_100k = "C:\\Program Files\\Rendalor Company\\VectorStar_100k\\Bin\\VectorStar.lnk";
        const String m_strStartVectorStar_Source_25k = "C:\\Program Files\\Rendalor Company\\VectorStar\\Bin\\StartVectorStar.vbs";
        const String m_strStartVectorStar_Source_100k = "C:\\Program Files\\Rendalor Company\\VectorStar_100k\\Bin\\StartVectorStar.vbs";
        const String m_strShortCut_Dest_25k_100k = "C:\\Documents and Settings\\All Users\\Desktop\\VectorStar.lnk";
        const String m_strStartVectorStar_Dest_25K_100k = "C:\\Documents and Settings\\All Users\\Start Menu\\Programs\\Startup\\StartVectorStar.vbs";

        /// <summary>
        /// Win32 SetClassLong replaces a value stored in a window's class data. nIndex selects
        /// which value, and the previous value is returned.
        /// </summary>
        [DllImport("user32", EntryPoint = "SetClassLong")]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("cajabmp.dll")]
        public static extern bool cajashutdown(int ShutdownCode);

        /// <summary>
        /// MarshalAs LPStr sends the file name as an ANSI string whatever CharSet says.
        /// CharSet.Auto therefore has no effect on this parameter.
        /// </summary>
        [DllImport("cajabmp.dll", CharSet = CharSet.Auto)]
        public static extern bool write_bitmap([MarshalAs(UnmanagedType.LPStr)]String fileName,
            bool table);

        /// <summary>
        /// Win32 message number for a non-system key press. It is what an IMessageFilter
        /// implementation sees in Message.Msg for such a key.
        /// </summary>
        const int WM_KEYDOWN = 0x100;

        #region Local Member Variables
        ManagedEventLog mElog;
        ManagedEventLog Mel;
        ManagedServiceLog Msl;

        IChannelCollection channels;
        DisplayController displayController;

        CSManagedGpib CSGpib;
        TableDialogController tableDialogControl;
        FrontPanelKeyboardFilter keyBoardFilter;
        ToolBarContentProvider toolBarContent;

        MTEnum.ChannelEnum activeChannel;

        private IHelpSystemController m_HelpSystemController;
        private IHelpContentProvider m_HelpContentProvider;
        private string m_strTopicString;
        private HELPSTATE m_eHelpState;

        /// <summary>
        /// Maps each port number to its own status strip label, so a port can be looked up directly
        /// instead of picking among sweepPort1Label to sweepPort4Label.
        /// </summary>
        private Dictionary<MTEnum.PortNumberEnum, ToolStripStatusLabel> m_dctSwpPortLabel;

        /// <summary>
        /// Static so it can own the message boxes raised during startup, before the main form is
        /// shown. QueryForSimulationMode, QueryInstrumentFromServer and the first
        /// HandleNIDeviceCreation overload pass it as owner.
        /// </summary>
        static private frmSplash m_splashScreen;
        private Thread m_StatusReporter;
        #endregion // Local Member Variables

        #region Form Controls
        private System.Windows.Forms.MenuStrip topMenuStrip;
        private System.Windows.Forms.StatusStrip systemStatusStrip;
        private System.Windows.Forms.ToolStripMenuItem mainTopMenu;
        private System.Windows.Forms.ToolStripMenuItem channelTopMenu;
        private System.Windows.Forms.ToolStripMenuItem fileTopMenu;
        private System.Windows.Forms.ToolStripMenuItem recallTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator saveRecallToolStripSeparator;
        private System.Windows.Forms.ToolStripMenuItem saveTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopMenu;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationTopMenu;
        private System.Windows.Forms.ToolStripMenuItem utilitiesTopMenu;
        private System.Windows.Forms.ToolStripMenuItem channelMaxTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelNextTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelPrevTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator channelRelatedTopMenuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem applicationMenuTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presetOptionsTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator easyTestSeparator;
        private System.Windows.Forms.ToolStripMenuItem clearTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keypadTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem easyTestTopMenuItem;
        private System.Windows.Forms.SplitContainer displayMenuSplitContainer;
        private System.Windows.Forms.ToolStripContainer displayToolStripContainer;
        private MenuController menuController;
        private System.Windows.Forms.SplitContainer displayDialogSplitContainer;
        private VnaDisplayControl vnaDisplayControl;
        private TableController tableController;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Drawing.Printing.PrintDocument printDocument;
        private System.Windows.Forms.ToolStripMenuItem traceTopMenu;
        private System.Windows.Forms.ToolStripMenuItem traceMaxTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frequencyTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sweepTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem averagingTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tracePrevTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceNextTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator traceRelatedSeparator;
        private System.Windows.Forms.ToolStripMenuItem responseTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scaleTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markerTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceMenuTopMenuItem;
        internal System.Windows.Forms.ImageList largeIconImageList;
        private System.Windows.Forms.ToolStripStatusLabel sweepPortLabel;
        private System.Windows.Forms.ToolStripStatusLabel warningLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel remoteLabel;
        private System.Windows.Forms.ToolStripStatusLabel timeLabel;
        private System.Windows.Forms.Timer clockTimer;
        private System.Windows.Forms.ToolStripMenuItem channelMenuTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator systemTopMenuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem toolBarOffTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeToolBarTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolBarRelatedSeparator;
        private System.Windows.Forms.ToolStripMenuItem calibrationTopMenu;
        private System.Windows.Forms.ToolStripMenuItem channelTitleTopMenuItem;
        private System.Windows.Forms.ToolStripSeparator channelTitleTopMenuItemSeparator;
        private System.Windows.Forms.ToolStripMenuItem calibrationMenuTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrateMenuTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem measurementTopMenu;
        private System.Windows.Forms.ToolStripMenuItem measurementMenuTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multipleSourceTopMenuItem;
        private System.Windows.Forms.ToolTip statusStripToolTip;
        private System.Windows.Forms.ToolStripStatusLabel activeChannelLabel;
        private MarkerTable markerTable;
        private System.Windows.Forms.Panel pnlHelp;
        private System.Windows.Forms.WebBrowser m_webBrowser;
        private System.Windows.Forms.ToolStripMenuItem InstrumentOptionsMenuItem;
        private System.Windows.Forms.ToolStrip mainToolBar;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolStripStatusLabel referenceStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel sweepPort1Label;
        private System.Windows.Forms.ToolStripStatusLabel sweepPort2Label;
        private System.Windows.Forms.ToolStripStatusLabel sweepPort3Label;
        private System.Windows.Forms.ToolStripStatusLabel sweepPort4Label;
        private System.Windows.Forms.ToolStripMenuItem presetTopMenuItem;
        private TextBoxToolStrip mainTextBoxToolStrip;
        private System.Windows.Forms.ToolStripStatusLabel systemMessageLabel;
        private System.Windows.Forms.ToolStripMenuItem favoritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recallDataTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDataTopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contextSensitiveHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseHelpMenuItem;
        private System.Windows.Forms.Button btnCloseHelp;
        private System.Windows.Forms.Button btn_OnScreenKeyboard;
        #endregion // Form Controls

        #region Properties
        /// <summary>
        /// Read-only; exposes the systemControl field as the ISystemControl interface.
        /// </summary>
        public ISystemControl SystemControl
        {
            get { return systemControl; }
        }

        /// <summary>
        /// Static text identity of the selected instrument. The device routines below overwrite it
        /// with the card's unique id, or in simulation with a generated "NIVNA..." string.
        /// </summary>
        static public string Key
        {
            get { return MainForm.key; }
            set { MainForm.key = value; }
        }

        #endregion // Properties

        #region ReadHamConfig -- Detect Ham Config file
        /// <summary>
        /// detects ham config file
        /// </summary>
        /// <returns>true if ham file is detected</returns>
        private bool ReadHamConfig()
        {
            // Starts false, so a missing HamConfig.xml means hardware mode.
            bool bUseSimData = false;
            string strFile = "";
            string strAppDataPath = "";
            // Builds a path under the shared application data folder. It ends in a separator,
            // which the next steps remove.
            strAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Rendalor Company\\AC-VNA-Shockline\\";

            // The last separator is the trailing one just appended. For example,
            // "...\AC-VNA-Shockline\" loses that final backslash, so appending "\Dependencies\..."
            // gives a single separator rather than two.
            int lastSlash = strAppDataPath.LastIndexOf("\\");
            if (-1 != lastSlash)
            {
                string strTemp = strAppDataPath.Remove(lastSlash, strAppDataPath.Length - lastSlash);
                strFile = strTemp + "\\Dependencies\\Serialization\\HamConfig.xml";
            }

            // When the file is absent, useFakeMeasData and bypassPhaseLckCheck keep whatever
            // values they already hold.
            if (File.Exists(strFile))
            {
                // Each flag gets a fresh reader because ReadToFollowing only moves forward.
                // Reopening the file finds each element no matter what order the elements appear
                // in.
                using (XmlTextReader reader = new XmlTextReader(strFile))
                {
                    // With no resolver, external resources referenced by the document are not
                    // fetched while reading.
                    reader.XmlResolver = null;
                    reader.ReadToFollowing("useSimulatedData");
                    // The element must be present and hold xs:boolean text such as true, false, 1
                    // or 0. Otherwise the read throws, and the exception leaves this method.
                    bUseSimData = reader.ReadElementContentAsBoolean();
                }
                using (XmlTextReader reader = new XmlTextReader(strFile))
                {
                    reader.XmlResolver = null;
                    reader.ReadToFollowing("useFakeMeasData");
                    useFakeMeasData = reader.ReadElementContentAsBoolean();
                }
                using (XmlTextReader reader = new XmlTextReader(strFile))
                {
                    reader.XmlResolver = null;
                    reader.ReadToFollowing("bypassPhaseLckCheck");
                    bypassPhaseLckCheck = reader.ReadElementContentAsBoolean();
                }
            }

            // Only the useSimulatedData flag is returned; the other two are stored in fields.
            return bUseSimData;
        }
        #endregion

        #region QueryForSimulationMode -- Asks the user whether to run in simulation mode
        /// <summary>
        /// asks the user whether to run in simulation mode and, if so, installs the simulation ham config.
        /// </summary>
        /// <returns>true if simulation mode was selected</returns>
        private bool QueryForSimulationMode()
        {
            // Stays false when the user answers No, or when the simulation template file is
            // missing. In both cases the caller's hardware-missing exception follows.
            bool bUseSimData = false;
            String strMsg1 = "No Rendalor hardware detected. Hardware is needed in non-simulated mode.";
            String strMsg2 = "Do you want to run in Simulation Mode?";
            String strMsg = String.Format("{0}{1}{2}", strMsg1, System.Environment.NewLine, strMsg2);

            // Modal Yes/No box owned by the splash screen, so it appears above it during startup.
            DialogResult dlgResult = MessageBox.Show(m_splashScreen, strMsg,
                "No Hardware Found", MessageBoxButtons.YesNo, MessageBoxIcon.Error);

            if (DialogResult.Yes == dlgResult)
            {
                // Set simulation mode in HamConfig.xml
                string strSimFile = "";
                string strHardwareFile = "";

                string strAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // Same trailing-separator removal as ReadHamConfig, so the template and the target
                // land in the Serialization folder that ReadHamConfig reads.
                strHardwareFile = strAppDataPath + "\\Rendalor Company\\AC-VNA-Shockline\\";
                int lastSlash = strHardwareFile.LastIndexOf("\\");

                if (-1 != lastSlash)
                {
                    string strTemp = strHardwareFile.Remove(lastSlash, strHardwareFile.Length - lastSlash);
                    strHardwareFile = strTemp + "\\Dependencies\\Serialization\\";
                    strSimFile = strHardwareFile + "HamConfigSim.xml";
                }

                string strDestFile = strHardwareFile + "HamConfig.xml";

                // Only an existing template switches modes. A Yes answer with no HamConfigSim.xml
                // leaves both the file and m_UserSimulationMode unchanged.
                if (File.Exists(strSimFile))
                {
                    // Overwrite is true, so the current HamConfig.xml is replaced. Later
                    // ReadHamConfig calls then report simulation.
                    File.Copy(strSimFile, strDestFile, true);
                    // Tells the first HandleNIDeviceCreation overload that the model was picked by
                    // dialog, so it skips the SimPersonality setting.
                    m_UserSimulationMode = true;
                    bUseSimData = true;
                }
            }

            return bUseSimData;
        }
        #endregion

        #region SelectSimulationModel -- Selects data model for simultation mode
        /// <summary>
        /// selects data model for simultation mode
        /// </summary>
        /// <param name="objectFactory">instrument model</param>
        private void SelectSimulationModel(IObjectFactory objectFactory)
        {
            // Modal dialog. ModelSelected values 0 to 3 each set a ValleNor value; any other value
            // leaves the factory unchanged.
            SimulationModelDlg simulationModelDlg = new SimulationModelDlg();
            simulationModelDlg.ShowDialog();

            switch (simulationModelDlg.ModelSelected)
            {
                case 0:
                    {
                        objectFactory.ValleNor = MTEnum.ValleNor.MS46522;
                        break;
                    }
                case 1:
                    {
                        objectFactory.ValleNor = MTEnum.ValleNor.MS46524;
                        // This choice also turns on m_Enable4Port, matching the four-port branch
                        // used for real hardware.
                        m_Enable4Port = 1;
                        break;
                    }
                case 2:
                    {
                        objectFactory.ValleNor = MTEnum.ValleNor.MS46322;
                        break;
                    }
                case 3:
                    {
                        objectFactory.ValleNor = MTEnum.ValleNor.MS46121A;
                        break;
                    }
            }
        }
        #endregion

        #region RestoreToInstrumentMode -- restores to hardware personality
        /// <summary>
        /// restores hardware personality
        /// </summary>
        private void RestoreToInstrumentMode()
        {
            // Copies HamConfigHw.xml over HamConfig.xml using the same folder derivation as the
            // other config routines.
            String strSimFile = "";
            // Set hardware mode in HamConfig.xml
            string strAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            String strHardwareFile = strAppDataPath + "\\Rendalor Company\\AC-VNA-Shockline\\";

            int lastSlash = strHardwareFile.LastIndexOf("\\");

            if (-1 != lastSlash)
            {
                string strTemp = strHardwareFile.Remove(lastSlash, strHardwareFile.Length - lastSlash);
                strHardwareFile = strTemp + "\\Dependencies\\Serialization\\";
                strSimFile = strHardwareFile + "HamConfigHw.xml";
            }

            String strDestFile = strHardwareFile + "HamConfig.xml";


            // Without the hardware template the file is left as is, and the next ReadHamConfig may
            // still report simulation.
            if (File.Exists(strSimFile))
            {
                File.Copy(strSimFile, strDestFile, true);
            }
            // Cleared even when no copy happened, so a later startup reads SimPersonality again if
            // the file still says simulation.
            m_UserSimulationMode = false;
        }
        #endregion

        #region QueryInstrumentFromServer
        /// <summary>
        /// communicates with instrument server to insure exclusive access to hardware
        /// </summary>
        /// <returns>true if the instrument may be used</returns>
        private bool QueryInstrumentFromServer()
        {
            // Go/no-go result. It becomes true on YES, on no server reply, or on a failure before
            // any reply arrived.
            bool bGoNoGo = false;
            bool bMessageQueueActive = false;
            try
            {
                // Create Query Queues and listen
                m_SendQueue = new WinMessageQueue(".\\Private$\\AC_ServerRequest_VNA");
                m_RecvQueue = new WinMessageQueue(".\\Private$\\AC_ServerResponse_VNA");
                m_ReqQueue = new WinMessageQueue(".\\Private$\\AC_ClientRequest_VNA");
                m_RespQueue = new WinMessageQueue(".\\Private$\\AC_ClientResponse_VNA");

                // Query if Available
                m_SendQueue.SendMessage("RequestInstrument");

                String strRecvMsg;

                // A reply within 3000 means a server is present. After that, communication
                // failures are reported and rethrown instead of ignored.
                if (m_RecvQueue.ReceiveMessage(3000, out strRecvMsg))
                {
                    // Counts waits. YES and NO jump it straight to 2 to leave the loop, and each
                    // WAIT adds 1, so at most two long waits happen.
                    uint uiRetryCnt = 0;


                    bMessageQueueActive = true;
                    do
                    {
                        // YES is tested before NO. A reply containing both substrings counts as
                        // available.
                        if (strRecvMsg.Contains(("YES")))
                        {// Instrument is available 
                            uiRetryCnt = 2; //Don't retry
                            bGoNoGo = true;
                        }
                        else if (strRecvMsg.Contains(("NO")))
                        {// Instrument is not available
                            uiRetryCnt = 2; //Don't retry
                        }
                        else if (strRecvMsg.Contains(("WAIT")))
                        {
                            // Waits up to 60000 for a follow-up reply. If none comes and the
                            // buffer is empty, the text is set back to WAIT so the next pass waits
                            // again. Example: WAIT, then a timeout, then WAIT again brings the
                            // count to 2, and the method returns false.
                            if (false == m_RecvQueue.ReceiveMessage(60000, out strRecvMsg))
                            {
                                if (strRecvMsg.Length == 0)
                                {
                                    strRecvMsg = "WAIT";
                                }
                            }
                            uiRetryCnt++;
                        }
                        else
                        {
                            // Unrecognised replies become WAIT without raising the count. The next
                            // pass then performs a long wait and counts it.
                            strRecvMsg = "WAIT";
                        }
                    }
                    while (uiRetryCnt < 2);
                }
                else
                {
                    // No server answered. The unread request is purged so it does not wait in the
                    // queue, and startup proceeds.
                    m_SendQueue.PurgeQueue();
                    bGoNoGo = true;
                }
            }
            catch (Exception exp)
            {
                // After a reply has been seen, a failure means the server is present but unusable.
                // The user is told and the exception propagates. Earlier failures, such as queue
                // creation, are treated as "no server".
                if (bMessageQueueActive)
                {
                    MessageBox.Show(m_splashScreen, "Unable to communicate with Instrument Server.  Instrument may be busy");
                    throw exp;
                }
                else
                {
                    bGoNoGo = true;
                }
            }

            return bGoNoGo;
        }

        #endregion

        #region HandleNIDeviceCreation -- Determines which hardware devices are available (PXIe or PCIe)
        /// <summary>
        /// determines which hardware devices are available (PXIe or PCIe)
        /// </summary>
        /// <param name="objectFactory">personality model</param>
        /// <param name="numPCIDevices">the number of available devices</param>
        /// <returns>computed unique device id</returns>
        private uint HandleNIDeviceCreation(IObjectFactory objectFactory, ref int numPCIDevices)
        {
            // Chooses and registers the card to use, or switches to simulation. It returns the
            // card's driver index and reports the card count through numPCIDevices.
            uint uiDeviceId = 0;
            numPCIDevices = 0;

            // Per-driver card counts: iVIAindex for Vesuvius, iDevindex for Krakatoa, iDvindex for
            // ONEPort, iOnePortppex for KittyHawk.
            int iDevindex = 0, iDvindex = 0, iVIAindex = 0, iOnePortppex = 0;

            try
            {
                // Declared as Boolean so the fallback below can turn it on after the hardware
                // probe fails.
                Boolean berrorSimmode = ReadHamConfig();
                if (berrorSimmode == false)
                {
                    try
                    {
                        // On approval this starts listening on the client request queue.
                        // MessageQueueReceiveHandler handles later messages, and
                        // m_MsgQueueInitializationInProgress is raised beforehand.
                        if (QueryInstrumentFromServer())
                        {
                            m_MsgQueueInitializationInProgress = true;
                            m_ReqQueue.ReceiveMessageEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<String>>(MessageQueueReceiveHandler);
                            m_ReqQueue.ReceiveMessage(-1.0);
                        }
                        else
                        {
                            MessageBox.Show(m_splashScreen, "Rendalor hardware is unavailable. Hardware is needed in non-simulated mode. Closing Application.");
                            throw new Exception("Instrument server denied request. Closing application.");
                        }
                    }
                    catch (Exception exp)
                    {
                        // Every failure is logged, but only one whose message contains "Closing
                        // application" stops startup. A denial does; an exception rethrown by
                        // QueryInstrumentFromServer is only logged, and detection continues.
                        WriteErrorToEventLog("ERROR QueryInstrumentFromServer: " + exp.Message);
                        if (exp.Message.Contains("Closing application"))
                            throw exp;
                    }

                    //Vesuvius
                    WD_Vesuvius_RetType vesuviusRetVal = VesuviusDriverWrapper.WD_Vesuvius_EnumerateDevices(out iVIAindex);
                    // Counts are combined as the drivers are probed. Vesuvius alone sets the
                    // total.
                    if ((WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK == vesuviusRetVal) && (iVIAindex > 0))
                    {
                        numPCIDevices = iVIAindex;
                    }

                    //Krakatoa
                    WD_Driver_RetType krakatoaRetVal = KrakatoaDriverWrapper.WD_Driver_EnumerateDevices(out iDevindex);
                    if ((WD_Driver_RetType.WD_DRIVER_STATUS_OK == krakatoaRetVal) && (iDevindex > 0))
                    {
                        // Krakatoa cards are added to any Vesuvius cards. Example: 1 Vesuvius card
                        // and 2 Krakatoa cards give numPCIDevices = 3.
                        numPCIDevices = iVIAindex + iDevindex;
                    }

                    WD_Driver_RetType kittyRetVal = WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS;
                    WD_Driver_RetType oneportRetVal = WD_Driver_RetType.WD_DRIVER_FOUND_NO_CARDS;
                    // ONEPort is probed only when the first two drivers found nothing, and
                    // KittyHawk only when ONEPort also found nothing. Their return codes keep the
                    // "no cards" default when skipped.
                    if (numPCIDevices == 0)
                    {
                        //ONEPort
                        oneportRetVal = ONEPortDriverWrapper.WD_Driver_EnumerateDevices(out iDvindex);
                        if ((WD_Driver_RetType.WD_DRIVER_STATUS_OK == oneportRetVal) && (iDvindex > 0))
                        {
                            numPCIDevices = iDvindex;
                        }

                        //KittyHawk
                        if (numPCIDevices == 0)
                        {
                            kittyRetVal = KittyHawkDriverWrapper.WD_Driver_EnumerateDevices(out iOnePortppex);
                            if ((WD_Driver_RetType.WD_DRIVER_STATUS_OK == kittyRetVal) && (iOnePortppex > 0))
                            {
                                numPCIDevices = iOnePortppex;
                            }
                        }
                    }

                    // Exactly two Krakatoa cards turn on m_Enable4Port, and any other positive
                    // count turns it off. With no Krakatoa cards the flag keeps its prior value.
                    if (iDevindex > 0)
                    {
                        m_Enable4Port = (2 == iDevindex) ? 1 : 0;
                    }


                    // Fallback only when no driver returned OK. A driver that returned OK with
                    // zero cards blocks this path and leaves numPCIDevices at 0.
                    if ((WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK != vesuviusRetVal) &&
                        (WD_Driver_RetType.WD_DRIVER_STATUS_OK != krakatoaRetVal) &&
                        (WD_Driver_RetType.WD_DRIVER_STATUS_OK != kittyRetVal) &&
                        (WD_Driver_RetType.WD_DRIVER_STATUS_OK != oneportRetVal))
                    {
                        numPCIDevices = 0;
                        // Yes with a template present means simulation: the model dialog follows
                        // and the simulation block below runs. Any other outcome aborts startup.
                        if (true == QueryForSimulationMode())
                        {
                            SelectSimulationModel(objectFactory);
                            berrorSimmode = true;
                        }
                        else
                        {
                            throw new Exception("No Rendalor hardware detected. Hardware is needed in non-simulated mode.");
                        }
                    }

                    if (numPCIDevices > 0)
                    {
                        // Builds the selection list from the combined count; NumAvailableDevice
                        // may differ from it.
                        DeviceEnumeration enumDeviceDlg = new DeviceEnumeration(numPCIDevices);
                        DialogResult dlgResult = DialogResult.None;
                        if (enumDeviceDlg.NumAvailableDevice > 0)
                        {
                            if (enumDeviceDlg.NumAvailableDevice > 1)
                            {
                                // The chooser dialog appears only when there are several cards and
                                // m_Enable4Port is off. With m_Enable4Port on, index 1 is used as
                                // the primary without asking.
                                if (0 == m_Enable4Port)
                                {
                                    dlgResult = enumDeviceDlg.ShowDialog();
                                    uiDeviceId = (uint)enumDeviceDlg.DeviceSelected;
                                }
                                else
                                {
                                    uiDeviceId = 1;
                                }
                            }
                            else
                            {
                                uiDeviceId = (uint)enumDeviceDlg.DeviceSelected;
                            }
                        }

                        IDeviceInfo deviceInfo = null;
                        // Four-port mode always takes entry 1, whatever uiDeviceId holds.
                        if (0 == m_Enable4Port)
                            deviceInfo = enumDeviceDlg.GetDeviceSelected(uiDeviceId);
                        else
                            deviceInfo = enumDeviceDlg.GetDeviceSelected(1);

                        // The result changes from the list position to the driver index of the
                        // chosen card. Its identity fields are copied into shared state for later
                        // code.
                        uiDeviceId = deviceInfo.Index;
                        MainForm.key = deviceInfo.UniqueId.ToString();
                        serialNum = deviceInfo.SerialNumber;
                        serialNumMolly = deviceInfo.SerialNumberMolly;
                        slotNum = deviceInfo.GeographicalAddress;

                        // Branches on the card's device id. Each branch sets the factory model and
                        // registers the card with the matching driver wrapper. A failed
                        // registration shows a message and aborts startup.
                        if (deviceInfo.DeviceId == 29909)
                        {
                            objectFactory.ValleNor = MTEnum.ValleNor.MS46321A;

                            WD_Vesuvius_RetType retVal = VesuviusDriverWrapper.WD_Vesuvius_RegisterDevice(deviceInfo.Index);
                            if (retVal != WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                            {
                                MessageBox.Show(m_splashScreen, "Cannot register NI-5630 device.  Possibly in use. Closing application.");
                                throw new Exception("Cannot register NI-5630 device.  Possibly in use. Closing application.");
                            }

                            _DeviceId = (int)deviceInfo.Index;

                        }
                        else if (deviceInfo.DeviceId == 30191 || (deviceInfo.DeviceId == 46500))
                        {
                            // The model depends on m_Enable4Port: the four-port value when it is
                            // 1, otherwise the two-port value.
                            if (1 == m_Enable4Port)
                            {
                                objectFactory.ValleNor = MTEnum.ValleNor.MS46524;
                            }
                            else
                            {
                                objectFactory.ValleNor = MTEnum.ValleNor.MS46522;
                            }

                            // Both config flags from ReadHamConfig are passed to the factory for
                            // every branch except the first.
                            objectFactory.BypassPhaseLckCheck = bypassPhaseLckCheck;
                            objectFactory.UseFakeMeasData = useFakeMeasData;
                            WD_Driver_RetType retVal = KrakatoaDriverWrapper.WD_Driver_RegisterDevice(deviceInfo.Index);

                            if (retVal != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                MessageBox.Show(m_splashScreen, "Only a single instance of the application can be run. There is already an instance of the application running");
                                throw new Exception("Only a single instance of the application can be run. There is already an instance of the application running");
                            }
                            _DeviceId = (int)deviceInfo.Index;

                            // In four-port mode list entry 0 is also registered as a secondary
                            // card. Its serial number goes to serialNumK2, and a failure to
                            // register it aborts startup.
                            if (1 == m_Enable4Port)
                            {
                                deviceInfo = enumDeviceDlg.GetDeviceSelected(0);
                                serialNumK2 = deviceInfo.SerialNumber;
                                retVal = KrakatoaDriverWrapper.WD_Driver_RegisterDevice(0);
                                if (retVal != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                                {
                                    MessageBox.Show(m_splashScreen, "Cannot register MS46500 secondary device.  Possibly in use. Closing application.");
                                    throw new Exception("Cannot register MS46500 secondary device.  Possibly in use. Closing application.");
                                }
                            }
                        }
                        else if (deviceInfo.DeviceId == 46300)
                        {
                            objectFactory.ValleNor = MTEnum.ValleNor.MS46322;
                            objectFactory.BypassPhaseLckCheck = bypassPhaseLckCheck;
                            objectFactory.UseFakeMeasData = useFakeMeasData;
                            WD_Driver_RetType retVal = KittyHawkDriverWrapper.WD_Driver_RegisterDevice(deviceInfo.Index);
                            if (retVal != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                MessageBox.Show(m_splashScreen, "The selected device is already in use. There may already be an instance of the application running");
                                throw new Exception("The selected device is already in use. There may already be an instance of the application running");
                            }

                            _DeviceId = (int)deviceInfo.Index;
                        }
                        else if (deviceInfo.DeviceId == 46100)
                        {
                            objectFactory.ValleNor = MTEnum.ValleNor.MS46121A;
                            objectFactory.BypassPhaseLckCheck = bypassPhaseLckCheck;
                            objectFactory.UseFakeMeasData = useFakeMeasData;
                            WD_Driver_RetType retVal = ONEPortDriverWrapper.WD_Driver_RegisterDevice(deviceInfo.Index);
                            if (retVal != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                            {
                                MessageBox.Show(m_splashScreen, "The selected device is already in use. There may already be an instance of the application running");
                                throw new Exception("The selected device is already in use. There may already be an instance of the application running");
                            }

                            _DeviceId = (int)deviceInfo.Index;
                        }
                        else
                        {
                            // A device id outside the handled set is rejected with a
                            // VNAArgumentException.
                            throw new VNAException.VNAArgumentException(VNAException.ExceptionEnum.NI_SYSTEM_UNKNOWN_VNA_CREATION,
                                "unknown product id", "productid");
                        }
                    }
                }

                // Reached either from HamConfig.xml or from the fallback above. It reports zero
                // cards and returns device id 0.
                if (berrorSimmode == true)
                {
                    numPCIDevices = 0;
                    // Fixed seed, so Next returns the same number on every run. Only the time text
                    // makes the key vary.
                    Random randomnumber = new Random(2);
                    uint u = (uint)randomnumber.Next();
                    MainForm.key = "NIVNA" + u.ToString() + DateTime.Now.ToShortTimeString();
                    // Colons from the time text become underscores. For example "NIVNA<n>12:34 PM"
                    // becomes "NIVNA<n>12_34 PM".
                    MainForm.key = MainForm.key.Replace(":", "_");

                    // When the model was picked by dialog it is kept. Otherwise the SimPersonality
                    // setting chooses it.
                    if (false == m_UserSimulationMode)
                    {
                        switch (SolriFen.Properties.Settings.Default.SimPersonality)
                        {
                            // Value 2 gives the four-port model plus m_Enable4Port only when
                            // SimulateExtTestSet is on; otherwise it gives the two-port model.
                            case 2:
                                {
                                    if (SolriFen.Properties.Settings.Default.SimulateExtTestSet)
                                    {
                                        objectFactory.ValleNor = MTEnum.ValleNor.MS46524;
                                        m_Enable4Port = 1;
                                    }
                                    else
                                    {
                                        objectFactory.ValleNor = MTEnum.ValleNor.MS46522;
                                    }
                                    break;
                                }
                            case 3:
                                {
                                    objectFactory.ValleNor = MTEnum.ValleNor.MS46322;
                                    break;
                                }
                            case 4:
                                {
                                    objectFactory.ValleNor = MTEnum.ValleNor.MS46121A;
                                    break;
                                }
                            // Any other SimPersonality value leaves the factory's model unchanged.
                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
            }
            catch (VNAException.VNASystemException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

            return uiDeviceId;
        }
        #endregion

        #region HandleNIDeviceCreation -- registers the device with a given unique id
        /// <summary>
        /// looks up the device whose unique id matches deviceId and registers it
        /// </summary>
        /// <param name="objectFactory">personality model</param>
        /// <param name="deviceId">unique id of the requested device</param>
        /// <param name="numPCIDevices">the number of available devices</param>
        /// <returns>index of the matching device</returns>
        private uint HandleNIDeviceCreation(IObjectFactory objectFactory, uint deviceId, ref int numPCIDevices)
        {
            // Registers the card whose unique id equals deviceId and returns its driver index. In
            // simulation it returns 0 with no registration and no key change. Only Vesuvius and
            // Krakatoa cards are searched.
            uint uiDeviceId = 0;
            numPCIDevices = 0;
            int iVIAindex = 0, iDevindex = 0;
            bool devFound = false;
            string sError = string.Empty;

            try
            {
                //Read HamConfig. See if we running in simmode
                Boolean berrorSimmode = ReadHamConfig();

                //Simmode! Skip hardware detection
                //Create device based on simconfig only
                if (berrorSimmode == false)
                {
                    //Look for Vesuvius
                    WD_Vesuvius_RetType vesuviusRetVal = VesuviusDriverWrapper.WD_Vesuvius_EnumerateDevices(out iVIAindex);

                    // Without a usable Vesuvius result an error is recorded, but the search still
                    // moves on to Krakatoa.
                    if ((WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK == vesuviusRetVal) && (iVIAindex > 0))
                    {
                        numPCIDevices = iVIAindex;
                        for (uint i = 0; i < iVIAindex; i++)
                        {
                            VesuviusDriverWrapper.WD_Vesuvius_Device_Info deviceInfo;
                            vesuviusRetVal = VesuviusDriverWrapper.WD_Vesuvius_GetDeviceInfo(i, out deviceInfo);
                            // Matches on unique id; the loop index, not the unique id, becomes the
                            // return value.
                            if (deviceInfo.dwUniqueId == deviceId)
                            {
                                uiDeviceId = i;
                                MainForm.key = deviceInfo.dwUniqueId.ToString();
                                serialNum = deviceInfo.dwSerialNumber;
                                slotNum = deviceInfo.dwGeographicalAddr;

                                // The model is set before the registration result is checked. A
                                // failed registration still counts as found, and the stored error
                                // aborts startup below.
                                vesuviusRetVal = VesuviusDriverWrapper.WD_Vesuvius_RegisterDevice(uiDeviceId);
                                objectFactory.ValleNor = MTEnum.ValleNor.MS46321A;
                                if (vesuviusRetVal != WD_Vesuvius_RetType.WD_VESUVIUS_STATUS_OK)
                                {
                                    sError = "VNA hardware already in use. Closing Application";
                                }
                                else
                                {
                                    sError = string.Empty;
                                }
                                devFound = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        sError = "No Rendalor hardware detected. Hardware is needed in non-simulated mode. Closing Application.";
                    }

                    //If not found then look for other hardware
                    WD_Driver_RetType krakatoaRetVal = WD_Driver_RetType.WD_DRIVER_STATUS_OK;
                    // Krakatoa is searched only when no Vesuvius card matched.
                    if (!devFound)
                    {
                        //Look for Krakatoa
                        krakatoaRetVal = KrakatoaDriverWrapper.WD_Driver_EnumerateDevices(out iDevindex);

                        if ((WD_Driver_RetType.WD_DRIVER_STATUS_OK == krakatoaRetVal) && (iDevindex > 0))
                        {
                            // The reported count includes Vesuvius cards as well.
                            numPCIDevices = iVIAindex + iDevindex;
                            for (uint i = 0; i < iDevindex; i++)
                            {
                                WD_Driver_Device_Info deviceInfo;
                                krakatoaRetVal = KrakatoaDriverWrapper.WD_Driver_GetDeviceInfo(i, out deviceInfo);
                                if (deviceInfo.dwUniqueId == deviceId)
                                {
                                    uiDeviceId = i;
                                    MainForm.key = deviceInfo.dwUniqueId.ToString();
                                    serialNum = deviceInfo.dwSerialNumber;
                                    slotNum = deviceInfo.dwGeographicalAddr;
                                    objectFactory.ValleNor = MTEnum.ValleNor.MS46522;
                                    krakatoaRetVal = KrakatoaDriverWrapper.WD_Driver_RegisterDevice(uiDeviceId);
                                    if (krakatoaRetVal != WD_Driver_RetType.WD_DRIVER_STATUS_OK)
                                    {
                                        sError = "VNA hardware already in use. Closing Application";
                                    }
                                    else
                                    {
                                        sError = string.Empty;
                                    }
                                    devFound = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            sError = "No Rendalor hardware detected. Hardware is needed in non-simulated mode. Closing Application.";
                        }
                    }

                    // Any search without a match ends with this message, replacing any earlier
                    // one. Example: Vesuvius fails, Krakatoa has cards but none match, and the
                    // id-mismatch text is shown.
                    if (!devFound)
                    {
                        sError = string.Format("Device ID <{0}> does not match with a known VNA device. Closing Application.", deviceId);
                    }

                    // An empty string means success. Any other text is shown to the user, and
                    // startup is aborted with the same message.
                    if (sError != string.Empty)
                    {
                        numPCIDevices = 0;
                        // Owned by this form rather than the splash screen.
                        DialogResult dlgResult = MessageBox.Show(this, sError);
                        throw new Exception(sError);
                    }
                }
            }
            catch (VNAException.VNASystemException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

            return uiDeviceId;
        }
        #endregion

        #region HandleVesuviusCreation
        /// <summary>
        /// returns device 0
        /// </summary>
        /// <param name="objectFactory">personality model</param>
        /// <param name="numPCIDevices">the number of available devices</param>
        /// <returns>device id 0</returns>
        private uint HandleVesuviusCreation(IObjectFactory objectFactory, ref int numPCIDevices)
        {
            // Ignores both parameters and always returns 0.
            uint uiDeviceId = 0;

            return uiDeviceId;
        }
        #endregion
        #region HandleVesuviusCreation
        /// <summary>
        /// returns the given device id
        /// </summary>
        /// <param name="objectFactory">personality model</param>
        /// <param name="numPCIDevices">the number of available devices</param>
        /// <param name="devId">device id to return</param>
        /// <returns>devId</returns>
        private uint HandleVesuviusCreation(IObjectFactory objectFactory, ref int numPCIDevices, uint devId)
        {
            // Ignores objectFactory and numPCIDevices and returns devId unchanged.
            uint uiDeviceId = devId;

            return uiDeviceId;
        }
        #endregion
        #region HandleVesuviusCreation
        /// <summary>
        /// resets the device count and device id to 0
        /// </summary>
        private void HandleVesuviusCreation()
        {
            // Always override to device 0
            numDevices = 0; //Unable to detemine how many devices
            // Clears both fields together, so later code sees zero devices and device index 0.
            deviceId = 0;
        }
        #endregion

    }
}
