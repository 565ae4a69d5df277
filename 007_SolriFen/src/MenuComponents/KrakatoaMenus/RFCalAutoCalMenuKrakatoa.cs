/*
 * Runs a setup menu for AutoCal and SmartCal calibration that mirrors an RF calibrator object. The
 * menu shows cal type, port selection, thru type, adapter position and module orientation.
 * SubscribeEvents(true) attaches the menu to the calibrator's events, enters RF cal state, opens
 * the instruction table and rebuilds every item through updateLocalVariables;
 * SubscribeEvents(false) detaches the same handlers and leaves cal state. Clicking Begin Cal runs
 * BeginCalibration on a background worker, whose completion handler either opens the abort dialog
 * or rolls cal state back. Status events from the calibrator are marshalled to the UI thread,
 * where updateDialogs shows messages and, after the user confirms a module move, runs CalComplete
 * on a second worker. Calibration complete events switch to RFCalTRMenu: after one success
 * normally, or after two in adapter removal mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SolriFen.Utilities;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    /// <summary>
    /// Menu control whose items are read-only displays of calibrator state. Clicking any setup item
    /// opens a setup dialog, and clicking Begin Cal starts the calibration. Local fields copy
    /// calibrator values so the display helpers can switch on them, and every refresh re-reads them
    /// from MTCalibrator.
    /// </summary>
    public class RFCalAutoCalMenuKrakatoa : SolriFen.MenuComponents.BaseMenuControl
    {
        // These are common with other menus.  We need to keep a separate instance variable because we
        // don't want to work off of it directly.

        private IRFCalibrator calibrator = null;			// The calibrator object
        /// <summary>
        /// Local copy of the calibrator's cal type. SetVisibleItems, updateCalType's switch and
        /// updateAutoSenseStatus all test this copy, so it must be refreshed by
        /// updateLocalVariables or the cal type event before those helpers run.
        /// </summary>
        private MTEnum.CalType calType;
        /// <summary>
        /// Written through PortSelection so that the port selection item's text is rebuilt on every
        /// change.
        /// </summary>
        private MTEnum.CalPort portSelection;
        /// <summary>
        /// When true, the orientation items read 'Auto Sense' and the port 1 and port 2 items are
        /// disabled. updateLocalVariables clears it unless the method is SmartCal or the cal type
        /// is TwoPort.
        /// </summary>
        bool useAutoSense = false;
        /// <summary>
        /// Cal A module backwards flag for Cal A's active transmission port. It decides whether the
        /// Cal A pair text reads Left/Right or Right/Left.
        /// </summary>
        bool acBoxBackwards = false;
        /// <summary>
        /// Cal B counterpart of acBoxBackwards, read from the Cal B config and used only for the
        /// Cal B pair text.
        /// </summary>
        bool acBoxBackwardsB = false;
        /// <summary>
        /// Set true once BeginCalibration has succeeded, so that later NOMODULE status events show
        /// no prompt; clicking Begin Cal sets it back to false for the new run.
        /// </summary>
        public bool skipNoModuleMessage = false;
        /// <summary>
        /// Counts successful calibration complete events while adapter removal is active; the menu
        /// switches away only when the count reaches 2, and Begin Cal resets it to 0.
        /// </summary>
        int calCompleteForAdapter = 0;

        /// <summary>
        /// Calls ACParams.CalComplete(true) off the UI thread after the user confirms a module move
        /// in updateDialogs.
        /// </summary>
        private BackgroundWorker m_CalCompleteWorker = new BackgroundWorker();
        /// <summary>
        /// Calls BeginCalibration off the UI thread when Begin Cal is clicked;
        /// m_TriggerAutocalWorker_RunWorkerCompleted reads its boolean result back on the UI
        /// thread.
        /// </summary>
        private BackgroundWorker m_TriggerAutocalWorker = new BackgroundWorker();

        #region Middle Tier Properties
        /// <summary>
        /// SubscribeEvents reassigns this from TrApp.RFCalibrator on every subscribe and
        /// unsubscribe, and every other member reads the calibrator through it.
        /// </summary>
        public IRFCalibrator MTCalibrator {
            get {return calibrator;}
            set {calibrator = value;}
        }
        public MTEnum.CalType CalType {
            get {return calType;}
            set {calType = value;} 
        }
        /// <summary>
        /// Get or set the autosense status.
        /// </summary>
        public bool UseAutoSense {
            get{return useAutoSense;}
            set{useAutoSense = value;}
        }
        public bool ACBoxBackwards {
            get{return acBoxBackwards;}
            set{acBoxBackwards = value;}
        }
        public bool ACBoxBackwardsB {
            get { return acBoxBackwardsB; }
            set { acBoxBackwardsB = value; }
        }

        /// <summary>
        /// Get or set the port selection.
        /// </summary>
        public MTEnum.CalPort PortSelection {
            get {return portSelection;}
            // Setting the property also rewrites the port selection item's text through
            // UpdatePortSelection, so assign through the property rather than the field.
            set { portSelection = value; UpdatePortSelection(); }
        }
        /// <summary>
        /// Way to view which ports are used.
        /// </summary>
        private ICalPortUsed PortUsed {
            // Indexed by PortNumberEnum and fetched from the calibrator on each read, so it always
            // reflects the calibrator's current port choice.
            get { return MTCalibrator.IsPortUsedInCal; }
        }

        #endregion
        /// <summary>
        /// Constructor for this menu object.
        /// </summary>
        public RFCalAutoCalMenuKrakatoa()
            : base()
        {
            InitializeComponent();
            // The port 1 orientation item starts hidden until SetOrientationVisibleItems decides
            // its visibility; the module orientation item and its separator stay hidden.
            port1Orientation.Visible = false;
            moduleOrientSel.Visible = false;
            moduleOrientSelSeparator.Visible = false;

            // Enables items that the designer creates disabled. The cal type, port, thru and
            // orientation items all lead to the setup dialog in rMenuStrip_ItemClicked.
            calTypeSel.Enabled = true;
            calPortSelection.Enabled = true;
            thruTypeSel.Enabled = true;
            moduleOrientSel.Enabled = true;

            port1Orientation.Enabled = true;
            port2Orientation.Enabled = true;
            port3Orientation.Enabled = true;
            port4Orientation.Enabled = true;
        }


        #region Event Subscription
        private bool IgnoreSubscribe()
        {
            // As written, ignoreThis is never changed, so the method returns false in every case.
            bool ignoreThis = false;   // Deviate for any conditions that would want us to ignore the subscribe events.

            return ignoreThis;
        }

        /// <summary>
        /// The base menu calls this with true to attach and false to detach. The true branch hooks
        /// events, enters cal state and redraws the menu; the false branch unhooks the same
        /// handlers, leaves cal state and hides this menu's table.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Uses the base variant that skips active-trace subscriptions; the menu only listens
            // to the calibrator.
            base.SubscribeEventsWithoutActiveTrace(subscribe);

            MTCalibrator = TrApp.RFCalibrator; // put at head, so subscribe/Unsubscribe won't mess up
            if (subscribe) 
            {

                // When CheckIFAutocal rejects the calibrator's current method,
                // AssignPrevACCalMethod is called before any handler is hooked or any item is
                // drawn, so the title and orientation text are built from the method it sets.
                if (!MTCalibrator.CheckIFAutocal(MTCalibrator.CalMethod))
                {
                    MTCalibrator.AssignPrevACCalMethod();
                }

                MTCalibrator.CalMethodEvent += MTCalibrator_CalMethodEvent;
                MTCalibrator.CalTypeEvent += MTCalibrator_CalTypeEvent;

                MTCalibrator.ACParams.useAutoSenseEvent += ACParams_useAutoSenseEvent;
                MTCalibrator.ACParams.ACBoxBackwardsEvent += ACParams_ACBoxBackwardsEvent;
                MTCalibrator.ACParams.AdapterToLeftEvent += ACParams_AdapterToLeftEvent;
                // Adapter removal changes are tracked only for cal types other than OnePort; the
                // unsubscribe branch applies the same test before detaching.
                if (MTCalibrator.CalType != CalType.OnePort)
                    MTCalibrator.ACParams.isAdapterRemovalEvent += ACParams_isAdapterRemovalEvent;
                MTCalibrator.ACParams.useTrueThruEvent += ACParams_useTrueThruEvent;              
                // A port selection change goes to the cal type handler, which reloads both the cal
                // type and the port selection and then redraws the items.
                MTCalibrator.CalPortSelectionEvent += MTCalibrator_CalTypeEvent;
                MTCalibrator.ACParams.PercentCompleteChangeEvent += ACParams_PercentCompleteChangeEvent;
                MTCalibrator.ACParams.MessageDisplayRequestToGUI += ACParams_MessageDisplayRequestToGUI;

                // True reciprocal setup changes in either the Cal A or the Cal B config redraw
                // both thru type items through the same handler.
                AutocalConfig[MTEnum.CalXConfig.CALA].TrueRecipSetupChanged += ACParams_useTrueThruEvent;
                AutocalConfig[MTEnum.CalXConfig.CALB].TrueRecipSetupChanged += ACParams_useTrueThruEvent;

                SubscribeAutoCalBackgroundWorkerEvents(true);

                SendCommit = true;
                // The completion handler decides when to leave this menu and takes the calibrator
                // out of cal state.
                MTCalibrator.CalCompleteEvent += new EventHandler<ThreeParamEventArgs<bool>>(MTCalibrator_CalCompleteEvent);

                // Enters RF cal state only when the calibrator is not already in it; setRFCalState
                // repeats this check and also sets SendCommit.
                if (!MTCalibrator.InRFCalState)
                {
                    setRFCalState(true);
                }
                // Shows the instruction table tied to this menu; the unsubscribe branch hides it
                // only if it is still the active table.
                TableDialogController.ChangeTable("AutoCalInstrucTableKrakatoa");
                TableDialogController.TableVisible = true;

                // Corrects Cal A and Cal B VNA-to-AC port mappings that point at AC port A or D
                // before the orientation text is built from those mappings.
                Verify2PSmartCalMapping( MTEnum.CalXConfig.CALA );
                Verify2PSmartCalMapping( MTEnum.CalXConfig.CALB );
                
                // Must run after the mapping check, so that SmartCal orientation text shows the
                // corrected mapping. It copies cal type, autosense and port selection and redraws
                // all items.
                updateLocalVariables();
                // Runs after the method may have been reset above, so the title matches the final
                // method.
                UpdateMenuTitle();
            }
            else
            {
                MTCalibrator.CalMethodEvent -= MTCalibrator_CalMethodEvent;
                MTCalibrator.CalTypeEvent -= MTCalibrator_CalTypeEvent;
                MTCalibrator.CalPortSelectionEvent -= MTCalibrator_CalTypeEvent;

                MTCalibrator.ACParams.useAutoSenseEvent -= ACParams_useAutoSenseEvent;
                MTCalibrator.ACParams.ACBoxBackwardsEvent -= ACParams_ACBoxBackwardsEvent;
                MTCalibrator.ACParams.AdapterToLeftEvent -= ACParams_AdapterToLeftEvent;
                if (MTCalibrator.CalType != CalType.OnePort)
                    MTCalibrator.ACParams.isAdapterRemovalEvent -= ACParams_isAdapterRemovalEvent;
                MTCalibrator.ACParams.useTrueThruEvent -= ACParams_useTrueThruEvent;
                MTCalibrator.ACParams.PercentCompleteChangeEvent -= ACParams_PercentCompleteChangeEvent;
                MTCalibrator.ACParams.MessageDisplayRequestToGUI -= ACParams_MessageDisplayRequestToGUI;
                AutocalConfig[MTEnum.CalXConfig.CALA].TrueRecipSetupChanged -= ACParams_useTrueThruEvent;
                AutocalConfig[MTEnum.CalXConfig.CALB].TrueRecipSetupChanged -= ACParams_useTrueThruEvent;
                                
                SubscribeAutoCalBackgroundWorkerEvents(false);

                // Leaves RF cal state on detach, so the calibrator is never left in cal state by a
                // hidden menu.
                if (MTCalibrator.InRFCalState)
                {
                    setRFCalState(false);
                }

                // A new delegate built from the same method removes the handler added earlier,
                // because delegates compare equal by target and method.
                MTCalibrator.CalCompleteEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MTCalibrator_CalCompleteEvent);
                // remove table if it is displayed
                if (TableDialogController.TableControl.Visible)
                {
                    // Hides the table only when it is this menu's instruction table, so a table
                    // that another menu has put up stays visible.
                    if (TableDialogController.ActiveTableName.CompareTo("AutoCalInstrucTableKrakatoa") == 0)
                        TableDialogController.TableVisible = false;
                }

                // Reset so menu will not return to selections when opened.
                TableDialogController.ChangeTableVisible(false);
            }
        }

        /// <summary>
        /// This keeps 2-port smart cal out of a weird path if the
        /// user didn't use the dialog to setup VNAPortMap.
        /// </summary>
        /// <param name="config"></param>
        void Verify2PSmartCalMapping(MTEnum.CalXConfig config)
        {
            // Acts only with the external ports test set on, the SmartCal method and a 2-port
            // SmartCal. The ISmartCal cast assumes ACParams implements that interface. VNA ports 1
            // and 3 default to AC port B, and ports 2 and 4 default to AC port C.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                {
                    if (((ISmartCal)MTCalibrator.ACParams).Is2PortSmartCal)
                    {
                        Verify2PSmartCalMapping(config, MTEnum.PortNumberEnum.P1, MTEnum.AUTO_CAL_PORT.B);
                        Verify2PSmartCalMapping(config, MTEnum.PortNumberEnum.P2, MTEnum.AUTO_CAL_PORT.C);
                        Verify2PSmartCalMapping(config, MTEnum.PortNumberEnum.P3, MTEnum.AUTO_CAL_PORT.B);
                        Verify2PSmartCalMapping(config, MTEnum.PortNumberEnum.P4, MTEnum.AUTO_CAL_PORT.C);
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites one VNA port's mapping to defaultACPort only when it currently points at AC
        /// port A or D; B and C mappings are kept. Example: P2 mapped to A becomes C, while P2
        /// mapped to B stays B.
        /// </summary>
        void Verify2PSmartCalMapping(MTEnum.CalXConfig config, MTEnum.PortNumberEnum vnaPort, MTEnum.AUTO_CAL_PORT defaultACPort)
        {
            IAutoCalParams autoCalParams = AutocalConfig[config];
            MTEnum.AUTO_CAL_PORT acPort = autoCalParams.GetACPortMapping(vnaPort);
            if (acPort == MTEnum.AUTO_CAL_PORT.A || acPort == MTEnum.AUTO_CAL_PORT.D)
                autoCalParams.SetACPortMapping(vnaPort, defaultACPort);
        }
        /// <summary>
        /// Shows e.Arg2 in a plain OK message box on whichever thread raised the event; the ACEnum
        /// code and the returned result are not acted on.
        /// </summary>
        void ACParams_MessageDisplayRequestToGUI(object sender, TwoParamEventArgs<MTEnum.ACEnum, string> e)
        {
            DialogResult OKResult = MessageBox.Show(e.Arg2);
        }

        /// <summary>
        /// The cast requires the calibrator to raise this event with
        /// ThreeParamEventArgs&lt;bool&gt;; any other EventArgs throws InvalidCastException. The
        /// cal type text is rebuilt first because it shows 'Adapter Removal' while the mode is on.
        /// The adapter position item then follows the flag.
        /// </summary>
        void ACParams_isAdapterRemovalEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<bool> param = (ThreeParamEventArgs<bool>)e;

            updateCalType();

            if (param.ParamValue)
            {
                adaptorPositionSel.Visible = true;
            }
            else
            {
                adaptorPositionSel.Visible = false;
            }
        }


        /// <summary>
        /// In adapter removal mode with a non-OnePort type, each successful completion increments
        /// the counter, and the menu switches to RFCalTRMenu only on the second one. Otherwise any
        /// successful completion switches at once, and a false ParamValue switches nothing. In
        /// every case the calibrator then leaves cal state.
        /// </summary>
        private void MTCalibrator_CalCompleteEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // notify to change menu for adaptor removal
            if (MTCalibrator.ACParams.isAdapterRemoval && MTCalibrator.CalType != CalType.OnePort && e.ParamValue)
            {
                calCompleteForAdapter++;
                if (calCompleteForAdapter == 2)
                {
                    changeMenu("RFCalTRMenu", false);
                }
            }
            else 
            {
                if (e.ParamValue)
                    changeMenu("RFCalTRMenu", false);
            }
            // Calls the calibrator directly rather than setRFCalState, but sets SendCommit in the
            // same way.
            if (MTCalibrator.InRFCalState)
            {
                MTCalibrator.SetRFCalState(false);
                SendCommit = true;
            }
        }

        private void ACParams_useTrueThruEvent(object sender, EventArgs e)
        {
            // Rebuilds both the Cal A and the Cal B thru type text from the current true
            // reciprocal settings.
            updateThruType();
        }

        private void ACParams_AdapterToLeftEvent(object sender, EventArgs e)
        {
            // Re-reads Cal A's adapter orientation, writes AdapterToLeft back to the calibrator
            // and redraws the adapter position item.
            updateAdapterPosition();
        }

        private void MTCalibrator_CalTypeEvent(object sender, EventArgs e)
        {
            // The local CalType and PortSelection are copied before the helpers run, because
            // updateCalType's switch, updateThruType's neighbours and SetVisibleItems read the
            // local copies.
            CalType = MTCalibrator.CalType;
            PortSelection = MTCalibrator.PortSelection;
            updateCalType();
            updateThruType();
            SetVisibleItems();
        }
        private void MTCalibrator_CalMethodEvent(object sender, EventArgs e)
        {
            UpdateMenuTitle();
        }

        private void UpdateMenuTitle()
        {
            // Swaps a word inside the current title instead of assigning a new one, so the title
            // must already contain 'AutoCal' or 'SmartCal'. Example: 'AutoCal Setup' becomes
            // 'SmartCal Setup' under SmartCal and changes back under an autocal method. Any other
            // method leaves the title unchanged.
            if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                Title = Title.Replace("AutoCal", "SmartCal");
            else if (MTCalibrator.CheckIFAutocal(MTCalibrator.CalMethod))
                Title = Title.Replace("SmartCal", "AutoCal");
        }

        private string OnePortToSparam()
        {
            // Selection names without 'Port' give an empty string. Otherwise each remaining
            // character is doubled into an S-parameter name: Port13 strips to '13' and becomes
            // 'S11/S33'.
            if (PortSelection.ToString().IndexOf("Port") == -1)
                return string.Empty;

            string str = PortSelection.ToString().Replace("Port", string.Empty);
            char[] charSep = str.ToCharArray();
            List<string> sparams = new List<string>();

            foreach (char ch in charSep)
            {
                sparams.Add("S" + new string(ch, 2));
            }

            return string.Join("/", sparams.ToArray());
        }

        private void ACParams_ACBoxBackwardsEvent(object sender, EventArgs e)
        {
                // The event carries the Cal A backwards flag; after storing it, the orientation
                // text is redrawn for the current cal type. The cast has the same
                // ThreeParamEventArgs<bool> requirement as the other flag events.
                ThreeParamEventArgs<bool> param = (ThreeParamEventArgs<bool>)e;

                ACBoxBackwards = param.ParamValue;

                updateAutoSenseStatus();           
        }
        private void ACParams_useAutoSenseEvent(object sender, EventArgs e)
        {
                ThreeParamEventArgs<bool> param = (ThreeParamEventArgs<bool>)e;

                // Stores the new autosense flag, then re-reads both backwards flags from the
                // configs before redrawing, because turning autosense off makes the orientation
                // text depend on those flags.
                UseAutoSense = param.ParamValue;
                UpdateACBoxBackwards();

                updateAutoSenseStatus();
        }

        void ACParams_PercentCompleteChangeEvent(object sender, TwoParamEventArgs<MTEnum.ACEnum, int> e)
        {

            MethodInvoker invoker = null;

            // Status events can arrive off the UI thread. In that case updateDialogs is queued
            // with BeginInvoke and this call returns without waiting; on the UI thread it runs
            // directly. Only the ACEnum code is passed on, and the integer argument is not read.
            if (this.InvokeRequired)
            {
                if (invoker == null)
                    invoker = delegate
                            {
                                this.updateDialogs(e.Arg1);
                            };
                this.BeginInvoke(invoker);
                return;
            }
            this.updateDialogs(e.Arg1);
        }

        private string HandleModuleChangeRequest( MTEnum.ACEnum eACEnum)
        {
            string port = null;
            // Maps a port change code to the text used in the connect prompt. Single ports read
            // 'Port3', pairs read 'Ports 1 & 3', and any other code gives a generic phrase.
            switch (eACEnum)
            {
                case MTEnum.ACEnum.PORT1ONLY:
                    port = "Port1";
                    break;
                case MTEnum.ACEnum.PORT2ONLY:
                    port = "Port2";
                    break;
                case MTEnum.ACEnum.PORT3ONLY:
                    port = "Port3";
                    break;
                case MTEnum.ACEnum.PORT4ONLY:
                    port = "Port4";
                    break;
                case MTEnum.ACEnum.PORT12:
                    port = "Ports 1 & 2";
                    break;
                case MTEnum.ACEnum.PORT13:
                    port = "Ports 1 & 3";
                    break;
                case MTEnum.ACEnum.PORT14:
                    port = "Ports 1 & 4";
                    break;
                case MTEnum.ACEnum.PORT23:
                    port = "Ports 2 & 3";
                    break;
                case MTEnum.ACEnum.PORT24:
                    port = "Ports 2 & 4";
                    break;
                case MTEnum.ACEnum.PORT34:
                    port = "Ports 3 & 4";
                    break;
                default:
                    port = "the next port(pair)";
                    break;
            }

            return port;
        }

        private void updateDialogs(MTEnum.ACEnum errMsg)
        {
                // Handles one status code on the UI thread. Error codes show a message;
                // ATTEMPTORIENTFLIP opens the orientation dialog; port codes prompt the user to
                // move the module and, on OK, run CalComplete on the worker. Only Retry on the
                // missing-module prompt restarts calibration. Exceptions are written to the event
                // log and are not rethrown.
                DialogResult result = DialogResult.None;
                string which;

                DialogResult dr = DialogResult.None;
                string str = string.Empty;
                try
                {
                    switch (errMsg)
                    {
                        case MTEnum.ACEnum.NOMODULE:
                            // Once calibration has started, skipNoModuleMessage is true, so result
                            // stays None and the retry block below does not run.
                            if (!skipNoModuleMessage)
                            {
                                if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                                    result = MessageBox.Show(this, "SmartCal was not detected.\n\nPlease check USB cable.  Press <Retry> to continue\nor press <Cancel> to abort.",
                                        "SmartCal Not Detected", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                                else
                                    result = MessageBox.Show(this, "AutoCal Module was not detected.\n\nPlease check serial cable and power connection.  Press <Retry> to continue\nor press <Cancel> to abort.",
                                        "AutoCal Module Not Detected", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                            }
                            break;
                        case MTEnum.ACEnum.NOCHAR:
                            result = MessageBox.Show(this, "Characterization file was not found.  Calibration will be terminated.", "Characterization File Not Found",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case MTEnum.ACEnum.NOMATCHINGCHAR:
                            result = MessageBox.Show(this, "No matching characterization file can be found.  Please reload the file.", "Characterization File Not Found",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case MTEnum.ACEnum.NOAUTOSENSEALLOWED:
                            result = MessageBox.Show(this, "AutoSense is not allowed for this module.", "Operation Not Allowed",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case MTEnum.ACEnum.ATTEMPTORIENTFLIP:
                            which = "AutoCalModuleOrientDialog";
                            ((AutoCalModuleOrientationDlg)TableDialogController.DialogControl.DialogCollection[which]).IsCalibration = true;
                            // IsCalibration is set on the dialog instance before ChangeDialog
                            // brings it up.
                            TableDialogController.ChangeDialog(which);
                            break;
                        case MTEnum.ACEnum.FREQOUTOFRANGE:
                            result = MessageBox.Show(this, "Calibration range exceeded the characterized frequency range.", "Operation Not Allowed",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        case MTEnum.ACEnum.PORT1ONLY:
                        case MTEnum.ACEnum.PORT2ONLY:
                        case MTEnum.ACEnum.PORT3ONLY:
                        case MTEnum.ACEnum.PORT4ONLY:
                            // Single-port codes prompt with the module name and the port text.
                            // Example: PORT3ONLY under SmartCal gives 'Please connect the SmartCal
                            // to Port3 and click OK to proceed.'
                            str = MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal ? "SmartCal" : "AutoCal";
                            string port = this.HandleModuleChangeRequest(errMsg);
                            dr = MessageBox.Show(this, string.Format("Please connect the {0} to {1} and click OK to proceed.", str, port), str, MessageBoxButtons.OK);
                            if (dr == DialogResult.OK)
                            {
                                m_CalCompleteWorker.RunWorkerAsync();
                            }
                            break;
                        case MTEnum.ACEnum.PORT12:
                        case MTEnum.ACEnum.PORT13:
                        case MTEnum.ACEnum.PORT14:
                        case MTEnum.ACEnum.PORT23:
                        case MTEnum.ACEnum.PORT24:
                        case MTEnum.ACEnum.PORT34:

                            // With the external ports test set on and autosense off, the prompt
                            // instead names the Cal B target, built from the cal type and the Cal
                            // B orientation item text.
                            if (SystemControl.Configuration.IsExternalPortsTestSetOn && !UseAutoSense)
                            {
                                dr = MessageBox.Show(this, GetAppropriatePortForCalB(), "AutoCalModule", MessageBoxButtons.OK);
                            }
                            else
                            {
                                str = MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal ? "SmartCal" : "AutoCal";
                                port = this.HandleModuleChangeRequest(errMsg);
                                dr = MessageBox.Show(this, string.Format("Please connect the {0} to {1} and click OK to proceed.", str, port), str, MessageBoxButtons.OK);
                            }
                            
                            if (dr == DialogResult.OK)
                            {
                                // RunWorkerAsync throws InvalidOperationException while the worker
                                // is running, so a pair prompt confirmed during a running
                                // CalComplete does not start a second run.
                                if (!m_CalCompleteWorker.IsBusy)
                                    m_CalCompleteWorker.RunWorkerAsync();
                            }
                            break;
                    }

                    // Retry can only come from the missing-module prompt. For non-OnePort types in
                    // adapter removal mode, adapter removal is set up again before
                    // BeginCalibration is called on the UI thread.
                    if (result == DialogResult.Retry)
                    {
                        if (MTCalibrator.CalType != CalType.OnePort)
                        {
                            if (MTCalibrator.ACParams.isAdapterRemoval)
                            {
                                MTCalibrator.ACParams.SetupAdapterRemoval();
                            }
                        }
                        // On success the abort dialog is marked for calibration and shown, and
                        // further missing-module prompts are suppressed; on failure nothing
                        // changes.
                        if (MTCalibrator.ACParams.BeginCalibration())
                        {
                            which = "AutoCalAbortDialogKrakatoa";
                            ((AutoCalAbortDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[which]).IsCalibration = true;
                            TableDialogController.ChangeDialog(which);
                            skipNoModuleMessage = true;
                        }
                    }

                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog(ex.Message);
                }
        }

        private void CallCalComplete(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            // Runs on the worker thread. A pending cancellation marks the run as cancelled and
            // skips CalComplete.
            if (bgWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            MTCalibrator.ACParams.CalComplete(true);
        }

        /// <summary>
        /// manage RFCalMenu's backgroundworkers events
        /// </summary>
        /// <param name="bsubscribe"></param>
        private void SubscribeAutoCalBackgroundWorkerEvents(bool bsubscribe)
        {
            // Handlers are attached on subscribe and detached on unsubscribe, so the two workers,
            // created once per menu, do not collect duplicate handlers across repeated subscribes.
            if (bsubscribe)
            {
                m_CalCompleteWorker.DoWork += m_CalCompleteWorker_DoWork;
                m_TriggerAutocalWorker.DoWork += m_TriggerAutocalWorker_DoWork;
                m_TriggerAutocalWorker.RunWorkerCompleted += m_TriggerAutocalWorker_RunWorkerCompleted;
            }
            else
            {
                m_CalCompleteWorker.DoWork -= m_CalCompleteWorker_DoWork;
                m_TriggerAutocalWorker.DoWork -= m_TriggerAutocalWorker_DoWork;
                m_TriggerAutocalWorker.RunWorkerCompleted -= m_TriggerAutocalWorker_RunWorkerCompleted;
            }
        }

        void m_TriggerAutocalWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after BeginCalibration. Success needs no error, no
            // cancellation and a true result. The short-circuit order matters, because reading
            // e.Result after an error or a cancellation throws.
            bool bInit = e.Error == null && !e.Cancelled && (bool)e.Result;
            if (bInit)
            {

                // setup dialog to abort stuff.  This alerts the VNA to go ahead and start reading the triggers and performing the calibration.  
                // It is begun before the prompt to begin so the process of triggering can  begin after we get the go ahead.
                TableDialogController.ChangeDialog("AutoCalAbortDialogKrakatoa");
                // Calibration is now running, so later NOMODULE status events no longer prompt.
                skipNoModuleMessage = true;
            }
            else
            {
                // re-eanble the back button and select button since we failed to trigger.
                setRFCalState(false);
                // Reached on any error, cancellation or false result; cal state has already been
                // rolled back through setRFCalState.
                WriteErrorToEventLog("Failed to initialize Autocal");
            }
        }

        void m_TriggerAutocalWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Passes the running worker to the helper so that it can check CancellationPending.
            BackgroundWorker bgW = sender as BackgroundWorker;
            CallAutocalTrigger(bgW, e);
        }

        void m_CalCompleteWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Passes the running worker to the helper so that it can check CancellationPending.
            BackgroundWorker bgW = sender as BackgroundWorker;
            CallCalComplete(bgW, e);
        }

        private void CallAutocalTrigger(BackgroundWorker bgWorker, DoWorkEventArgs e)
        {
            // Runs on the worker thread. A VNASystemException becomes a false result; any other
            // exception reaches the completion handler as e.Error. Either way the completion
            // handler rolls back cal state.
            try
            {
                if (bgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                e.Result = MTCalibrator.ACParams.BeginCalibration();

            }
            catch (VNAException.VNASystemException ex)
            {
                // The fragment matches the word whether or not its first letter is capitalized;
                // only messages containing it show a message box, while every such failure is
                // written to the service log.
                if (ex.Message.Contains("haracteriz"))
                    MessageBox.Show("AutoCal Calibration failed due to the following reason : " + ex.Message);
                ELWrapper.WriteErrorToServiceLog("AutoCal Calibration failed due to the following reason : " + ex.Message);
                e.Result = false;
            }
        }

        #endregion

        #region Calibration state
        /// <summary>
        /// Shorthand for the autocal configurations.
        /// </summary>
        private IAutoCalConfigColl AutocalConfig {
            // Indexed by CalXConfig.CALA or CALB, and read through the current calibrator on every
            // access.
            get { return MTCalibrator.AutoCalConfigColl; }
        }
         /// <summary>
        /// Method for setting the visibility of the items on this menu
        /// </summary>
        private void SetOrientationVisibleItems()
        {
            // Refreshes the orientation text first, then decides visibility. For OnePort there is
            // one item per used port, with ports 3 and 4 shown only when the external ports test
            // set is on. For other types, the port 1 and port 2 items act as the Cal A and Cal B
            // rows, and ports 3 and 4 are hidden.
            updateAutoSenseStatus();

            if (calType == CalType.OnePort)
            {
                // OnePort labels these items by VNA port; the non-OnePort branch relabels the same
                // items for Cal A and Cal B.
                port1Orientation.ParamLabel = "Port 1 Orientation";
                port2Orientation.ParamLabel = "Port 2 Orientation";

                if (PortUsed[PortNumberEnum.P1])
                {
                    port1Orientation.Visible = true;
                    port1OrientationSeparator.Visible = true;
                }
                else
                {
                    port1Orientation.Visible = false;
                    port1OrientationSeparator.Visible = false;
                }
                if (PortUsed[PortNumberEnum.P2])
                {
                    port2Orientation.Visible = true;
                    port2OrientationSeparator.Visible = true;
                }
                else
                {
                    port2Orientation.Visible = false;
                    port2OrientationSeparator.Visible = false;
                }
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (PortUsed[PortNumberEnum.P3])
                    {
                        port3Orientation.Visible = true;
                        port3OrientationSeparator.Visible = true;
                    }
                    else
                    {
                        port3Orientation.Visible = false;
                        port3OrientationSeparator.Visible = false;
                    }
                    if (PortUsed[PortNumberEnum.P4])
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
                else
                {
                    // Without the external ports test set, ports 3 and 4 stay hidden whatever
                    // PortUsed reports.
                    port3Orientation.Visible = false;
                    port3OrientationSeparator.Visible = false;
                    port4Orientation.Visible = false;
                    port4OrientationSeparator.Visible = false;
                }
            }
            else
            {
                // Two rows are shown when Cal B is in use or the type is FourPort, matching the
                // condition under which updateAutoSenseTwoFourStatus writes Cal B text.
                if (AutocalConfig[MTEnum.CalXConfig.CALB].CalUsed || MTCalibrator.CalType == MTEnum.CalType.FourPort)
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
                    // A single Cal A row is relabelled 'Module Orientation' and shown without its
                    // separator.
                    port1Orientation.ParamLabel = "Module Orientation";
                    port1Orientation.Visible = true;
                    port1OrientationSeparator.Visible = false;
                    port2Orientation.Visible = false;
                    port2OrientationSeparator.Visible = false;
                }
                port3Orientation.Visible = false;
                port3OrientationSeparator.Visible = false;
                port4Orientation.Visible = false;
                port4OrientationSeparator.Visible = false;
            }
        }
         /// <summary>
        /// Method for setting the visibility of the items on this menu
        /// </summary>
        private void SetVisibleItems() 
        {           
            // Sets the thru item visibility from the local CalType. FourPort shows both items.
            // TwoPort and TwoPortUser show Cal A, and Cal B only with the external ports test set
            // and the POS1 subset in use. One-port types hide both. UserPath12 and UserPath21
            // leave visibility as it was.
            switch (CalType)
            {
                case CalType.FourPort:
                    thruTypeSel.Visible = true;
                    thruTypeSelSeparator.Visible = true;
                    thruTypeSelB.Visible = true;
                    thruTypeSelBSeparator.Visible = true;
                    break;
                case CalType.TwoPort:
                case CalType.TwoPortUser:
                    thruTypeSel.Visible = true;
                    thruTypeSelSeparator.Visible = true;
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        if (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.POS1].IsUsed)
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
                case CalType.OnePort:
                case CalType.OnePortUser:
                case CalType.OnePathTwoPort:
                    thruTypeSel.Visible = false;
                    thruTypeSelSeparator.Visible = false;
                    thruTypeSelB.Visible = false;
                    thruTypeSelBSeparator.Visible = false;
                    break;
                case CalType.UserPath12:
                	break;
                case CalType.UserPath21:
                	break;
            }
           
            // Orientation visibility is recomputed on every call, whatever the cal type.
            this.SetOrientationVisibleItems();
        }

        /// <summary>
        /// Polling function for the table dialogs.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Called on subscribe and after a setup item is clicked. The order matters: CalType is
            // copied before the autosense rule and the update helpers that switch on it, and the
            // backwards flags are read before SetVisibleItems draws the orientation text.
            base.updateLocalVariables();
            CalType = MTCalibrator.CalType;
            UpdateACBoxBackwards();

            // Autosense survives only for SmartCal or a TwoPort cal; otherwise it is cleared both
            // locally and on the calibrator. Example: AutoCal with FourPort forces it off, while
            // SmartCal with OnePort keeps the calibrator's value.
            if (MTCalibrator.CalMethod != MTEnum.CalMethod.SmartCal && CalType != MTEnum.CalType.TwoPort)
            {
                UseAutoSense = false;
                MTCalibrator.ACParams.useAutoSense = false;
            }
            else
            {
                UseAutoSense = MTCalibrator.ACParams.useAutoSense;
            }
            // Assigning through the property also rewrites the port selection text.
            PortSelection = MTCalibrator.PortSelection;           
            updateCalType();
            updateThruType();

            updateAdapterPosition();
            SetVisibleItems();
        }

        private void UpdateACBoxBackwards() {
                // Each config's flag is read for that config's own active transmission port, cast
                // to CalPort.
                IAutoCalParams prms = AutocalConfig[MTEnum.CalXConfig.CALA];
                ACBoxBackwards = prms.GetACBoxBackwards((MTEnum.CalPort)AutocalConfig[MTEnum.CalXConfig.CALA].ActiveTransmissionPort);

                prms = AutocalConfig[MTEnum.CalXConfig.CALB];
                ACBoxBackwardsB = prms.GetACBoxBackwards((MTEnum.CalPort)AutocalConfig[MTEnum.CalXConfig.CALB].ActiveTransmissionPort);
        }

        private void UpdatePortSelection()
        {
            // Builds a comma list of the selected port digits. Example: Port134 shows '1,3,4'.
            // Values not listed keep the default '1'.
            string displaystr = "1";
            switch (PortSelection)
            {
                // One path.
                case MTEnum.CalPort.Port1:
                    displaystr = "1";
                    break;
                case MTEnum.CalPort.Port2:
                    displaystr = "2";
                    break;
                case MTEnum.CalPort.Port3:
                    displaystr = "3";
                    break;
                case MTEnum.CalPort.Port4:
                    displaystr = "4";
                    break;
                // Two paths.
                case MTEnum.CalPort.Port12:
                    displaystr = "1,2";
                    break;
                case MTEnum.CalPort.Port13:
                    displaystr = "1,3";
                    break;
                case MTEnum.CalPort.Port14:
                    displaystr = "1,4";
                    break;
                case MTEnum.CalPort.Port23:
                    displaystr = "2,3";
                    break;
                case MTEnum.CalPort.Port24:
                    displaystr = "2,4";
                    break;
                case MTEnum.CalPort.Port34:
                    displaystr = "3,4";
                    break;
                // Three paths.
                case MTEnum.CalPort.Port123:
                    displaystr = "1,2,3";
                    break;
                case MTEnum.CalPort.Port124:
                    displaystr = "1,2,4";
                    break;
                case MTEnum.CalPort.Port134:
                    displaystr = "1,3,4";
                    break;
                case MTEnum.CalPort.Port234:
                    displaystr = "2,3,4";
                    break;
                // Four paths.
                case MTEnum.CalPort.Port1234:
                    displaystr = "1,2,3,4";
                    break;
            }
            calPortSelection.Selection = displaystr;
        }

        private void updateCalType()
        {
            // Refreshes the adapter removal flag from Cal A first, except for OnePort, because the
            // 'Adapter Removal' label overrides every cal type label. TwoPort shows 'Full Two
            // Port' for a full POS0 subset and a one-path label otherwise, e.g. '1 Path
            // 2-Port(1->2)'.
            if (MTCalibrator.CalType != CalType.OnePort)
                MTCalibrator.ACParams.isAdapterRemoval = AutocalConfig[MTEnum.CalXConfig.CALA].IsAdapterRemovalMode;

                if (MTCalibrator.ACParams.isAdapterRemoval && MTCalibrator.CalType != CalType.OnePort)
                {
                    calTypeSel.Selection = "Adapter Removal";
                }
                else
                {

                    switch (CalType)
                    {
                        case CalType.FourPort:
                            calTypeSel.Selection = "Four Port Cal";
                            break;

                        case CalType.OnePort:
                        case CalType.OnePortUser:
                        case CalType.OnePathTwoPort:
                            calTypeSel.Selection = "One Port Cal/s";
                            break;
                        case CalType.TwoPort:
                            ITwoPortCalSubSet sub00 = MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.POS0];
                            ITwoPortCalSubSet sub01 = MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.POS1];
                            // Only the POS0 subset decides the label; its port selection and
                            // direction feed the one-path text.
                            if (sub00.CalType == TwoPortCalType.FULL)
                                calTypeSel.Selection = "Full Two Port";
                            else
                                calTypeSel.Selection = string.Format("1 Path 2-Port({0})", GetOnePathTwoPortDispStr(sub00.PortSelection, sub00.CalType));
                            break;
                        case CalType.TwoPortUser:
                            calTypeSel.Selection = "Full Two Port";
                            break;
                        case CalType.UserPath12:
                            calTypeSel.Selection = "1 Path 2-Port(1->2)";
                            break;
                        case CalType.UserPath21:
                            calTypeSel.Selection = "1 Path 2-Port(2->1)";
                            break;

                        default:
                            calTypeSel.Selection = "Two Port Cal/s";
                            break;
                    }                
                }
        }
        string GetOnePathTwoPortDispStr(TransmissionPort tPort, TwoPortCalType type)
        {
            // Builds 'a->b' from a transmission port name. Port12 strips to '12'; REVERSE turns it
            // into '21'; then '->' goes after the first digit, giving '2->1'. UnSelected, or a
            // name that does not leave exactly two characters, gives an empty string.
            string dispStr = string.Empty;
            if ( tPort == TransmissionPort.UnSelected )
                return dispStr;

            List<char> Ports = new List<char>(tPort.ToString().Replace("Port", string.Empty).ToCharArray());
            if ( Ports.Count != 2)
                return dispStr;

            if ( type == TwoPortCalType.REVERSE)
                Ports.Reverse();

            Ports.InsertRange(1, new char[]{'-', '>'});

            dispStr = new string(Ports.ToArray());

            return dispStr;
        }

        private void updateThruType()
        {
            // Two-port, user-path and FourPort types set both the Cal A and the Cal B thru text
            // from each config's true reciprocal setup. OnePort writes 'Not Used' to Cal A only.
            // Other types show 'Internal' for Cal A and leave Cal B as it was.
            switch (MTCalibrator.CalType)
            {
                 case MTEnum.CalType.TwoPort:
                 case MTEnum.CalType.UserPath12:
                 case MTEnum.CalType.UserPath21:
                 case MTEnum.CalType.FourPort:
                    if (AutocalConfig[MTEnum.CalXConfig.CALA].TrueReciprocalSetup == MTEnum.TrueReciprocal.TRUE)
                        thruTypeSel.Selection = "True Thru";
                    else
                        thruTypeSel.Selection = "Internal";
                    if (AutocalConfig[MTEnum.CalXConfig.CALB].TrueReciprocalSetup == MTEnum.TrueReciprocal.TRUE)
                        thruTypeSelB.Selection = "True Thru";
                    else
                        thruTypeSelB.Selection = "Internal";
                    break;
                case MTEnum.CalType.OnePort:
                    thruTypeSel.Selection = "Not Used";
                    break;
                default:
                    thruTypeSel.Selection = "Internal";
                    break;
            }
        }

        private string GetAppropPort(PortNumberEnum p)
        {
            // Short VNA port label for the orientation text; values other than P1 to P4 give an
            // empty string.
            string sp = "";
            switch (p)
            {
                case PortNumberEnum.P1:
                    sp = "P1";
                    break;
                case PortNumberEnum.P2:
                    sp = "P2";
                    break;
                case PortNumberEnum.P3:
                    sp = "P3";
                    break;
                case PortNumberEnum.P4:
                    sp = "P4";
                    break;
            }
            return sp;
        }

        private SelectionRMenuItem GetAppropOrientationItem(PortNumberEnum p)
        {
            // Only P1 and P2 have their own items; any other port falls back to the port 1 item.
            SelectionRMenuItem ori = port1Orientation;
            switch (p)
            {
                case PortNumberEnum.P1:
                    ori = port1Orientation;
                    break;
                case PortNumberEnum.P2:
                    ori = port2Orientation;
                    break;
            }
            return ori;
        }

        private string GetAppropriateDirection( bool backward)
        {
            // false gives 'Left' and true gives 'Right'; used for the one-port AutoCal
            // orientation.
            string slotName = "Left";
            if (backward)
                slotName = "Right";
            return slotName;
        }

        private string GetAutoCalPortStr(MTEnum.AUTO_CAL_PORT acPort)
        {
            return GetAutoCalPortStr(acPort, false);
        }

        /// <summary>
        /// Converts an AC port to its display label. For a 2-port SmartCal, AC ports B and C are
        /// shown as Port A and Port B. The ISmartCal cast assumes ACParams implements that
        /// interface. With bShort only the last character is kept, e.g. 'Port C' becomes 'C'.
        /// </summary>
        private string GetAutoCalPortStr(MTEnum.AUTO_CAL_PORT acPort, bool bShort)
        {
            string key = string.Empty;
            ISmartCal calParams = (ISmartCal)MTCalibrator.ACParams;

            if (acPort == MTEnum.AUTO_CAL_PORT.A)
                key = "Port A";
            else if (acPort == MTEnum.AUTO_CAL_PORT.B)
                key = calParams.Is2PortSmartCal ? "Port A" : "Port B";
            else if (acPort == MTEnum.AUTO_CAL_PORT.C)
                key = calParams.Is2PortSmartCal ? "Port B" : "Port C";
            else if (acPort == MTEnum.AUTO_CAL_PORT.D)
                key = "Port D";
            
            if (bShort)
                key = key.Remove(0, key.Length-1);

            return key;
        }

        private void updateOnePortAutoSense()
        {
            // With autosense on, every shown port item reads 'Auto Sense' and is disabled, with
            // ports 3 and 4 only when the external ports test set is on. With it off, each used
            // port shows its Cal A mapping label under SmartCal, or Left/Right from Cal A's
            // backwards flag for that port otherwise, and is enabled. Unused ports keep their
            // earlier text.
            if (UseAutoSense)
            {
                port1Orientation.Selection = "Auto Sense";
                port2Orientation.Selection = "Auto Sense";
                port1Orientation.Enabled = false;
                port2Orientation.Enabled = false;
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    port3Orientation.Selection = "Auto Sense";
                    port4Orientation.Selection = "Auto Sense";
                    port3Orientation.Enabled = false;
                    port4Orientation.Enabled = false;
                }
            }
            else
            {
                bool backward = false;

                if (PortUsed[PortNumberEnum.P1])
                {
                    if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                        port1Orientation.Selection = GetAutoCalPortStr(AutocalConfig[CalXConfig.CALA].GetACPortMapping(PortNumberEnum.P1));
                    else
                    {
                        // Each port reads Cal A's backwards flag for its own single-port CalPort,
                        // so ports can differ in direction.
                        backward = AutocalConfig[CalXConfig.CALA].GetACBoxBackwards(MTEnum.CalPort.Port1);
                        port1Orientation.Selection = GetAppropriateDirection(backward);
                    }
                    port1Orientation.Enabled = true;
                }
                if (PortUsed[PortNumberEnum.P2])
                {
                    if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                        port2Orientation.Selection = GetAutoCalPortStr(AutocalConfig[CalXConfig.CALA].GetACPortMapping(PortNumberEnum.P2));
                    else
                    {
                        backward = AutocalConfig[CalXConfig.CALA].GetACBoxBackwards(MTEnum.CalPort.Port2);
                        port2Orientation.Selection = GetAppropriateDirection(backward);
                    }
                    port2Orientation.Enabled = true;
                }
                if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (PortUsed[PortNumberEnum.P3])
                    {
                        if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                            port3Orientation.Selection = GetAutoCalPortStr(AutocalConfig[CalXConfig.CALA].GetACPortMapping(PortNumberEnum.P3));
                        else
                        {
                            backward = AutocalConfig[CalXConfig.CALA].GetACBoxBackwards(MTEnum.CalPort.Port3);
                            port3Orientation.Selection = GetAppropriateDirection(backward);
                        }
                        port3Orientation.Enabled = true;
                    }
                    if (PortUsed[PortNumberEnum.P4])
                    {
                        if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                            port4Orientation.Selection = GetAutoCalPortStr(AutocalConfig[CalXConfig.CALA].GetACPortMapping(PortNumberEnum.P4));
                        else
                        {
                            backward = AutocalConfig[CalXConfig.CALA].GetACBoxBackwards(MTEnum.CalPort.Port4);
                            port4Orientation.Selection = GetAppropriateDirection(backward);
                        }
                        port4Orientation.Enabled = true;
                    }
                }
            }
        }

        private void updateAutoSenseTwoFourStatus()
        {
            // For non-OnePort types, the port 1 item carries Cal A's whole port pair and the port
            // 2 item carries Cal B's. Each pair comes from that config's active transmission port.
            // Example: if the pair is P1 and P2, the forward text is 'P1=Left;P2=Right' and the
            // backwards text is 'P1=Right;P2=Left'. SmartCal shows the short mapped AC ports
            // instead, e.g. 'P1=A;P2=B'.
            if (UseAutoSense)
            {
                port1Orientation.Selection = "Auto Sense";
                port2Orientation.Selection = "Auto Sense";
                port1Orientation.Enabled = false;
                port2Orientation.Enabled = false;
            }
            else
            {
                IAutoCalParams prms = AutocalConfig[MTEnum.CalXConfig.CALA];

                PortNumberEnum p1, p2;
                p1 = PortNumberEnum.P1;
                p2 = PortNumberEnum.P2;
                // p1 and p2 start as P1 and P2 and are passed by ref, so the helper can replace
                // them with the pair of the active transmission port.
                HelperClass.GetPortEnumPairFromTransmissionPort(ref p1, ref p2, prms.ActiveTransmissionPort);
                string p1Name = GetAppropPort(p1);
                string p2Name = GetAppropPort(p2);
                SelectionRMenuItem or1 = GetAppropOrientationItem(p1);
                SelectionRMenuItem or2 = GetAppropOrientationItem(p2);

                if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                {
                    port1Orientation.Selection = string.Format("{0}={1};{2}={3}", p1Name, GetAutoCalPortStr(prms.GetACPortMapping(p1), true),
                                                                                   p2Name, GetAutoCalPortStr(prms.GetACPortMapping(p2), true));
                }
                else
                {
                    if (!ACBoxBackwards)
                    {
                        port1Orientation.Selection = string.Format("{0}=Left;{1}=Right", p1Name, p2Name);
                        port1Orientation.Enabled = true;
                    }
                    else
                    {
                        port1Orientation.Selection = string.Format("{0}=Right;{1}=Left", p1Name, p2Name);
                        port1Orientation.Enabled = true;
                    }
                }

                // Cal B
                prms = AutocalConfig[MTEnum.CalXConfig.CALB];
                // Cal B text is written only when Cal B is used or the type is FourPort; otherwise
                // the port 2 item keeps its earlier text.
                if (prms.CalUsed || CalType == MTEnum.CalType.FourPort)
                {
                    HelperClass.GetPortEnumPairFromTransmissionPort(ref p1, ref p2, prms.ActiveTransmissionPort);
                    p1Name = GetAppropPort(p1);
                    p2Name = GetAppropPort(p2);
                    or1 = GetAppropOrientationItem(p1);
                    or2 = GetAppropOrientationItem(p2);

                    if (MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal)
                    {
                        port2Orientation.Selection = string.Format("{0}={1};{2}={3}", p1Name, GetAutoCalPortStr(prms.GetACPortMapping(p1), true),
                                                           p2Name, GetAutoCalPortStr(prms.GetACPortMapping(p2), true));
                    }
                    else
                    {
                        if (!ACBoxBackwardsB)
                        {
                            port2Orientation.Selection = string.Format("{0}=Left;{1}=Right", p1Name, p2Name);
                            port2Orientation.Enabled = true;
                        }
                        else
                        {
                            port2Orientation.Selection = string.Format("{0}=Right;{1}=Left", p1Name, p2Name);
                            port2Orientation.Enabled = true;
                        }
                    }
                }
            }
        }

        private void updateAutoSenseStatus()
        {
            // Chooses the writer by the local CalType. Only OnePort takes the one-port path;
            // OnePortUser and OnePathTwoPort use the pair writer.
            if (CalType == MTEnum.CalType.OnePort)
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
            // Writes AdapterToLeft back to the calibrator from Cal A's orientation, where NORMAL
            // means left, before displaying it. AutoCal shows Left or Right. SmartCal shows the AC
            // port mapped from VNA port 1 or 2: left is the one with the smaller enum value and
            // right the larger one.
            if (MTCalibrator.ACParams.isAdapterRemoval && MTCalibrator.CalType != CalType.OnePort)
            {
                MTCalibrator.ACParams.AdapterToLeft = (AutocalConfig[CalXConfig.CALA].AdapterRemovalPortOrientation == PortOrientation.NORMAL) ? true : false;
                adaptorPositionSel.Visible = true;

                if (MTCalibrator.CalMethod != MTEnum.CalMethod.SmartCal)
                {
                    if (MTCalibrator.ACParams.AdapterToLeft)
                        adaptorPositionSel.Selection = "Left";
                    else
                        adaptorPositionSel.Selection = "Right";
                }
                else
                {
                    IAutoCalParams prms = AutocalConfig[MTEnum.CalXConfig.CALA];
                    MTEnum.AUTO_CAL_PORT p1 = prms.GetACPortMapping(PortNumberEnum.P1);
                    MTEnum.AUTO_CAL_PORT p2 = prms.GetACPortMapping(PortNumberEnum.P2);
                    if (MTCalibrator.ACParams.AdapterToLeft)
                        adaptorPositionSel.Selection = p1 < p2 ? GetAutoCalPortStr(p1) : GetAutoCalPortStr(p2);
                    else
                        adaptorPositionSel.Selection = p1 < p2 ? GetAutoCalPortStr(p2) : GetAutoCalPortStr(p1);
                }
            }
            else
            {
                // Hidden for OnePort or when adapter removal is off, whatever the stored
                // orientation.
                adaptorPositionSel.Visible = false;
            }
        }
        #endregion Cal State

        #region System Menu Method
        /// <summary>
        /// Internal subclick handler.  Used to override the base item click handler.
        /// </summary>
        /// <param name="item">The item to check for in the internal handler.</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Every click on this menu goes through rMenuStrip_ItemClicked instead of the base
            // handling.
            rMenuStrip_ItemClicked(item);
        }
        #endregion

        #region RFCalAutoCalMenu Methods

        private string getAppropriateModifySetupDialog()
        {
            // Picks the setup dialog by cal type and by whether the external ports test set is on.
            // FourPort uses one dialog in both cases; every type not listed uses the two-port
            // dialogs.
            string dialogName = "";
            switch (MTCalibrator.CalType)
            {
                case MTEnum.CalType.OnePort:
                case MTEnum.CalType.OnePortUser:
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        dialogName = "AutoCalOnePortDlg";
                    }
                    else
                    {
                        dialogName = "AutoCalOnePortWTwoPortsDlgKrakatoa";
                    }
                break; 
          
              case MTEnum.CalType.FourPort:
                dialogName = "AutoCalFourPortDlg";       
                break;   
              default:
                  if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                  {
                      dialogName = "AutoCalTwoPortDlg"; 
                  }
                  else
                  {
                      dialogName = "AutoCalTwoPortWTwoPortsDlgKrakatoa";
                  }
                  break;
            }
            return dialogName;
        }

        private string GetAppropriatePortForCalB()
        {
            
            // Builds the Cal B connect prompt. FourPort, and TwoPort with the POS1 subset used,
            // append the Cal B orientation item text. OnePort names the lowest port in the
            // selection, e.g. Port234 gives 'Port 2'.
            string smargsso = MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal ? "SmartCal" : "AutoCal";
            
            string promptMessage = string.Format("Please connect the {0} to ", smargsso);
            switch (MTCalibrator.CalType)
            {
                case MTEnum.CalType.FourPort:
                    promptMessage += port2Orientation.Selection + " for CalB, and click OK to proceed.";
                    break;
                case MTEnum.CalType.TwoPort:                    
                    if (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.POS1].IsUsed)
                    {
                        promptMessage += port2Orientation.Selection + " for CalB, and click OK to proceed.";
                    }                    
                    break;
                case MTEnum.CalType.OnePort:
                    MTEnum.CalPort port = MTCalibrator.PortSelection;
                    switch (port)
                    {
                        case MTEnum.CalPort.Port1:
                        case MTEnum.CalPort.Port12:
                        case MTEnum.CalPort.Port13:
                        case MTEnum.CalPort.Port14:
                        case MTEnum.CalPort.Port123:
                        case MTEnum.CalPort.Port124:
                        case MTEnum.CalPort.Port134:
                        case MTEnum.CalPort.Port1234:
                            promptMessage += "Port 1 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port2:
                        case MTEnum.CalPort.Port23:
                        case MTEnum.CalPort.Port24:
                        case MTEnum.CalPort.Port234:
                            promptMessage += "Port 2 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port3:
                        case MTEnum.CalPort.Port34:
                            promptMessage += "Port 3 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port4:
                            promptMessage += "Port 4 and click OK to proceed.";
                            break;
                    }
                    break;
                default:
                    promptMessage += "to the appropriate port and click OK to proceed.";
                    break;
            }

            return promptMessage;
        }

        private string GetAppropropriatePortForCalA()
        {

            // Same shape as the Cal B prompt, but uses the Cal A orientation item; TwoPort without
            // the POS1 subset leaves out the 'for CalA' wording.
            string smargsso = MTCalibrator.CalMethod == MTEnum.CalMethod.SmartCal ? "SmartCal" : "AutoCal";

            string promptMessage = string.Format("Please connect the {0} to ", smargsso);
            switch (MTCalibrator.CalType)
            {
                case MTEnum.CalType.FourPort:
                    promptMessage += port1Orientation.Selection + " for CalA, and click OK to proceed.";
                    break;
                case MTEnum.CalType.TwoPort:
                    if (MTCalibrator.TwoPortCalSubSet[MTEnum.CalNum.POS1].IsUsed)
                    {
                        promptMessage += port1Orientation.Selection + " for CalA, and click OK to proceed.";
                    }
                    else
                    {
                        promptMessage += port1Orientation.Selection + " and click OK to proceed.";
                    }
                    break;
                case MTEnum.CalType.OnePort:
                    MTEnum.CalPort port = MTCalibrator.PortSelection;
                    switch (port)
                    {
                        case MTEnum.CalPort.Port1:
                        case MTEnum.CalPort.Port12:
                        case MTEnum.CalPort.Port13:
                        case MTEnum.CalPort.Port14:
                        case MTEnum.CalPort.Port123:
                        case MTEnum.CalPort.Port124:
                        case MTEnum.CalPort.Port134:
                        case MTEnum.CalPort.Port1234:
                            promptMessage += "Port 1 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port2:
                        case MTEnum.CalPort.Port23:
                        case MTEnum.CalPort.Port24:
                        case MTEnum.CalPort.Port234:
                            promptMessage += "Port 2 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port3:
                        case MTEnum.CalPort.Port34:
                            promptMessage += "Port 3 and click OK to proceed.";
                            break;
                        case MTEnum.CalPort.Port4:
                            promptMessage += "Port 4 and click OK to proceed.";
                            break;
                    }
                    break;
                default:
                    promptMessage += "to the appropriate port and click OK to proceed.";
                    break;
            }

            return promptMessage;
        }

        /// <summary>
        /// Method to handle when user selects an item on the menu strip
        /// </summary>
        /// <param name="baseRMenuItem"></param>
        private void rMenuStrip_ItemClicked(BaseRMenuItem baseRMenuItem)
        {
            string dialogName = "";
            DialogResult dr;
            // Matches the clicked item by its Name. Every setup item opens the setup dialog for
            // the current cal type and redraws the menu. Begin Cal may switch triggering to
            // Internal, may prompt for Cal A placement, marks the abort dialog for calibration,
            // then starts BeginCalibration on the worker. Exceptions raised before the worker
            // starts are logged, and cal state is rolled back.
            switch (baseRMenuItem.Name)
            {
                // Switch to modify setup when any of the step items are clicked.
                case "port4Orientation":
                case "port3Orientation":
                case "port2Orientation":
                case "port1Orientation":
                case "moduleOrientSel":
                case "thruTypeSel":
                case "calPortSelection":
                case "calTypeSel":
                case "modifyCalSetupFunc":
                    dialogName = getAppropriateModifySetupDialog();
                    TableDialogController.ChangeDialog(dialogName);

                    // The dialog may already have changed the calibrator, so every displayed value
                    // is re-read.
                    updateLocalVariables();
                    return;
                case "beginCalFunc":
                    // Only External and GPIB modes raise the question. Yes sets the system trigger
                    // to Internal before calibration; No keeps the current mode.
                    MTEnum.TriggerMode triggerMode = SystemControl.Trigger.TriggerMode;
                    if (triggerMode == AC_MiddleTierPublic.MTEnum.TriggerMode.External || triggerMode == AC_MiddleTierPublic.MTEnum.TriggerMode.GPIB)
                    {
                        string customTrigMode = "External";
                        if (triggerMode == AC_MiddleTierPublic.MTEnum.TriggerMode.GPIB)
                        {
                            customTrigMode = "GPIB";
                        }
                        DialogResult dialogResult = MessageBox.Show("The current trigger mode is set to " + customTrigMode + " do you want to set it to Internal before continuing with the calibration?", "Change Trigger Mode before continuing?"
                                                                                                                                    , System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        if (dialogResult == DialogResult.Yes)
                        {
                            SystemControl.Trigger.TriggerMode = AC_MiddleTierPublic.MTEnum.TriggerMode.Internal;
                        }
                    }

                    // Re-enables the missing-module prompt for this run; it is suppressed again
                    // once BeginCalibration succeeds.
                    skipNoModuleMessage = false;
                    dialogName = "AutoCalAbortDialogKrakatoa";
                    try
                    {
                        // With the external ports test set on and autosense off, the user is told
                        // where to place the module for Cal A before the worker starts.
                        if (SystemControl.Configuration.IsExternalPortsTestSetOn && !UseAutoSense)
                        {
                            dr = MessageBox.Show(this, GetAppropropriatePortForCalA(), "AutoCalModule", MessageBoxButtons.OK);
                        }

                        ((AutoCalAbortDlgKrakatoa)TableDialogController.DialogControl.DialogCollection[dialogName]).IsCalibration = true;
                        // The completion counter restarts at zero only when Cal A is in adapter
                        // removal mode and the type is not OnePort, so two fresh completions are
                        // needed.
                        if (AutocalConfig[MTEnum.CalXConfig.CALA].IsAdapterRemovalMode && MTCalibrator.CalType != CalType.OnePort)
                        {
                            calCompleteForAdapter = 0;
                        }

                        // start trigger in a worker thread. once everything is set, find out if everything is set
                        m_TriggerAutocalWorker.RunWorkerAsync();
                        
                    }
                    catch (Exception e)
                    {
                        WriteInfoToEventLog("Error perform AutoCal", e);
                        // Rolls cal state back so that the menu is not left in cal state after a
                        // failed start.
                        setRFCalState(false); // error, roll back
                    }
                    break;
            }
        }

        /// <summary>
        /// Common method to handle changing into and out of calibration state
        /// </summary>
        /// <param name="setCalState"></param>
        private void setRFCalState(bool setCalState)
        {
            // Changes the calibrator only when its state differs from the request, so repeated
            // calls change nothing; SendCommit is set in either case.
            if (setCalState)
            {
                    if (!MTCalibrator.InRFCalState)
                        MTCalibrator.SetRFCalState(true);
            }
            else
            {
                if (MTCalibrator.InRFCalState)
                    MTCalibrator.SetRFCalState(false);
            }          
            SendCommit = true;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container; InitializeComponent adds nothing to it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.rMenuStrip.Size = new System.Drawing.Size(198, 684);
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
            this.calGroupSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.calTypeSelSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.adaptorPositionSelSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.moduleOrientSelSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.thruTypeSelSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.modifyCalSetupFuncSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // modifyCalSetupGroupSeparator
            // 
            this.modifyCalSetupGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.modifyCalSetupGroupSeparator.Name = "modifyCalSetupGroupSeparator";
            this.modifyCalSetupGroupSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.beginCalFuncSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.calPortSelectionSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.thruTypeSelBSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port1Orientation
            // 
            this.port1Orientation.ActiveItem = false;
            this.port1Orientation.AutoSize = false;
            this.port1Orientation.HasAssociatedTable = false;
            this.port1Orientation.Name = "port1Orientation";
            this.port1Orientation.NeedRedraw = true;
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
            this.port1OrientationSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port2Orientation
            // 
            this.port2Orientation.ActiveItem = false;
            this.port2Orientation.AutoSize = false;
            this.port2Orientation.HasAssociatedTable = false;
            this.port2Orientation.Name = "port2Orientation";
            this.port2Orientation.NeedRedraw = true;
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
            this.port2OrientationSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port3Orientation
            // 
            this.port3Orientation.ActiveItem = false;
            this.port3Orientation.AutoSize = false;
            this.port3Orientation.HasAssociatedTable = false;
            this.port3Orientation.Name = "port3Orientation";
            this.port3Orientation.NeedRedraw = true;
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
            this.port3OrientationSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // port4Orientation
            // 
            this.port4Orientation.ActiveItem = false;
            this.port4Orientation.AutoSize = false;
            this.port4Orientation.HasAssociatedTable = false;
            this.port4Orientation.Name = "port4Orientation";
            this.port4Orientation.NeedRedraw = true;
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
            this.port4OrientationSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalAutoCalMenuKrakatoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "RFCalAutoCalMenuKrakatoa";
            this.Size = new System.Drawing.Size(200, 878);
            this.Title = "AutoCal Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private SolriFen.MenuComponents.GroupSeparator calGroupSeparator;
        /// <summary>
        /// Each menu item has a separator that the visibility code shows and hides together with
        /// it.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem calTypeSel;
        private System.Windows.Forms.ToolStripSeparator calTypeSelSeparator;
        /// <summary>
        /// Shown only in adapter removal mode with a non-OnePort type; its text comes from
        /// updateAdapterPosition.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem adaptorPositionSel;
        private System.Windows.Forms.ToolStripSeparator adaptorPositionSelSeparator;
        /// <summary>
        /// Kept hidden by the constructor; a click on it still leads to the setup dialog.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem moduleOrientSel;
        private System.Windows.Forms.ToolStripSeparator moduleOrientSelSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem thruTypeSel;
        private System.Windows.Forms.ToolStripSeparator thruTypeSelSeparator;
        private SolriFen.MenuComponents.SubRMenuItem modifyCalSetupFunc;
        private System.Windows.Forms.ToolStripSeparator modifyCalSetupFuncSeparator;
        private SolriFen.MenuComponents.GroupSeparator modifyCalSetupGroupSeparator;
        /// <summary>
        /// Clicking this item starts the calibration run through rMenuStrip_ItemClicked.
        /// </summary>
        private SolriFen.MenuComponents.SubRMenuItem beginCalFunc;
        private System.Windows.Forms.ToolStripSeparator beginCalFuncSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem calPortSelection;
        private System.Windows.Forms.ToolStripSeparator calPortSelectionSeparator;
        /// <summary>
        /// The Cal B thru row, shown for FourPort, and for two-port types only with the external
        /// ports test set and the POS1 subset in use.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem thruTypeSelB;
        private System.Windows.Forms.ToolStripSeparator thruTypeSelBSeparator;
        /// <summary>
        /// Orientation rows. For non-OnePort types the port 1 and port 2 items act as the Cal A and
        /// Cal B rows, and their text also feeds the connect prompts.
        /// </summary>
        private SolriFen.MenuComponents.SelectionRMenuItem port1Orientation;
        private System.Windows.Forms.ToolStripSeparator port1OrientationSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem port2Orientation;
        private System.Windows.Forms.ToolStripSeparator port2OrientationSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem port3Orientation;
        private System.Windows.Forms.ToolStripSeparator port3OrientationSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem port4Orientation;
        private System.Windows.Forms.ToolStripSeparator port4OrientationSeparator;

        #endregion
    }
}
