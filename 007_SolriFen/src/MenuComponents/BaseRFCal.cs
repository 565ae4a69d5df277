/*
 * Chooses which calibration dialog an RF calibration menu should open, based on the active
 * channel's calibrator settings and on whether an external ports test set is on. When a derived
 * menu subscribes, it takes the active channel's calibrator. It copies that calibrator's port
 * selection, method, line type, calibration type, load type and port usage into static fields, and
 * it routes the calibrator's change events back into those same fields. GetCorrectDialogName reads
 * the cached line type and method together with the live test-set flag and returns a dialog name
 * string for each menu type. Because the backing fields are static, every instance of this menu
 * family reads and writes one shared set of values. The record of which calibrator an instance
 * subscribed to is kept per instance.
 */
using System.Windows.Forms;
using System;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using System.Drawing;


namespace SolriFen.MenuComponents
{
    /// <summary>
    /// Its protected members can only be reached from derived menus, which read the cached
    /// calibrator settings and resolve dialog names through GetCorrectDialogName.
    /// </summary>
    public class BaseRFCal : BaseMenuControl
    {
        /// <summary>
        /// Cached calibration method, read by every dialog selector below except the TFR one. The
        /// setter writes only when the value differs. It is virtual, so a derived menu can override
        /// it to react to a change, and the event handlers and updateBaseLocalVariables assign
        /// through this property so such an override runs.
        /// </summary>
        protected virtual CalMethod CalMethod 
        {
            get { return calMethod; }
            set
            {
                if (calMethod != value)
                {
                    calMethod = value;
                    
               }
            }
        }
        
        /// <summary>
        /// Cached transmission line kind, used as the outer switch key in every dialog selector. A
        /// value outside Coax, CoaxOld3Port, Microstrip and Waveguide makes every selector return
        /// an empty string.
        /// </summary>
        protected virtual LineType LineType {
            get { return lineType; }
            set
            {
                if (lineType != value)
                {
                    lineType = value;
                    
                }
            }
        }

        /// <summary>
        /// Cached calibration type, kept in step with the calibrator but not consulted by the
        /// dialog selection in this class.
        /// </summary>
        protected virtual CalType CalType {
            get { return calType; }
            set
            {
                if (calType != value)
                {
                    calType = value;
                   
                }
            }
        }

        /// <summary>
        /// This setter and the three below it have no change check, so every assignment writes the
        /// shared static field.
        /// </summary>
        protected virtual CalPort PortSelection 
        {
            get { return portSelection; }
            set { portSelection = value; }
        }

        /// <summary>
        /// Filled from the calibrator's IsPortUsedInCal when subscribing. No event handler updates
        /// it afterwards, so it only changes on the next subscription.
        /// </summary>
        protected virtual ICalPortUsed PortUsed {
            get { return portUsed; }
            set { portUsed = value; }
        }

        /// <summary>
        /// Load type, refreshed on subscription and by the calibrator's LoadTypeEvent.
        /// </summary>
        protected virtual LoadType LoadType {
            get { return loadType; }
            set { loadType = value; }
        }

        /// <summary>
        /// Stored for derived menus; GetCorrectDialogName takes the menu type as an argument
        /// instead of reading this value.
        /// </summary>
        protected GUIEnum.CalPerformMenuType MenuType {
            get { return menuType; }
            set { menuType = value; }
        }
       
        /// <summary>
        /// Calibrator shared by the whole menu family. It is static, so any instance that
        /// subscribes or unsubscribes replaces it for all instances with whatever the active
        /// channel holds at that moment.
        /// </summary>
        protected IRFCalibrator MTCalibrator {
            get { return calibrator; }
            set { calibrator = value; }
        }

        /// <summary>
        /// Reads the configuration on every access rather than caching it, so each dialog lookup
        /// reflects the test-set state at the moment the lookup is made.
        /// </summary>
        private bool ExtTestSetConnected { 
            get 
            { 
                return SystemControl.Configuration.IsExternalPortsTestSetOn; 
            } 
        }
               
