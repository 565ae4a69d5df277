/*
 * Drives a calibration menu of ten line items and two match items, taking its state from the
 * calibrator's MTRL subset for the current calNum. SetVisibleMeasurementSelection is the refresh
 * entry point: it calls updateLocalVar to reload lengths, line count, device types and the port
 * pair from the model, then shows only as many line rows as NumLines requires. Setting
 * SelectedPort derives the two single match ports (X and Y) and rewrites the port heading. A
 * right-click goes through HandleSubClick, which starts a measurement for the clicked item.
 * SetLRXComplete and SetMeasureComplete update the check marks from completion data, keyed by the
 * same port pair or single ports.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public partial class RFCalPerformMTRLLineMatchMenu : BaseRFCalPerform
    {
       
        /// <summary>
        /// The designer creates the menu items that the container owns, so their lifetime runs past
        /// the constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Object use spanning method calls.")]
        public RFCalPerformMTRLLineMatchMenu()
        {
            // The two hides below need the items that InitializeComponent creates, so they must
            // come after it.
            InitializeComponent();
            // The designer leaves the reflective-devices submenu visible, so the submenu and its
            // separator are hidden here. Nothing in this class shows them again.
            reflectiveDevicesSub.Visible = false;
            reflectiveDeviceSubSeparator.Visible = false;
        }
       

        #region property

        /// <summary>
        /// The value is reloaded from the model on each updateLocalVar, and the reflection-type
        /// event handler writes new values back to the model.
        /// </summary>
        public MTEnum.LRXReflectionTypeUse ReflectionType
        {
            get { return reflectionType; }
            set { reflectionType = value; }
        }
        

        // For Matching Check
        private MTEnum.PortNumberEnum SelectedPortY
        {
            // Holds the higher-numbered port of the selected pair. SetSelectedPortXY sets it, and
            // the PortY match item and its label use it.
            get { return selectedPortY; }
            set { selectedPortY = value; }
        }

        // For Matching Check
        private MTEnum.PortNumberEnum SelectedPortX
        {
            // Holds the lower-numbered port of the selected pair. SetLRXComplete compares against
            // it to decide which match check mark a Match completion belongs to.
            get { return selectedPortX; }
            set { selectedPortX = value; }
        }

        /// <summary>
        /// The setter keeps three things in step: the pair, the split X/Y single ports, and the
        /// heading text. Assigning the backing field directly would leave the X and Y ports and the
        /// heading stale.
        /// </summary>
        private MTEnum.TransmissionPort SelectedPort
        {
            get { return selectedPort; }
            set
            {
                // The field must be written before the two calls, because updatePortsLabel
                // switches on selectedPort.
                selectedPort = value;
                SetSelectedPortXY(value);
                updatePortsLabel();
            }
        }

        /// <summary>
        /// Builds the heading text from the current pair. A value outside the six listed pairs
        /// keeps the starting "---Port 1-3---" text.
        /// </summary>
        private void updatePortsLabel()
        {
            string label = "---Port 1-3---";

            switch (selectedPort)
            {
                case MTEnum.TransmissionPort.Port12:
                    label = "---Port 1-2---";
                    break;
                case MTEnum.TransmissionPort.Port13:
                    label = "---1-3---";
                    break;
                case MTEnum.TransmissionPort.Port14:
                    label = "---Port 1-4---";
                    break;
                case MTEnum.TransmissionPort.Port23:
                    label = "---Port 2-3---";
                    break;
                case MTEnum.TransmissionPort.Port24:
                    label = "---Port 2-4---";
                    break;
                case MTEnum.TransmissionPort.Port34:
                    label = "---Port 3-4---";
                    break;
            }

            // Writes ParamLabel only; the Text set by the designer is left as it was.
            portLabel.ParamLabel = label;
        }

        /// <summary>
        /// Splits a pair into its lower port (X) and higher port (Y), e.g. Port24 gives X = Port2
        /// and Y = Port4. A value outside the six listed pairs leaves both ports unchanged.
        /// </summary>
        private  void SetSelectedPortXY(MTEnum.TransmissionPort p)
        {
            switch(p)
            {
                case MTEnum.TransmissionPort.Port12:
                    SelectedPortX = MTEnum.PortNumberEnum.Port1;
                    SelectedPortY = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    SelectedPortX = MTEnum.PortNumberEnum.Port1;
                    SelectedPortY = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    SelectedPortX = MTEnum.PortNumberEnum.Port1;
                    SelectedPortY = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    SelectedPortX = MTEnum.PortNumberEnum.Port2;
                    SelectedPortY = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    SelectedPortX = MTEnum.PortNumberEnum.Port2;
                    SelectedPortY = MTEnum.PortNumberEnum.Port4;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    SelectedPortX = MTEnum.PortNumberEnum.Port3;
                    SelectedPortY = MTEnum.PortNumberEnum.Port4;
                    break;
            }
        }

      
        /// <summary>
        /// Selects which subset of MTCalibrator.MTRLParams.MTRLSubSetCollections this menu reads.
        /// The lazy properties below index by this value.
        /// </summary>
        private MTEnum.CalNum CalNum
        {
            get { return calNum; }
            set { calNum = value; }
        }

        /// <summary>
        /// Writes the field only; the cached mtrlParams and devices pick up the new subset the next
        /// time updateLocalVar runs.
        /// </summary>
        internal void SetCalNum(MTEnum.CalNum newCalNum)
        {
            calNum = newCalNum;
        }

        /// <summary>
        /// Device3Type, Device5Type, Device7Type and Device9Type take their values, in
        /// updateLocalVar, from the zero-based devices Device2, Device4, Device6 and Device8.
        /// </summary>
        public MTEnum.LRXDeviceType Device3Type
        {
            get { return device3Type; }
            set { device3Type = value; }
        }

        public MTEnum.LRXDeviceType Device5Type
        {
            get { return device5Type; }
            set { device5Type = value; }
        }

        public MTEnum.LRXDeviceType Device7Type
        {
            get { return device7Type; }
            set { device7Type = value; }
        }

        public MTEnum.LRXDeviceType Device9Type
        {
            get { return device9Type; }
            set { device9Type = value; }
        }

        /// <summary>
        /// This class reads and writes the numLines field directly rather than through this
        /// property.
        /// </summary>
        private int NumLines
        {
            get { return numLines; }
            set { numLines = value; }
        }

        /// <summary>
        /// Starting values, in use until the first updateLocalVar call loads them from the model.
        /// </summary>
        private MTEnum.CalNum calNum = MTEnum.CalNum.Cal1;
        private int numLines = 1;

        private MTEnum.LRXReflectionTypeUse reflectionType = MTEnum.LRXReflectionTypeUse.AirLine;
        private AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLSubSet mtrlParams = null;
        private AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLDeviceCollection devices = null;

        private MTEnum.LRXDeviceType device3Type = MTEnum.LRXDeviceType.Airline;
        private MTEnum.LRXDeviceType device5Type = MTEnum.LRXDeviceType.Airline;
        private MTEnum.LRXDeviceType device7Type = MTEnum.LRXDeviceType.Airline;
        private MTEnum.LRXDeviceType device9Type = MTEnum.LRXDeviceType.Airline;

        /// <summary>
        /// The default pair Port13 is consistent with its split values below (X = Port1, Y =
        /// Port3), matching what SetSelectedPortXY would produce.
        /// </summary>
        private MTEnum.TransmissionPort selectedPort = MTEnum.TransmissionPort.Port13;
        private MTEnum.PortNumberEnum selectedPortX = MTEnum.PortNumberEnum.Port1;
        private MTEnum.PortNumberEnum selectedPortY = MTEnum.PortNumberEnum.Port3;


        /// <summary>
        /// Lazy getter: on first read it fetches the device collection for the current calNum and
        /// caches it. Later reads return the cache until updateLocalVar or the setter replaces it.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLDeviceCollection Devices
        {
            get
            {
                if (devices == null)
                    devices = MTCalibrator.MTRLParams.MTRLSubSetCollections[calNum].MTRLDevice;
                return devices;
            }

            set { devices = value; }
        }

        /// <summary>
        /// Lazy getter with the same caching as Devices. The event handlers and
        /// SetVisibleMeasurementSelection use this property, so they also work before the field has
        /// been assigned.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLSubSet MTRLParams
        {
            get
            {
                if (mtrlParams == null)
                    mtrlParams = MTCalibrator.MTRLParams.MTRLSubSetCollections[calNum];
                return mtrlParams;
            }

            set { mtrlParams = value; }
        }

        #endregion property


        #region private method

        // Set Line1~10 etc
        private void SetLineTypeLength()
        {
            // Each row shows the Length of its zero-based device (Line1 uses Device0, Line10 uses
            // Device9), formatted by UnitConversion with trailing zeros trimmed. This reads the
            // mtrlParams field directly, so updateLocalVar must assign it first.
            Line1Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
                (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device0].LineModel).Length, Terminator.TerminatorType.LONG);

            Line2Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device1].LineModel).Length, Terminator.TerminatorType.LONG);

            Line3Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device2].LineModel).Length, Terminator.TerminatorType.LONG);

            Line4Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device3].LineModel).Length, Terminator.TerminatorType.LONG);

            Line5Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device4].LineModel).Length, Terminator.TerminatorType.LONG);

            Line6Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device5].LineModel).Length, Terminator.TerminatorType.LONG);

            Line7Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device6].LineModel).Length, Terminator.TerminatorType.LONG);

            Line8Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device7].LineModel).Length, Terminator.TerminatorType.LONG);

            Line9Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device8].LineModel).Length, Terminator.TerminatorType.LONG);

            Line10Func.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero
               (((AC_MiddleTierPublic.PostProcessing.Calibration.ILineReflectCalLineModel)mtrlParams.MTRLDevice[MTEnum.LRXDevicesNum.Device9].LineModel).Length, Terminator.TerminatorType.LONG);
        }

        // Update all the local vraiables
        private void updateLocalVar()
        {
            // The collection is kept in a local because the Cal2 branch below also reads its
            // three-port settings.
            AC_MiddleTierPublic.PostProcessing.Calibration.IMTRLSubSetCollection mtrlSubSetColl = MTCalibrator.MTRLParams.MTRLSubSetCollections;
            // The cache is refreshed from the current calNum every time, so a change made through
            // SetCalNum takes effect here.
            mtrlParams = mtrlSubSetColl[calNum];

            // Devices must be assigned before the device-type reads below, which go through the
            // Devices property.
            Devices = mtrlParams.MTRLDevice;

            numLines = mtrlParams.NumLines;
            ReflectionType = mtrlParams.ReflectComponent.ReflectionTypetoUse;

            Device3Type = Devices[MTEnum.LRXDevicesNum.Device2].Type;
            Device5Type = Devices[MTEnum.LRXDevicesNum.Device4].Type;
            Device7Type = Devices[MTEnum.LRXDevicesNum.Device6].Type;
            Device9Type = Devices[MTEnum.LRXDevicesNum.Device8].Type;

            // Port choice: Cal2 in a ThreePortMTRLForward calibration uses
            // CalBPortForThreePortTwoMTRL when ThreePortCalType is TwoPortAT. In that calibration
            // type with any other ThreePortCalType, SelectedPort is not assigned and keeps its
            // previous value. Every other case uses the subset's PortSelection.
            if (calNum == MTEnum.CalNum.Cal2)
            {
                if(CalType == MTEnum.CalType.ThreePortMTRLForward)
                {
                    if ((mtrlSubSetColl.ThreePortCalType == MTEnum.LRXThreePortCalType.TwoPortAT))
                    {
                        // Assigning through the property also updates the X/Y ports and the
                        // heading.
                        SelectedPort = mtrlSubSetColl.CalBPortForThreePortTwoMTRL; ;
                    }
                }
                else
                {
                    SelectedPort = mtrlParams.PortSelection;
                }
            }
            else
            {
                SelectedPort = mtrlParams.PortSelection;
            }
            // Runs last, after mtrlParams has been refreshed, so the displayed lengths come from
            // the same subset as the rest of the state.
            SetLineTypeLength();
        }

        #endregion

        /// <summary>
        /// Subscribing uses the mtrlParams field directly, so it must already be non-null, for
        /// example after updateLocalVar has run. Unsubscribing works by delegate equality, so the
        /// handlers removed are the same ones added.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                mtrlParams.NumLineChangedEvent += new EventHandler<TwoParamEventArgs<short, MTEnum.CalNum>>(mtrlParams_NumLineChangedEvent);
                mtrlParams.ReflectComponent.ReflectionTypeToUseChangedEvent += new EventHandler<TwoParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.CalNum>>(mtrlParams_ReflectionTypeToUseChangedEvent);
            }
            else
            {
                mtrlParams.NumLineChangedEvent -= new EventHandler<TwoParamEventArgs<short, MTEnum.CalNum>>(mtrlParams_NumLineChangedEvent);
                mtrlParams.ReflectComponent.ReflectionTypeToUseChangedEvent -= new EventHandler<TwoParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.CalNum>>(mtrlParams_ReflectionTypeToUseChangedEvent);
            }
        }

        private void mtrlParams_ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            // A direct cast: any other EventArgs type throws InvalidCastException. The CalNum
            // argument (Arg2) is not read.
            TwoParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.CalNum> args = (TwoParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.CalNum>)e;
            // Writes the new type into the subset through the lazy property; the local
            // reflectionType field is updated on the next updateLocalVar.
            MTRLParams.ReflectComponent.ReflectionTypetoUse = args.Arg1;

        }

        private void mtrlParams_NumLineChangedEvent(object sender, EventArgs e)
        {
            // The cast throws if the event carries a different argument type. Arg1 is a short, so
            // it is widened to int for numLines.
            TwoParamEventArgs<short, MTEnum.CalNum> args = (TwoParamEventArgs<short, MTEnum.CalNum>)e;
            // The local count and the model are both updated, so the visibility check uses the new
            // count on the next refresh. The model raises this event on every set, so it is written
            // only when it differs.
            numLines = args.Arg1;
            if (MTRLParams.NumLines != args.Arg1)
                MTRLParams.NumLines = args.Arg1;
        }

        // used for Measurement on Right Clicked
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Dispatch is by the designer-assigned Name string, so renaming an item in the
            // designer requires changing the matching case label.
            string name = item.Name;
            try
            {
                
                // Each case clears the check mark, then starts a measurement. Line items pass the
                // port pair and their zero-based device. Match items pass one port and always
                // Device0.
                switch (name)
                {
                    case "Line1Func":
                        Line1Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device0);
                        break;
                    case "Line2Func":
                        Line2Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device1);
                        break;
                    case "Line3Func":
                        Line3Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device2);
                        break;
                    case "Line4Func":
                        Line4Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device3);
                        break;
                    case "Line5Func":
                        Line5Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device4);
                        break;
                    case "Line6Func":
                        Line6Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device5);
                        break;
                    case "Line7Func":
                        Line7Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device6);
                        break;
                    case "Line8Func":
                        Line8Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device7);
                        break;
                    case "Line9Func":
                        Line9Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device8);
                        break;
                    case "Line10Func":
                        Line10Func.ShowChecked = false;
                        MTCalibrator.MeasureDeviceLine(SelectedPort, MTEnum.LRXDevicesNum.Device9);
                        break;
                    case "PortXMatchFunc":
                        PortXMatchFunc.ShowChecked = false;
                        // The X match measures the lower port of the current pair, e.g. Port1 when
                        // the pair is Port13.
                        MTCalibrator.MeasureDeviceMatch(SelectedPortX, MTEnum.LRXDevicesNum.Device0);
                        break;
                    case "PortYMatchFunc":
                        PortYMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDeviceMatch(SelectedPortY, MTEnum.LRXDevicesNum.Device0);
                        break;
                    // Names not listed here cause no measurement, but the finally block below
                    // still runs.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            { System.Console.WriteLine(ex.Message); }
            finally
            {
                // Runs on every path, including an unknown name or a caught exception.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Refreshes the Selection text on both match items from the current X and Y ports.
        /// </summary>
        protected override void updatePortLabel()
        {
            updatePortXLabel();
            updatePortYLabel();
        }
        protected override void SetVisibleMeasurementSelection()
        {
            // Must run first: it reloads numLines and the port pair that the visibility calls and
            // labels below depend on.
            updateLocalVar();

            SetDevice1VisibleItems(true);
            SetDevice2VisibleItems(true);
            SetDevice3VisibleItems(numLines > 2);
            SetDevice4VisibleItems(numLines > 3);
            SetDevice5VisibleItems(numLines > 4);
            SetDevice6VisibleItems(numLines > 5);
            SetDevice7VisibleItems(numLines > 6);
            SetDevice8VisibleItems(numLines > 7);
            SetDevice9VisibleItems(numLines > 8);
            SetDevice10VisibleItems(numLines > 9);
            // Both match rows and their separators follow the subset's UseMatch flag together.
            SetMatchDevice(MTRLParams.UseMatch);
        }

        private void SetMatchDevice(bool visible)
        {
            PortXMatchFunc.Visible = visible;
            PortXMatchFuncSeparator.Visible = visible;
            PortYMatchFunc.Visible = visible;
            PortYMatchFuncSeparator.Visible = visible;
        }

        /// <summary>
        /// Each SetDeviceNVisibleItems helper toggles one line row together with its separator, so
        /// no separator is left without its row.
        /// </summary>
        private void SetDevice1VisibleItems(bool visible)
        {
            Line1Func.Visible = visible;
            Line1FuncSeparator.Visible = visible;
        }
        private void SetDevice2VisibleItems(bool visible)
        {
            Line2Func.Visible = visible;
            Line2FuncSeparator.Visible = visible;
        }
        private void SetDevice3VisibleItems(bool visible)
        {
            Line3Func.Visible = visible;
            Line3FuncSeparator.Visible = visible;
        }
        private void SetDevice4VisibleItems(bool visible)
        {
            Line4Func.Visible = visible;
            Line4FuncSeparator.Visible = visible;
        }
        private void SetDevice5VisibleItems(bool visible)
        {
            Line5Func.Visible = visible;
            Line5FuncSeparator.Visible = visible;
        }
        private void SetDevice6VisibleItems(bool visible)
        {
            Line6Func.Visible = visible;
            Line6FuncSeparator.Visible = visible;
        }
        private void SetDevice7VisibleItems(bool visible)
        {
            Line7Func.Visible = visible;
            Line7FuncSeparator.Visible = visible;
        }
        private void SetDevice8VisibleItems(bool visible)
        {
            Line8Func.Visible = visible;
            Line8FuncSeparator.Visible = visible;
        }
        private void SetDevice9VisibleItems(bool visible)
        {
            Line9Func.Visible = visible;
            Line9FuncSeparator.Visible = visible;
        }
        private void SetDevice10VisibleItems(bool visible)
        {
            Line10Func.Visible = visible;
            Line10FuncSeparator.Visible = visible;
        }


        /// <summary>
        /// Maps X to its display text. A value outside Port1 to Port4 shows "Port 1".
        /// </summary>
        protected override void updatePortXLabel()
        {
            string portXLabel = "Port 1";

            switch (SelectedPortX)
            {
                case MTEnum.PortNumberEnum.Port1:
                    portXLabel = "Port 1";
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    portXLabel = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    portXLabel = "Port 3";
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    portXLabel = "Port 4";
                    break;
            }
            this.PortXMatchFunc.Selection = portXLabel;
        }

        /// <summary>
        /// Same mapping for Y; the local variable is named portXLabel but the result goes to the
        /// PortY match item.
        /// </summary>
        protected override void updatePortYLabel()
        {
            string portXLabel = "Port 1";

            switch (SelectedPortY)
            {
                case MTEnum.PortNumberEnum.Port1:
                    portXLabel = "Port 1";
                    break;
                case MTEnum.PortNumberEnum.Port2:
                    portXLabel = "Port 2";
                    break;
                case MTEnum.PortNumberEnum.Port3:
                    portXLabel = "Port 3";
                    break;
                case MTEnum.PortNumberEnum.Port4:
                    portXLabel = "Port 4";
                    break;
            }
            this.PortYMatchFunc.Selection = portXLabel;
        }

        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            // Single-port values map to Port1 to Port4. Any other CalPort value, such as a pair,
            // keeps Port1.
            MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.Port1;

            switch(port)
            {
                case MTEnum.CalPort.Port1:
                    portNum = MTEnum.PortNumberEnum.Port1;
                    break;
                case MTEnum.CalPort.Port2:
                    portNum = MTEnum.PortNumberEnum.Port2;
                    break;
                case MTEnum.CalPort.Port3:
                    portNum = MTEnum.PortNumberEnum.Port3;
                    break;
                case MTEnum.CalPort.Port4:
                    portNum= MTEnum.PortNumberEnum.Port4;
                    break;
            }

            // Line completions set their row's mark directly, without checking the port.
            switch (type)
            {
                    
                case MTEnum.CalMeasurementType.Line1:
                    Line1Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line2:
                    Line2Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line3:
                    Line3Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line4:
                    Line4Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line5:
                    Line5Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line6:
                    Line6Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line7:
                    Line7Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line8:
                    Line8Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line9:
                    Line9Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Line10:
                    Line10Func.ShowChecked = done;
                    break;
                case MTEnum.CalMeasurementType.Match:
                    // A Match completion on the X port marks the X row; any other port, including
                    // an unmapped one that became Port1 while X is not Port1, marks the Y row.
                    if (portNum == SelectedPortX)
                        PortXMatchFunc.ShowChecked = done;
                    else
                        PortYMatchFunc.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Converts a TransmissionPort pair to the CalPort pair of the same name. Any unlisted
        /// value falls back to Port12.
        /// </summary>
        private MTEnum.CalPort GetAppropriateCalPort(MTEnum.TransmissionPort p)
        {
            MTEnum.CalPort port = MTEnum.CalPort.Port12;
            switch (p)
            {
                case MTEnum.TransmissionPort.Port12:
                    port = MTEnum.CalPort.Port12;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    port = MTEnum.CalPort.Port13;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    port = MTEnum.CalPort.Port14;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    port = MTEnum.CalPort.Port23;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    port = MTEnum.CalPort.Port24;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    port = MTEnum.CalPort.Port34;
                    break;
            }
            return port;
        }
        protected override void SetMeasureComplete()
        {
            // Casts the single-port enums numerically into CalPort, so the match lookups depend on
            // the two enums sharing underlying values for Port1 to Port4.
            MTEnum.CalPort portX = (MTEnum.CalPort)SelectedPortX;
            MTEnum.CalPort portY = (MTEnum.CalPort)SelectedPortY;

            IDictionary<MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection>
                CompletedTable = MTCalibrator.MeasurementsCompletedTable;

            // The line rows are looked up by the pair, e.g. TransmissionPort.Port13 becomes
            // CalPort.Port13.
            MTEnum.CalPort port = this.GetAppropriateCalPort(this.SelectedPort);
  
            // Each row mirrors IsDone from CompletedTable, indexed first by measurement type and
            // then by port. A missing key in either lookup throws.
            Line1Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line1].Measurement[port].IsDone;
            Line2Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line2].Measurement[port].IsDone;
            Line3Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line3].Measurement[port].IsDone;
            Line4Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line4].Measurement[port].IsDone ;
            Line5Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line5].Measurement[port].IsDone;
            Line6Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line6].Measurement[port].IsDone;
            Line7Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line7].Measurement[port].IsDone;
            Line8Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line8].Measurement[port].IsDone;
            Line9Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line9].Measurement[port].IsDone;
            Line10Func.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Line10].Measurement[port].IsDone;
            // The two match rows read the same Match entry, one under each single port of the
            // pair.
            PortXMatchFunc.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Match].Measurement[portX].IsDone;
            PortYMatchFunc.ShowChecked = CompletedTable[MTEnum.CalMeasurementType.Match].Measurement[portY].IsDone;
        }
    }
}
