/*
 * Drives the calibration menu page for measuring reflective standards (open, short, offset shorts,
 * load and sliding load) on one selected port. Clicks arrive in HandleSubClick by item name and
 * become MTCalibrator measurement calls for the port held in selectedPort. The same field drives
 * the port header, the connector label, the hand-off to the sliding-load menu and the check-mark
 * refresh in SetMeasureComplete. Which items are visible is chosen in layers: first by CalMethod,
 * then by CalType, then, for the three frequency-response CalTypes, by the port's response type.
 * The per-type completion overrides set single check marks, while SetMeasureComplete rereads every
 * relevant mark from MTCalibrator.MeasurementsCompletedTable.
 */
#region USING

using System;
using System.Windows.Forms;




#endregion

namespace SolriFen.MenuComponents.Menus
{
    public class RFCalPerformReflectiveDeviceMenu : BaseRFCalPerform
    {
        #region DESIGNER PRIVATE

        /// <summary>
        /// Each separator is shown and hidden together with the item above it in the strip, so an
        /// item and its separator always share the same Visible value.
        /// </summary>
        private ToolStripSeparator selectedPortSeparator;
        private ToolStripSeparator openFuncSeparator;
        private ToolStripSeparator shortFuncSeparator;
        private ToolStripSeparator loadFuncSeparator;
        private ToolStripSeparator short1FuncSeparator;
        private ToolStripSeparator short2FuncSeparator;
        private ToolStripSeparator short3FuncSeparator;

        /// <summary>
        /// These six measurement items are matched in HandleSubClick by the Name strings assigned
        /// in InitializeComponent, not by these field names. Their Selection text shows either a
        /// standard colour from AssignModelColor or "----" in the LRX singleton layout.
        /// </summary>
        private SelectionRMenuItem openFunc;
        private SelectionRMenuItem shortFunc;
        private SelectionRMenuItem loadFunc;
        private SelectionRMenuItem short1Func;
        private SelectionRMenuItem short2Func;
        private SelectionRMenuItem short3Func;

        private GroupSeparator measureGrpSeparator;

        /// <summary>
        /// Opens the menu named by its SubMenuName ("RFCalPerformSlidingLoadMenu"). Its visibility
        /// is decided only in SetSlidingLoadEntry.
        /// </summary>
        private SubRMenuItem slidingLoadSub;
        private ToolStripSeparator slidingLoadSubSeparator;
        /// <summary>
        /// Shows the connector string from GetConnectorString. Its ParamLabel is rewritten by
        /// updatePortXLabel to name the selected port, for example "Port 2 Connector".
        /// </summary>
        private SelectionRMenuItem connectorTypeLO;
        private ToolStripSeparator connectorTypeLOSeparator;
        /// <summary>
        /// Header label whose text becomes "----Port N----" for the selected port in
        /// updatePortXLabel.
        /// </summary>
        private MenuLabel portUsed;
        #endregion

        #region PRIVATE MEMBERS
        /// <summary>
        /// Only SetMeasureComplete reads the port through this property. Every other member reads
        /// or writes the selectedPort field directly, so the two always agree.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum SelectedPort
        {
            get { return selectedPort; }
            set { selectedPort = value; }
        }
        // DEFAULT 
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum selectedPort 
                                                = AC_MiddleTierPublic.MTEnum.PortNumberEnum.One;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent has to run first because every later line, and every override,
        /// touches the items it creates.
        /// </summary>
        public RFCalPerformReflectiveDeviceMenu()
        {
            InitializeComponent();
            MenuType = GUIEnum.CalPerformMenuType.FullOnePort;
            // InitializeComponent sets Title to "Reflective Device(s)"; this later assignment
            // replaces it, so the shorter "Refl. Device(s)" is the title that remains.
            Title = "Refl. Device(s)";

        }
        #endregion

        #region INTERNALS
        /// <summary>
        /// Only stores the port. Nothing here refreshes the header, connector text or check marks,
        /// so those reflect the new port only after updatePortXLabel, AssignConnectorType or
        /// SetMeasureComplete runs again.
        /// </summary>
        internal void SetSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
            selectedPort = p;
        }
        #endregion

        #region EVENT HANDLER FUNCTIONS
        /// <summary>
        /// Dispatches a clicked item by its Name string. Every branch runs inside one try, so any
        /// exception is printed and swallowed, and SendCommit is set afterwards whatever happened.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // cross reference menu title onclick event to menu item name
            string name = item.Name;