        public BaseRFCal(): base()
        {
            // InitializeComponent resizes the strips and scrollable panel declared in the base
            // control and sets the front-panel key to Calibration, so it must run after the base
            // constructor has created those controls.
            InitializeComponent();
        }

        /// <summary>
        /// Copies the calibrator's current settings into the cached properties so they are correct
        /// before any change event arrives. MTCalibrator must already be set, because a null
        /// calibrator makes the first property read throw a NullReferenceException.
        /// </summary>
        private void updateBaseLocalVariables ()
        {
            PortSelection = MTCalibrator.PortSelection;
            CalMethod = MTCalibrator.CalMethod;
            LineType = MTCalibrator.LineType;
            CalType = MTCalibrator.CalType;
            LoadType = MTCalibrator.LoadType;
            PortUsed = MTCalibrator.IsPortUsedInCal;
        }

        /// <summary>
        /// Runs the base subscription first, then ties this menu to the active channel's
        /// calibrator. Subscribing refreshes the cached values and records the calibrator in
        /// subscribedCalibrator. Unsubscribing detaches from that recorded calibrator and then
        /// clears the record.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // The calibrator is fetched again here instead of reusing the stored one. The subscribe
            // branch attaches to whichever calibrator the active channel holds at the time of this
            // call; the unsubscribe branch detaches from the calibrator this menu subscribed to.
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            
            if (subscribe)
            {
                // Values are copied before the handlers are attached; any change event raised
                // afterwards overwrites them with the newer value.
                updateBaseLocalVariables();
                subscribedCalibrator = MTCalibrator;
                
                // The handlers only assign cached properties. If this path and
                // SubscribeEventsWithoutActiveTrace both attach to the same calibrator, each event
                // runs a handler twice and stores the same value both times.
                MTCalibrator.LineTypeEvent += new EventHandler(calibrator_LineTypeEvent);
                MTCalibrator.CalMethodEvent += new EventHandler(calibrator_CalMethodEvent);
                MTCalibrator.CalTypeEvent += new EventHandler(calibrator_CalTypeEvent);
                MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalPortSelectionEvent);
                MTCalibrator.LoadTypeEvent += new EventHandler(MTCalibrator_LoadTypeEvent);
                
            }
            else
            {
                // When nothing was recorded, for example on an unsubscribe with no prior
                // subscribe, the calibrator just fetched from the active channel is used instead.
                IRFCalibrator oldCalibrator = subscribedCalibrator ?? MTCalibrator;
                // A new delegate built from the same instance method compares equal to the one
                // added earlier, because delegate equality checks target and method, so this
                // matches the earlier handler.
                oldCalibrator.LineTypeEvent -= new EventHandler(calibrator_LineTypeEvent);
                oldCalibrator.CalMethodEvent -= new EventHandler(calibrator_CalMethodEvent);
                oldCalibrator.CalTypeEvent -= new EventHandler(calibrator_CalTypeEvent);
                oldCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalPortSelectionEvent);
                oldCalibrator.LoadTypeEvent -= new EventHandler(MTCalibrator_LoadTypeEvent);
                // Clearing the record makes the next unsubscribe on this path fall back to the
                // active channel's calibrator again.
                subscribedCalibrator = null;
                
                
                
             }
        }

        /// <summary>
        /// Mirrors SubscribeEvents for the base class's no-active-trace path. It keeps its own
        /// record in subscribedCalibratorWithoutTrace, so the two paths track their attachments
        /// independently.
        /// </summary>
        protected override void SubscribeEventsWithoutActiveTrace(bool subscribe)
        {
            base.SubscribeEventsWithoutActiveTrace(subscribe);
            // Same as in SubscribeEvents: the handlers are attached to the active channel's
            // calibrator as it is at this moment, and removed from the one they were attached to.
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

            if (subscribe)
            {
                // This path also refreshes the shared cached values, so whichever path subscribes
                // last decides what they hold until the next change event.
                updateBaseLocalVariables();
                subscribedCalibratorWithoutTrace = MTCalibrator;

                MTCalibrator.LineTypeEvent += new EventHandler(calibrator_LineTypeEvent);
                MTCalibrator.CalMethodEvent += new EventHandler(calibrator_CalMethodEvent);
                MTCalibrator.CalTypeEvent += new EventHandler(calibrator_CalTypeEvent);
                MTCalibrator.CalPortSelectionEvent += new EventHandler(MTCalibrator_CalPortSelectionEvent);
                MTCalibrator.LoadTypeEvent += new EventHandler(MTCalibrator_LoadTypeEvent);

            }
            else
            {
                // Falls back to the freshly fetched calibrator when this path recorded none.
                IRFCalibrator oldCalibrator = subscribedCalibratorWithoutTrace ?? MTCalibrator;
                oldCalibrator.LineTypeEvent -= new EventHandler(calibrator_LineTypeEvent);
                oldCalibrator.CalMethodEvent -= new EventHandler(calibrator_CalMethodEvent);
                oldCalibrator.CalTypeEvent -= new EventHandler(calibrator_CalTypeEvent);
                oldCalibrator.CalPortSelectionEvent -= new EventHandler(MTCalibrator_CalPortSelectionEvent);
                oldCalibrator.LoadTypeEvent -= new EventHandler(MTCalibrator_LoadTypeEvent);
                subscribedCalibratorWithoutTrace = null;



            }
        }

        /// <summary>
        /// Each handler casts the arguments to ThreeParamEventArgs of the expected enum and stores
        /// ParamValue; arguments of any other type make the cast throw an InvalidCastException.
        /// Example: a LoadTypeEvent carrying a LoadType value leaves LoadType holding that value
        /// for later reads.
        /// </summary>
        void MTCalibrator_LoadTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<LoadType> oArg = (ThreeParamEventArgs<LoadType>)e;

            LoadType = oArg.ParamValue;
        }

        /// <summary>
        /// Stores the new port selection through a setter that has no equality check, so even a
        /// repeated value is written again.
        /// </summary>
        void MTCalibrator_CalPortSelectionEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<CalPort> oArg = (ThreeParamEventArgs<CalPort>)e;

            PortSelection = oArg.ParamValue;
        }

        /// <summary>
        /// Assigns through the virtual CalType property, so an override in a derived menu sees the
        /// change.
        /// </summary>
        void calibrator_CalTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<CalType> oArg = (ThreeParamEventArgs<CalType>)e;

            CalType = oArg.ParamValue;
        }

        /// <summary>
        /// A new method changes which name the selectors return on their next call; a dialog name
        /// already obtained is not recomputed here.
        /// </summary>
        void calibrator_CalMethodEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<CalMethod> oArg = (ThreeParamEventArgs<CalMethod>)e;

            CalMethod = oArg.ParamValue;
        }

        /// <summary>
        /// A new line type switches every selector to a different outer branch on the next lookup.
        /// </summary>
        void calibrator_LineTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<LineType> oArg = (ThreeParamEventArgs<LineType>)e;

            LineType = oArg.ParamValue;
        }

       
        /// <summary>
        /// Dispatches on the given menu type to one selector per menu. Each selector reads the
        /// cached LineType and CalMethod plus the live test-set flag, and a menu type not listed
        /// here returns an empty string. Example: FullTwoPort with LineType Coax, CalMethod
        /// QuickSolXXSSST and no external test set returns TwoPortWTwoPortCoaxialSSSTDlg.
        /// </summary>
        protected string GetCorrectDialogName(GUIEnum.CalPerformMenuType CalMenuType)
        {
            string str = "";
            switch (CalMenuType)
            {
                case GUIEnum.CalPerformMenuType.FullOnePort:
                    str = GetCorrectOnePortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.Response:
                    str = GetCorrectFreqResponseDialog();
                    break;
                case GUIEnum.CalPerformMenuType.FullTwoPort:
                    str = GetCorrectTwoPortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.FullThreePort:
                    str = GetCorrectThreePortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.FullFourPort:
                    str = GetCorrectFourPortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.TFR:
                    str = GetCorrectTwoPortTFRDialog();
                    break;
                
            }
            
            return str;
        }

        /// <summary>
        /// For the SL methods and QuickSolXXSSST, the name depends on the test set; any other
        /// method gives the same name as the SL case with the test set on. Example: Microstrip with
        /// TestAndReferenceSL and the test set off yields OnePortTwoPortMicrostrip.
        /// </summary>
        private string GetCorrectOnePortDialog()
        {
            string str = "";
            switch (LineType)
            {
                // CoaxOld3Port falls through to the coax branch here and in every other selector.
                case LineType.Coax:
                case LineType.CoaxOld3Port:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            
                            if (ExtTestSetConnected)
                                str = "OnePortCoaxialDlg";
                            else
                                str = "OnePortTwoPortCoaxialDlgKrakatoa";
                            break;
                        case CalMethod.QuickSolXXSSST:
                           if (ExtTestSetConnected)
                                str = "OnePortCoaxialSSSTDlg";
                            else
                               str = "OnePortTwoPortCoaxialSSSTDlg";
                             break;

                        default:
                            str = "OnePortCoaxialDlg";
                            break;
                    }
                    break;
                case LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                str = "OnePortMicrostrip";
                            else
                                str = "OnePortTwoPortMicrostrip";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "OnePortMicrostripSSST";
                            else
                                str = "OnePortTwoPortMicrostripSSST";
                            break;

                        default:
                                str = "OnePortMicrostrip";
                            break;
                    }
                    break;
                case LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                            str = "OnePortWaveguideDlg";
                            else
                             str = "OnePortTwoPortWaveguideDlg";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "OnePortWaveguideSSSTDlg";
                            else
                                str = "OnePortTwoPortWaveguideSSSTDlg";
                            break;

                        default:
                            str = "OnePortWaveguideDlg";
                            break;
                    }
                    break;
            }

            return str;
        }

        /// <summary>
        /// The three SL methods and QuickSolXXSSST share one branch, and the default returns the
        /// same name as that branch with the test set on, so with the test set on the method makes
        /// no difference. Example: Waveguide with QuickSolXXSSST and the test set off yields
        /// ResponseTwoPortWaveguideDlg.
        /// </summary>
        private string GetCorrectFreqResponseDialog()
        {
            string str = "";
            
            switch (LineType)
            {
                case LineType.Coax:
                case LineType.CoaxOld3Port:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                        case CalMethod.QuickSolXXSSST:
                    
                            if (ExtTestSetConnected)
                                str = "ResponseCoaxDlg";
                            else
                                str = "ResponseTwoPortCoaxDlgKrakatoa";
                            break;
                        default:
                            str = "ResponseCoaxDlg";
                            break;
                    }
                    break;
                case LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "ResponseMicrostripDlg";
                            else
                                str = "ResponseTwoPortMicrostripDlg";
                            break;
                        default:
                            str = "ResponseMicrostripDlg";
                            break;
                    }
                    break;
                case LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "ResponseWaveguideDlg";
                            else
                                 str = "ResponseTwoPortWaveguideDlg";
                            break;

                        default:
                            str = "ResponseWaveguideDlg";
                            break;
                    }
                    break;
            }

            return str;
        }

        /// <summary>
        /// Unlike the one-port and response selectors, this one also handles the LRL methods. Each
        /// listed method has one name for the test set on and one for it off, and any other method
        /// yields TwoPortSOLXCoaxDialog whatever the line type or test set. Example: Waveguide with
        /// FullSetLRL and the test set on yields TwoPortWFourPortLRLWaveguideDlg.
        /// </summary>
        private string GetCorrectTwoPortDialog()
        {
            string str = "";

            switch (LineType)
            {
                case LineType.Coax:
                case LineType.CoaxOld3Port:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            
                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortCoaxialDlg";
                            else
                                str = "TwoPortWTwoPortCoaxialDlgKrakatoa";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortCoaxialSSSTDlg";
                            else
                                str = "TwoPortWTwoPortCoaxialSSSTDlg";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:    

                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortLRLCoaxialDlg";
                            else
                                str = "TwoPortLRLCoaxDialogKrakatoa";

                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortMicrostripDlg";
                            else
                                str = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortMicrostripSSSTDlg";
                            else
                                str = "TwoPortWTwoPortMicrostripSSSTDlg";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:

                             if (ExtTestSetConnected)
                                str = "TwoPortWFourPortLRLMicrostripDlg";
                            else
                            str = "TwoPortLRLMcrstrpDialog"; 
                            
                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:

                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortWaveguideDlg";
                            else
                                str = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortWaveguideSSSTDlg";
                            else
                                str = "TwoPortWTwoPortWaveguideSSSTDlg";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:

                            if (ExtTestSetConnected)
                                str = "TwoPortWFourPortLRLWaveguideDlg";
                            else
                                str = "TwoPortLRLWvgdDialog"; 
                            break;
                        default:
                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
            }

            return str;
        }

        /// <summary>
        /// With the test set on, each listed method maps to a three-port dialog. With it off, the
        /// names are two-port dialogs, and the SL methods and QuickSolXXSSST share one name per
        /// line type. Example: Coax with SingleTestLRL and the test set off yields
        /// TwoPortLRLCoaxDialog.
        /// </summary>
        private string GetCorrectThreePortDialog()
        {
            string str = "";

            switch (LineType)
            {
                case LineType.Coax:
                case LineType.CoaxOld3Port:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            
                            if (ExtTestSetConnected)
                                str = "ThreePortCalCoaxialDlg";
                            else
                                str = "TwoPortWTwoPortCoaxialDlgKrakatoa";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "ThreePortCalCoaxialSSSTDlg";
                            else
                                str = "TwoPortWTwoPortCoaxialDlgKrakatoa";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:

                            if (ExtTestSetConnected)
                                str = "ThreePortCalLRLCoaxial";
                            else
                                str = "TwoPortLRLCoaxDialog";
                           
                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                str = "ThreePortCalMicrostripDlg";
                            else
                                str = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "ThreePortCalMicrostripSSSTDlg";
                            else
                                str = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:
                            if (ExtTestSetConnected)
                                str = "ThreePortCalLRLMicrostripDlg";
                            else
                                str = "TwoPortLRLMcrstrpDialog";
                           
                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                 str = "ThreePortCalWaveguideDlg";
                            else
                                str = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                 str = "ThreePortCalWaveguideSSSTDlg";
                            else
                                str = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:
                            if (ExtTestSetConnected)
                                str = "ThreePortCalLRLWaveguideDlg";
                            else
                                str = "TwoPortLRLWvgdDialog";
                             
                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                        break;
                }
            
            

            return str;
        }

        /// <summary>
        /// Depends only on line type and test set; the calibration method is not read. Example:
        /// Coax with the test set off yields TFRTwoPortCoaxDlgKrakatoa.
        /// </summary>
        private string GetCorrectTwoPortTFRDialog()
        {
            string str = "";

            switch (LineType)
            {
                case LineType.Coax:
                case LineType.CoaxOld3Port:
                    if (ExtTestSetConnected)
                        str = "TFRCoaxDlg2";
                    else
                        str = "TFRTwoPortCoaxDlgKrakatoa";
                    break;
                case LineType.Microstrip:
                    if (ExtTestSetConnected)
                    {
                        str = "TFRMicrostripDlg";
                    }
                    else
                    {
                        str = "TFRTwoPortMicrostripDlg";
                    }
                    break;
                case LineType.Waveguide:
                    if (ExtTestSetConnected)
                    {
                        str = "TFRWaveguideDlg";
                    }
                    else
                    {
                        str = "TFRTwoPortWaveguideDlg";
                    }
                    break;
            }

            return str;
        }

        /// <summary>
        /// Follows the three-port pattern: four-port names with the test set on, two-port names
        /// with it off, and TwoPortSOLXCoaxDialog for unlisted methods. Example: Microstrip with
        /// QuickSolXXSSST and the test set on yields FourPortCalMicrostripSSST.
        /// </summary>
        private string GetCorrectFourPortDialog()
        {
            string str = "";

            switch (LineType)
            {
                case LineType.Coax:
                case LineType.CoaxOld3Port:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        
                        
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                str = "FourPortCalCoaxial";
                            else
                                 str = "TwoPortWTwoPortCoaxialDlgKrakatoa";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "FourPortCalCoaxialSSST";
                            else
                                str = "TwoPortWTwoPortCoaxialDlgKrakatoa";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:
                            if (ExtTestSetConnected)
                                str = "FourPortCalLRLCoaxialDlg";
                            else
                                str = "TwoPortLRLCoaxDialog";
                           
                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                           break;
                    }
                    break;
                case LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:
                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                str = "FourPortCalMicrostrip";
                            else
                                str = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "FourPortCalMicrostripSSST";
                            else
                                str = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:
                            if (ExtTestSetConnected)
                                str = "FourPortCalLRLMicrostripDlg";
                            else
                                str = "TwoPortLRLMcrstrpDialog";
                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case CalMethod.SingleTestSL:


                        case CalMethod.TestAndReferenceSL:
                        case CalMethod.FastTestAndReferenceSL:
                            if (ExtTestSetConnected)
                                str = "FourPortCalWaveguide";
                            else
                                str = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case CalMethod.QuickSolXXSSST:
                            if (ExtTestSetConnected)
                                str = "FourPortCalWaveguideSSST";
                            else
                                str = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case CalMethod.SingleTestLRL:
                        case CalMethod.FullSetLRL:
                            if (ExtTestSetConnected)
                                str = "FourPortCalLRLWaveguideDlg";
                            else
                                str = "TwoPortLRLWvgdDialog";
                            break;
                        default:

                            str = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
            }
        
            return str;
        }

     

        /// <summary>
        /// These cached settings are static, so every instance shares them: a value written by one
        /// menu, through a setter or an event handler, is what every other menu reads. The initial
        /// values apply until the first subscription copies values from a calibrator.
        /// </summary>
        private static AC_MiddleTierPublic.MTEnum.CalMethod calMethod = AC_MiddleTierPublic.MTEnum.CalMethod.None;
        private static AC_MiddleTierPublic.MTEnum.LineType lineType = AC_MiddleTierPublic.MTEnum.LineType.Coax;
        private static AC_MiddleTierPublic.MTEnum.CalType calType = CalType.Reflection;
        private static AC_MiddleTierPublic.MTEnum.LoadType loadType = LoadType.None;
        private static ICalPortUsed portUsed = null;
        private static IRFCalibrator calibrator;
        /// <summary>
        /// Unlike the cached settings, these two are per instance. Each menu remembers the
        /// calibrator it attached its handlers to on each subscription path, so unsubscribing
        /// detaches from that one even after the shared calibrator field has been replaced.
        /// </summary>
        private IRFCalibrator subscribedCalibrator;
        private IRFCalibrator subscribedCalibratorWithoutTrace;
        private static GUIEnum.CalPerformMenuType menuType;
        private static CalPort portSelection;
        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Protected Member Functions
        /// <summary>
        /// Disposes the component container only on an explicit dispose call, while the base call
        /// runs in both cases so the base control can release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Size = new System.Drawing.Size(198, 102);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // BaseRFCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.KeyCode = GUIEnum.FrontPanelKeys.Calibration;
            this.Name = "BaseRFCal";
            this.Size = new System.Drawing.Size(200, 654);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
       
        #endregion

        
    }
}
