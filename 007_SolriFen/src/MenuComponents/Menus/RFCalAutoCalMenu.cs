/*
 * Drives the AutoCal menu of the RF calibration screens: it mirrors the calibrator's settings into
 * the menu's selection items and runs the calibration sequence. SubscribeEvents connects the menu
 * to TrApp.RFCalibrator and its ACParams events. Each event handler copies the new value into a
 * local field and refreshes the matching labels through the update methods. Clicking Begin Cal
 * runs BeginCalibration on a background worker. Progress codes then arrive through
 * ACParams_PercentCompleteChangeEvent and updateDialogs, which prompts for module moves and, after
 * each OK, runs CalComplete(true) on a second worker; a successful CalCompleteEvent (two of them
 * in adapter removal mode) switches the menu to RFCalTRMenu and clears the RF cal state.
 */
using System;
using SolriFen.Utilities;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.Menus
{
    //**********************************************************************************************************
    /// \class RFCalAutoCalMenu
    /// \brief This is the Autocal Menu Control associated with RF Cal
    //**********************************************************************************************************
    public partial class RFCalAutoCalMenu : BaseMenuControl
    {
        //Subscribes to AutoCalMiddleTier
        AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator;                                        //Middle Tier Autocal

        /// <summary>
        /// Local copy of the calibrator's cal type, refreshed by MTCalibrator_CalTypeEvent and
        /// updateLocalVariables. The visibility and label logic reads this copy, while the adapter
        /// removal checks read MTCalibrator.CalType directly, so the two must be kept in step.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalType calType;                                              //AutoCal ACEnums
        /// <summary>
        /// Backing field of PortSelection. Writes should go through the property so that the Port
        /// Selection item text is rebuilt.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.CalPort portSelection;										//Port selected
        /// <summary>
        /// When true, the orientation item shows "Auto Sense" instead of a Left/Right port mapping.
        /// </summary>
        private bool useAutoSense;																	    //Whether to use Autosense
        /// <summary>
        /// Orientation flag for Calibration1's active transmission port. False yields
        /// "Left=A;Right=B" in the orientation text, and true swaps the pair.
        /// </summary>
        private bool acBoxBackwards;																	//Whether module is connected backwards
        /// <summary>
        /// Matching flag read from Calibration2's params in updateLocalVariables and exposed
        /// through ACBoxBackwardsB.
        /// </summary>
        private bool acBoxBackwardsB;
        /// <summary>
        /// Last progress code received. updateDialogs takes no argument and switches on this field,
        /// so the field must be set right before each call.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ACEnum errorMessage;
        /// <summary>
        /// Suppresses the "module not detected" retry box once a calibration is running. It is
        /// reset to false on each Begin Cal click and set to true once the abort dialog has been
        /// opened.
        /// </summary>
        public bool skipNoModuleMessage = false;
        /// <summary>
        /// Counts successful CalCompleteEvent reports in adapter removal mode. The menu changes
        /// only when the count reaches 2, and Begin Cal resets it to 0.
        /// </summary>
        private int calCompleteForAdapter = 0;
        /// <summary>
        /// Runs CalComplete(true) off the UI thread after the user confirms a module move in
        /// updateDialogs.
        /// </summary>
        private BackgroundWorker m_CalCompleteWorker = new BackgroundWorker();
        /// <summary>
        /// Runs BeginCalibration off the UI thread. Its completion handler either opens the abort
        /// dialog or clears the RF cal state.
        /// </summary>
        private BackgroundWorker m_TriggerAutocalWorker = new BackgroundWorker();

        /// <summary>
        ///Property to get the Autocal object
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator                                        //Middle Tier Autocal
        {
            // Reassigned from TrApp.RFCalibrator on every SubscribeEvents call. Before the first
            // call the field keeps its default of null unless it is set here, and every member
            // that dereferences it would then throw.
            get { return this.calibrator; }
            set { this.calibrator = value; }
        }

        /// <summary>
        /// Plain accessor over calType. Setting it refreshes no menu item, so
        /// MTCalibrator_CalTypeEvent follows it with updateCalType.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.CalType CalType                                              //Autocal Type
        {
            get { return this.calType; }
            set { this.calType = value; }
        }

        /// <summary>
        /// Plain accessor. The displayed orientation changes only when updateAutoSenseStatus runs
        /// afterwards.
        /// </summary>
        public bool UseAutoSense                                                                //AutoSense control
        {
            get { return this.useAutoSense; }
            set { this.useAutoSense = value; }
        }

        /// <summary>
        /// Written by ACParams_ACBoxBackwardsEvent and updateLocalVariables. It is read by
        /// updateAutoSenseTwoFourStatus to order the Left/Right ports.
        /// </summary>
        public bool ACBoxBackwards                                                              //Does AutoCal module face backwards
        {
            get { return this.acBoxBackwards; }
            set { this.acBoxBackwards = value; }
        }

        /// <summary>
        /// Plain accessor over acBoxBackwardsB, which updateLocalVariables fills from
        /// Calibration2's params.
        /// </summary>
        public bool ACBoxBackwardsB                                                             //Does AutoCal Module face backwards for B port
        {
            get { return this.acBoxBackwardsB; }
            set { this.acBoxBackwardsB = value; }
        }

        public AC_MiddleTierPublic.MTEnum.CalPort PortSelection                                        //which ports will be involved
        {
            get { return this.portSelection; }
            // The setter stores the field first and then calls UpdatePortSelection, which reads
            // the property back. Swapping the two lines would display the previous port set.
            set
            {
                this.portSelection = value;
                UpdatePortSelection();
            }
        }

        private AC_MiddleTierPublic.PostProcessing.Calibration.ICalPortUsed PortUsed
        {
            get
            {
                // Per-port lookup of whether a port takes part in the calibration, indexed by
                // PortNumberEnum. It is read from the calibrator on every access and is not
                // cached.
                return this.MTCalibrator.IsPortUsedInCal;
            }
        }

        #region Constructors

        //*! \brief Constructor
        // * 
        // * Initializes variables and hides the module orientation items
        // * */
        public RFCalAutoCalMenu()
        {
            // Must run first, because it creates the menu items that the next lines hide.
            InitializeComponent();
            // port1Orientation stays hidden until SetOrientationVisibleItems shows it during
            // updateLocalVariables.
            this.port1Orientation.Visible = false;
            // The designer leaves moduleOrientSel visible, so it is hidden here along with its
            // separator.
            this.moduleOrientSel.Visible = false;
            this.moduleOrientSelSeparator.Visible = false;
        }

        #endregion //Constructors

        //**********************************************************************************************************
        #region Events

        bool IgnoreSubscribe()
        {
            // As written, the method always returns false.
            bool ignore = false;
            return ignore;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // Base-class events are handled without the active-trace set, on both the subscribe
            // and the unsubscribe path.
            base.SubscribeEventsWithoutActiveTrace(subscribe);

            // The calibrator is re-read before either branch, so one instance receives both the +=
            // and the -= within a single call. Subscribe and unsubscribe calls must alternate,
            // because each subscribe adds another handler instance.
            MTCalibrator = TrApp.RFCalibrator;                                                          //MiddleTier
            if (subscribe)
            {
                // If the calibrator's current method is not an AutoCal method, the previous
                // AutoCal method is restored before the menu reads any settings.
                if (!MTCalibrator.CheckIFAutocal(MTCalibrator.CalMethod))
                {
                    MTCalibrator.AssignPrevACCalMethod();
                }
                MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);                                             //For autocal type
                MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);                              //For Autosense
                MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent += new EventHandler(ACParams_AdapterToLeftEvent);   //For module orientation
                // Adapter removal events are attached only for cal types other than OnePort, and
                // the unsubscribe branch applies the same test.
                if (this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
                    MTCalibrator.ACParams.isAdapterRemovalEvent += new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent += new EventHandler(ACParams_useTrueThruEvent);
                // Port selection changes go to the cal type handler. That handler refreshes both
                // CalType and PortSelection, so one method covers both events.
                MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent +=
                    new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, Int32>>(ACParams_PercentCompleteChangeEvent);             //For update to progress bar
                MTCalibrator.ACParams.MessageDisplayRequestToGUI +=
                    new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, String>>(ACParams_MessageDisplayRequestToGUI);
                // The worker handlers are attached here and detached on unsubscribe, so they are
                // live only while the menu is subscribed.
                SubscribeAutoCalBackgroundWorkerEvents(true);
                SendCommit = true;                                                                                           //Commit changes in syscon
                this.MTCalibrator.CalCompleteEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MTCalibrator_CalCompleteEvent);
                // The AutoCal instructions table is selected and shown each time the menu is
                // entered, and the unsubscribe branch hides it again.
                TableDialogController.ChangeTable("AutoCalInstrucTable");
                this.TableDialogController.TableVisible = true;
                // Runs last, so the labels are built from the calibrator state after all handlers
                // are attached.
                updateLocalVariables();                                                                                      //Update variables in MM
            }
            else
            {
                // Removing a newly built delegate works because delegates compare equal by target
                // and method.
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);                                           //Usubscribe all
                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent -= new EventHandler(ACParams_AdapterToLeftEvent);
                if (this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
                    MTCalibrator.ACParams.isAdapterRemovalEvent -= new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent -= new EventHandler(ACParams_useTrueThruEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent -=
                    new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, Int32>>(ACParams_PercentCompleteChangeEvent);
                MTCalibrator.ACParams.MessageDisplayRequestToGUI -=
                    new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, String>>(ACParams_MessageDisplayRequestToGUI);

                SubscribeAutoCalBackgroundWorkerEvents(false);
                // Leaving the menu clears the RF cal state if it is set and requests a commit.
                setRFCalState(false);
                this.MTCalibrator.CalCompleteEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(MTCalibrator_CalCompleteEvent);
                // TableVisible is set to false only when the AutoCal instructions table is the
                // active one. ChangeTableVisible(false) below is called in every case.
                if (this.TableDialogController.TableControl.Visible)
                    if (String.Compare(this.TableDialogController.ActiveTableName, "AutoCalInstrucTable") == 0)
                        this.TableDialogController.TableVisible = false;
                this.TableDialogController.ChangeTableVisible(false);
            }
        }

        private void ACParams_MessageDisplayRequestToGUI(object sender, TwoParamEventArgs<MTEnum.ACEnum, string> e)
        {
            // Shows the middle tier's text from Arg2 in a plain OK box. The code in Arg1 is not
            // read.
            DialogResult result = MessageBox.Show(e.Arg2);

            if (result == DialogResult.OK)
            {
            }
        }

        //Updates screen when Used for 2nd RF Cal
        private void ACParams_isAdapterRemovalEvent(object sender, EventArgs e)
        {
            // The event args must be ThreeParamEventArgs<bool>; any other type throws
            // InvalidCastException here.
            ThreeParamEventArgs<bool> args = (ThreeParamEventArgs<bool>)e;
            // Refreshes isAdapterRemoval and the Cal Type label before the adapter position item's
            // visibility is set from the event value.
            updateCalType();

            if (args.ParamValue)                //If in adapter removal mode
            {
                this.adaptorPositionSel.Visible = true;  //Show variable 
            }
            else
            {
                this.adaptorPositionSel.Visible = false;    //else hide it
            }
        }

        //When Calibration is complete, move onto the autocal verify process
        private void MTCalibrator_CalCompleteEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Adapter removal needs two successful completions. The first true report raises the
            // counter to 1 and stays on this menu, and the second raises it to 2 and switches to
            // RFCalTRMenu. A false report never changes the menu.
            if (e.ParamValue && this.MTCalibrator.ACParams.isAdapterRemoval && this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
            {
                calCompleteForAdapter++;
                if (calCompleteForAdapter == 2)
                {
                    changeMenu("RFCalTRMenu", false);
                }
            }
            else if (e.ParamValue)
            {
                // Without adapter removal, or for OnePort, a single successful report moves on to
                // RFCalTRMenu.
                changeMenu("RFCalTRMenu", false);
            }
            // Runs on every completion report, success or failure, so the RF cal state is cleared
            // even when the calibration did not succeed.
            if (this.MTCalibrator.InRFCalState)
            {
                this.MTCalibrator.SetRFCalState(false);
                SendCommit = true;
            }


        }

        /// <summary>
        /// The thru type labels are rebuilt from the configuration rather than from the event args.
        /// </summary>
        private void ACParams_useTrueThruEvent(object sender, EventArgs e) { updateThruType(); }
        /// <summary>
        /// Re-reads the adapter orientation from Calibration1 and also writes AdapterToLeft back
        /// into ACParams.
        /// </summary>
        private void ACParams_AdapterToLeftEvent(object sender, EventArgs e) { updateAdapterPosition(); }

        //Update on Cal Type event
        private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
            // Both local copies are refreshed first because updateCalType reads CalType. Setting
            // PortSelection through the property also rebuilds the Port Selection label.
            this.CalType = this.MTCalibrator.CalType;
            this.PortSelection = this.MTCalibrator.PortSelection;
            updateCalType();
            updateThruType();
        }

        //Update on ACBoxBackwards event
        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            // Same cast rule as the other bool events: args of any other type throw.
            ThreeParamEventArgs<bool> args = (ThreeParamEventArgs<bool>)e;
            this.ACBoxBackwards = args.ParamValue;
            // Rebuilds the orientation text so that the Left/Right order follows the new flag.
            updateAutoSenseStatus();
        }

        //*! \brief Update on UseAutoSense event
        // * 
        // * Updates Autosense information:
        // * Called if Autosense Property is changed
        // * 
        // * \param sender object, \param e EventArgs
        // * */
        private void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> args = (ThreeParamEventArgs<bool>)e;
            // With the value true the orientation item shows "Auto Sense", and with false it shows
            // the port mapping.
            this.UseAutoSense = args.ParamValue;
            updateAutoSenseStatus();
        }

        //Update cal progress and error messages
        private void ACParams_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.ACEnum, Int32> e)
        {
            // Copied into a local so that the queued delegate captures this call's code rather
            // than a later one.
            MTEnum.ACEnum code = e.Arg1;
            // The progress event can be raised off the UI thread, and updateDialogs shows message
            // boxes and changes dialogs, so it is queued onto the UI thread with BeginInvoke. The
            // code is kept in a field because updateDialogs takes no arguments; each queued call
            // stores its own code in the field just before updateDialogs runs.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(delegate { this.errorMessage = code; updateDialogs(); }));
            else
            {
                // On the UI thread the code is stored and handled at once.
                this.errorMessage = code;
                updateDialogs();
            }
        }

        /// <summary>
        /// Maps a module-required code to the port text used in the connect prompt. For example,
        /// ModulePort13Required gives "Ports 1 &amp; 3", and any code not listed gives "the next
        /// port(pair)".
        /// </summary>
        private string HandleModuleChangeRequest(MTEnum.ACEnum eACEnum)
        {
            string moduleModifiedText = null;

            switch (eACEnum)
            {
                case MTEnum.ACEnum.ModulePort1Required:
                    moduleModifiedText = "Port1";
                    break;
                case MTEnum.ACEnum.ModulePort2Required:
                    moduleModifiedText = "Port2";
                    break;
                case MTEnum.ACEnum.ModulePort3Required:
                    moduleModifiedText = "Port3";
                    break;
                case MTEnum.ACEnum.ModulePort4Required:
                    moduleModifiedText = "Port4";
                    break;
                case MTEnum.ACEnum.ModulePort12Required:
                    moduleModifiedText = "Ports 1 & 2";
                    break;
                case MTEnum.ACEnum.ModulePort13Required:
                    moduleModifiedText = "Ports 1 & 3";
                    break;
                case MTEnum.ACEnum.ModulePort14Required:
                    moduleModifiedText = "Ports 1 & 4";
                    break;
                case MTEnum.ACEnum.ModulePort23Required:
                    moduleModifiedText = "Ports 2 & 3";
                    break;
                case MTEnum.ACEnum.ModulePort24Required:
                    moduleModifiedText = "Ports 2 & 4";
                    break;
                case MTEnum.ACEnum.ModulePort34Required:
                    moduleModifiedText = "Ports 3 & 4";
                    break;
                default:
                    moduleModifiedText = "the next port(pair)";
                    break;
            }
            return (moduleModifiedText);
        }

        /// <summary>
        /// Reacts to the code in errorMessage with a warning box, a dialog or a connect prompt;
        /// codes not listed in the switch do nothing. Every exception is logged here and not
        /// rethrown.
        /// </summary>
        private void updateDialogs()
        {
            // Stays None unless a message box below assigns it. Only the module-not-detected box
            // can return Retry, which drives the restart step after the switch.
            DialogResult result = DialogResult.None;
            string sDialog = "";
            DialogResult response_ = DialogResult.None;
            string appropPort = string.Empty;

            try
            {
                switch (errorMessage)
                {
                    case MTEnum.ACEnum.AcqConfigBpsReceiveOk:        // Module not present
                        // Shown only until a calibration has started; after that the code is
                        // ignored.
                        if (!skipNoModuleMessage)
                            result = MessageBox.Show(this, "AutoCal Module was not detected.\n\nPlease check serial cable and power connection.  Press <Retry> to continue\nor press <Cancel> to abort.",
                                        "AutoCal Module Not Detected", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                        break;

                    case MTEnum.ACEnum.CalFileNotFound:            // Module not characterized
                        result = MessageBox.Show(this, "Characterization file was not found.  Calibration will be terminated.",
                                    "Characterization File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;

                    case MTEnum.ACEnum.CalFileNotUsable:            // No matching characterization file
                        result = MessageBox.Show(this, "No matching characterization file can be found.  Please reload the file.",
                                     "Characterization File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    case MTEnum.ACEnum.AutoSenseForbidden:              // Autosense not allowed for 1-port module
                        result = MessageBox.Show(this, "AutoSense is not allowed for this module.", "Operation Not Allowed",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;

                    case MTEnum.ACEnum.ModuleOrientRequired:          // Module orientation required
                        // Opens the orientation dialog in calibration mode instead of a message
                        // box. The DialogCollection entry must be an AutoCalModuleOrientationDlg,
                        // or the cast throws and is logged by the catch.
                        sDialog = "AutoCalModuleOrientDialog";
                        ((AutoCalModuleOrientationDlg)TableDialogController.DialogControl.DialogCollection[sDialog]).IsCalibration = true;
                        TableDialogController.ChangeDialog(sDialog);
                        break;

                    case MTEnum.ACEnum.CalRangeTooWide:             // Cal Range exceeded
                        result = MessageBox.Show(this, "Calibration range exceeded the characterized frequency range.", "Operation Not Allowed",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        break;
                    // Single-port prompts name the port. After OK, CalComplete(true) runs on the
                    // worker so that the UI thread stays free while the middle tier moves on.
                    case MTEnum.ACEnum.ModulePort1Required:
                    case MTEnum.ACEnum.ModulePort2Required:
                    case MTEnum.ACEnum.ModulePort3Required:
                    case MTEnum.ACEnum.ModulePort4Required:
                        appropPort = HandleModuleChangeRequest(errorMessage);
                        response_ = System.Windows.Forms.MessageBox.Show(this, "Please connect the AutoCal module to " + appropPort + " and click OK to proceed.",
                                                             "AutoCalModule", MessageBoxButtons.OK);
                        if (response_ == DialogResult.OK)
                        {
                            // If the worker is still busy, RunWorkerAsync throws
                            // InvalidOperationException, and the catch below logs it.
                            m_CalCompleteWorker.RunWorkerAsync();
                        }
                        break;
                    case MTEnum.ACEnum.ModulePort12Required:
                    case MTEnum.ACEnum.ModulePort13Required:
                    case MTEnum.ACEnum.ModulePort14Required:
                    case MTEnum.ACEnum.ModulePort23Required:
                    case MTEnum.ACEnum.ModulePort24Required:
                    case MTEnum.ACEnum.ModulePort34Required:
                        // With an external ports test set and autosense off, the prompt spells out
                        // the Left/Right mapping for Cal B. Otherwise it names the port pair.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn && !UseAutoSense)
                        {
                            response_ = System.Windows.Forms.MessageBox.Show(this, this.GetAppropriatePortForCalB(),
                            "AutoCalModule", MessageBoxButtons.OK);
                        }
                        else
                        {
                            appropPort = HandleModuleChangeRequest(errorMessage);
                            response_ = System.Windows.Forms.MessageBox.Show(this, "Please connect the AutoCal module to " + appropPort + " and click OK to proceed.",
                                                             "AutoCalModule", MessageBoxButtons.OK);
                        }
                        if (response_ == DialogResult.OK)
                        {
                            m_CalCompleteWorker.RunWorkerAsync();
                        }
                        break;
                }

                // Retry restarts the calibration synchronously on the UI thread. When adapter
                // removal is on and the type is not OnePort, that setup is redone first.
                if (result == DialogResult.Retry)
                {
                    if (this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
                    {
                        if (MTCalibrator.ACParams.isAdapterRemoval)
                        {
                            MTCalibrator.ACParams.SetupAdapterRemoval();
                        }
                    }
                    // The abort dialog is opened and further not-detected boxes are suppressed
                    // only when BeginCalibration returns true.
                    if (MTCalibrator.ACParams.BeginCalibration())
                    {
                        sDialog = "AutoCalAbortDialog";
                        ((AutoCalAbortDlg)TableDialogController.DialogControl.DialogCollection[sDialog]).IsCalibration = true;
                        TableDialogController.ChangeDialog(sDialog);
                        skipNoModuleMessage = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failed dialog cast or a busy worker, is only logged.
                this.WriteErrorToEventLog(ex.Message);
            }
        }
        /// <summary>
        /// DoWork body of the cal-complete worker. A pending cancellation marks the work cancelled
        /// instead of calling CalComplete.
        /// </summary>
        private void CallCalComplete(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            if (bgWorker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                MTCalibrator.ACParams.CalComplete(true);
            }
        }

        /// <summary>
        /// Attaches or detaches the DoWork and completion handlers. The cal-complete worker has no
        /// completion handler attached here.
        /// </summary>
        private void SubscribeAutoCalBackgroundWorkerEvents(bool bsubscribe)
        {
            if (bsubscribe)
            {
                m_CalCompleteWorker.DoWork += new DoWorkEventHandler(m_CalCompleteWorker_DoWork);
                m_TriggerAutocalWorker.DoWork += new DoWorkEventHandler(m_TriggerAutocalWorker_DoWork);
                m_TriggerAutocalWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_TriggerAutocalWorker_RunWorkerCompleted);
            }
            else
            {
                m_CalCompleteWorker.DoWork -= new DoWorkEventHandler(m_CalCompleteWorker_DoWork);
                m_TriggerAutocalWorker.DoWork -= new DoWorkEventHandler(m_TriggerAutocalWorker_DoWork);
                m_TriggerAutocalWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(m_TriggerAutocalWorker_RunWorkerCompleted);
            }
        }

        /// <summary>
        /// Raised on the thread that started the worker, which is the UI thread when it comes from
        /// the Begin Cal click, so the dialog change happens on the UI thread.
        /// </summary>
        private void m_TriggerAutocalWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The order of tests matters: Result throws when Error is set or the work was
            // cancelled, so it is read only after both checks pass.
            bool bWorkerStatus = e.Error == null && !e.Cancelled && (bool)e.Result;
            if (bWorkerStatus)
            {
                // On success the abort dialog is shown, and the not-detected prompt is suppressed
                // for the rest of this run.
                TableDialogController.ChangeDialog("AutoCalAbortDialog");
                skipNoModuleMessage = true;
            }
            else
            {
                // A false result, an exception or a cancellation all clear the RF cal state and
                // log the failure.
                setRFCalState(false);
                WriteErrorToEventLog("Failed to initialize Autocal");
            }
        }

        private void m_TriggerAutocalWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // sender is the worker that raised DoWork, so the helper can check that worker's
            // cancellation flag.
            BackgroundWorker bgw = sender as BackgroundWorker;
            CallAutocalTrigger(bgw, e);
        }

        private void m_CalCompleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bgw = sender as BackgroundWorker;
            CallCalComplete(bgw, e);
        }

        /// <summary>
        /// Stores BeginCalibration's bool in e.Result for the completion handler. Only
        /// VNASystemException is caught and turned into false. Any other exception reaches the
        /// completion handler through e.Error, where it also counts as failure.
        /// </summary>
        private void CallAutocalTrigger(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            try
            {
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                    e.Result = MTCalibrator.ACParams.BeginCalibration();
            }
            catch (VNASystemException vEx)
            {
                SolriFen.ELWrapper.WriteErrorToServiceLog("AutoCal Calibration failed due to the following reason : " + vEx.Message);
                e.Result = false;
            }

        }

        #endregion
        //**********************************************************************************************************
        #region Functions

        #region RangeAndCalDetails
        private IAutoCalConfigColl AutocalConfig
        {
            // Indexed by CalXConfig. In this class Calibration1 holds the Cal A module settings
            // and Calibration2 the Cal B settings, and both are read fresh on each access.
            get { return this.MTCalibrator.AutoCalConfigColl; }
        }
        #endregion

        #region Update MenuItems

        //*! \brief Update Orientation menu items according to autocal type
        // * */
        private void SetOrientationVisibleItems()
        {
            // Refreshes the orientation text first, so the item shows a current value before its
            // label and visibility change.
            updateAutoSenseStatus();
            // For one port the item is labelled for port 1 and disabled.
            if (this.calType == MTEnum.CalType.OnePort)
            {
                this.port1Orientation.ParamLabel = "Port 1 Orientation"; //Labels 

                this.port1Orientation.Visible = true;
                this.port1OrientationSeparator.Visible = true;
                this.port1Orientation.Enabled = false;                 //Disable as this attribute is locked to one orientation
            }
            else                                                    //2 port or 2+4 port
            {

                // When Cal B is in use or the type is four port, the item is labelled for Cal A
                // and its Enabled state is left as it was.
                if (this.AutocalConfig[MTEnum.CalXConfig.Calibration2].CalUsed || this.MTCalibrator.CalType == MTEnum.CalType.FourPort)           //if CALB being characterized, or Four Port
                {
                    this.port1Orientation.Visible = true;
                    this.port1OrientationSeparator.Visible = true;
                    this.port1Orientation.ParamLabel = "Cal A Orientation"; //Labels 

                }
                else
                {
                    // Otherwise the item is labelled for the single module and disabled.
                    this.port1Orientation.ParamLabel = "Module Orientation";
                    this.port1Orientation.Visible = true;
                    this.port1OrientationSeparator.Visible = true;
                    this.port1Orientation.Enabled = false;

                }

            }
        }

        //*! \brief Change visibility of items based on autocal types
        // * */
        private void SetVisibleItems()
        {
            // Shows the thru type items that apply to the cal type. TRL types and any type not
            // listed leave the current visibility unchanged, and the orientation items are
            // refreshed in every case.
            switch (this.CalType)
            {

                case MTEnum.CalType.FourPort:           //Four port calibration
                    this.thruTypeSel.Visible = true;   //True Thru
                    this.thruTypeSelSeparator.Visible = true;
                    this.thruTypeSelB.Visible = true;
                    this.thruTypeSelBSeparator.Visible = true;
                    break;

                case MTEnum.CalType.FullTwoPort:       //Full 2 Port Calibration
                case MTEnum.CalType.TwoPortAB:
                    this.thruTypeSel.Visible = true;   //True Thru
                    this.thruTypeSelSeparator.Visible = true;

                    // For two-port types the Cal B thru item appears only when the external ports
                    // test set is on and the Cal B subset is in use.
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (this.MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.CalB].IsUsed) // Is B port characterized
                        {
                            this.thruTypeSelB.Visible = true;
                            this.thruTypeSelBSeparator.Visible = true;
                        }
                        else
                        {
                            this.thruTypeSelB.Visible = false;
                            this.thruTypeSelBSeparator.Visible = false;
                        }
                    }
                    else
                    {
                        this.thruTypeSelB.Visible = false;
                        this.thruTypeSelBSeparator.Visible = false;
                    }
                    break;
                case MTEnum.CalType.OnePort:
                case MTEnum.CalType.ResponseIsolation:
                case MTEnum.CalType.Response:              //Response Cal 
                    this.thruTypeSel.Visible = false;
                    this.thruTypeSelSeparator.Visible = false;
                    this.thruTypeSelB.Visible = false;
                    this.thruTypeSelBSeparator.Visible = false;
                    break;
                case MTEnum.CalType.TRLLineType:           //TRL 
                    break;
                case MTEnum.CalType.TRLRadialLineType:     //TRLRadial
                    break;
            }

            SetOrientationVisibleItems();
        }

        //*! \brief Update local variables
        // * 
        // * Updates the local variables from the Autocal configuration.
        //* */
        protected override void updateLocalVariables()
        {
            // Order matters here. CalType is copied first because updateCalType, updateThruType
            // and SetVisibleItems branch on it.
            base.updateLocalVariables();
            this.CalType = this.MTCalibrator.CalType;
            IAutoCalParams collB_Params = this.AutocalConfig[MTEnum.CalXConfig.Calibration1];
            IAutoCalParams collA_Params = this.AutocalConfig[MTEnum.CalXConfig.Calibration2];        
            // The backwards flag is looked up for Calibration1's active transmission port, cast
            // from its stored value to CalPort.
            this.ACBoxBackwards = collB_Params.GetACBoxBackwards((MTEnum.CalPort)collB_Params.ActiveTransmissionPort);
            this.ACBoxBackwardsB = collA_Params.GetACBoxBackwards((MTEnum.CalPort)collB_Params.ActiveTransmissionPort);

            // Autosense is turned off both locally and in ACParams on every reload, so the
            // orientation item starts from the explicit Left/Right mapping.
            this.UseAutoSense = false;
            this.MTCalibrator.ACParams.useAutoSense = false;

            // Going through the property also updates the Port Selection label.
            PortSelection = this.MTCalibrator.PortSelection;

            // Labels are set before SetVisibleItems, which also rebuilds the orientation text.
            updateCalType();
            updateThruType();
            updateAdapterPosition();
            SetVisibleItems();
        }

        private void UpdatePortSelection()
        {
            // Turns PortSelection into the comma list shown by the Port Selection item; for
            // example, Port124 becomes "1,2,4". A value not listed leaves the initial "1".
            String strCalPortSelection = "1";
            MTEnum.CalPort port = this.PortSelection;
            switch (port)
            {
                case MTEnum.CalPort.Port1:
                    strCalPortSelection = "1";
                    break;
                case MTEnum.CalPort.Port2:
                    strCalPortSelection = "2";
                    break;
                case MTEnum.CalPort.Port3:
                    strCalPortSelection = "3";
                    break;
                case MTEnum.CalPort.Port4:
                    strCalPortSelection = "4";
                    break;
                case MTEnum.CalPort.Port12:
                    strCalPortSelection = "1,2";
                    break;
                case MTEnum.CalPort.Port13:
                    strCalPortSelection = "1,3";
                    break;
                case MTEnum.CalPort.Port14:
                    strCalPortSelection = "1,4";
                    break;
                case MTEnum.CalPort.Port23:
                    strCalPortSelection = "2,3";
                    break;
                case MTEnum.CalPort.Port24:
                    strCalPortSelection = "2,4";
                    break;
                case MTEnum.CalPort.Port34:
                    strCalPortSelection = "3,4";
                    break;
                case MTEnum.CalPort.Port123:
                    strCalPortSelection = "1,2,3";
                    break;
                case MTEnum.CalPort.Port124:
                    strCalPortSelection = "1,2,4";
                    break;
                case MTEnum.CalPort.Port134:
                    strCalPortSelection = "1,3,4";
                    break;
                case MTEnum.CalPort.Port234:
                    strCalPortSelection = "2,3,4";
                    break;
                case MTEnum.CalPort.Port1234:
                    strCalPortSelection = "1,2,3,4";
                    break;

            }
            calPortSelection.Selection = strCalPortSelection;
        }

        //*! \brief Update Cal Type
        //* */
        private void updateCalType()
        {
            // For types other than OnePort, ACParams.isAdapterRemoval is overwritten from
            // Calibration1's mode on every call, so the configuration wins over any earlier value.
            if (this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
            {
                MTCalibrator.ACParams.isAdapterRemoval = AutocalConfig[MTEnum.CalXConfig.Calibration1].IsAdapterRemovalMode;
            }
            // Adapter removal takes priority over the cal type in the label.
            if (MTCalibrator.ACParams.isAdapterRemoval && this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
            {
                calTypeSel.Selection = "Adapter Removal";
            } else
            {
                // Switches on the local copy. FullTwoPort, TwoPortAB and the other types not
                // listed fall through to "1-Path 2-Port".
                switch (this.CalType)
                {
                    case MTEnum.CalType.FourPort:
                        calTypeSel.Selection = "Four Port Cal";
                        break;
                    case MTEnum.CalType.OnePort:
                    case MTEnum.CalType.Response:
                    case MTEnum.CalType.ResponseIsolation:
                        calTypeSel.Selection = "One Port Cal/s";
                        break;

                    default:
                        calTypeSel.Selection = "1-Path 2-Port";
                        break;
                }
            }
        }

        //*! \brief Update ThruType 
        //* */
        private void updateThruType()
        {
            // Cal A's thru label comes from Calibration1 and Cal B's from Calibration2. DoTRUO
            // yields "True Thru", and every other setting yields "Internal".
            switch (this.MTCalibrator.CalType)
            {
                case MTEnum.CalType.FourPort:
                case MTEnum.CalType.FullTwoPort:
                case MTEnum.CalType.OnePathTwoPortForward:
                case MTEnum.CalType.OnePathTwoPortReverse:
                    IAutoCalParams frontCalModifyParamCollA = this.AutocalConfig[MTEnum.CalXConfig.Calibration1];
                    IAutoCalParams frontCalModifyParamCollB = this.AutocalConfig[MTEnum.CalXConfig.Calibration2];
                    if (frontCalModifyParamCollA.TrueReciprocalSetup == MTEnum.TrueReciprocal.DoTRUO)
                    {
                        thruTypeSel.Selection = "True Thru";
                    }
                    else
                    {
                        thruTypeSel.Selection = "Internal";
                    }

                    if (frontCalModifyParamCollB.TrueReciprocalSetup == MTEnum.TrueReciprocal.DoTRUO)
                    {
                        thruTypeSelB.Selection = "True Thru";
                    }
                    else
                    {
                        thruTypeSelB.Selection = "Internal";
                    }
                    break;
                case MTEnum.CalType.OnePort:
                    // One port sets only the Cal A item; the Cal B item keeps its last text.
                    thruTypeSel.Selection = "Not Used";
                    break;
                case MTEnum.CalType.Response:
                case MTEnum.CalType.ResponseIsolation:
                default:
                    thruTypeSel.Selection = "Internal";
                    break;
            }
        }

        //*! \brief Get appropriate port
        // * */
        private String GetAppropPort(MTEnum.PortNumberEnum p)
        {
            // Maps a port to "P1" to "P4". Any other value returns an empty string, which leaves
            // one side of the Left/Right text empty.
            String strPort = "";
            switch (p)
            {
                case MTEnum.PortNumberEnum.Port1:
                    strPort = "P1";
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    strPort = "P2";
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    strPort = "P3";
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    strPort = "P4";
                    break;
            }

            return strPort;
        }

        private SelectionRMenuItem GetAppropOrientationItem(MTEnum.PortNumberEnum p)
        {
            // Every port, listed or not, maps to the single port1Orientation item.
            SelectionRMenuItem port = this.port1Orientation;
            switch (p)
            {
                case MTEnum.PortNumberEnum.Port1:
                case MTEnum.PortNumberEnum.Port2:
                case MTEnum.PortNumberEnum.Port3:
                case MTEnum.PortNumberEnum.Port4:
                default:
                    port = this.port1Orientation;
                    break;
            }
            return port;
        }
        private string GetAppropriateDirection(bool backward)
        {
            // False gives "Left" and true gives "Right".
            String strDirection = "Left";
            if (backward)
                strDirection = "Right";

            return strDirection;
        }
        private void updateOnePortAutoSense()
        {

            // With autosense off, the text comes from port 1's backwards flag when port 1 is used;
            // for example, a backwards port 1 shows "Right". If port 1 is not used, the text keeps
            // its last value.
            if (UseAutoSense)
            {
                this.port1Orientation.Selection = "Auto Sense";
            }
            else
            {
                bool backwards = false;
                if (this.PortUsed[MTEnum.PortNumberEnum.Port1])       //Direction of module depends on drop down
                {
                    backwards = AutocalConfig[MTEnum.CalXConfig.Calibration1].GetACBoxBackwards(MTEnum.CalPort.Port1);
                    this.port1Orientation.Selection = GetAppropriateDirection(backwards);
                }
                if (this.PortUsed[MTEnum.PortNumberEnum.Port2])
                {
                    backwards = AutocalConfig[MTEnum.CalXConfig.Calibration1].GetACBoxBackwards(MTEnum.CalPort.Port2);
                }
                if (this.PortUsed[MTEnum.PortNumberEnum.Port3])
                {
                    backwards = AutocalConfig[MTEnum.CalXConfig.Calibration1].GetACBoxBackwards(MTEnum.CalPort.Port3);
                }
                if (this.PortUsed[MTEnum.PortNumberEnum.Port4])
                {
                    backwards = AutocalConfig[MTEnum.CalXConfig.Calibration1].GetACBoxBackwards(MTEnum.CalPort.Port4);
                }
            }
        }

        private void updateAutoSenseTwoFourStatus()
        {

            // Builds the Left/Right text from Calibration1's active transmission port. For
            // example, with ports P1 and P2 and the module not backwards the text is
            // "Left=P1;Right=P2", and backwards gives "Left=P2;Right=P1".
            if (UseAutoSense)
            {
                this.port1Orientation.Selection = "Auto Sense";
            }
            else
            {
                IAutoCalParams module = AutocalConfig[MTEnum.CalXConfig.Calibration1];
                // The pair starts as Port1 and Port2 before the helper fills it by ref from the
                // transmission port.
                MTEnum.PortNumberEnum tranPortA = MTEnum.PortNumberEnum.Port1, tranPortB = MTEnum.PortNumberEnum.Port2;
                HelperClass.GetPortEnumPairFromTransmissionPort(ref tranPortA, ref tranPortB, module.ActiveTransmissionPort);
                string strPortA = GetAppropPort(tranPortA);
                string strPortB = GetAppropPort(tranPortB);
                SelectionRMenuItem ItemA = GetAppropOrientationItem(tranPortA);
                SelectionRMenuItem PortB = GetAppropOrientationItem(tranPortB);

                if (!this.ACBoxBackwards)
                {
                    this.port1Orientation.Selection = "Left=" + strPortA + ";Right=" + strPortB; //Left and right items in autocal
                }

                else
                {
                    this.port1Orientation.Selection = "Left=" + strPortB + ";Right=" + strPortA;
                }
                // The Cal B pair is looked up when Calibration2 is in use or the type is four
                // port. The orientation text set above is not changed by this lookup.
                module = AutocalConfig[MTEnum.CalXConfig.Calibration2];
                if (module.CalUsed || this.CalType == MTEnum.CalType.FourPort)
                {
                    HelperClass.GetPortEnumPairFromTransmissionPort(ref tranPortA, ref tranPortB, module.ActiveTransmissionPort);
                    strPortA = GetAppropPort(tranPortA);
                    strPortB = GetAppropPort(tranPortB);
                    ItemA = GetAppropOrientationItem(tranPortA);
                    PortB = GetAppropOrientationItem(tranPortB);
                }
            }
        }

        //*! \brief Update variables for AutoSense status
        //* */
        private void updateAutoSenseStatus()
        {
            // OnePort uses the per-port logic. Every other type, including Response, uses the
            // two/four port path.
            if (this.CalType == MTEnum.CalType.OnePort)
            {
                updateOnePortAutoSense();
            }
            else
            {
                updateAutoSenseTwoFourStatus();
            }
        }

        private void updateAdapterPosition()
        {
            // In adapter removal mode, for types other than OnePort, the adapter side is taken
            // from Calibration1: LeftToRight sets AdapterToLeft and shows "Left", and any other
            // orientation shows "Right". Otherwise the item is hidden.
            if (MTCalibrator.ACParams.isAdapterRemoval && this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
            {
                // Writing AdapterToLeft back keeps ACParams in step with the configuration before
                // the label is set.
                MTCalibrator.ACParams.AdapterToLeft = AutocalConfig[MTEnum.CalXConfig.Calibration1].AdapterRemovalPortOrientation == MTEnum.PortOrientation.LeftToRight ? true : false;
                this.adaptorPositionSel.Visible = true;
                if (MTCalibrator.ACParams.AdapterToLeft) this.adaptorPositionSel.Selection = "Left";
                else { this.adaptorPositionSel.Selection = "Right"; }
            }
            else
            {
                this.adaptorPositionSel.Visible = false;
            }
        }
        #endregion

        #region MenuStrip Subfunctions

        //*! \brief Subfunctions for each menu item
        // * */
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Every sub click goes through one handler keyed on the item name.
            rMenuStrip_ItemClicked(item);
        }

        //*! \brief Determines which dialog should be displayed after the Modify Setup button is clicked
        // * */
        private string getAppropriateModifySetupDialog()
        {
            String strDialog = "";
            // Picks the setup dialog name. OnePort and Response use the one-port dialogs, FourPort
            // uses its own, and all other types use the two-port dialogs. The one-port and
            // two-port cases each have a second dialog for when the external ports test set is
            // off.
            switch (this.MTCalibrator.CalType)
            {
                case MTEnum.CalType.OnePort:
                case MTEnum.CalType.Response:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        strDialog = "AutoCalOnePortDlg";
                    }
                    else
                    {
                        strDialog = "AutoCalOnePortWTwoPortsForVesuviusDlg";
                    }
                    break;
                case MTEnum.CalType.FourPort:
                    strDialog = "AutoCalFourPortDlg";
                    break;
                default:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        strDialog = "AutoCalTwoPortDlg";
                    }
                    else
                    {
                        strDialog = "AutoCalTwoPortWTwoPortsForVesuviusDlg";
                    }
                    break;

            }

            return strDialog;
        }

        private string GetAppropriatePortForCalB()
        {
            string strMessage = "Please connect the autocal Module to ";
			// Builds the Cal B connect prompt. For FourPort and FullTwoPort the Left/Right order
			// follows Calibration2's backwards flag. For OnePort the lowest port in the selection
			// is named; for example, Port24 gives "Port 2", and a selection not listed leaves only
			// the opening phrase.
			switch (this.MTCalibrator.CalType)
            {
                case MTEnum.CalType.FourPort:
                case MTEnum.CalType.FullTwoPort:
                    {
                        IAutoCalParams moduleB = AutocalConfig[MTEnum.CalXConfig.Calibration2];
                        MTEnum.PortNumberEnum tranPortA = MTEnum.PortNumberEnum.Port1, tranPortB = MTEnum.PortNumberEnum.Port2;
                        HelperClass.GetPortEnumPairFromTransmissionPort(ref tranPortA, ref tranPortB, moduleB.ActiveTransmissionPort);
                        string strPortA = GetAppropPort(tranPortA);
                        string strPortB = GetAppropPort(tranPortB);
                        if (!moduleB.GetACBoxBackwards((MTEnum.CalPort)moduleB.ActiveTransmissionPort))
                            strMessage = strMessage + "Left=" + strPortA + ";Right=" + strPortB + " for CalB, and click OK to proceed.";
                        else
                            strMessage = strMessage + "Left=" + strPortB + ";Right=" + strPortA + " for CalB, and click OK to proceed.";
                    }
                    break;
                case MTEnum.CalType.OnePort:
                    switch (this.MTCalibrator.PortSelection)
                    {
                        case MTEnum.CalPort.Port1:
                        case MTEnum.CalPort.Port12:
                        case MTEnum.CalPort.Port13:
                        case MTEnum.CalPort.Port134:
                        case MTEnum.CalPort.Port123:
                        case MTEnum.CalPort.Port124:
                        case MTEnum.CalPort.Port14:
                        case MTEnum.CalPort.Port1234:
                            strMessage = strMessage + "Port 1 and click OK to proceed.";

                            break;
                        case MTEnum.CalPort.Port2:
                        case MTEnum.CalPort.Port23:
                        case MTEnum.CalPort.Port234:
                        case MTEnum.CalPort.Port24:
                            strMessage = strMessage + "Port 2 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port3:
                        case MTEnum.CalPort.Port34:
                            strMessage = strMessage + "Port 3 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port4:
                            strMessage = strMessage + "Port 4 and click OK to proceed.";
                            break;
                    }
                    break;
                default:
                    strMessage = strMessage + "to the appropriate port and click OK to proceed.";
                    break;
            }
            return strMessage;
        }



        private string GetAppropropriatePortForCalA()
        {
            string strMessage = "Please connect the autocal Module to ";
            // Builds the Cal A connect prompt from the current port1Orientation text, so
            // updateAutoSenseStatus must have run first; for example, "Left=P1;Right=P2" is
            // inserted. The "for CalA" wording appears for four port and for full two port with
            // Cal B in use, while TwoPortAB falls through to the generic text.
            switch (this.MTCalibrator.CalType)
            {
                case MTEnum.CalType.FourPort:
                    strMessage = strMessage + this.port1Orientation.Selection + " for CalA, and click OK to proceed.";
                    break;
                case MTEnum.CalType.FullTwoPort:
                    if (this.MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.CalB].IsUsed)
                    {
                        strMessage = strMessage + this.port1Orientation.Selection + " for CalA, and click OK to proceed.";
                    }
                    else
                    {
                        strMessage = strMessage + this.port1Orientation.Selection + " and click OK to proceed.";
                    }
                    break;
                case MTEnum.CalType.OnePort:
                    switch (this.MTCalibrator.PortSelection)
                    {
                        case MTEnum.CalPort.Port1:
                        case MTEnum.CalPort.Port12:
                        case MTEnum.CalPort.Port13:
                        case MTEnum.CalPort.Port134:
                        case MTEnum.CalPort.Port123:
                        case MTEnum.CalPort.Port124:
                        case MTEnum.CalPort.Port14:
                        case MTEnum.CalPort.Port1234:
                            strMessage = strMessage + "Port 1 and click OK to proceed.";

                            break;
                        case MTEnum.CalPort.Port2:
                        case MTEnum.CalPort.Port23:
                        case MTEnum.CalPort.Port234:
                        case MTEnum.CalPort.Port24:
                            strMessage = strMessage + "Port 2 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port3:
                        case MTEnum.CalPort.Port34:
                            strMessage = strMessage + "Port 3 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port4:
                            strMessage = strMessage + "Port 4 and click OK to proceed.";
                            break;
                    }
                    break;
                default:
                    strMessage = strMessage + "to the appropriate port and click OK to proceed.";
                    break;
            }
            return strMessage;
        }


        private void rMenuStrip_ItemClicked(BaseRMenuItem baseRMenuItem)
        {
            String strDialog = "";


            // Dispatches on the item Name strings set in the designer, so renaming an item there
            // breaks the match.
            switch (baseRMenuItem.Name)
            {
                case "modifyCalSetupFunc":
                    // The setup dialog is opened first, and then the labels are reloaded from the
                    // calibrator.
                    strDialog = getAppropriateModifySetupDialog();
                    TableDialogController.ChangeDialog(strDialog);
                    updateLocalVariables();
                    break;
                case "beginCalFunc":
                    string triggerMode = string.Empty;                    
                    MTEnum.TriggerMode eTrigMode = SystemControl.Trigger.TriggerMode;
                    // An External or GPIB trigger prompts the user to switch to Internal.
                    // Answering No keeps the current mode, and the calibration still starts.
                    if(eTrigMode == MTEnum.TriggerMode.External 
                        || eTrigMode == MTEnum.TriggerMode.GPIB)
                    {
                        triggerMode = "External";
                        if(eTrigMode == MTEnum.TriggerMode.GPIB)
                        {
                            triggerMode = "GPIB";
                        }
                        DialogResult result = MessageBox.Show("The current trigger mode is set to " + triggerMode + " do you want to set it to Internal before continuing with the calibration?",
                                                              "Change Trigger Mode before continuing?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if(result == DialogResult.Yes)
                        {
                            SystemControl.Trigger.TriggerMode = MTEnum.TriggerMode.Internal;
                        }
                    }
                    // Reset so that a not-detected code during this run shows the retry box until
                    // the abort dialog is up.
                    this.skipNoModuleMessage = false;
                    strDialog = "AutoCalAbortDialog";
                    try
                    {
                        // The Cal A connect prompt appears only with the external ports test set
                        // on and autosense off. Its result is not used.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn && !this.UseAutoSense)
                        {
                            DialogResult response_ = System.Windows.Forms.MessageBox.Show(this, this.GetAppropropriatePortForCalA(),
                            "AutoCalModule", MessageBoxButtons.OK);
                        }
                        // CalMethod is set to AutoCal before the worker starts.
                        this.MTCalibrator.CalMethod = AC_MiddleTierPublic.MTEnum.CalMethod.AutoCal;
                        ((AutoCalAbortDlg)TableDialogController.DialogControl.DialogCollection[strDialog]).IsCalibration = true;
                        // Same condition that updateCalType copies into ACParams.isAdapterRemoval,
                        // which the completion handler uses to decide whether to count.
                        if (AutocalConfig[MTEnum.CalXConfig.Calibration1].IsAdapterRemovalMode && this.MTCalibrator.CalType != MTEnum.CalType.OnePort)
                        {
                            this.calCompleteForAdapter = 0;
                        }
                        // The abort dialog is opened only after the worker reports success, in
                        // m_TriggerAutocalWorker_RunWorkerCompleted.
                        m_TriggerAutocalWorker.RunWorkerAsync();
                    }
                    catch (Exception ex)
                    {
                        // A busy worker or a failed dialog cast ends here. The error is logged and
                        // the RF cal state is cleared.
                        WriteInfoToEventLog("Error perform AutoCal", ex);
                        setRFCalState(false);
                    }
                    break;
                default:
                    break;
            }
        }



        private void setRFCalState(bool setCalState)
        {
            // SetRFCalState is called only when the requested state differs from InRFCalState,
            // while SendCommit is set in every case.
            if (setCalState)
            {
                if (!this.MTCalibrator.InRFCalState) this.MTCalibrator.SetRFCalState(true);
            }
            else
            {
                if (this.MTCalibrator.InRFCalState) this.MTCalibrator.SetRFCalState(false);
            }
            SendCommit = true;
        }
        #endregion //MenuStrip Subfunctions
        #endregion //Functions
    }
}
