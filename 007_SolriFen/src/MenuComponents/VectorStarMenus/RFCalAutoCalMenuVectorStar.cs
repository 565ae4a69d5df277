/*
 * Shows the current automatic-calibration setup (cal type, port selection, thru type, adapter
 * position and module orientation per port) as read-only menu items, and starts the calibration.
 * SubscribeEvents attaches handlers to the RF calibrator and its ACParams when subscribe is true
 * and detaches them when it is false; those handlers and updateLocalVariables rewrite the menu
 * items through the update helpers. Begin Cal sets the autocal method and runs BeginCalibration on
 * a BackgroundWorker, whose completion either opens the abort dialog or leaves RF cal state.
 * Progress codes from the calibration thread are passed to the UI thread, where updateDialogs
 * turns them into prompts and, after a module move is confirmed, runs CalComplete(true) on a
 * second worker. CalCompleteEvent moves to RFCalTRMenu after one successful pass, or after two in
 * adapter-removal mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BrireZo;
using SolriFen;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.VectorStarDialogs;
using SolriFen.Utilities;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public partial class RFCalAutoCalMenuVectorStar : BaseMenuControl
    {
        /// <summary>
        /// Backing field for MTCalibrator. SubscribeEvents reassigns it from TrApp.RFCalibrator on
        /// every call, and almost every other member reads the calibrator through it, so those
        /// members depend on SubscribeEvents having run at least once.
        /// </summary>
        private IRFCalibrator calibrator;
        /// <summary>
        /// Cached copy of the calibrator's cal type, refreshed by updateLocalVariables and
        /// MTCalibrator_CalTypeEvent. SetOrientationVisibleItems reads this field while several
        /// other methods read MTCalibrator.CalType directly, so the two only agree after a refresh.
        /// </summary>
        private MTEnum.CalType calType;
        /// <summary>
        /// Written only through PortSelection so that the port text in calPortSelection is
        /// rewritten with it.
        /// </summary>
        private MTEnum.CalPort portSelection;
        /// <summary>
        /// When true, the orientation items show "Auto Sense" instead of a direction computed from
        /// the module's backwards flag.
        /// </summary>
        private bool useAutoSense;
        /// <summary>
        /// Backwards flag of the Config1 (Cal A) module at its active transmission port; true swaps
        /// the Left and Right port labels shown in port1Orientation.
        /// </summary>
        private bool acBoxBackwards;
        /// <summary>
        /// Same flag for the Config2 (Cal B) module; it drives the text of port2Orientation.
        /// </summary>
        private bool acBoxBackwardsB;

#region Properties

        /// <summary>
        /// Settable from outside, but SubscribeEvents overwrites it with TrApp.RFCalibrator each
        /// time it runs.
        /// </summary>
        public IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }

        public MTEnum.CalType CalType
        {
            get { return calType; }
            set { calType = value; }
        }
       

        public bool UseAutoSense
        {
            get { return useAutoSense; }
            set { useAutoSense = value; }
        }

        public bool ACBoxBackwards
        {
            get { return acBoxBackwards; }
            set { acBoxBackwards = value; }
        }

        public bool ACBoxBackwardsB
        {
            get { return acBoxBackwardsB; }
            set { acBoxBackwardsB = value; }
        }

        /// <summary>
        /// The setter always calls UpdatePortSelection, so even assigning the current value
        /// rewrites the calPortSelection text.
        /// </summary>
        public MTEnum.CalPort PortSelection
        {
            get { return portSelection; }
            set
            {
                portSelection = value;
                UpdatePortSelection();
            }
        }

        /// <summary>
        /// Indexed by PortNumberEnum to tell whether a port takes part in the current cal; it is
        /// read from the calibrator on each access, so it reflects any change made since the last
        /// refresh.
        /// </summary>
        private ICalPortUsed PortUsed
        {
            get { return MTCalibrator.IsPortUsedInCal; }
        }

        

        #endregion

        /// <summary>
        /// Last ACEnum code received from PercentCompleteChangeEvent. It is written on the
        /// calibration thread just before updateDialogs is invoked on the UI thread, and
        /// updateDialogs switches on it.
        /// </summary>
        public MTEnum.ACEnum errorMessage;
        /// <summary>
        /// Suppresses the "AutoCal Module was not detected" prompt. Begin Cal clears it; it is set
        /// once a calibration has actually started, either from the Retry path or from the trigger
        /// worker's completion.
        /// </summary>
        public bool skipNoModuleMessage = false;
        /// <summary>
        /// Counts successful CalCompleteEvents in adapter-removal mode. Begin Cal resets it to 0
        /// when Config1 is in adapter-removal mode and the type is not reflection-only, and the
        /// menu changes only when it reaches exactly 2.
        /// </summary>
        int calCompleteForAdapter = 0;
        
        /// <summary>
        /// Runs ACParams.CalComplete(true) off the UI thread after the user confirms a module move.
        /// RunWorkerAsync throws InvalidOperationException if a previous run is still busy; that
        /// exception is caught and logged in updateDialogs.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_CalCompleteWorker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Runs ACParams.BeginCalibration off the UI thread and hands its bool result to
        /// m_TriggerAutocalWorker_RunWorkerCompleted through e.Result.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_TriggerAutocalWorker = new System.ComponentModel.BackgroundWorker();
        

        #region ***** Construction and Destruction *****

        /// <summary>
        /// Sets the orientation items before any calibrator is attached. When IsVesuvius is set,
        /// ports 3 and 4 are hidden, and ports 1 and 2 are also hidden unless IsKrakatoa is set;
        /// otherwise all four stay visible but disabled. moduleOrientSel is hidden in both
        /// branches. SetOrientationVisibleItems later recomputes this visibility once the cal type
        /// is known.
        /// </summary>
        public RFCalAutoCalMenuVectorStar()
        {
            InitializeComponent();

			if (IsVesuvius)
			{
				port3Orientation.Visible = false;
				port3OrientationSeparator.Visible = false;
				port4Orientation.Visible = false;
				port4OrientationSeparator.Visible = false;

				if (!IsKrakatoa)
				{
					port1Orientation.Visible = false;
					port2Orientation.Visible = false;
					port2OrientationSeparator.Visible = false;
				}
				//No module Orient selection for Vesuvius
				moduleOrientSel.Visible = false;
				moduleOrientSelSeparator.Visible = false;
			}
			else
			{
				port1Orientation.Enabled = false;
				port2Orientation.Enabled = false;
				port3Orientation.Enabled = false;
				port4Orientation.Enabled = false;
				moduleOrientSel.Visible = false;
				moduleOrientSelSeparator.Visible = false;
			}

        }

        #endregion

        #region ***** Subscribe Events*****

        private bool IgnoreSubscribe()
        {
            bool ret = false;

            return ret;
        }

        /// <summary>
        /// MTCalibrator is reassigned before either branch, so both attaching and detaching use the
        /// calibrator that is current at this call. When attaching, a non-autocal method is first
        /// replaced by the previous autocal method. The calibrator and worker handlers are then
        /// attached, the instruction table is shown, and updateLocalVariables runs last so it reads
        /// values with all handlers already in place. Detaching builds new delegate instances; C#
        /// delegate removal matches on target and method, so these remove the handlers that were
        /// added.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The false indicates we are not using ActiveTrace
            base.SubscribeEventsWithoutActiveTrace(subscribe);

			MTCalibrator = TrApp.RFCalibrator;

            if (subscribe == true)
            {
                // When the calibrator's current method is not an autocal method,
                // AssignPrevACCalMethod is called so that the rest of this menu reads autocal
                // settings.
                if (!MTCalibrator.CheckIFAutocal(MTCalibrator.CalMethod))
                {
                    MTCalibrator.AssignPrevACCalMethod();
                }

                // add your subscribe stuff here
                MTCalibrator.CalTypeEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.useAutoSenseEvent += new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent += new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent += new EventHandler(ACParams_AdapterToLeftEvent);
                // The adapter-removal handler is attached only when the cal type is not
                // reflection-only; the detach branch applies the same test to the cal type at that
                // time.
                if (MTCalibrator.CalType != MTEnum.CalType.ONE_PORT_CAL_REFLECTION_ONLY) MTCalibrator.ACParams.isAdapterRemovalEvent += new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent += new EventHandler(ACParams_useTrueThruEvent);
                // Port-selection changes reuse the cal-type handler because both need the cal
                // type, the port selection and the thru type read again.
                MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalTypeEvent);
                
                // Raised from a non-UI thread (see the handler), so the handler marshals its work
                // to the UI thread.
                MTCalibrator.ACParams.PercentCompleteChangeEvent += new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
                MTCalibrator.ACParams.MessageDisplayRequestToGUI += new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, string>>(ACParams_MessageDisplayRequestToGUI);

                // The worker handlers are attached here and removed in the detach branch, so
                // repeated activations do not add the same DoWork handler more than once.
                SubscribeAutoCalBackgroundWorkerEvents(true);

                this.SendCommit = true;
                MTCalibrator.CalCompleteEvent += new EventHandler<ThreeParamEventArgs<bool>>(MTCalibrator_CalCompleteEvent);

                // The table is changed first and then made visible, so the AutoCal instructions
                // are what appear.
                this.TableDialogController.ChangeTable("AutoCalInstrucTableVectorStar");
                this.TableDialogController.TableVisible = true;
                // Runs after every handler is attached, so any change the calibrator reports
                // during the refresh reaches this menu.
                updateLocalVariables();
			}
			else
			{
                MTCalibrator.CalTypeEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalTypeEvent);
                MTCalibrator.ACParams.useAutoSenseEvent -= new EventHandler(ACParams_useAutoSenseEvent);
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= new EventHandler(ACParams_ACBoxBackwardsEvent);
                MTCalibrator.ACParams.AdapterToLeftEvent -= new EventHandler(ACParams_AdapterToLeftEvent);
                if (MTCalibrator.CalType != MTEnum.CalType.ONE_PORT_CAL_REFLECTION_ONLY ) MTCalibrator.ACParams.isAdapterRemovalEvent -= new EventHandler(ACParams_isAdapterRemovalEvent);
                MTCalibrator.ACParams.useTrueThruEvent -= new EventHandler(ACParams_useTrueThruEvent);
                MTCalibrator.ACParams.PercentCompleteChangeEvent -= new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, int>>(ACParams_PercentCompleteChangeEvent);
                MTCalibrator.ACParams.MessageDisplayRequestToGUI -= new EventHandler<TwoParamEventArgs<MTEnum.ACEnum, string>>(ACParams_MessageDisplayRequestToGUI);

                SubscribeAutoCalBackgroundWorkerEvents(false);

				// RF cal state is left before CalCompleteEvent is detached; setRFCalState only
				// calls the calibrator if the state actually differs.
				setRFCalState(false);
                MTCalibrator.CalCompleteEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MTCalibrator_CalCompleteEvent);
                
                // The table is hidden here only when the AutoCal instruction table is the active
                // one; ChangeTableVisible(false) on the next line runs in either case.
                if (this.TableDialogController.TableControl.Visible)
                {
                    if (this.TableDialogController.ActiveTableName.CompareTo("AutoCalInstrucTableVectorStar") == 0)
                        this.TableDialogController.TableVisible = false;
                }
                this.TableDialogController.ChangeTableVisible(false);
			}
        }

        #endregion

        /// <summary>
        /// Shows the text in Arg2 in a plain modal message box; Arg1 is not read, and the call
        /// blocks until the box is closed.
        /// </summary>
        private void ACParams_MessageDisplayRequestToGUI(object sender, TwoParamEventArgs<ACEnum, string> e)
        {
            DialogResult outDlg = System.Windows.Forms.MessageBox.Show(e.Arg2);
            if (outDlg == DialogResult.OK)
            {
                
            }
        }

        #region ***** Event Handlers *****

        /// <summary>
        /// Casts the EventArgs to ThreeParamEventArgs&lt;bool&gt;, which throws
        /// InvalidCastException for any other argument type. The cal-type text is refreshed first,
        /// because updateCalType copies the Config1 adapter-removal mode into ACParams. After that,
        /// the adapter position item is shown or hidden according to ParamValue.
        /// </summary>
        private void ACParams_isAdapterRemovalEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> threeParam = (ThreeParamEventArgs<bool>)e;

            updateCalType();
            if (threeParam.ParamValue == true)
            {
                this.adaptorPositionSel.Visible = true;
            }
            else
            {
                this.adaptorPositionSel.Visible = false;
            }
        }

        /// <summary>
        /// A true ParamValue marks a finished pass. In adapter-removal mode with a non-reflection
        /// type, the first pass raises the count to 1 and the second raises it to 2, which switches
        /// to RFCalTRMenu; a third pass would make it 3 and not switch again. In every other case
        /// the first true value switches. Whatever the outcome, RF cal state is left if it is set.
        /// </summary>
        void MTCalibrator_CalCompleteEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            if ((e.ParamValue == true) && (MTCalibrator.ACParams.isAdapterRemoval == true) && (MTCalibrator.CalType != CalType.ONE_PORT_CAL_REFLECTION_ONLY))
            {
                calCompleteForAdapter++;
                if (calCompleteForAdapter == 2)
                {
                    this.changeMenu("RFCalTRMenu", false);
                }
            }
            else if (e.ParamValue == true)
            {
                this.changeMenu("RFCalTRMenu", false);
            }
            // This runs even when ParamValue is false, so a failed pass also takes the calibrator
            // out of RF cal state.
            if (MTCalibrator.InRFCalState == true)
            {
                MTCalibrator.SetRFCalState(false);
                this.SendCommit = true;
            }
        }

        private void ACParams_useTrueThruEvent(object sender, EventArgs e)
        {
            updateThruType();
        }

        private void ACParams_AdapterToLeftEvent(object sender, EventArgs e)
        {
            updateAdapterPosition();
        }

        /// <summary>
        /// PortSelection is assigned through its setter so the port text is rewritten. Orientation
        /// and thru-type visibility are not recomputed here; only updateLocalVariables does that.
        /// </summary>
        private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
            CalType = MTCalibrator.CalType;
            PortSelection = MTCalibrator.PortSelection;

            updateCalType();
            updateThruType();
        }

        /// <summary>
        /// Stores the new Config1 backwards flag and then rewrites the orientation texts, which
        /// depend on it.
        /// </summary>
        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> threeParam = (ThreeParamEventArgs<bool>)e;
            this.ACBoxBackwards = threeParam.ParamValue;
            updateAutoSenseStatus();
        }

        /// <summary>
        /// Stores the new AutoSense flag and then rewrites the orientation texts, which switch to
        /// or from "Auto Sense" according to it.
        /// </summary>
        void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> threeParam = (ThreeParamEventArgs<bool>)e;
            this.UseAutoSense = threeParam.ParamValue;
            updateAutoSenseStatus();
        }

        /// <summary>
        /// Only Arg1 (the ACEnum code) is used; the percent value in Arg2 is not read.
        /// Control.Invoke is synchronous, so the calibration thread waits here until updateDialogs,
        /// including any modal message box it opens, has returned.
        /// </summary>
        private void ACParams_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<MTEnum.ACEnum, int> e)
        {
            //This method is in a worker thread, so lets set the data then raise
                // a new event back at the GUI thread
            errorMessage = e.Arg1;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(updateDialogs));
            }
            else
                updateDialogs();
         }

        /// <summary>
        /// Turns a port-change code into the port text placed in the connect prompt. For example,
        /// CHANGE_VNA_PORT13TO_AUTOCAL gives "Ports 1 &amp; 3", so the prompt reads "Please connect
        /// the AutoCal module to Ports 1 &amp; 3 and click OK to proceed." Any other code gives
        /// "the next port(pair)".
        /// </summary>
        private string HandleModuleChangeRequest(ACEnum eACEnum)
        {
            string message = null;
            switch (eACEnum)
            {
                case ACEnum.CHANGE_VNA_PORT1TO_AUTOCAL :
                    message = "Port1";
                    break;
                case ACEnum.CHANGE_VNA_PORT2TO_AUTOCAL :
                    message = "Port2";
                    break;
                case ACEnum.CHANGE_VNA_PORT3TO_AUTOCAL :
                    message = "Port3";
                    break;
                case ACEnum.CHANGE_VNA_PORT4TO_AUTOCAL :
                    message = "Port4";
                    break;
                case ACEnum.CHANGE_VNA_PORT12TO_AUTOCAL :
                    message = "Ports 1 & 2";
                    break;
                case ACEnum.CHANGE_VNA_PORT13TO_AUTOCAL :
                    message = "Ports 1 & 3";
                    break;
                case ACEnum.CHANGE_VNA_PORT14TO_AUTOCAL :
                    message = "Ports 1 & 4";
                    break;
                case ACEnum.CHANGE_VNA_PORT23TO_AUTOCAL :
                    message = "Ports 2 & 3";
                    break;
                case ACEnum.CHANGE_VNA_PORT24TO_AUTOCAL :
                    message = "Ports 2 & 4";
                    break;
                case ACEnum.CHANGE_VNA_PORT34TO_AUTOCAL :
                    message = "Ports 3 & 4";
                    break;
                default :
                    message = "the next port(pair)";
                    break;
            }
            return message;
        }

        /// <summary>
        /// Runs on the UI thread and acts on errorMessage. Error codes show message boxes whose
        /// result goes into dlgRes, and only the not-detected box offers Retry. Port-change codes
        /// prompt the user and, on OK, start the CalComplete worker. The SOLT retry code opens the
        /// orientation dialog. Codes that are not listed do nothing. After the switch, a Retry
        /// restarts the calibration on this thread, and any exception is logged rather than
        /// rethrown.
        /// </summary>
        private void updateDialogs()
        {
            DialogResult dlgRes = DialogResult.None;
            string dlgName = "";
            DialogResult dlgResult = DialogResult.None;
            string strMessage = String.Empty;
            try
            {
                switch (errorMessage)
                {
                    case MTEnum.ACEnum.AUTOCAL_NOT_DETECTED:
                        // Once a calibration has started, later not-detected reports are ignored;
                        // dlgRes then stays None, so the Retry block below does not run.
                        if (!skipNoModuleMessage)
                        {
                            dlgRes = System.Windows.Forms.MessageBox.Show(this, "AutoCal Module was not detected.\n\nPlease check serial cable and power connection.  Press <Retry> to continue\nor press <Cancel> to abort.", "AutoCal Module Not Detected", System.Windows.Forms.MessageBoxButtons.RetryCancel, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                        break;
                    case MTEnum.ACEnum.CHR_FILE_NOT_FOUND_ONE_PORT:
                        dlgRes = System.Windows.Forms.MessageBox.Show(this, "Characterization file was not found.  Calibration will be terminated.", "Characterization File Not Found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case MTEnum.ACEnum.CHR_FILE_NOT_FOUND_TWO_PORT_C1:
                        dlgRes = System.Windows.Forms.MessageBox.Show(this, "No matching characterization file can be found.  Please reload the file.", "Characterization File Not Found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case MTEnum.ACEnum.NO_AUTOSENSE_ONE_PORT:
                        dlgRes = System.Windows.Forms.MessageBox.Show(this, "AutoSense is not allowed for this module.", "Operation Not Allowed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    // IsCalibration is set before ChangeDialog, so the orientation dialog already
                    // has the flag when it is shown.
                    case MTEnum.ACEnum.SOLT_CAL_RETRY_ONE_PORT:
                        dlgName = "AutoCalModuleOrientDialog";
                        ((AutoCalModuleOrientationDlg)this.TableDialogController.DialogControl.DialogCollection[dlgName]).IsCalibration = true;
                        this.TableDialogController.ChangeDialog(dlgName);
                        break;
                    case MTEnum.ACEnum.OUT_OF_CAL_3GHZ_SPAN_RANGE_ONE_PORT:
                        dlgRes = System.Windows.Forms.MessageBox.Show(this, "Calibration range exceeded the characterized frequency range.", "Operation Not Allowed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case MTEnum.ACEnum.CHANGE_VNA_PORT1TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT2TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT3TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT4TO_AUTOCAL:
                        strMessage = HandleModuleChangeRequest(errorMessage);
                        dlgResult = System.Windows.Forms.MessageBox.Show(this,
                            "Please connect the AutoCal module to " + strMessage + " and click OK to proceed.",
                            "AutoCalModule", MessageBoxButtons.OK);
                        // CalComplete runs on a worker so the UI thread returns from Invoke; if
                        // that worker is still busy, RunWorkerAsync throws and the catch below
                        // logs the error.
                        if (dlgResult == DialogResult.OK)
                        {
                            //Send a CalComplete(true) and moveondoit;
                            m_CalCompleteWorker.RunWorkerAsync();
                        }
                        break;
                    case MTEnum.ACEnum.CHANGE_VNA_PORT12TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT13TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT14TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT23TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT24TO_AUTOCAL:
                    case MTEnum.ACEnum.CHANGE_VNA_PORT34TO_AUTOCAL:
                        // With the external ports test set on and AutoSense off, the prompt comes
                        // from GetAppropriatePortForCalB, which names the Cal B orientation text
                        // (for example "Left=P3;Right=P4") instead of a port pair.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn && !UseAutoSense)
                        {
                            dlgResult = System.Windows.Forms.MessageBox.Show(this, this.GetAppropriatePortForCalB(),
                                "AutoCalModule", MessageBoxButtons.OK);
                        }
                        else
                        {
                            strMessage = HandleModuleChangeRequest(errorMessage);
                            dlgResult = System.Windows.Forms.MessageBox.Show(this,
                                "Please connect the AutoCal module to " + strMessage + " and click OK to proceed.",
                                "AutoCalModule", MessageBoxButtons.OK);
                        }
                        if (dlgResult == DialogResult.OK)
                        {
                            //Send a CalComplete(true) and moveondoit;
                            m_CalCompleteWorker.RunWorkerAsync();
                        }
                        break;
                }
                // Only the not-detected box can return Retry. For non-reflection types in
                // adapter-removal mode, adapter removal is set up again before BeginCalibration;
                // on success the abort dialog is shown and later not-detected prompts are
                // suppressed.
                if (dlgRes == DialogResult.Retry)
                {
                    if (MTCalibrator.CalType != CalType.ONE_PORT_CAL_REFLECTION_ONLY )
                    {
                        if (MTCalibrator.ACParams.isAdapterRemoval == true)
                        {
                            MTCalibrator.ACParams.SetupAdapterRemoval();
                        }
                    }
                    // Unlike Begin Cal, this call runs BeginCalibration directly on the UI thread,
                    // so the menu does not respond until it returns.
                    if (MTCalibrator.ACParams.BeginCalibration() == true)
                    {
                        dlgName = "AutoCalAbortDialogVectorStar";
                        ((AutoCalAbortDlgVectorStar)this.TableDialogController.DialogControl.DialogCollection[dlgName]).IsCalibration = true;
                        this.TableDialogController.ChangeDialog(dlgName);
                        skipNoModuleMessage = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialogs or from the calibrator are logged and swallowed, so
                // the menu stays open in its current state.
                this.WriteErrorToEventLog(ex.Message);
            }
       
        }

        /// <summary>
        /// If cancellation is pending, the work is marked cancelled and CalComplete is not called;
        /// otherwise ACParams.CalComplete(true) tells the calibrator that the requested module move
        /// is done.
        /// </summary>
        private void CallCalComplete(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            if (bgWorker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                this.MTCalibrator.ACParams.CalComplete(true);
            }
        }

        #endregion

        #region ***** Background Worker for Subscribing Autocal Events *****
        /// <summary>
        /// Adds or removes the DoWork handlers and the trigger worker's completion handler as one
        /// set; the new delegate instances used for removal match the ones added, because delegate
        /// equality is by target and method.
        /// </summary>
        private void SubscribeAutoCalBackgroundWorkerEvents(bool bsubscribe)
        {
            if (bsubscribe == true)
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
        /// Because the trigger worker is started from the UI thread, this handler runs there as
        /// well. A true result shows the abort dialog and suppresses later not-detected prompts. A
        /// false result, for example when BeginCalibration returns false, leaves RF cal state and
        /// logs the failure.
        /// </summary>
        void m_TriggerAutocalWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker thread sets Result on both the normal path and the VNASystemException
            // path. If DoWork was cancelled or threw anything else, the result is taken as false.
            bool result = (e.Error == null && !e.Cancelled) ? (bool)e.Result : false;            

            if (result == true)
            {
                this.TableDialogController.ChangeDialog("AutoCalAbortDialogVectorStar");
                this.skipNoModuleMessage = true;                
            }
            else
            {
                setRFCalState(false);
                WriteErrorToEventLog("Failed to initialize Autocal");
            }
        }

        void m_TriggerAutocalWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            CallAutocalTrigger(worker, e);
        }

        void m_CalCompleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            CallCalComplete(worker, e);
        }

        /// <summary>
        /// Runs on the trigger worker's thread. Only VNASystemException is caught here: it is
        /// logged to the service log and turned into a false result. Any other exception ends up in
        /// e.Error, which the completion handler also treats as false.
        /// </summary>
        private void CallAutocalTrigger(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            try
            {
                if (bgWorker.CancellationPending == true)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Result = MTCalibrator.ACParams.BeginCalibration();                    
                }
            }
            catch (AC_MiddleTierPublic.VNAException.VNASystemException vse)
            {
                ELWrapper.WriteErrorToServiceLog("AutoCal Calibration failed due to the following reason : " + vse.Message);
                e.Result = false;
            }
        }
        #endregion

        //end background worker methods

        #region ***** Update Local Variables  *****
        private IAutoCalConfigColl AutocalConfig
        {
            get
            {
                // The configuration collection is read from the calibrator on each access; Config1
                // holds the Cal A settings and Config2 the Cal B settings.
                return MTCalibrator.AutoCalConfigColl;
            }
        }

        /// <summary>
        /// First rewrites the orientation texts, then sets labels and visibility from the cached
        /// calType. For reflection-only calibrations, IsVesuvius without IsKrakatoa shows only port
        /// 1; IsKrakatoa shows ports 1 and 2 according to PortUsed; other instruments show each of
        /// the four ports according to PortUsed. For other types, ports 3 and 4 are hidden, and
        /// ports 1 and 2 act as the Cal A and Cal B items.
        /// </summary>
        private void SetOrientationVisibleItems()
        {
            updateAutoSenseStatus();
          
            if (calType == CalType.ONE_PORT_CAL_REFLECTION_ONLY)
            {
                // The labels are reset here because the non-reflection branch renames these same
                // items to Cal A, Cal B or Module Orientation.
                port1Orientation.ParamLabel = "Port 1 Orientation";
                port2Orientation.ParamLabel = "Port 2 Orientation";

                if (IsVesuvius)
                {
                    if (!IsKrakatoa)
                    {
                        port1Orientation.Visible = true;
                        port1OrientationSeparator.Visible = true;

                        port2Orientation.Visible = false;
                        port2OrientationSeparator.Visible = false;
                    }
                    else
                    {
                        if (PortUsed[MTEnum.PortNumberEnum.Port_1])
                        {
                            port1Orientation.Visible = true;
                            port1OrientationSeparator.Visible = true;
                        }
                        else
                        {
                            port1Orientation.Visible = false;
                            port1OrientationSeparator.Visible = false;
                        }

                        if (PortUsed[MTEnum.PortNumberEnum.Port_2])
                        {
                            port2Orientation.Visible = true;
                            port2OrientationSeparator.Visible = true;
                        }
                        else
                        {
                            port2Orientation.Visible = false;
                            port2OrientationSeparator.Visible = false;
                        }
                    }
                    port3OrientationSeparator.Visible = false;
                    port3Orientation.Visible = false;
                    port4OrientationSeparator.Visible = false;
                    port4Orientation.Visible = false;

                }
                else
                {
                    if (PortUsed[MTEnum.PortNumberEnum.Port_1])
                    {
                        port1Orientation.Visible = true;
                        port1OrientationSeparator.Visible = true;
                    }
                    else
                    {
                        port1Orientation.Visible = false;
                        port1OrientationSeparator.Visible = false;
                    }

                    if (PortUsed[MTEnum.PortNumberEnum.Port_2])
                    {
                        port2Orientation.Visible = true;
                        port2OrientationSeparator.Visible = true;
                    }
                    else
                    {
                        port2Orientation.Visible = false;
                        port2OrientationSeparator.Visible = false;
                    }

                    if (PortUsed[MTEnum.PortNumberEnum.Port_3])
                    {
                        port3Orientation.Visible = true;
                        port3OrientationSeparator.Visible = true;
                    }
                    else
                    {
                        port3Orientation.Visible = false;
                        port3OrientationSeparator.Visible = false;
                    }

                    if (PortUsed[MTEnum.PortNumberEnum.Port_4])
                    {
                        port4Orientation.Visible = true;
                        port4OrientationSeparator.Visible = true;
                    }
                    else
                    {
                        port4Orientation.Visible = false;
                        port4OrientationSeparator.Visible = false;
                    }

                }
            }
            else
            {
                port3Orientation.Visible = false;
                port3OrientationSeparator.Visible = false;
                port4Orientation.Visible = false;
                port4OrientationSeparator.Visible = false;

                // For example, FULL_TWO_PORT with Config2 unused leaves only port1Orientation
                // visible, labelled "Module Orientation"; FOUR_PORT_CAL always shows both Cal A
                // and Cal B.
                if (AutocalConfig[MTEnum.CalXConfig.Config2].CalUsed == true || MTCalibrator.CalType == CalType.FOUR_PORT_CAL)
                {
                    port1Orientation.Visible = true;
                    port1OrientationSeparator.Visible = true;
                    port1Orientation.ParamLabel = "Cal A Orientation";

                    port2Orientation.Visible = true;
                    port2OrientationSeparator.Visible = true;
                    port2Orientation.ParamLabel = "Cal B Orientation";
                }
                else
                {
                    port1Orientation.ParamLabel = "Module Orientation";
                    port1Orientation.Visible = true;
                    port1OrientationSeparator.Visible = true;

                    port2Orientation.Visible = false;
                    port2OrientationSeparator.Visible = false;
                }

            }
        }

        /// <summary>
        /// Sets thru-type visibility by cal type: FOUR_PORT_CAL shows both items; the two-port
        /// types always show A and show B only with the external test set on and the Config2 subset
        /// in use; the one-port types hide both. Types that are not listed, such as TWO_PORT_LRL,
        /// leave visibility as it was. Orientation items are then recomputed in every case.
        /// </summary>
        private void SetVisibleItems()
        {
            switch (CalType)
            {
                case CalType.FOUR_PORT_CAL : //Four Port
                    thruTypeSel.Visible = true;
                    thruTypeSelSeparator.Visible = true;
                    thruTypeSelB.Visible = true;
                    thruTypeSelBSeparator.Visible = true;
                    break;
                case CalType.FULL_TWO_PORT :  //Full Two Port
                case CalType.TRAD_TWO_PORT :
                    thruTypeSel.Visible = true;
                    thruTypeSelSeparator.Visible = true;
                    // Without the external ports test set, only one thru-type item is shown for
                    // two-port calibrations.
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Config2].IsUsed)
                        {
                            thruTypeSelB.Visible = true;
                            thruTypeSelBSeparator.Visible = true;
                        }
                        else
                        {
                            thruTypeSelB.Visible = false;
                            thruTypeSelBSeparator.Visible = false;
                        }
                    }
                    else
                    {
                        thruTypeSelB.Visible = false;
                        thruTypeSelBSeparator.Visible = false;
                    }
                    break;
                case CalType.ONE_PORT_CAL_REFLECTION_ONLY : //one Port
                case CalType.ONE_PORT_CAL_BOTH_REFL_TRAN :  //1-Path 2-Port
                case CalType.ONE_PORT_CAL_TRANS_ONLY :  //1-Path 2-Port
                    thruTypeSel.Visible = false;
                    thruTypeSelSeparator.Visible = false;
                    thruTypeSelB.Visible = false;
                    thruTypeSelBSeparator.Visible = false;
                    break;
                default :
                    break;
            }
            SetOrientationVisibleItems();
        }

        /// <summary>
        /// The base refresh runs first. Then the cal type and both backwards flags are read,
        /// AutoSense is settled, and the port selection is assigned. Texts are written next, and
        /// SetVisibleItems runs last because it calls updateAutoSenseStatus, which reads the flags
        /// set above.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();

            CalType = MTCalibrator.CalType;

            IAutoCalParams aCP = AutocalConfig[MTEnum.CalXConfig.Config1];
            // The active transmission port is cast to CalPort, so its numeric value must name the
            // matching CalPort member for the lookup to hit the right port.
            this.ACBoxBackwards = aCP.GetACBoxBackwards((MTEnum.CalPort)AutocalConfig[MTEnum.CalXConfig.Config1].ActiveTransmissionPort);
            
            aCP = AutocalConfig[MTEnum.CalXConfig.Config2];
            this.ACBoxBackwardsB = aCP.GetACBoxBackwards((MTEnum.CalPort)AutocalConfig[MTEnum.CalXConfig.Config2].ActiveTransmissionPort);

            // For IsVesuvius with a reflection-only cal, AutoSense is forced off both here and in
            // the calibrator's ACParams, so anything else that reads ACParams.useAutoSense also
            // sees false.
            if ((this.IsVesuvius) && (CalType == MTEnum.CalType.ONE_PORT_CAL_REFLECTION_ONLY))
            {
                this.UseAutoSense = false;
                MTCalibrator.ACParams.useAutoSense = false;
            }
            else
            {
                this.UseAutoSense = MTCalibrator.ACParams.useAutoSense;
            }
            this.PortSelection = MTCalibrator.PortSelection;
            updateCalType();
            updateThruType();
            updateAdapterPosition();
            SetVisibleItems();
        }

        /// <summary>
        /// Writes the selected ports as a comma list; for example, Port_134 gives "1,3,4". A value
        /// that matches no case keeps the initial "1".
        /// </summary>
        private void UpdatePortSelection()
        {
            string strPort = "1";

            switch (PortSelection)
            {
                case CalPort.Port_1 :
                    strPort = "1";
                    break;
                case CalPort.Port_12 :
                    strPort = "1,2";
                    break;
                case CalPort.Port_123 :
                    strPort = "1,2,3";
                    break;
                case CalPort.Port_124 :
                    strPort = "1,2,4";
                    break;
                case CalPort.Port_13 :
                    strPort = "1,3";
                    break;
                case CalPort.Port_134 :
                    strPort = "1,3,4";
                    break;
                case CalPort.Port_14 :
                    strPort = "1,4";
                    break;
                case CalPort.Port_2 :
                    strPort = "2";
                    break;
                case CalPort.Port_23 :
                    strPort = "2,3";
                    break;
                case CalPort.Port_24 :
                    strPort = "2,4";
                    break;
                case CalPort.Port_3 :
                    strPort = "3";
                    break;
                case CalPort.Port_34 :
                    strPort = "3,4";
                    break;
                case CalPort.Port_4 :
                    strPort = "4";
                    break;
                case MTEnum.CalPort.Port_1234:
                    strPort = "1,2,3,4";
                    break;
                case MTEnum.CalPort.Port_234:
                    strPort = "2,3,4";
                    break;
                default :
                    break;
            }

            this.calPortSelection.Selection = strPort;
        }

        /// <summary>
        /// For non-reflection types, this copies the Config1 adapter-removal mode into
        /// ACParams.isAdapterRemoval, which updateAdapterPosition, CalCompleteEvent and the Retry
        /// path read later. For reflection-only calibrations the flag is left untouched, and every
        /// reader also checks the type. The adapter test reads the calibrator's cal type, while the
        /// switch reads the cached CalType.
        /// </summary>
        private void updateCalType()
        {
            if (MTCalibrator.CalType != CalType.ONE_PORT_CAL_REFLECTION_ONLY)
            {
                MTCalibrator.ACParams.isAdapterRemoval = AutocalConfig[CalXConfig.Config1].IsAdapterRemovalMode;
            }
            if ((MTCalibrator.ACParams.isAdapterRemoval == true) && (MTCalibrator.CalType != CalType.ONE_PORT_CAL_REFLECTION_ONLY))
            {
                calTypeSel.Selection = "Adapter Removal";
            }
            else
            {
                // Types that are not listed, for example TWO_PORT_LRL, fall to the default branch
                // and are shown as a two-port calibration.
                switch (CalType)
                {
                    case CalType.FOUR_PORT_CAL: //Four Port
                        calTypeSel.Selection = "Four Port Cal";
                        break;
                    case CalType.ONE_PORT_CAL_REFLECTION_ONLY: //one Port
                    case CalType.ONE_PORT_CAL_BOTH_REFL_TRAN :
                    case CalType.ONE_PORT_CAL_TRANS_ONLY:
                        calTypeSel.Selection = "One Port Cal/s";
                        break;
                    case CalType.FULL_TWO_PORT: //Full Two Port
                    case CalType.TRAD_TWO_PORT:
                    default:
                        // For example, FULL_TWO_PORT on an instrument with IsVesuvius set and
                        // IsKrakatoa not set shows "1-Path 2-Port".
                        if (IsVesuvius)
                        {
                            if (!IsKrakatoa)
                                calTypeSel.Selection = "1-Path 2-Port";
                            else
                                calTypeSel.Selection = "Two Port Cal/s";
                        }
                        else
                        {
                            calTypeSel.Selection = "Two Port Cal/s";
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// For FULL_TWO_PORT, LRL, TRL and FOUR_PORT_CAL, each config shows "True Thru" when its
        /// TrueReciprocalSetup is TrueThru and "Internal" otherwise. Reflection-only shows "Not
        /// Used". Every other type, including TRAD_TWO_PORT, shows "Internal" and leaves
        /// thruTypeSelB unchanged.
        /// </summary>
        private void updateThruType()
        {
            switch (MTCalibrator.CalType)
            {
                case CalType.FULL_TWO_PORT: //Full Two Port
                case CalType.TWO_PORT_LRL:
                case CalType.TWO_PORT_TRL:
                case CalType.FOUR_PORT_CAL: //Four Port
                    if (AutocalConfig[MTEnum.CalXConfig.Config1].TrueReciprocalSetup == AC_MiddleTierPublic.MTEnum.TrueReciprocal.TrueThru)
                        thruTypeSel.Selection = "True Thru";
                    else
                        thruTypeSel.Selection = "Internal";


                    if (AutocalConfig[CalXConfig.Config2].TrueReciprocalSetup == AC_MiddleTierPublic.MTEnum.TrueReciprocal.TrueThru)
                        thruTypeSelB.Selection = "True Thru";
                    else
                        thruTypeSelB.Selection = "Internal";
                    break;
                case CalType.ONE_PORT_CAL_REFLECTION_ONLY: //one Port
                    thruTypeSel.Selection = "Not Used";
                    break;
                default:
                    thruTypeSel.Selection = "Internal";
                    break;
            }
        }
        #endregion

        #region *** update Orientation items for auto sense ****

        /// <summary>
        /// Gives the short port name used in the orientation text, "P1" to "P4", and an empty
        /// string for any other value.
        /// </summary>
        string GetAppropPort(MTEnum.PortNumberEnum p)
        {
            string portStr = "";

            switch(p)
            {
                case MTEnum.PortNumberEnum.Port_1 :
                    portStr = "P1";
                    break;
                case MTEnum.PortNumberEnum.Port_2 :
                    portStr = "P2";
                    break;
                case MTEnum.PortNumberEnum.Port_3 :
                    portStr = "P3";
                    break;
                case MTEnum.PortNumberEnum.Port_4 :
                    portStr = "P4";
                    break;
                default:
                    break;
            }
            return portStr;
        }

        /// <summary>
        /// Returns the orientation item for a port and falls back to port1Orientation for any other
        /// value.
        /// </summary>
        SelectionRMenuItem GetAppropOrientationItem(MTEnum.PortNumberEnum p)
        {
            SelectionRMenuItem item = port1Orientation;

            switch(p)
            {
                case MTEnum.PortNumberEnum.Port_1 :
                    item = port1Orientation;
                    break;
                case MTEnum.PortNumberEnum.Port_2 :
                    item = port2Orientation;
                    break;
                case MTEnum.PortNumberEnum.Port_3 :
                    item = port3Orientation;
                    break;
                case MTEnum.PortNumberEnum.Port_4 :
                    item = port4Orientation; ;
                    break;
                default:
                    break;
            }
            return item;
        }

        /// <summary>
        /// A module that is not backwards reads "Left" and a backwards module reads "Right".
        /// </summary>
        string GetAppropriateDirection(bool backward)
        {
            string direction = "Left";

            if (backward) direction = "Right";
            return direction;

        }

        /// <summary>
        /// With AutoSense on, all four items show "Auto Sense", hidden ones included. Otherwise
        /// each port used in the cal shows the direction from Config1's backwards flag for that
        /// port; for example, a backwards module on port 3 gives "Right". Ports that are not used
        /// keep their previous text. Every port reads Config1, including ports 3 and 4.
        /// </summary>
        private void updateOnePortAutoSense()
        {
            if (UseAutoSense)
            {
                port1Orientation.Selection = "Auto Sense";
                port2Orientation.Selection = "Auto Sense";
                port3Orientation.Selection = "Auto Sense";
                port4Orientation.Selection = "Auto Sense";

            }
            else
            {
                bool threeGhzOnePort = false;
                
                if (PortUsed[MTEnum.PortNumberEnum.Port_1])
                {
                    threeGhzOnePort = AutocalConfig[MTEnum.CalXConfig.Config1].GetACBoxBackwards(MTEnum.CalPort.Port_1);
                    port1Orientation.Selection = GetAppropriateDirection(threeGhzOnePort);
                }
                
                if (PortUsed[MTEnum.PortNumberEnum.Port_2])
                {
                    threeGhzOnePort = AutocalConfig[MTEnum.CalXConfig.Config1].GetACBoxBackwards(MTEnum.CalPort.Port_2);
                    port2Orientation.Selection = GetAppropriateDirection(threeGhzOnePort);
                }
                
                if (PortUsed[MTEnum.PortNumberEnum.Port_3])
                {
                    threeGhzOnePort = AutocalConfig[MTEnum.CalXConfig.Config1].GetACBoxBackwards(MTEnum.CalPort.Port_3);
                    port3Orientation.Selection = GetAppropriateDirection(threeGhzOnePort);
                }

                if (PortUsed[MTEnum.PortNumberEnum.Port_4])
                {
                    threeGhzOnePort = AutocalConfig[MTEnum.CalXConfig.Config1].GetACBoxBackwards(MTEnum.CalPort.Port_4);
                    port4Orientation.Selection = GetAppropriateDirection(threeGhzOnePort);
                }
            }
        }

        /// <summary>
        /// With AutoSense on, only the Cal A and Cal B items show "Auto Sense". Otherwise each item
        /// shows which port sits on which side of the module. For example, if the helper yields
        /// Port_1 and Port_3 and ACBoxBackwards is false, port1Orientation shows
        /// "Left=P1;Right=P3"; if it is true, it shows "Left=P3;Right=P1".
        /// </summary>
        private void updateAutoSenseTwoFourStatus()
        {
            if (UseAutoSense)
            {
                port1Orientation.Selection = "Auto Sense";
                port2Orientation.Selection = "Auto Sense";
            }
            else
            {
                IAutoCalParams aCP;
                //1-2 cal pair , for all cal
                aCP = AutocalConfig[MTEnum.CalXConfig.Config1];

                MTEnum.PortNumberEnum p1 = PortNumberEnum.Port_1;
                MTEnum.PortNumberEnum p2 = PortNumberEnum.Port_2;


                // p1 and p2 start as Port_1 and Port_2 and are passed by ref, so the helper can
                // replace them with the pair for the active transmission port.
                AC_MiddleTierPublic.Utilities.HelperClass.GetPortEnumPairFromTransmissionPort(ref p1, ref p2, aCP.ActiveTransmissionPort);
                string p1Str = GetAppropPort(p1);
                string p2Str = GetAppropPort(p2);                
                SelectionRMenuItem item1 = GetAppropOrientationItem(p1);
                SelectionRMenuItem item2 = GetAppropOrientationItem(p2);
               
                if (this.ACBoxBackwards == false)
                {
                    port1Orientation.Selection = "Left=" + p1Str + ";Right=" + p2Str;
                }
                else
                {
                    port1Orientation.Selection = "Left=" + p2Str + ";Right=" + p1Str;
                }

                aCP = AutocalConfig[MTEnum.CalXConfig.Config2];
                
                // Cal B text is written only when Config2 is in use or the cal is four-port;
                // otherwise port2Orientation keeps its earlier text. p1 and p2 still hold Cal A's
                // pair when they are passed to the helper again.
                if (aCP.CalUsed || CalType == MTEnum.CalType.FOUR_PORT_CAL)
                {
                    AC_MiddleTierPublic.Utilities.HelperClass.GetPortEnumPairFromTransmissionPort(ref p1, ref p2, aCP.ActiveTransmissionPort);
                    p1Str = GetAppropPort(p1);
                    p2Str = GetAppropPort(p2);
                    item1 = GetAppropOrientationItem(p1);
                    item2 = GetAppropOrientationItem(p2);

                    if (this.ACBoxBackwardsB == false)
                    {
                        port2Orientation.Selection = "Left=" + p1Str + ";Right=" + p2Str;
                    }
                    else
                    {
                        port2Orientation.Selection = "Left=" + p2Str + ";Right=" + p1Str;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the per-port layout for reflection-only calibrations and the Cal A / Cal B
        /// layout for all other types, using the cached CalType.
        /// </summary>
        private void updateAutoSenseStatus()
        {
            if (CalType == MTEnum.CalType.ONE_PORT_CAL_REFLECTION_ONLY)
            {
                updateOnePortAutoSense();
            }
            else
            {
                updateAutoSenseTwoFourStatus();
            }
        }

        /// <summary>
        /// In adapter-removal mode with a non-reflection type, AdapterToLeft is written to the
        /// calibrator from Config1's orientation (LeftToRight gives true, shown as "Left"; anything
        /// else gives "Right") and the item is shown. In every other case the item is hidden and
        /// AdapterToLeft is not changed.
        /// </summary>
        private void updateAdapterPosition()
        {
            if ((MTCalibrator.ACParams.isAdapterRemoval == true) && (MTCalibrator.CalType != CalType.ONE_PORT_CAL_REFLECTION_ONLY))
            {
                MTCalibrator.ACParams.AdapterToLeft = AutocalConfig[CalXConfig.Config1].AdapterRemovalPortOrientation == PortOrientation.LeftToRight ? true : false;
                this.adaptorPositionSel.Visible = true;
                if (MTCalibrator.ACParams.AdapterToLeft == true)
                    this.adaptorPositionSel.Selection = "Left";
                else
                {
                    this.adaptorPositionSel.Selection = "Right";
                }
            }
            else
            {
                this.adaptorPositionSel.Visible = false;
            }
        }
        #endregion

        #region ***** Event Handlers*****

        /// <summary>
        /// Every sub-item click is passed to rMenuStrip_ItemClicked, which tells the items apart by
        /// Name.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            rMenuStrip_ItemClicked(item);
        }

        #endregion

        #region ***** Utility methods *****

        /// <summary>
        /// Chooses the setup dialog from the calibrator's cal type, the external test set and the
        /// instrument flags. For example, TRAD_TWO_PORT with no external test set and IsVesuvius
        /// not set gives "AutoCalTwoPortWTwoPortsDlgVectorStar". ONE_PORT_CAL_TRANS_ONLY is not in
        /// the one-port case list, so it falls to the two-port default.
        /// </summary>
        private string getAppropriateModifySetupDialog()
        {
            string tableStr = "";

            switch (MTCalibrator.CalType)
            {
                case CalType.ONE_PORT_CAL_REFLECTION_ONLY: //one Port
                case CalType.ONE_PORT_CAL_BOTH_REFL_TRAN: //1-Path 2-Port
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        tableStr = "AutoCalOnePortDlg";
                    }
                    else
                    {
                        if (!this.IsVesuvius || IsKrakatoa)
                        {
                            tableStr = "AutoCalOnePortWTwoPortsDlgVectorStar";
                        }
                        else
                        {
                            tableStr = "AutoCalOnePortWTwoPortsForVesuviusDlg";
                        }
                    }
                    break;
                case CalType.FOUR_PORT_CAL: //Four Port
                    tableStr = "AutoCalFourPortDlg";
                    break;
                case CalType.FULL_TWO_PORT: //Full Two Port
                case CalType.TRAD_TWO_PORT: //Traditional Two Port
                default:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        tableStr = "AutoCalTwoPortDlg";
                    }
                    else
                    {
                        if (!this.IsVesuvius || IsKrakatoa)
                        {
                            tableStr = "AutoCalTwoPortWTwoPortsDlgVectorStar";
                        }
                        else
                        {
                            tableStr = "AutoCalTwoPortWTwoPortsForVesuviusDlg";
                        }
                    }
                    break;
            }
            return tableStr;
        }

        /// <summary>
        /// Builds the Cal B connect prompt. FOUR_PORT_CAL, and FULL_TWO_PORT with Config2 in use,
        /// append the port2Orientation text. Reflection-only appends the lowest port in the
        /// selection; for example, Port_234 gives "Port 2 and click OK to proceed."
        /// </summary>
        string GetAppropriatePortForCalB()
        {
            string strPort = "Please connect the autocal Module to ";
            switch (MTCalibrator.CalType)
            {
                case CalType.FOUR_PORT_CAL: //Four Port
                    strPort += this.port2Orientation.Selection + " for CalB, and click OK to proceed.";
                    break;
                case CalType.FULL_TWO_PORT: //Full Two Port
                    if(MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Config2].IsUsed)
                    {
                        strPort += this.port2Orientation.Selection + " for CalB, and click OK to proceed.";
                    }
                    break;
                case CalType.ONE_PORT_CAL_REFLECTION_ONLY : //one Port
                    switch (MTCalibrator.PortSelection)
                    {
                        case CalPort.Port_1 :
                        case CalPort.Port_12 : 
                        case CalPort.Port_13 :
                        case CalPort.Port_14 :
                        case CalPort.Port_123 :
                        case CalPort.Port_124 :
                        case CalPort.Port_134 :
                        case CalPort.Port_1234 :
                            strPort += "Port 1 and click OK to proceed.";
                            break;
                        case CalPort.Port_2 :
                        case CalPort.Port_23 :
                        case CalPort.Port_24 :
                        case CalPort.Port_234 :
                            strPort += "Port 2 and click OK to proceed.";
                            break;
                        case CalPort.Port_3 :
                        case CalPort.Port_34 :
                            strPort += "Port 3 and click OK to proceed.";
                            break;
                        case CalPort.Port_4 :
                            strPort += "Port 4 and click OK to proceed.";
                            break;
                    }
                    break;
                default :
                    strPort += "to the appropriate port and click OK to proceed.";
                    break;
            }

            return strPort;
        }
	
	    /// <summary>
	    /// Counterpart for Cal A, using the port1Orientation text. For FULL_TWO_PORT, " for CalA"
	    /// is added only when Config2 is also in use; otherwise the prompt asks for that
	    /// orientation alone.
	    /// </summary>
	    string GetAppropropriatePortForCalA()
        {
            string strPort = "Please connect the autocal Module to ";
            switch (MTCalibrator.CalType)
            {
                case CalType.FOUR_PORT_CAL: //Four Port
                    strPort += this.port1Orientation.Selection + " for CalA, and click OK to proceed.";
                    break;
                case CalType.FULL_TWO_PORT: //Full Two Port
                    if (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.Config2].IsUsed)
                    {
                        strPort += this.port1Orientation.Selection + " for CalA, and click OK to proceed.";
                    }
                    else
                    {
                        strPort += this.port1Orientation.Selection + " and click OK to proceed.";
                    }
                    break;
                case CalType.ONE_PORT_CAL_REFLECTION_ONLY : //one Port
                    switch (MTCalibrator.PortSelection)
                    {

                        case CalPort.Port_1:
                        case CalPort.Port_12:
                        case CalPort.Port_13:
                        case CalPort.Port_14:
                        case CalPort.Port_123:
                        case CalPort.Port_124:
                        case CalPort.Port_134:
                        case CalPort.Port_1234:
                            strPort += "Port 1 and click OK to proceed.";
                            break;
                        case CalPort.Port_2:
                        case CalPort.Port_23:
                        case CalPort.Port_24:
                        case CalPort.Port_234:
                            strPort += "Port 2 and click OK to proceed.";
                            break;
                        case CalPort.Port_3:
                        case CalPort.Port_34:
                            strPort += "Port 3 and click OK to proceed.";
                            break;
                        case CalPort.Port_4:
                            strPort += "Port 4 and click OK to proceed.";
                            break;
                    }
                    break;
                default :
                    strPort += "to the appropriate port and click OK to proceed.";
                    break;
            }

            return strPort;
        }
        #endregion ***** Utility methods *****

        #region ***** RMenuStrip Item Clicks ****

        /// <summary>
        /// Acts on the clicked item by Name. "modifyCalSetupFunc" opens the setup dialog that fits
        /// the cal type and refreshes the menu. "beginCalFunc" offers to switch an External or GPIB
        /// trigger to Internal, re-arms the not-detected prompt, shows the Cal A prompt when the
        /// external test set is on and AutoSense is off, sets the autocal method, and starts the
        /// trigger worker. Other names are ignored.
        /// </summary>
        private void rMenuStrip_ItemClicked(BaseRMenuItem baseRMenuItem)
        {
            string dlgName = "";
            TriggerMode triggerMode;
            string triggerModeStr;
            DialogResult dlgResult;
            DialogResult res;

            switch (baseRMenuItem.Name)
            {
                case "modifyCalSetupFunc":
                    dlgName = getAppropriateModifySetupDialog();
                    this.TableDialogController.ChangeDialog(dlgName);
                    updateLocalVariables();
                    break;
                case "beginCalFunc":
                    triggerMode = SystemControl.Trigger.TriggerMode;
                    // Answering No keeps the External or GPIB trigger mode, and the calibration
                    // still proceeds.
                    if (triggerMode == TriggerMode.EXTERNAL || triggerMode == TriggerMode.GPIB)
                    {
                        triggerModeStr = "External";
                        if (triggerMode == TriggerMode.GPIB)
                        {
                            triggerModeStr = "GPIB";
                        }

                        dlgResult = MessageBox.Show("The current trigger mode is set to " + triggerModeStr +
                            " do you want to set it to Internal before continuing with the calibration?",
                            "Change Trigger Mode before continuing?",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dlgResult == DialogResult.Yes)
                        {
                            SystemControl.Trigger.TriggerMode = TriggerMode.INTERNAL;
                        }

                    }

                    // Cleared on every Begin Cal so that a missing module is reported again for
                    // this run.
                    this.skipNoModuleMessage = false;
                    //Open up a dialog box, and do calibration.

                    dlgName = "AutoCalAbortDialogVectorStar";

                    try
                    {
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn && !UseAutoSense)
                        {
                            res = MessageBox.Show(this, this.GetAppropropriatePortForCalA(),
                                "AutoCalModule", MessageBoxButtons.OK);
                        }

                        // The method is set before the worker starts, so BeginCalibration runs
                        // with the autocal method selected.
                        MTCalibrator.CalMethod = CalMethod.Autocal_CalMethod;

                        ((AutoCalAbortDlgVectorStar)this.TableDialogController.DialogControl.DialogCollection[dlgName]).IsCalibration = true;
                        // The pass counter is reset only for adapter removal; other modes do not
                        // read it.
                        if ((AutocalConfig[CalXConfig.Config1].IsAdapterRemovalMode == true) && (MTCalibrator.CalType != CalType.ONE_PORT_CAL_REFLECTION_ONLY))
                        {
                            this.calCompleteForAdapter = 0;
                        }//Worker thread start
                        // The abort dialog's IsCalibration flag is already set, but the dialog is
                        // opened only when the worker completes with a true result.
                        m_TriggerAutocalWorker.RunWorkerAsync();
                    }
                    catch (Exception ex)
                    {
                        // This also catches RunWorkerAsync throwing because an earlier Begin Cal
                        // is still running; RF cal state is then cleared.
                        this.WriteInfoToEventLog("Error perform AutoCal", ex);
                        setRFCalState(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Calls SetRFCalState only when the requested state differs from the current one, but sets
        /// SendCommit in every case.
        /// </summary>
        private void setRFCalState(bool setCalState)
        {
            if (setCalState == true)
            {
                if (MTCalibrator.InRFCalState == false) MTCalibrator.SetRFCalState(true);
            }
            else
            {
                if (MTCalibrator.InRFCalState == true) MTCalibrator.SetRFCalState(false);
            }
            this.SendCommit = true;
        }

        #endregion RMenuStrip Item Clicks ****

        #region ***** Dispose and InitializeComponents *****

        /// <summary>
        /// Disposes the designer container when disposing and it exists, then lets the base control
        /// dispose its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the menu items, and the AddRange order fixes their top-to-bottom order in the
        /// strip. The selection items are created disabled, so they only show settings, while
        /// modifyCalSetupFunc and beginCalFunc stay clickable. The Selection texts set here remain
        /// until updateLocalVariables rewrites them. adaptorPositionSel starts hidden. The
        /// control's Name is set to "RFCalAutoCalMenu".
        /// </summary>
        private void InitializeComponent()
        {
            this.calGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.calTypeSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.calTypeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.adaptorPositionSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.adaptorPositionSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.moduleOrientSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.moduleOrientSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thruTypeSel = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thruTypeSelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.modifyCalSetupFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.modifyCalSetupGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.beginCalFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.beginCalFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.calPortSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.calPortSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.thruTypeSelB = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.thruTypeSelBSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port1Orientation = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.port1OrientationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2Orientation = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.port2OrientationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port3Orientation = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.port3OrientationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4Orientation = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.port4OrientationSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "AutoCal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupFunc,
            this.modifyCalSetupFuncSeparator,
            this.modifyCalSetupGroupSeparator,
            this.calPortSelection,
            this.calPortSelectionSeparator,
            this.calTypeSel,
            this.calTypeSelSeparator,
            this.thruTypeSel,
            this.thruTypeSelSeparator,
            this.thruTypeSelB,
            this.thruTypeSelBSeparator,
            this.adaptorPositionSel,
            this.adaptorPositionSelSeparator,
            this.moduleOrientSel,
            this.moduleOrientSelSeparator,
            this.port1Orientation,
            this.port1OrientationSeparator,
            this.port2Orientation,
            this.port2OrientationSeparator,
            this.port3Orientation,
            this.port3OrientationSeparator,
            this.port4Orientation,
            this.port4OrientationSeparator,
            this.calGroupSeparator,
            this.beginCalFunc,
            this.beginCalFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 818);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 802);
            // 
            // calGroupSeparator
            // 
            this.calGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.calGroupSeparator.Name = "calGroupSeparator";
            this.calGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // calTypeSel
            // 
            this.calTypeSel.ActiveItem = false;
            this.calTypeSel.AutoSize = false;
            this.calTypeSel.Enabled = false;
            this.calTypeSel.HasAssociatedTable = false;
            this.calTypeSel.Name = "calTypeSel";
            this.calTypeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calTypeSel.ParamLabel = "Cal Type";
            this.calTypeSel.RadioGroupName = null;
            this.calTypeSel.RadioSelected = false;
            this.calTypeSel.Rollover = false;
            this.calTypeSel.Selection = "Full Two Port";
            this.calTypeSel.ShowChecked = false;
            this.calTypeSel.ShowHasSubMenu = false;
            this.calTypeSel.ShowRadio = true;
            this.calTypeSel.Size = new System.Drawing.Size(198, 58);
            this.calTypeSel.SubMenuName = null;
            this.calTypeSel.TableName = null;
            this.calTypeSel.Text = "Cal Type";
            this.calTypeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calTypeSelSeparator
            // 
            this.calTypeSelSeparator.Name = "calTypeSelSeparator";
            this.calTypeSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // adaptorPositionSel
            // 
            this.adaptorPositionSel.ActiveItem = false;
            this.adaptorPositionSel.AutoSize = false;
            this.adaptorPositionSel.Enabled = false;
            this.adaptorPositionSel.HasAssociatedTable = false;
            this.adaptorPositionSel.Name = "adaptorPositionSel";
            this.adaptorPositionSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.adaptorPositionSel.ParamLabel = "Adapter Starting Pos.";
            this.adaptorPositionSel.RadioGroupName = null;
            this.adaptorPositionSel.RadioSelected = false;
            this.adaptorPositionSel.Rollover = false;
            this.adaptorPositionSel.Selection = "Left Port";
            this.adaptorPositionSel.ShowChecked = false;
            this.adaptorPositionSel.ShowHasSubMenu = false;
            this.adaptorPositionSel.ShowRadio = true;
            this.adaptorPositionSel.Size = new System.Drawing.Size(198, 58);
            this.adaptorPositionSel.SubMenuName = null;
            this.adaptorPositionSel.TableName = null;
            this.adaptorPositionSel.Text = "Adapter Starting Pos.";
            this.adaptorPositionSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.adaptorPositionSel.Visible = false;
            // 
            // adaptorPositionSelSeparator
            // 
            this.adaptorPositionSelSeparator.Name = "adaptorPositionSelSeparator";
            this.adaptorPositionSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // moduleOrientSel
            // 
            this.moduleOrientSel.ActiveItem = false;
            this.moduleOrientSel.AutoSize = false;
            this.moduleOrientSel.Enabled = false;
            this.moduleOrientSel.HasAssociatedTable = false;
            this.moduleOrientSel.Name = "moduleOrientSel";
            this.moduleOrientSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.moduleOrientSel.ParamLabel = "Module Orientation";
            this.moduleOrientSel.RadioGroupName = null;
            this.moduleOrientSel.RadioSelected = false;
            this.moduleOrientSel.Rollover = false;
            this.moduleOrientSel.Selection = "Auto Sense";
            this.moduleOrientSel.ShowChecked = false;
            this.moduleOrientSel.ShowHasSubMenu = false;
            this.moduleOrientSel.ShowRadio = true;
            this.moduleOrientSel.Size = new System.Drawing.Size(198, 58);
            this.moduleOrientSel.SubMenuName = null;
            this.moduleOrientSel.TableName = null;
            this.moduleOrientSel.Text = "Module Orientation";
            this.moduleOrientSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // moduleOrientSelSeparator
            // 
            this.moduleOrientSelSeparator.Name = "moduleOrientSelSeparator";
            this.moduleOrientSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // thruTypeSel
            // 
            this.thruTypeSel.ActiveItem = false;
            this.thruTypeSel.AutoSize = false;
            this.thruTypeSel.Enabled = false;
            this.thruTypeSel.HasAssociatedTable = false;
            this.thruTypeSel.Name = "thruTypeSel";
            this.thruTypeSel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruTypeSel.ParamLabel = "Thru Type";
            this.thruTypeSel.RadioGroupName = null;
            this.thruTypeSel.RadioSelected = false;
            this.thruTypeSel.Rollover = false;
            this.thruTypeSel.Selection = "Internal";
            this.thruTypeSel.ShowChecked = false;
            this.thruTypeSel.ShowHasSubMenu = false;
            this.thruTypeSel.ShowRadio = true;
            this.thruTypeSel.Size = new System.Drawing.Size(198, 58);
            this.thruTypeSel.SubMenuName = null;
            this.thruTypeSel.TableName = null;
            this.thruTypeSel.Text = "Thru Type";
            this.thruTypeSel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruTypeSelSeparator
            // 
            this.thruTypeSelSeparator.Name = "thruTypeSelSeparator";
            this.thruTypeSelSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // modifyCalSetupFunc
            // 
            this.modifyCalSetupFunc.ActiveItem = false;
            this.modifyCalSetupFunc.AutoSize = false;
            this.modifyCalSetupFunc.HasAssociatedTable = false;
            this.modifyCalSetupFunc.Name = "modifyCalSetupFunc";
            this.modifyCalSetupFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.modifyCalSetupFunc.ParamLabel = "Modify Cal Setup";
            this.modifyCalSetupFunc.RadioGroupName = null;
            this.modifyCalSetupFunc.RadioSelected = false;
            this.modifyCalSetupFunc.Rollover = false;
            this.modifyCalSetupFunc.ShowChecked = false;
            this.modifyCalSetupFunc.ShowHasSubMenu = false;
            this.modifyCalSetupFunc.ShowRadio = true;
            this.modifyCalSetupFunc.Size = new System.Drawing.Size(198, 58);
            this.modifyCalSetupFunc.SubMenuName = null;
            this.modifyCalSetupFunc.TableName = null;
            this.modifyCalSetupFunc.Text = "Modify Cal Setup";
            this.modifyCalSetupFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // modifyCalSetupFuncSeparator
            // 
            this.modifyCalSetupFuncSeparator.Name = "modifyCalSetupFuncSeparator";
            this.modifyCalSetupFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // modifyCalSetupGroupSeparator
            // 
            this.modifyCalSetupGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifyCalSetupGroupSeparator.Name = "modifyCalSetupGroupSeparator";
            this.modifyCalSetupGroupSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // beginCalFunc
            // 
            this.beginCalFunc.ActiveItem = false;
            this.beginCalFunc.AutoSize = false;
            this.beginCalFunc.HasAssociatedTable = false;
            this.beginCalFunc.Name = "beginCalFunc";
            this.beginCalFunc.NeedRedraw = true;
            this.beginCalFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.beginCalFunc.ParamLabel = "Begin Cal";
            this.beginCalFunc.RadioGroupName = null;
            this.beginCalFunc.RadioSelected = false;
            this.beginCalFunc.Rollover = false;
            this.beginCalFunc.ShowChecked = false;
            this.beginCalFunc.ShowHasSubMenu = false;
            this.beginCalFunc.ShowRadio = true;
            this.beginCalFunc.Size = new System.Drawing.Size(198, 58);
            this.beginCalFunc.SubMenuName = null;
            this.beginCalFunc.TableName = null;
            this.beginCalFunc.Text = "Begin Cal";
            this.beginCalFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // beginCalFuncSeparator
            // 
            this.beginCalFuncSeparator.Name = "beginCalFuncSeparator";
            this.beginCalFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // calPortSelection
            // 
            this.calPortSelection.ActiveItem = false;
            this.calPortSelection.AutoSize = false;
            this.calPortSelection.Enabled = false;
            this.calPortSelection.HasAssociatedTable = false;
            this.calPortSelection.Name = "calPortSelection";
            this.calPortSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.calPortSelection.ParamLabel = "Port Selection";
            this.calPortSelection.RadioGroupName = null;
            this.calPortSelection.RadioSelected = false;
            this.calPortSelection.Rollover = false;
            this.calPortSelection.Selection = "1,2";
            this.calPortSelection.ShowChecked = false;
            this.calPortSelection.ShowHasSubMenu = false;
            this.calPortSelection.ShowRadio = true;
            this.calPortSelection.Size = new System.Drawing.Size(198, 58);
            this.calPortSelection.SubMenuName = null;
            this.calPortSelection.TableName = null;
            this.calPortSelection.Text = "Port Selection";
            this.calPortSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // calPortSelectionSeparator
            // 
            this.calPortSelectionSeparator.Name = "calPortSelectionSeparator";
            this.calPortSelectionSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // thruTypeSelB
            // 
            this.thruTypeSelB.ActiveItem = false;
            this.thruTypeSelB.AutoSize = false;
            this.thruTypeSelB.Enabled = false;
            this.thruTypeSelB.HasAssociatedTable = false;
            this.thruTypeSelB.Name = "thruTypeSelB";
            this.thruTypeSelB.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.thruTypeSelB.ParamLabel = "Thru Type[Cal B]";
            this.thruTypeSelB.RadioGroupName = null;
            this.thruTypeSelB.RadioSelected = false;
            this.thruTypeSelB.Rollover = false;
            this.thruTypeSelB.Selection = "Internal";
            this.thruTypeSelB.ShowChecked = false;
            this.thruTypeSelB.ShowHasSubMenu = false;
            this.thruTypeSelB.ShowRadio = true;
            this.thruTypeSelB.Size = new System.Drawing.Size(198, 58);
            this.thruTypeSelB.SubMenuName = null;
            this.thruTypeSelB.TableName = null;
            this.thruTypeSelB.Text = "Thru Type[Cal B]";
            this.thruTypeSelB.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // thruTypeSelBSeparator
            // 
            this.thruTypeSelBSeparator.Name = "thruTypeSelBSeparator";
            this.thruTypeSelBSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port1Orientation
            // 
            this.port1Orientation.ActiveItem = false;
            this.port1Orientation.AutoSize = false;
            this.port1Orientation.Enabled = false;
            this.port1Orientation.HasAssociatedTable = false;
            this.port1Orientation.Name = "port1Orientation";
            this.port1Orientation.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1Orientation.ParamLabel = "Port 1 Orientation";
            this.port1Orientation.RadioGroupName = null;
            this.port1Orientation.RadioSelected = false;
            this.port1Orientation.Rollover = false;
            this.port1Orientation.Selection = "Right";
            this.port1Orientation.ShowChecked = false;
            this.port1Orientation.ShowHasSubMenu = false;
            this.port1Orientation.ShowRadio = true;
            this.port1Orientation.Size = new System.Drawing.Size(198, 58);
            this.port1Orientation.SubMenuName = null;
            this.port1Orientation.TableName = null;
            this.port1Orientation.Text = "Port 1 Orientation";
            this.port1Orientation.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port1OrientationSeparator
            // 
            this.port1OrientationSeparator.Name = "port1OrientationSeparator";
            this.port1OrientationSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port2Orientation
            // 
            this.port2Orientation.ActiveItem = false;
            this.port2Orientation.AutoSize = false;
            this.port2Orientation.Enabled = false;
            this.port2Orientation.HasAssociatedTable = false;
            this.port2Orientation.Name = "port2Orientation";
            this.port2Orientation.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2Orientation.ParamLabel = "Port 2 Orientation";
            this.port2Orientation.RadioGroupName = null;
            this.port2Orientation.RadioSelected = false;
            this.port2Orientation.Rollover = false;
            this.port2Orientation.Selection = "Left";
            this.port2Orientation.ShowChecked = false;
            this.port2Orientation.ShowHasSubMenu = false;
            this.port2Orientation.ShowRadio = true;
            this.port2Orientation.Size = new System.Drawing.Size(198, 58);
            this.port2Orientation.SubMenuName = null;
            this.port2Orientation.TableName = null;
            this.port2Orientation.Text = "Port 2 Orientation";
            this.port2Orientation.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port2OrientationSeparator
            // 
            this.port2OrientationSeparator.Name = "port2OrientationSeparator";
            this.port2OrientationSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port3Orientation
            // 
            this.port3Orientation.ActiveItem = false;
            this.port3Orientation.AutoSize = false;
            this.port3Orientation.Enabled = false;
            this.port3Orientation.HasAssociatedTable = false;
            this.port3Orientation.Name = "port3Orientation";
            this.port3Orientation.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3Orientation.ParamLabel = "Port 3 Orientation";
            this.port3Orientation.RadioGroupName = null;
            this.port3Orientation.RadioSelected = false;
            this.port3Orientation.Rollover = false;
            this.port3Orientation.Selection = "Right";
            this.port3Orientation.ShowChecked = false;
            this.port3Orientation.ShowHasSubMenu = false;
            this.port3Orientation.ShowRadio = true;
            this.port3Orientation.Size = new System.Drawing.Size(198, 58);
            this.port3Orientation.SubMenuName = null;
            this.port3Orientation.TableName = null;
            this.port3Orientation.Text = "Port 3 Orientation";
            this.port3Orientation.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port3OrientationSeparator
            // 
            this.port3OrientationSeparator.Name = "port3OrientationSeparator";
            this.port3OrientationSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // port4Orientation
            // 
            this.port4Orientation.ActiveItem = false;
            this.port4Orientation.AutoSize = false;
            this.port4Orientation.Enabled = false;
            this.port4Orientation.HasAssociatedTable = false;
            this.port4Orientation.Name = "port4Orientation";
            this.port4Orientation.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4Orientation.ParamLabel = "Port 4 Orientation";
            this.port4Orientation.RadioGroupName = null;
            this.port4Orientation.RadioSelected = false;
            this.port4Orientation.Rollover = false;
            this.port4Orientation.Selection = "Left";
            this.port4Orientation.ShowChecked = false;
            this.port4Orientation.ShowHasSubMenu = false;
            this.port4Orientation.ShowRadio = true;
            this.port4Orientation.Size = new System.Drawing.Size(198, 58);
            this.port4Orientation.SubMenuName = null;
            this.port4Orientation.TableName = null;
            this.port4Orientation.Text = "Port 4 Orientation";
            this.port4Orientation.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // port4OrientationSeparator
            // 
            this.port4OrientationSeparator.Name = "port4OrientationSeparator";
            this.port4OrientationSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // RFCalAutoCalMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RFCalAutoCalMenu";
            this.Size = new System.Drawing.Size(200, 878);
            this.Title = "AutoCal";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion ***** Initialize Components ****

        #region ***** Local Declarations ****

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Group separators split the strip into the setup entry, the read-only settings and the
        /// Begin Cal entry.
        /// </summary>
        private GroupSeparator calGroupSeparator;
        /// <summary>
        /// Shows the cal type text written by updateCalType, or "Adapter Removal" in that mode.
        /// </summary>
        private SelectionRMenuItem calTypeSel;
        private System.Windows.Forms.ToolStripSeparator calTypeSelSeparator;
        /// <summary>
        /// Shown only in adapter-removal mode with a non-reflection type; its Left/Right text comes
        /// from updateAdapterPosition.
        /// </summary>
        private SelectionRMenuItem adaptorPositionSel;
        private System.Windows.Forms.ToolStripSeparator adaptorPositionSelSeparator;
        /// <summary>
        /// Hidden by both branches of the constructor; the per-port orientation items carry the
        /// orientation text instead.
        /// </summary>
        private SelectionRMenuItem moduleOrientSel;
        private System.Windows.Forms.ToolStripSeparator moduleOrientSelSeparator;
        /// <summary>
        /// Cal A thru type, with text from updateThruType and visibility from SetVisibleItems.
        /// </summary>
        private SelectionRMenuItem thruTypeSel;
        private System.Windows.Forms.ToolStripSeparator thruTypeSelSeparator;
        /// <summary>
        /// Clickable item that opens the setup dialog chosen by getAppropriateModifySetupDialog.
        /// </summary>
        private SubRMenuItem modifyCalSetupFunc;
        private System.Windows.Forms.ToolStripSeparator modifyCalSetupFuncSeparator;
        private GroupSeparator modifyCalSetupGroupSeparator;
        /// <summary>
        /// Clickable item that starts the calibration through the trigger worker.
        /// </summary>
        private SubRMenuItem beginCalFunc;
        private System.Windows.Forms.ToolStripSeparator beginCalFuncSeparator;
        /// <summary>
        /// Shows the comma list of ports written by UpdatePortSelection.
        /// </summary>
        private SelectionRMenuItem calPortSelection;
        private System.Windows.Forms.ToolStripSeparator calPortSelectionSeparator;
        /// <summary>
        /// Cal B thru type, shown for four-port calibrations and for two-port calibrations that use
        /// Config2 with the external test set on.
        /// </summary>
        private SelectionRMenuItem thruTypeSelB;
        private System.Windows.Forms.ToolStripSeparator thruTypeSelBSeparator;
        /// <summary>
        /// Depending on the cal type, labelled Port 1, Cal A or Module Orientation; its text also
        /// feeds the Cal A connect prompt.
        /// </summary>
        private SelectionRMenuItem port1Orientation;
        private System.Windows.Forms.ToolStripSeparator port1OrientationSeparator;
        /// <summary>
        /// Labelled Port 2 or Cal B; its text also feeds the Cal B connect prompt.
        /// </summary>
        private SelectionRMenuItem port2Orientation;
        private System.Windows.Forms.ToolStripSeparator port2OrientationSeparator;
        /// <summary>
        /// Used only for reflection-only calibrations, and never shown when IsVesuvius is set.
        /// </summary>
        private SelectionRMenuItem port3Orientation;
        private System.Windows.Forms.ToolStripSeparator port3OrientationSeparator;
        private SelectionRMenuItem port4Orientation;
        private System.Windows.Forms.ToolStripSeparator port4OrientationSeparator;
        #endregion
    }

}