            // NOTES:
            // Name is the BaseRMenuItem.Name not the assigned member variable name
            try
            {
                // A name that matches no case reaches the default branch and does nothing, but the
                // finally block still sets SendCommit.
                switch (name)
                {

                    /*      O  O  O  P  E  N       */
                    case "openFunc":

                        // The mark is cleared before the measurement starts. It comes back only
                        // when a completion override such as SetSOLXComplete or SetLRXComplete
                        // reports done for OpenCal. The same pattern is used for every measurement
                        // case below.
                        openFunc.ShowChecked = false;
                        MTCalibrator.MeasureOpen(selectedPort);

                        break;



                    /*      S  H  O  R  T       */
                    case "shortFunc":

                        shortFunc.ShowChecked = false;
                        MTCalibrator.MeasureShort(selectedPort);

                        break;


                    /*      S  H  O  R  T     1     */
                    case "short1Func":

                        // Short 1 maps to MeasureOffsetShort1, and the completion overrides map it
                        // to the ShortCal measurement type. Short 2 and Short 3 map to
                        // Offset_ShortCal2 and Offset_ShortCal3.
                        short1Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort1(selectedPort);

                        break;

                    /*      S  H  O  R  T    2       */
                    case "short2Func":

                        short2Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort2(selectedPort);

                        break;

                    /*      S  H  O  R  T    3      */
                    case "short3Func":

                        short3Func.ShowChecked = false;
                        MTCalibrator.MeasureOffsetShort3(selectedPort);

                        break;



                    /*      L  O  A  D      */
                    case "loadFunc":

                        loadFunc.ShowChecked = false;
                        MTCalibrator.MeasureLoad(selectedPort);

                        break;




                    /*      C  A  N  C  E  L     */
                    case "cancelFunc":
                        // Cancel and done are handled by the base helpers AbortCal and
                        // SetCalComplete; neither one uses selectedPort.
                        AbortCal();
                        break;


                    /*       S  L  I  D  I  N  G    L  O  A  D    */
                    case "slidingLoadSub":
                        ((RFCalPerformSlidingLoadMenu)MenuCollections["RFCalPerformSlidingLoadMenu"])
                            .SetSelectedPort(selectedPort);
                        // The sliding-load case above passes selectedPort to the sliding-load menu
                        // stored in MenuCollections, so both menus measure the same port. If the
                        // cast of that entry fails, the exception lands in the catch below.
                        break;



                    /*       D   O   N   E            */
                    case "doneFunc":
                        SetCalComplete();
                        break;


                    /*       C    O    N    N    E    C  T    O    R        */
                    case "connectorTypeLO":
                        // The connector case switches the table dialog to the one chosen for the
                        // current CalType. It then calls AssignConnectorType so the item shows
                        // what GetConnectorString returns after the switch.
                        String dialogName = "";

                        dialogName = GetCorrectDialogName();

                        TableDialogController.ChangeDialog(dialogName);

                        AssignConnectorType();
                        break;



                    /*       O   T   H   E   R         */
                    default:
                        break;
                }



            }
            catch (Exception e)
            {
                // Failures are only written to the console. Check marks cleared above stay cleared
                // until a completion override or SetMeasureComplete sets them again.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs on success, on a caught failure and on the default branch alike.
                SendCommit = true;
            }



        }

        /// <summary>
        /// Maps exactly three CalType values to dialog names. Any other CalType returns the initial
        /// empty name unchanged, and HandleSubClick passes that to ChangeDialog.
        /// </summary>
        private string GetCorrectDialogName()
        {
            String name = "";

            
            switch (CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.OnePort_TwoPort:
                    name = "OnePortTwoPortCoaxialForVesuviusDlg";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPort_Wtwoport:
                    name = "TwoPortWTwoPortCoaxialForVesuviusDlg";
                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_Response:
                     name = "ResponseTwoPortCoaxDlg";
                    break;

              
                
            }
           

            return name;


        }
        #endregion

        #region USE FUXCTIONS

        /// <summary>
        /// The generic port-label hook simply delegates to this menu's own port header update.
        /// </summary>
        protected override void updatePortLabel()
        {
            updatePortXLabel();
            
        }

        /// <summary>
        /// Reads the port's ResponseType from the parameter set that belongs to the method:
        /// SolxParams for Response and Response_Isolation, SSLTParams for SSLT, and SSSTParams for
        /// SSST. Any other method returns the initial Open.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.ResponseCalType GetResponseType(
                                    AC_MiddleTierPublic.MTEnum.PortNumberEnum port, 
                                    AC_MiddleTierPublic.MTEnum.CalMethod method)
        {
            AC_MiddleTierPublic.MTEnum.ResponseCalType responseType = AC_MiddleTierPublic.MTEnum.ResponseCalType.Open;
            switch (method)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response:
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response_Isolation:
                    responseType = MTCalibrator.SolxParams.PortConnectors[port].ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    responseType = MTCalibrator.SSLTParams.PortConnectors[port].ResponseType;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    responseType = MTCalibrator.SSSTParams.PortConnectors[port].ResponseType;
                    break;
            }
            return responseType;
        }

        /// <summary>
        /// Shows exactly one reflect item chosen by the response type of selectedPort, and shows
        /// Load unless the method is SSST. A response type that is none of the five cases leaves
        /// every visibility as it was.
        /// </summary>
        private void SetResponseVisibleMeasurement()
        {
            AC_MiddleTierPublic.MTEnum.ResponseCalType responseType = GetResponseType(selectedPort, CalMethod);
            


            switch (responseType)
            {
                case AC_MiddleTierPublic.MTEnum.ResponseCalType.Open:
                    openFunc.Visible = true;
                    openFuncSeparator.Visible = true;
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;
                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    // SSST never measures a load, so Load stays hidden in every response-type
                    // branch when the method is SSST.
                    if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSST) // SSST
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.ResponseCalType.Short:
                case AC_MiddleTierPublic.MTEnum.ResponseCalType.W1:


                    // This choice is overwritten by the CalMethod test a few lines below. For
                    // example, W1 under Response ends with shortFunc visible, while Short under
                    // SSLT ends with short1Func visible.
                    if (responseType == AC_MiddleTierPublic.MTEnum.ResponseCalType.Short)
                    {
                        shortFunc.Visible = true;
                        shortFuncSeparator.Visible = true;
                        short1Func.Visible = false;
                        short1FuncSeparator.Visible = false;
                    }
                    else
                    {
                        short1Func.Visible = true;
                        short1FuncSeparator.Visible = true;
                        shortFunc.Visible = false;
                        shortFuncSeparator.Visible = false;
                    }
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    
                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;

                    // Response and Response_Isolation use the plain Short item; every other method
                    // reaching here uses Short 1.
                    if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Response || 
                        CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.Response_Isolation)
                    {

                        short1Func.Visible = false;
                        short1FuncSeparator.Visible = false;
                        shortFunc.Visible = true;
                        shortFuncSeparator.Visible = true;

                    }
                    else
                    {

                        shortFunc.Visible = false;
                        shortFuncSeparator.Visible = false;
                        short1Func.Visible = true;
                        short1FuncSeparator.Visible = true;
                    }

                    if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSST) // SSST
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    }


                    break;

                // A Through response type shows only Short 2 among the reflect items, and W2 shows
                // only Short 3.
                case AC_MiddleTierPublic.MTEnum.ResponseCalType.Through:  
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;

                    short2Func.Visible = true;
                    short2FuncSeparator.Visible = true;

                    if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSST) // SSST
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    }
                    break;

                case AC_MiddleTierPublic.MTEnum.ResponseCalType.W2:
                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;
                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;

                    short3Func.Visible = true;
                    short3FuncSeparator.Visible = true;

                    if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSST) // SSST
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    else
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    }
                    break;

            }

            

        }



        /// <summary>
        /// Layout for Response and Response_Isolation. The three frequency-response CalTypes
        /// relabel Load as optional and defer to the port's response type. Every other CalType
        /// shows the classic Open, Short and Load items and hides the offset shorts.
        /// </summary>
        private void SetSolXVisibleMeasurement()
        {
            switch (CalType)
            {
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_Response:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_TwoPort_FromLRR:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPort_Wtwoport_LOSrc:

                    // The label is set before SetResponseVisibleMeasurement runs, so it stays in
                    // place even if that method hides Load.
                    loadFunc.ParamLabel = "Load(Optional)";

                    SetResponseVisibleMeasurement();

                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.OnePort_TwoPort:
                default:

                    loadFunc.ParamLabel = "Load";
                    shortFunc.Visible = true;
                    shortFuncSeparator.Visible = true;

                    openFunc.Visible = true;
                    openFuncSeparator.Visible = true;

                    loadFunc.Visible = true;
                    loadFuncSeparator.Visible = true;
                    
                    short1Func.Visible = false;
                    short1FuncSeparator.Visible = false;
                    short2Func.Visible = false;
                    short2FuncSeparator.Visible = false;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;
                    
                    break;
            }


        }

        /// <summary>
        /// Layout for SSLT. Apart from the frequency-response CalTypes, it shows Short 1, Short 2
        /// and Load, and hides Open, Short and Short 3.
        /// </summary>
        private void SetSSLTVisibleMeasurement()
        {
            switch (CalType)
            {


                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_Response:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_TwoPort_FromLRR:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPort_Wtwoport_LOSrc:

                    loadFunc.ParamLabel = "Load(Optional)";

                    SetResponseVisibleMeasurement();

                    break;


                case AC_MiddleTierPublic.MTEnum.CalType.OnePort_TwoPort:
                default:

                    loadFunc.ParamLabel = "Load";
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;

                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;

                    short1Func.Visible = true;
                    short1FuncSeparator.Visible = true;
                    short2Func.Visible = true;
                    short2FuncSeparator.Visible = true;
                    short3Func.Visible = false;
                    short3FuncSeparator.Visible = false;

                    loadFunc.Visible = true;
                    loadFuncSeparator.Visible = true;
                    break;
            }

        }

        /// <summary>
        /// Layout for SSST. Apart from the frequency-response CalTypes, it shows all three offset
        /// shorts and hides Open, Short and Load, matching the SSST branches elsewhere that never
        /// show Load.
        /// </summary>
        private void SetSSSTVisibleMeasurement()
        {
            switch (CalType)
            {


                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_Response:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_TwoPort_FromLRR:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPort_Wtwoport_LOSrc:

                    loadFunc.ParamLabel = "Load(Optional)";

                    SetResponseVisibleMeasurement();

                    break;

                case AC_MiddleTierPublic.MTEnum.CalType.OnePort_TwoPort:
                default:

                    loadFunc.ParamLabel = "Load";
                    shortFunc.Visible = false;
                    shortFuncSeparator.Visible = false;

                    openFunc.Visible = false;
                    openFuncSeparator.Visible = false;

                    loadFunc.Visible = false;
                    loadFuncSeparator.Visible = false;


                    short1Func.Visible = true;
                    short1FuncSeparator.Visible = true;
                    short2Func.Visible = true;
                    short2FuncSeparator.Visible = true;
                    short3Func.Visible = true;
                    short3FuncSeparator.Visible = true;

                    break;

            }

        }

        /// <summary>
        /// Layout for the RX methods. Load and every offset short are hidden, and exactly one of
        /// Short or Open is shown, chosen by the singleton setup's ReflectType.
        /// </summary>
        private void SetLRXSingletonVisibleMeasurement()
        {

            loadFunc.Visible = false;
            loadFuncSeparator.Visible = false;

            short1Func.Visible = false;
            short1FuncSeparator.Visible = false;

                         
            short2Func.Visible = false;
            short2FuncSeparator.Visible = false;
                         
            short3Func.Visible = false;
            short3FuncSeparator.Visible = false;


            if (MTCalibrator.LRXParams.LRXSubSetCollections.SingletonSetup.ReflectType == AC_MiddleTierPublic.MTEnum.LRXSingletonReflectType.Short)
            {
                shortFunc.Visible = true;
                shortFuncSeparator.Visible = true;
                // "----" replaces the colour text here because AssignModelColor writes no colours
                // for the RX methods.
                shortFunc.Selection = "----";

                openFunc.Visible = false;
                openFuncSeparator.Visible = false;
            }
            else
            {
                shortFunc.Visible = false;
                shortFuncSeparator.Visible = false;

                openFunc.Visible = true;
                openFuncSeparator.Visible = true;
                openFunc.Selection = "----";
            }



        }
        /// <summary>
        /// Top-level visibility dispatch by CalMethod. The connector item is shown for the three
        /// non-RX methods and hidden for the RX methods. A method not listed changes nothing,
        /// including the connector item.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response:         // Response
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response_Isolation:        // Response-Iso
                    connectorTypeLO.Visible = true;
                    connectorTypeLOSeparator.Visible = true;

                    SetSolXVisibleMeasurement();
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:         // SSLT
                    connectorTypeLO.Visible = true;
                    connectorTypeLOSeparator.Visible = true;

                    SetSSLTVisibleMeasurement();
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:         // SSST
                    connectorTypeLO.Visible = true;
                    connectorTypeLOSeparator.Visible = true;

                    SetSSSTVisibleMeasurement();
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTRX:       // SSLTRX
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTRX:       // SSSTRX
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSxTRX_FastIso:       // SSxTrx_FastISO
                    connectorTypeLO.Visible = false;
                    connectorTypeLOSeparator.Visible = false;
 

                    SetLRXSingletonVisibleMeasurement();
                    break;
            }
        }

        /// <summary>
        /// Refreshes the connector text for selectedPort using the current method and line type.
        /// </summary>
        protected override void  AssignConnectorType()
        {
            connectorTypeLO.Selection = GetConnectorString(
                                            selectedPort,
                                            CalMethod,
                                            LineType);
        }

        /// <summary>
        /// Writes standard colour names into the Selection text of the items each method uses. The
        /// colours are looked up for PortX, not selectedPort. RX methods and any other unlisted
        /// method leave every Selection untouched.
        /// </summary>
        protected override void AssignModelColor(AC_MiddleTierPublic.MTEnum.CalMethod method)
        {
            switch (method)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response:         // Response
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response_Isolation:        // Response-Iso
                    shortFunc.Selection = GetStandardColor(
                                            PortX,
                                            method,
                                            AC_MiddleTierPublic.MTEnum.CalStandardModel.Short);
                    loadFunc.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Load);

                    openFunc.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Open);

                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:         // SSLT
                    short1Func.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Short1);
                    short2Func.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Short2);

                    loadFunc.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Load);
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:         // SSST
                    short1Func.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Short1);
                    short2Func.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Short2);
                    short3Func.Selection = GetStandardColor(
                        PortX,
                        method,
                        AC_MiddleTierPublic.MTEnum.CalStandardModel.Short3);

                    break;
            }
        }
        #endregion

        #region UPDATING GUI WITH COLLECTING MIDDLE TIER DATA
        /// <summary>
        /// Note that a_selectedPort is only tested, never stored. When it is free, the fallback is
        /// Port One if PortUsed marks One, otherwise Two. For example, asking for Three with Three
        /// unmarked and One marked sets selectedPort to One. The check marks are then refreshed for
        /// that port.
        /// </summary>
        protected void CheckSelectedPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum a_selectedPort)
        {
            // DO NOT do anything if the port is being used
            if (PortUsed[a_selectedPort]) return;

            // NOTES: This is similar to MenuPortX.
            //        Default the port selection to Port 1 or Port 2 depending on availability
            if ( PortUsed[AC_MiddleTierPublic.MTEnum.PortNumberEnum.One])
                selectedPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.One;
            else
                selectedPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two;
            
            SetMeasureComplete();

        }

        /// <summary>
        /// Builds both labels from selectedPort. A value outside One to Four keeps the Port 1
        /// strings set just above.
        /// </summary>
        protected override void updatePortXLabel()
        {
            string portName = "Port 1";
            string portHeader = "----Port 1----";
            switch (selectedPort)
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.One:
                    portName = "Port 1"; portHeader = "----Port 1----";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Two:
                    portName = "Port 2"; portHeader = "----Port 2----";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Three:
                    portName = "Port 3"; portHeader = "----Port 3----";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.Four:
                    portName = "Port 4"; portHeader = "----Port 4----";
                    break;
            }

            // For Port 3 this gives "Port 3 Connector" on the connector item and "----Port 3----"
            // on the header.
            connectorTypeLO.ParamLabel = portName + " Connector";
            portUsed.ParamLabel = portHeader;
        }

        /// <summary>
        /// Sets one mark from a completion report. The port argument is not read, so a report for
        /// any port updates this menu. Measurement types other than Load, Open and Short are
        /// ignored.
        /// </summary>
        protected override void SetSOLXComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.LoadCal:
                    loadFunc.ShowChecked = done;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenCal:
                    openFunc.ShowChecked = done;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal:
                    shortFunc.ShowChecked = done;
                    break;

            }
        }



        /// <summary>
        /// In SSLT, ShortCal maps to Short 1 and Offset_ShortCal2 maps to Short 2. Any other
        /// measurement type leaves the marks unchanged.
        /// </summary>
        protected override void SetSSLTComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.LoadCal:
                    loadFunc.ShowChecked = done;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal:
                    short1Func.ShowChecked = done;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.Offset_ShortCal2:
                    short2Func.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// GUIPort overload: it updates Short or Open for any port, because the port argument is
        /// ignored.
        /// </summary>
        protected override void SetLRXComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {

                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal:  //LRX Forward Short Calibration
                    shortFunc.ShowChecked = done;

                    break;

                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenCal: //LRX Forward Open Calbration
                    openFunc.ShowChecked = done;
                    break;


            }
        }

        /// <summary>
        /// CalPort overload: it applies the report only when the numeric values of the two enums
        /// match. For example, a CalPort whose int value equals that of PortNumberEnum.Two updates
        /// the marks only while Two is selected.
        /// </summary>
        protected override void SetLRXComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, AC_MiddleTierPublic.MTEnum.CalPort port)
        {
            if ((int)port == (int)selectedPort)
            {
                switch (type)
                {

                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal:  //LRX Forward Short Calibration
                        shortFunc.ShowChecked = done;

                        break;

                    case AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenCal: //LRX Forward Open Calbration
                        openFunc.ShowChecked = done;
                        break;


                }
            }
        }




        /// <summary>
        /// In SSST the three short measurement types map to Short 1, Short 2 and Short 3. Load is
        /// never marked, matching the SSST layout that hides it.
        /// </summary>
        protected override void SetSSSTComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal:
                    short1Func.ShowChecked = done;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.Offset_ShortCal2:
                    short2Func.ShowChecked = done;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMeasurementType.Offset_ShortCal3:
                    short3Func.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Rereads every relevant mark for selectedPort from the completion table. This relies on
        /// CalPort and PortNumberEnum sharing numeric values, because the port is converted by
        /// cast. By the IDictionary contract, a measurement type absent from the table throws
        /// KeyNotFoundException. Methods that are not listed leave all marks as they are.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            AC_MiddleTierPublic.MTEnum.CalPort port = (AC_MiddleTierPublic.MTEnum.CalPort)SelectedPort;
            System.Collections.Generic.IDictionary<AC_MiddleTierPublic.MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> dictionary = MTCalibrator.MeasurementsCompletedTable;
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response:         // Response
                case AC_MiddleTierPublic.MTEnum.CalMethod.Response_Isolation:        // Response-Iso
                    openFunc.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenCal].Measurement[port].IsDone;
                    shortFunc.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal].Measurement[port].IsDone;
                    loadFunc.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.LoadCal].Measurement[port].IsDone;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:         // SSLT
                    short1Func.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal].Measurement[port].IsDone;
                    short2Func.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.Offset_ShortCal2].Measurement[port].IsDone;
                    loadFunc.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.LoadCal].Measurement[port].IsDone;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:         // SSST
                    short1Func.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal].Measurement[port].IsDone;
                    short2Func.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.Offset_ShortCal2].Measurement[port].IsDone;
                    short3Func.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.Offset_ShortCal3].Measurement[port].IsDone;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTRX:       // SSLTRX
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTRX:       // SSSTRX
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSxTRX_FastIso:       // SSxTrx_FastISO
                    openFunc.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.OpenCal].Measurement[port].IsDone;
                    shortFunc.ShowChecked = dictionary[AC_MiddleTierPublic.MTEnum.CalMeasurementType.ShortCal].Measurement[port].IsDone;
                    break;
            }
        }

        /// <summary>
        /// Reads MTCalibrator.CalType rather than the menu's CalType. It returns true for the same
        /// three CalTypes that relabel Load as optional in the layout methods.
        /// </summary>
        private Boolean isFreqRespone()
        {
            bool bIsFreqRespone = false;
            switch (MTCalibrator.CalType)
            {

                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_Response:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPortCoax_TwoPort_FromLRR:
                case AC_MiddleTierPublic.MTEnum.CalType.TwoPort_Wtwoport_LOSrc:

                    bIsFreqRespone = true;
                    break;
                

                case AC_MiddleTierPublic.MTEnum.CalType.OnePort_TwoPort:
                default:
                    bIsFreqRespone = false;
                    break;



            }
          
            return bIsFreqRespone;




        }

        /// <summary>
        /// The type argument is not read; the decision depends on CalMethod, the port's load type
        /// and the calibration type. SSST and every RX method hide both the sliding-load entry and
        /// Load.
        /// </summary>
        protected override void SetSlidingLoadEntry(AC_MiddleTierPublic.MTEnum.LoadType type)
        {
            
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST: // SSST
                    slidingLoadSub.Visible = false;
                    slidingLoadSubSeparator.Visible = false;

                    loadFunc.Visible = false;
                    loadFuncSeparator.Visible = false;
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLTRX:       // SSLTRX
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSSTRX:       // SSSTRX
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSxTRX_FastIso: //SSxtx_FastISO type
                    slidingLoadSub.Visible = false;
                    slidingLoadSubSeparator.Visible= false;

                    loadFunc.Visible = false;
                    loadFuncSeparator.Visible = false;
                    break;
                default:
                    // An absorptive load on selectedPort, or a frequency-response CalType, shows
                    // only the plain Load item. The break inside the if ends the whole switch, so
                    // the sliding-load lines below are skipped.
                    if (MTCalibrator.LoadTypeCollection.GetAppropriateLoadTypeGivenPort(selectedPort) == AC_MiddleTierPublic.MTEnum.LoadType.Absorptive
                        || isFreqRespone() )
                    {
                        slidingLoadSub.Visible = false;
                        slidingLoadSubSeparator.Visible = false;

                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                        break;
                    }

                    // Otherwise the sliding-load entry is shown. The plain Load item appears
                    // alongside it only when CheckIfLoadReqWSlidingLoad says the port and method
                    // also need it.
                    slidingLoadSub.Visible = true;
                    slidingLoadSubSeparator.Visible = true;

                    if (CheckIfLoadReqWSlidingLoad(
                                selectedPort, CalMethod))
                    {
                        loadFunc.Visible = true;
                        loadFuncSeparator.Visible = true;
                    }
                    else
                    {
                        loadFunc.Visible = false;
                        loadFuncSeparator.Visible = false;
                    }
                    break;


            }
        }

        #endregion

        #region FORM CONTROL AND DECORATION
        /// <summary>
        /// Disposes the designer container, when one is present, before handing off to the base
        /// class disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectedPortSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.shortFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loadFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short1FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short2FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.short3FuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.openFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.shortFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.loadFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short1Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short2Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.short3Func = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.measureGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.slidingLoadSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.slidingLoadSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.connectorTypeLO = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.connectorTypeLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portUsed = new SolriFen.MenuComponents.MenuLabel();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 572);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(214, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Reflective Device(s)";
            this.menuTitleStrip.Size = new System.Drawing.Size(230, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portUsed,
            this.selectedPortSeparator,
            this.connectorTypeLO,
            this.connectorTypeLOSeparator,
            this.openFunc,
            this.openFuncSeparator,
            this.shortFunc,
            this.shortFuncSeparator,
            this.short1Func,
            this.short1FuncSeparator,
            this.short2Func,
            this.short2FuncSeparator,
            this.short3Func,
            this.short3FuncSeparator,
            this.loadFunc,
            this.loadFuncSeparator,
            this.slidingLoadSub,
            this.slidingLoadSubSeparator,
            this.measureGrpSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(214, 572);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(230, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(230, 602);
            // 
            // selectedPortSeparator
            // 
            this.selectedPortSeparator.Name = "selectedPortSeparator";
            this.selectedPortSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // openFuncSeparator
            // 
            this.openFuncSeparator.Name = "openFuncSeparator";
            this.openFuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // shortFuncSeparator
            // 
            this.shortFuncSeparator.Name = "shortFuncSeparator";
            this.shortFuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // loadFuncSeparator
            // 
            this.loadFuncSeparator.Name = "loadFuncSeparator";
            this.loadFuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // short1FuncSeparator
            // 
            this.short1FuncSeparator.Name = "short1FuncSeparator";
            this.short1FuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // short2FuncSeparator
            // 
            this.short2FuncSeparator.Name = "short2Separator";
            this.short2FuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // short3FuncSeparator
            // 
            this.short3FuncSeparator.Name = "short3FuncSeparator";
            this.short3FuncSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // openFunc
            // 
            this.openFunc.ActiveItem = false;
            this.openFunc.AutoSize = false;
            this.openFunc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.openFunc.HasAssociatedTable = false;
            this.openFunc.Name = "openFunc";
            this.openFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.openFunc.ParamLabel = "Open";
            this.openFunc.RadioGroupName = null;
            this.openFunc.RadioSelected = false;
            this.openFunc.Rollover = false;
            this.openFunc.Selection = "Orange";
            this.openFunc.ShowChecked = false;
            this.openFunc.ShowHasSubMenu = false;
            this.openFunc.ShowRadio = true;
            this.openFunc.Size = new System.Drawing.Size(198, 58);
            this.openFunc.SubMenuName = null;
            this.openFunc.TableName = null;
            this.openFunc.Text = "Open";
            this.openFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // shortFunc
            // 
            this.shortFunc.ActiveItem = false;
            this.shortFunc.AutoSize = false;
            this.shortFunc.HasAssociatedTable = false;
            this.shortFunc.Name = "shortFunc";
            this.shortFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.shortFunc.ParamLabel = "Short";
            this.shortFunc.RadioGroupName = null;
            this.shortFunc.RadioSelected = false;
            this.shortFunc.Rollover = false;
            this.shortFunc.Selection = "Silver";
            this.shortFunc.ShowChecked = false;
            this.shortFunc.ShowHasSubMenu = false;
            this.shortFunc.ShowRadio = true;
            this.shortFunc.Size = new System.Drawing.Size(198, 58);
            this.shortFunc.SubMenuName = null;
            this.shortFunc.TableName = null;
            this.shortFunc.Text = "Short";
            this.shortFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // loadFunc
            // 
            this.loadFunc.ActiveItem = false;
            this.loadFunc.AutoSize = false;
            this.loadFunc.HasAssociatedTable = false;
            this.loadFunc.Name = "loadFunc";
            this.loadFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.loadFunc.ParamLabel = "Load";
            this.loadFunc.RadioGroupName = null;
            this.loadFunc.RadioSelected = false;
            this.loadFunc.Rollover = false;
            this.loadFunc.Selection = "Blue";
            this.loadFunc.ShowChecked = false;
            this.loadFunc.ShowHasSubMenu = false;
            this.loadFunc.ShowRadio = true;
            this.loadFunc.Size = new System.Drawing.Size(198, 58);
            this.loadFunc.SubMenuName = null;
            this.loadFunc.TableName = null;
            this.loadFunc.Text = "Load";
            this.loadFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // short1Func
            // 
            this.short1Func.ActiveItem = false;
            this.short1Func.AutoSize = false;
            this.short1Func.HasAssociatedTable = false;
            this.short1Func.Name = "short1Func";
            this.short1Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.short1Func.ParamLabel = "Short 1";
            this.short1Func.RadioGroupName = null;
            this.short1Func.RadioSelected = false;
            this.short1Func.Rollover = false;
            this.short1Func.Selection = "W1 (M)";
            this.short1Func.ShowChecked = false;
            this.short1Func.ShowHasSubMenu = false;
            this.short1Func.ShowRadio = true;
            this.short1Func.Size = new System.Drawing.Size(198, 58);
            this.short1Func.SubMenuName = null;
            this.short1Func.TableName = null;
            this.short1Func.Text = "Short 1";
            this.short1Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // short2Func
            // 
            this.short2Func.ActiveItem = false;
            this.short2Func.AutoSize = false;
            this.short2Func.HasAssociatedTable = false;
            this.short2Func.Name = "short2Func";
            this.short2Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.short2Func.ParamLabel = "Short 2";
            this.short2Func.RadioGroupName = null;
            this.short2Func.RadioSelected = false;
            this.short2Func.Rollover = false;
            this.short2Func.Selection = "W1 (M)";
            this.short2Func.ShowChecked = false;
            this.short2Func.ShowHasSubMenu = false;
            this.short2Func.ShowRadio = true;
            this.short2Func.Size = new System.Drawing.Size(198, 58);
            this.short2Func.SubMenuName = null;
            this.short2Func.TableName = null;
            this.short2Func.Text = "Short 2";
            this.short2Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // short3Func
            // 
            this.short3Func.ActiveItem = false;
            this.short3Func.AutoSize = false;
            this.short3Func.HasAssociatedTable = false;
            this.short3Func.Name = "short3Func";
            this.short3Func.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.short3Func.ParamLabel = "Short 3";
            this.short3Func.RadioGroupName = null;
            this.short3Func.RadioSelected = false;
            this.short3Func.Rollover = false;
            this.short3Func.Selection = "W1 (M)";
            this.short3Func.ShowChecked = false;
            this.short3Func.ShowHasSubMenu = false;
            this.short3Func.ShowRadio = true;
            this.short3Func.Size = new System.Drawing.Size(198, 58);
            this.short3Func.SubMenuName = null;
            this.short3Func.TableName = null;
            this.short3Func.Text = "Short 3";
            this.short3Func.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // measureGrpSeparator
            // 
            this.measureGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.measureGrpSeparator.Name = "measureGrpSeparator";
            this.measureGrpSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // slidingLoadSub
            // 
            this.slidingLoadSub.ActiveItem = false;
            this.slidingLoadSub.AutoSize = false;
            this.slidingLoadSub.HasAssociatedTable = false;
            this.slidingLoadSub.Name = "slidingLoadSub";
            this.slidingLoadSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.slidingLoadSub.ParamLabel = "Sliding Load";
            this.slidingLoadSub.RadioGroupName = null;
            this.slidingLoadSub.RadioSelected = false;
            this.slidingLoadSub.Rollover = false;
            this.slidingLoadSub.ShowChecked = false;
            this.slidingLoadSub.ShowHasSubMenu = true;
            this.slidingLoadSub.ShowRadio = true;
            this.slidingLoadSub.Size = new System.Drawing.Size(198, 58);
            this.slidingLoadSub.SubMenuName = "RFCalPerformSlidingLoadMenu";
            this.slidingLoadSub.TableName = null;
            this.slidingLoadSub.Text = "Sliding Load";
            this.slidingLoadSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // slidingLoadSubSeparator
            // 
            this.slidingLoadSubSeparator.Name = "slidingLoadSubSeparator";
            this.slidingLoadSubSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // connectorTypeLO
            // 
            this.connectorTypeLO.ActiveItem = false;
            this.connectorTypeLO.AutoSize = false;
            this.connectorTypeLO.Enabled = true;
            this.connectorTypeLO.HasAssociatedTable = false;
            this.connectorTypeLO.Name = "connectorTypeLO";
            this.connectorTypeLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.connectorTypeLO.ParamLabel = "Connector Type";
            this.connectorTypeLO.RadioGroupName = null;
            this.connectorTypeLO.RadioSelected = false;
            this.connectorTypeLO.Rollover = false;
            this.connectorTypeLO.Selection = "SMA (F)";
            this.connectorTypeLO.ShowChecked = false;
            this.connectorTypeLO.ShowHasSubMenu = false;
            this.connectorTypeLO.ShowRadio = true;
            this.connectorTypeLO.Size = new System.Drawing.Size(198, 58);
            this.connectorTypeLO.SubMenuName = null;
            this.connectorTypeLO.TableName = null;
            this.connectorTypeLO.Text = "Connector Type";
            this.connectorTypeLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // connectorTypeLOSeparator
            // 
            this.connectorTypeLOSeparator.Name = "connectorTypeLOSeparator";
            this.connectorTypeLOSeparator.Size = new System.Drawing.Size(212, 6);
            // 
            // portUsed
            // 
            this.portUsed.AutoSize = false;
            this.portUsed.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portUsed.ForeColor = System.Drawing.Color.Blue;
            this.portUsed.Name = "portUsed";
            this.portUsed.ParamLabel = "----Port 1----";
            this.portUsed.Size = new System.Drawing.Size(196, 19);
            this.portUsed.Text = "----Port 1----";
            // 
            // RFCalPerformReflectiveDeviceMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.MenuName = "RFCalPerformReflectiveDeviceMenu";
            this.Name = "RFCalPerformReflectiveDeviceMenu";
            this.Size = new System.Drawing.Size(232, 678);
            this.Title = "Reflective Device(s)";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
