/*
 * Drives one menu page for a line/match calibration step covering up to four devices. For each
 * device it shows either a line item, port X/Y match items, or a "use existing device" item. The
 * choice depends on the device type and the reflection type read from the calibrator sub-set that
 * calNum selects. SetCalNum should be called first, because the lazy LrxParams and Devices getters
 * index the sub-set collection by calNum. SetVisibleMeasurementSelection then calls
 * updateLocalVar, which rereads the sub-set, sets SelectedPort (and through it port X and Y), and
 * sets the line-length texts. Clicking an item clears its check and asks MTCalibrator to measure.
 * SetLRXComplete and SetMeasureComplete later set the checks from the results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using SolriFen.Utilities;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;
using PostProcessing = AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.MenuComponents.VectorStarMenus
{
    public class RFCalPerformLRXLineMatchMenuVectorStar : BaseRFCalPerform
    {
        #region Verification Panel variables

        /// <summary>
        /// Menu item that starts the device 1 line measurement on the selected port pair; its
        /// Selection text shows the device's line length.
        /// </summary>
        private SelectionRMenuItem device1LineFunc;
        private ToolStripSeparator device1LineFuncSeparator;

        /// <summary>
        /// Menu item that measures the device 1 match on port X; its Selection text is the port X
        /// name set by updatePortXLabel.
        /// </summary>
        private SelectionRMenuItem device1PortXMatchFunc;
        private ToolStripSeparator device1PortXMatchFuncSeparator;

        /// <summary>
        /// Menu item that measures the device 1 match on port Y; its Selection text is the port Y
        /// name set by updatePortYLabel.
        /// </summary>
        private SelectionRMenuItem device1PortYMatchFunc;
        private ToolStripSeparator device1PortYMatchFuncSeparator;

        /// <summary>
        /// Separator between the device 1 group and the device 2 group of items.
        /// </summary>
        private GroupSeparator device1GrpSeparator;

        /// <summary>
        /// Device 2 items follow the same line / port X / port Y pattern as device 1, and
        /// visibility is again chosen from the band 1 reflection type.
        /// </summary>
        private SelectionRMenuItem device2LineFunc;
        private ToolStripSeparator device2LineFuncSeparator;

        private SelectionRMenuItem device2PortXMatchFunc;
        private ToolStripSeparator device2PortXMatchFuncSeparator;

        private SelectionRMenuItem device2PortYMatchFunc;
        private ToolStripSeparator device2PortYMatchFuncSeparator;

        private GroupSeparator device2GrpSeparator;

        /// <summary>
        /// Device 3 items are shown only when NumBands is not 1, and their match visibility is
        /// chosen from the band 2 reflection type.
        /// </summary>
        private SelectionRMenuItem device3LineFunc;
        private ToolStripSeparator device3LineFuncSeparator;

        private SelectionRMenuItem device3PortXMatchFunc;
        private ToolStripSeparator device3PortXMatchFuncSeparator;

        private SelectionRMenuItem device3PortYMatchFunc;
        private ToolStripSeparator device3PortYMatchFuncSeparator;

        private GroupSeparator device3GrpSeparator;

        /// <summary>
        /// Device 4 items are shown only when NumBands is not 1, and their match visibility is
        /// chosen from the band 2 reflection type.
        /// </summary>
        private SelectionRMenuItem device4LineFunc;
        private ToolStripSeparator device4LineFuncSeparator;

        private SelectionRMenuItem device4PortXMatchFunc;
        private ToolStripSeparator device4PortXMatchFuncSeparator;

        private SelectionRMenuItem device4PortYMatchFunc;
        /// <summary>
        /// Shown in place of the device 3 line and match items when device 3 reuses device 1 or 2;
        /// the constructor disables it, so it only displays the choice.
        /// </summary>
        private SelectionRMenuItem device3UseExistingDevice;
        private ToolStripSeparator device3UseExistingDeviceSeparator;
        private ToolStripSeparator device4PortYMatchFuncSeparator;

        /// <summary>
        /// Submenu entry that the constructor hides together with its separator.
        /// </summary>
        private SubRMenuItem reflectiveDevicesSub;
        private ToolStripSeparator reflectiveDeviceSubSeparator;

        /// <summary>
        /// Heading at the top of the strip that shows the current port pair; its text is rewritten
        /// by updatePortsLabel.
        /// </summary>
        private MenuLabel portLabel;
        private ToolStripSeparator toolStripSeparator1;

        /// <summary>
        /// Key into MTCalibrator.LRXParams.LRXSubSetCollections; it chooses which sub-set the lazy
        /// getters and updateLocalVar read.
        /// </summary>
        private CalNum calNum = default(CalNum);

        #endregion

        /// <summary>
        /// Second port of the current pair; used for the Y match measurement, the Y label and the Y
        /// match check lookup.
        /// </summary>
        private PortNumberEnum SelectedPortY
        {
            get
            {
                return selectedPortY;
            }
            set
            {
                selectedPortY = value;
            }
        }

        /// <summary>
        /// First port of the current pair; used for the X match measurement, the X label and the X
        /// match check lookup, and SetLRXComplete compares reported ports against it.
        /// </summary>
        private PortNumberEnum SelectedPortX
        {
            get
            {
                return selectedPortX;
            }
            set
            {
                selectedPortX = value;
            }
        }

        /// <summary>
        /// The field must be assigned before SetSelectedPortXY and updatePortsLabel run, because
        /// updatePortsLabel reads the field rather than the value argument.
        /// </summary>
        private MTEnum.TransmissionPort SelectedPort
        {
            get
            {
                return selectedPort;
            }
            set
            {
                selectedPort = value;
                SetSelectedPortXY(value);
                updatePortsLabel();
            }
        }

        /// <summary>
        /// Builds the heading text from the current pair; a pair not listed in the switch keeps the
        /// initial "---Port 1-3---" text.
        /// </summary>
        private void updatePortsLabel()
        {
            string p = "---Port 1-3---";
            switch (selectedPort)
            {
                case TransmissionPort.FirstAndSecond:
                    p = "---Port 1-2---";
                    break;
                case TransmissionPort.FirstAndThird:
                    p = "---1-3---";
                    break;
                case TransmissionPort.FirstAndFourth:
                    p = "---Port 1-4---";
                    break;
                case TransmissionPort.SecondAndThird:
                    p = "---Port 2-3---";
                    break;
                case TransmissionPort.SecondAndFourth:
                    p = "---Port 2-4---";
                    break;
                case TransmissionPort.ThirdAndFourth:
                    p = "---Port 3-4---";
                    break;
            }
            portLabel.ParamLabel = p;
        }

        /// <summary>
        /// Splits a port pair into its two single ports, lower-numbered first; e.g. SecondAndFourth
        /// gives X = PortB and Y = PortD. A pair not listed leaves X and Y at their previous
        /// values.
        /// </summary>
        private void SetSelectedPortXY(TransmissionPort p)
        {
            switch (p)
            {
                case TransmissionPort.FirstAndSecond:
                    SelectedPortX = PortNumberEnum.PortA;
                    SelectedPortY = PortNumberEnum.PortB;
                    break;
                case TransmissionPort.FirstAndThird:
                    SelectedPortX = PortNumberEnum.PortA;
                    SelectedPortY = PortNumberEnum.PortC;
                    break;
                case TransmissionPort.FirstAndFourth:
                    SelectedPortX = PortNumberEnum.PortA;
                    SelectedPortY = PortNumberEnum.PortD;
                    break;
                case TransmissionPort.SecondAndThird:
                    SelectedPortX = PortNumberEnum.PortB;
                    SelectedPortY = PortNumberEnum.PortC;
                    break;
                case TransmissionPort.SecondAndFourth:
                    SelectedPortX = PortNumberEnum.PortB;
                    SelectedPortY = PortNumberEnum.PortD;
                    break;
                case TransmissionPort.ThirdAndFourth:
                    SelectedPortX = PortNumberEnum.PortC;
                    SelectedPortY = PortNumberEnum.PortD;
                    break;
            }
        }

        private CalNum CalNum
        {
            get
            {
                return calNum;
            }
            set
            {
                calNum = value;
            }
        }

        /// <summary>
        /// Only writes the key. Already cached LrxParams and Devices stay in place until
        /// updateLocalVar reassigns them.
        /// </summary>
        internal void SetCalNum(MTEnum.CalNum newCalNum)
        {
            calNum = newCalNum;
        }

        /// <summary>
        /// Setting the type updates the "use existing" item's text only for the two reuse types;
        /// any other type leaves the last text in place.
        /// </summary>
        public LRXDeviceType Device3Type
        {
            get
            {
                return device3Type;
            }
            set
            {
                device3Type = value;
                switch (value)
                {
                    case LRXDeviceType.UsePreviousDevice1:
                        device3UseExistingDevice.Selection = "Use Device 1";
                        break;

                    case LRXDeviceType.UsePreviousDevice2:
                        device3UseExistingDevice.Selection = "Use Device 2";
                        break;
                }
            }
        }

        /// <summary>
        /// Lazily loads the device collection for the current calNum on first read and keeps it
        /// until the setter replaces it.
        /// </summary>
        private PostProcessing.Calibration.ILRXDeviceCollection Devices
        {
            get
            {
                // The lookup runs only while the cache is null, so a later change of calNum does
                // not take effect here until updateLocalVar or the setter reassigns it.
                if (devices == null)
                    devices = MTCalibrator.LRXParams.LRXSubSetCollections[calNum].LRXDevice;
                return devices;
            }
            set
            {
                devices = value;
            }
        }

        /// <summary>
        /// Lazily loads the sub-set for the current calNum on first read. SubscribeEvents may be
        /// the first caller, so the key should already be set by then.
        /// </summary>
        private PostProcessing.Calibration.ILRXSubSet LrxParams
        {
            get
            {
                if (lrxParams == null)
                    lrxParams = MTCalibrator.LRXParams.LRXSubSetCollections[calNum];
                return lrxParams;
            }
            set
            {
                lrxParams = value;
            }
        }

        /// <summary>
        /// Band 2 reflection type, kept in step by the change event handler and by updateLocalVar.
        /// </summary>
        private MTEnum.LRXReflectionTypeUse Bnd2ReflectionType
        {
            get
            {
                return bnd2ReflectionType;
            }
            set
            {
                bnd2ReflectionType = value;
            }
        }

        /// <summary>
        /// Band 1 reflection type, kept in step by the change event handler and by updateLocalVar.
        /// </summary>
        private MTEnum.LRXReflectionTypeUse Bnd1ReflectionType
        {
            get
            {
                return bnd1ReflectionType;
            }
            set
            {
                bnd1ReflectionType = value;
            }
        }

        /// <summary>
        /// Band count from the sub-set. A value of 1 hides every device 3 and device 4 item in
        /// SetVisibleMeasurementSelection; any other value shows them.
        /// </summary>
        private int NumBands
        {
            get
            {
                return numBands;
            }
            set
            {
                numBands = value;
            }
        }

        //Local Variables
        private int numBands = 1;

        /// <summary>
        /// Both reflection types start as Long until updateLocalVar or a change event supplies the
        /// sub-set's values.
        /// </summary>
        private MTEnum.LRXReflectionTypeUse bnd1ReflectionType = MTEnum.LRXReflectionTypeUse.Long;
        private MTEnum.LRXReflectionTypeUse bnd2ReflectionType = MTEnum.LRXReflectionTypeUse.Long;

        /// <summary>
        /// Null marks "not loaded yet" for the lazy getters above.
        /// </summary>
        private PostProcessing.Calibration.ILRXSubSet lrxParams = null;
        private PostProcessing.Calibration.ILRXDeviceCollection devices = null;

        private LRXDeviceType device3Type = LRXDeviceType.Short;

        /// <summary>
        /// The default pair and the X/Y defaults below agree: FirstAndThird splits into PortA and
        /// PortC under SetSelectedPortXY.
        /// </summary>
        private MTEnum.TransmissionPort selectedPort =
                        AC_MiddleTierPublic.MTEnum.TransmissionPort.FirstAndThird;
        private PortNumberEnum selectedPortX = PortNumberEnum.PortA;
        private PortNumberEnum selectedPortY = PortNumberEnum.PortC;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region GUI


        /// <summary>
        /// After the designer builds the items, the "use existing device" item is disabled and the
        /// reflective submenu and its separator are hidden.
        /// </summary>
        public RFCalPerformLRXLineMatchMenuVectorStar()
        {
            InitializeComponent();

            device3UseExistingDevice.Enabled = false;
            reflectiveDevicesSub.Visible = false;
            reflectiveDeviceSubSeparator.Visible = false;
        }

        /// <summary>
        /// Formats each device's line model length through UnitConversion into its line item's
        /// text. All four are set even when devices 3 and 4 are hidden, so their text is current if
        /// NumBands later changes.
        /// </summary>
        private void SetLineTypeLength()
        {
            device1LineFunc.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<double>(
                LrxParams.LRXDevice[LRXDevicesNum.Device1].LineModel.Length,
                    Terminator.TerminatorType.System);
            device2LineFunc.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<double>(
                LrxParams.LRXDevice[LRXDevicesNum.Device2].LineModel.Length,
                    Terminator.TerminatorType.System);
            device3LineFunc.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<double>(
                LrxParams.LRXDevice[LRXDevicesNum.Device3].LineModel.Length,
                    Terminator.TerminatorType.System);
            device4LineFunc.Selection = UnitConversion.GetAppropDisplayValueAndUnitsTrimZero<double>(
                LrxParams.LRXDevice[LRXDevicesNum.Device4].LineModel.Length,
                    Terminator.TerminatorType.System);
        }

        /// <summary>
        /// Rereads everything this menu caches for the current calNum, then sets the port pair and
        /// the line lengths. It must run before the SetDeviceN methods, which read Devices and
        /// LrxParams.
        /// </summary>
        private void updateLocalVar()
        {
            PostProcessing.Calibration.ILRXSubSetCollection s =
                MTCalibrator.LRXParams.LRXSubSetCollections;

            // Assigning through the setters replaces any sub-set and devices cached for an earlier
            // calNum.
            LrxParams = s[calNum];
            Devices = LrxParams.LRXDevice;

            NumBands = LrxParams.NumBands;
            Bnd1ReflectionType = LrxParams.Band1ReflectionTypeToUse;
            Bnd2ReflectionType = LrxParams.Band2ReflectionTypeToUse;
            // Going through the property also updates the "use existing device" text when device 3
            // reuses another device.
            Device3Type = Devices[LRXDevicesNum.Device3].Type;

            // Chooses where SelectedPort comes from. Band1Or2 with a TwoPortTwoLRL cal type and a
            // combined three-port type takes CalBPortForThreePortTwoLRL. Band1Or2 with
            // TwoPortTwoLRL and any other three-port type keeps the current pair. Every other case
            // takes the sub-set's PortSelection.
            if (calNum == CalNum.Band1Or2)
            {
                if (CalType == CalType.TwoPortTwoLRL)
                {
                    //Band1 or Band2 are measuring 2 Port Cal now
                    if (s.ThreePortCalType == LRXThreePortCalType.Band1Band2Combined)
                    {
                        //if this is Band1 or Band2 calibration selected from 2port area
                        //then we should follow the portselection in the second band
                        SelectedPort = s.CalBPortForThreePortTwoLRL;
                    }
                    else
                    {
                        //Do Nothing because we are measuring 1 band only
                    }
                }
                else
                {
                    //Do Band1 or Band 2, but in 3 Port Cal area
                    //let the 'portSelection' follow LrxParams.PortSelection
                    SelectedPort = LrxParams.PortSelection;
                }
            }
            else
            {
                //if this is 3-port cal area can be band1 or band2 calibration
                /*
                 * 2Port and 3 Port systems may choose different value for 'portSelection' 
                 */
                SelectedPort = LrxParams.PortSelection;
            }
            // Runs last so the line texts come from the sub-set just loaded.
            SetLineTypeLength();
        }

        /// <summary>
        /// Adds or removes the handlers on whatever LrxParams holds at call time. Removal therefore
        /// detaches them only if that is the same sub-set they were added to.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            //subscribe to events we are interested in
            if (subscribe)
            {
                LrxParams.NumBandChangedEvent += new EventHandler(LrxParams_NumBandChangedEvent);
                LrxParams.Bnd1ReflectionTypeToUseChangedEvent +=
                            new EventHandler(LrxParams_Bnd1ReflectionTypeToUseChangedEvent);
                LrxParams.Bnd2ReflectionTypeToUseChangedEvent +=
                        new EventHandler(LrxParams_Bnd2ReflectionTypeToUseChangedEvent);
            }
            else
            {
                // A new delegate instance still removes the earlier one, because delegates compare
                // equal when target and method match.
                LrxParams.NumBandChangedEvent -= new EventHandler(LrxParams_NumBandChangedEvent);
                LrxParams.Bnd1ReflectionTypeToUseChangedEvent -=
                            new EventHandler(LrxParams_Bnd1ReflectionTypeToUseChangedEvent);
                LrxParams.Bnd2ReflectionTypeToUseChangedEvent -=
                            new EventHandler(LrxParams_Bnd2ReflectionTypeToUseChangedEvent);
            }
        }

        /// <summary>
        /// The cast assumes the event always carries ThreeParamEventArgs of the reflection type;
        /// any other EventArgs type throws InvalidCastException.
        /// </summary>
        private void LrxParams_Bnd2ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse> param = (ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e;
            Bnd2ReflectionType = param.ParamValue;
        }

        private void LrxParams_Bnd1ReflectionTypeToUseChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse> param = (ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse>)e;
            Bnd1ReflectionType = param.ParamValue;
        }

        /// <summary>
        /// The event carries a short, which widens implicitly into the int field.
        /// </summary>
        private void LrxParams_NumBandChangedEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<short> param = (ThreeParamEventArgs<short>)e;
            NumBands = param.ParamValue;
        }

        /// <summary>
        /// Dispatches on the clicked item's Name, which must match the designer names. Line items
        /// measure on the port pair and match items on port X or Y. The item's check is cleared
        /// first, so it only reappears when a completion is reported.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;

            try
            {
                //Determine which button was pressed
                switch (name)
                {
                    case "device1LineFunc":
                        device1LineFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice1Line(SelectedPort);
                        break;
                    case "device1PortXMatchFunc":
                        device1PortXMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice1Match(SelectedPortX);
                        break;
                    case "device1PortYMatchFunc":
                        device1PortYMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice1Match(SelectedPortY);
                        break;
                    case "device2LineFunc":
                        device2LineFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice2Line(SelectedPort);
                        break;
                    case "device2PortXMatchFunc":
                        device2PortXMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice2Match(SelectedPortX);
                        break;
                    case "device2PortYMatchFunc":
                        device2PortYMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice2Match(SelectedPortY);
                        break;
                    case "device3LineFunc":
                        device3LineFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice3Line(SelectedPort);
                        break;
                    case "device3PortXMatchFunc":
                        device3PortXMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice3Match(SelectedPortX);
                        break;
                    case "device3PortYMatchFunc":
                        device3PortYMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice3Match(SelectedPortY);
                        break;
                    case "device4LineFunc":
                        device4LineFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice4Line(SelectedPort);
                        break;
                    case "device4PortXMatchFunc":
                        device4PortXMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice4Match(SelectedPortX);
                        break;
                    case "device4PortYMatchFunc":
                        device4PortYMatchFunc.ShowChecked = false;
                        MTCalibrator.MeasureDevice4Match(SelectedPortY);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failed measurement request is written to the console and not rethrown, so the
                // menu stays usable.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on every click, including names not listed above and failed requests.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Refreshes the Selection text on all X and all Y match items from the current
        /// SelectedPortX and SelectedPortY.
        /// </summary>
        protected override void updatePortLabel()
        {
            updatePortXLabel();
            updatePortYLabel();
        }

        /// <summary>
        /// Used for a single-band sub-set: hides every device 3 and device 4 item, the "use
        /// existing device" item, and the separators after device 2 and device 3.
        /// </summary>
        private void SetBand2ItemsInvisible()
        {
            device2GrpSeparator.Visible = false;
            device3LineFunc.Visible = false;
            device3LineFuncSeparator.Visible = false;
            device3PortXMatchFunc.Visible = false;
            device3PortXMatchFuncSeparator.Visible = false;
            device3PortYMatchFunc.Visible = false;
            device3PortYMatchFuncSeparator.Visible = false;
            device3UseExistingDevice.Visible = false;
            device3UseExistingDeviceSeparator.Visible = false;
            device3GrpSeparator.Visible = false;
            device4LineFunc.Visible = false;
            device4LineFuncSeparator.Visible = false;
            
            device4PortXMatchFunc.Visible = false;
            device4PortXMatchFuncSeparator.Visible = false;

            device4PortYMatchFunc.Visible = false;
            device4PortYMatchFuncSeparator.Visible = false;

        }

        /// <summary>
        /// Only turns off the device 2 and device 3 group separators. Visibility of the device 3
        /// and device 4 items themselves is set by SetDevice3VisibleItems and
        /// SetDevice4VisibleItems, which run right after.
        /// </summary>
        private void SetBand2ItemsVisible()
        {
            device2GrpSeparator.Visible = false;
            device3GrpSeparator.Visible = false;
         }

        /// <summary>
        /// Order matters: updateLocalVar reloads the sub-set for calNum before any visibility
        /// decision. Devices 1 and 2 are always configured; devices 3 and 4 depend on NumBands.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            updateLocalVar();
            SetDevice1VisibleItems();
            SetDevice2VisibleItems();

            if (NumBands == 1)
            {
                SetBand2ItemsInvisible();
            }
            else
            {
                SetBand2ItemsVisible();
                SetDevice3VisibleItems();
                SetDevice4VisibleItems();
            }
        }

        /// <summary>
        /// Short shows only the line item. SplitTShortingDevice with an Stt band 1 reflection type
        /// shows one match item: port X when MatchUseInALRM is PortA, otherwise port Y. With any
        /// other reflection type it shows both match items. A type not listed leaves visibility
        /// unchanged.
        /// </summary>
        private void SetDevice1VisibleItems()
        {
            PostProcessing.Calibration.ILRXDevice device1 = Devices[LRXDevicesNum.Device1];
            switch (device1.Type)
            {
                case LRXDeviceType.Short:
                    device1LineFunc.Visible = true;
                    device1LineFuncSeparator.Visible = true;
                    device1PortXMatchFunc.Visible = false;
                    device1PortXMatchFuncSeparator.Visible = false;
                    device1PortYMatchFunc.Visible = false;
                    device1PortYMatchFuncSeparator.Visible = false;
                    break;
                case LRXDeviceType.SplitTShortingDevice:
                    device1LineFunc.Visible = false;
                    device1LineFuncSeparator.Visible = false;
                    if (LrxParams.Band1ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.Stt)
                    {
                        if (device1.MatchModel.MatchUseInALRM == MTEnum.LRXMatchType.PortA)
                        {
                            device1PortXMatchFunc.Visible = true;
                            device1PortXMatchFuncSeparator.Visible = true;
                            device1PortYMatchFunc.Visible = false;
                            device1PortYMatchFuncSeparator.Visible = false;
                        }
                        else
                        {
                            device1PortXMatchFunc.Visible = false;
                            device1PortXMatchFuncSeparator.Visible = false;
                            device1PortYMatchFunc.Visible = true;
                            device1PortYMatchFuncSeparator.Visible = true;
                        }
                    }
                    else
                    {
                        device1PortXMatchFunc.Visible = true;
                        device1PortXMatchFuncSeparator.Visible = true;
                        device1PortYMatchFunc.Visible = true;
                        device1PortYMatchFuncSeparator.Visible = true;
                    }
                    break;
                // Device 1 has no earlier device to reuse, so both reuse types hide all its items
                // and log an error.
                case LRXDeviceType.UsePreviousDevice1:
                case LRXDeviceType.UsePreviousDevice2:
                    device1LineFunc.Visible = false;
                    device1LineFuncSeparator.Visible = false;
                    device1PortXMatchFunc.Visible = false;
                    device1PortXMatchFuncSeparator.Visible = false;
                    device1PortYMatchFunc.Visible = false;
                    device1PortYMatchFuncSeparator.Visible = false;
                    WriteErrorToEventLog("Error in SetDevice1VisibleItems");
                    break;
            }
        }


        /// <summary>
        /// Same rules as device 1, and the reflection type tested is also the band 1 one.
        /// </summary>
        private void SetDevice2VisibleItems()
        {
            PostProcessing.Calibration.ILRXDevice device2 = Devices[LRXDevicesNum.Device2];
            switch (device2.Type)
            {
                case LRXDeviceType.Short:
                    device2LineFunc.Visible = true;
                    device2LineFuncSeparator.Visible = true;
                    device2PortXMatchFunc.Visible = false;
                    device2PortXMatchFuncSeparator.Visible = false;
                    device2PortYMatchFunc.Visible = false;
                    device2PortYMatchFuncSeparator.Visible = false;
                    break;
                case LRXDeviceType.SplitTShortingDevice:
                    device2LineFunc.Visible = false;
                    device2LineFuncSeparator.Visible = false;
                    if (LrxParams.Band1ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.Stt)
                    {
                        if (device2.MatchModel.MatchUseInALRM == MTEnum.LRXMatchType.PortA)
                        {
                            device2PortXMatchFunc.Visible = true;
                            device2PortXMatchFuncSeparator.Visible = true;
                            device2PortYMatchFunc.Visible = false;
                            device2PortYMatchFuncSeparator.Visible = false;
                        }
                        else
                        {
                            device2PortXMatchFunc.Visible = false;
                            device2PortXMatchFuncSeparator.Visible = false;
                            device2PortYMatchFunc.Visible = true;
                            device2PortYMatchFuncSeparator.Visible = true;
                        }
                    }
                    else
                    {
                        device2PortXMatchFunc.Visible = true;
                        device2PortXMatchFuncSeparator.Visible = true;
                        device2PortYMatchFunc.Visible = true;
                        device2PortYMatchFuncSeparator.Visible = true;
                    }
                    break;
                // Both reuse types hide all device 2 items and log an error.
                case LRXDeviceType.UsePreviousDevice1:
                case LRXDeviceType.UsePreviousDevice2:
                    device2LineFunc.Visible = false;
                    device2LineFuncSeparator.Visible = false;
                    device2PortXMatchFunc.Visible = false;
                    device2PortXMatchFuncSeparator.Visible = false;
                    device2PortYMatchFunc.Visible = false;
                    device2PortYMatchFuncSeparator.Visible = false;
                    WriteErrorToEventLog("Error in SetDevice2VisibleItems");
                    break;
            }
        }

        /// <summary>
        /// Same Short and split-T rules as device 1 but tested against the band 2 reflection type.
        /// Unlike the others, the reuse types are valid here: they show the "use existing device"
        /// item and hide the line and match items.
        /// </summary>
        private void SetDevice3VisibleItems()
        {
            PostProcessing.Calibration.ILRXDevice device3 = Devices[LRXDevicesNum.Device3];
            switch (device3.Type)
            {
                case LRXDeviceType.Short:
                    device3LineFunc.Visible = true;
                    device3LineFuncSeparator.Visible = true;
                    device3PortXMatchFunc.Visible = false;
                    device3PortXMatchFuncSeparator.Visible = false;
                    device3PortYMatchFunc.Visible = false;
                    device3PortYMatchFuncSeparator.Visible = false;
                    device3UseExistingDevice.Visible = false;
                    device3UseExistingDeviceSeparator.Visible = false;
                    break;
                case LRXDeviceType.SplitTShortingDevice:
                    device3LineFunc.Visible = false;
                    device3LineFuncSeparator.Visible = false;
                    device3UseExistingDevice.Visible = false;
                    device3UseExistingDeviceSeparator.Visible = false;
                    if (LrxParams.Band2ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.Stt)
                    {
                        if (device3.MatchModel.MatchUseInALRM == MTEnum.LRXMatchType.PortA)
                        {
                            device3PortXMatchFunc.Visible = true;
                            device3PortXMatchFuncSeparator.Visible = true;
                            device3PortYMatchFunc.Visible = false;
                            device3PortYMatchFuncSeparator.Visible = false;
                        }
                        else
                        {
                            device3PortXMatchFunc.Visible = false;
                            device3PortXMatchFuncSeparator.Visible = false;
                            device3PortYMatchFunc.Visible = true;
                            device3PortYMatchFuncSeparator.Visible = true;
                        }
                    }
                    else
                    {
                        device3PortXMatchFunc.Visible = true;
                        device3PortXMatchFuncSeparator.Visible = true;
                        device3PortYMatchFunc.Visible = true;
                        device3PortYMatchFuncSeparator.Visible = true;
                    }
                    break;
                case LRXDeviceType.UsePreviousDevice1:
                case LRXDeviceType.UsePreviousDevice2:
                    device3UseExistingDevice.Visible = true;
                    device3UseExistingDeviceSeparator.Visible = true;
                    device3LineFunc.Visible = false;
                    device3LineFuncSeparator.Visible = false;
                    device3PortXMatchFunc.Visible = false;
                    device3PortXMatchFuncSeparator.Visible = false;
                    device3PortYMatchFunc.Visible = false;
                    device3PortYMatchFuncSeparator.Visible = false;
                     break;
            }
        }

        /// <summary>
        /// Same rules as device 3 for Short and split-T, using the band 2 reflection type. The
        /// reuse types hide everything and log an error instead of showing a reuse item.
        /// </summary>
        private void SetDevice4VisibleItems()
        {
            PostProcessing.Calibration.ILRXDevice device4 = Devices[LRXDevicesNum.Device4];
            switch (device4.Type)
            {
                case LRXDeviceType.Short:
                    device4LineFunc.Visible = true;
                    device4LineFuncSeparator.Visible = true;
                    device4PortXMatchFunc.Visible = false;
                    device4PortXMatchFuncSeparator.Visible = false;
                    device4PortYMatchFunc.Visible = false;
                    device4PortYMatchFuncSeparator.Visible = false;
                    break;
                case LRXDeviceType.SplitTShortingDevice:
                    device4LineFunc.Visible = false;
                    device4LineFuncSeparator.Visible = false;
                    if (LrxParams.Band2ReflectionTypeToUse == MTEnum.LRXReflectionTypeUse.Stt)
                    {
                        if (device4.MatchModel.MatchUseInALRM == MTEnum.LRXMatchType.PortA)
                        {
                            device4PortXMatchFunc.Visible = true;
                            device4PortXMatchFuncSeparator.Visible = true;
                            device4PortYMatchFunc.Visible = false;
                            device4PortYMatchFuncSeparator.Visible = false;
                        }
                        else
                        {
                            device4PortXMatchFunc.Visible = false;
                            device4PortXMatchFuncSeparator.Visible = false;
                            device4PortYMatchFunc.Visible = true;
                            device4PortYMatchFuncSeparator.Visible = true;
                        }
                    }
                    else
                    {
                        device4PortXMatchFunc.Visible = true;
                        device4PortXMatchFuncSeparator.Visible = true;
                        device4PortYMatchFunc.Visible = true;
                        device4PortYMatchFuncSeparator.Visible = true;
                    }
                    break;
                case LRXDeviceType.UsePreviousDevice1:
                case LRXDeviceType.UsePreviousDevice2:
                    device4LineFunc.Visible = false;
                    device4LineFuncSeparator.Visible = false;
                    device4PortXMatchFunc.Visible = false;
                    device4PortXMatchFuncSeparator.Visible = false;
                    device4PortYMatchFunc.Visible = false;
                    device4PortYMatchFuncSeparator.Visible = false;
                    WriteErrorToEventLog("Error in SetDevice4VisibleItems");
                    break;
            }
        }

        /// <summary>
        /// No-op override; this menu assigns no connector type.
        /// </summary>
        protected override void AssignConnectorType()
        {
            //not used
        }

        /// <summary>
        /// No-op override for the per-port variant as well.
        /// </summary>
        protected override void AssignConnectorType(GUIEnum.GUIPort guiPort)
        {
        }

        protected override void AssignModelColor(MTEnum.CalMethod method)
        {
            //not used
        }

        /// <summary>
        /// Maps SelectedPortX to a display name shared by all four X match items; e.g. PortC gives
        /// "Port 3". An unlisted value falls back to "Port 1".
        /// </summary>
        protected override void updatePortXLabel()
        {
            string grp = "Port 1";
            switch (SelectedPortX)
            {
                case PortNumberEnum.PortA:
                    grp = "Port 1";
                    break;
                case PortNumberEnum.PortB:
                    grp = "Port 2";
                    break;
                case PortNumberEnum.PortC:
                    grp = "Port 3";
                    break;
                case PortNumberEnum.PortD:
                    grp = "Port 4";
                    break;
            }
            device1PortXMatchFunc.Selection = grp;
            device2PortXMatchFunc.Selection = grp;
            device3PortXMatchFunc.Selection = grp;
            device4PortXMatchFunc.Selection = grp;
        }

        /// <summary>
        /// Same mapping for SelectedPortY onto all four Y match items; e.g. PortD gives "Port 4".
        /// </summary>
        protected override void updatePortYLabel()
        {
            string grp = "Port 1";
            switch (SelectedPortY)
            {
                case PortNumberEnum.PortA:
                    grp = "Port 1";
                    break;
                case PortNumberEnum.PortB:
                    grp = "Port 2";
                    break;
                case PortNumberEnum.PortC:
                    grp = "Port 3";
                    break;
                case PortNumberEnum.PortD:
                    grp = "Port 4";
                    break;
            }

            device1PortYMatchFunc.Selection = grp;
            device2PortYMatchFunc.Selection = grp;
            device3PortYMatchFunc.Selection = grp;
            device4PortYMatchFunc.Selection = grp;
        }

        /// <summary>
        /// Applies one completion report to the matching item's check. Single CalPort values map to
        /// PortA to PortD; any other port value stays PortA.
        /// </summary>
        protected override void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port)
        {
            PortNumberEnum p = PortNumberEnum.PortA;
            switch (port)
            {
                case CalPort.Port1:
                    p = PortNumberEnum.PortA;
                    break;
                case CalPort.Port2:
                    p = PortNumberEnum.PortB;
                    break;
                case CalPort.Port3:
                    p = PortNumberEnum.PortC;
                    break;
                case CalPort.Port4:
                    p = PortNumberEnum.PortD;
                    break;
            }
            switch (type)
            {
                case CalMeasurementType.Device1Line:
                    device1LineFunc.ShowChecked = done;
                    break;
                case CalMeasurementType.Device2Line:
                    device2LineFunc.ShowChecked = done;
                    break;
                case CalMeasurementType.Device3Line:
                    device3LineFunc.ShowChecked = done;
                    break;
                case CalMeasurementType.Device4Line:
                    device4LineFunc.ShowChecked = done;
                    break;
                // A match whose port equals SelectedPortX checks the X item; any other port,
                // including one outside the current pair, checks the Y item.
                case CalMeasurementType.Device1Match:
                    if (p == SelectedPortX)
                        device1PortXMatchFunc.ShowChecked = done;
                    else
                        device1PortYMatchFunc.ShowChecked = done;
                    break;
                case CalMeasurementType.Device2Match:
                    if (p == SelectedPortX)
                        device2PortXMatchFunc.ShowChecked = done;
                    else
                        device2PortYMatchFunc.ShowChecked = done;
                    break;
                case CalMeasurementType.Device3Match:
                    if (p == SelectedPortX)
                        device3PortXMatchFunc.ShowChecked = done;
                    else
                        device3PortYMatchFunc.ShowChecked = done;
                    break;
                case CalMeasurementType.Device4Match:
                    if (p == SelectedPortX)
                        device4PortXMatchFunc.ShowChecked = done;
                    else
                        device4PortYMatchFunc.ShowChecked = done;
                    break;
            }
        }

        /// <summary>
        /// Converts the selected pair into the paired CalPort used to look up line measurements;
        /// e.g. SecondAndThird gives Port23. An unlisted pair gives Port12.
        /// </summary>
        private CalPort GetAppropriateCalPort(TransmissionPort p)
        {
            CalPort port = CalPort.Port12;
            switch (p)
            {
                case TransmissionPort.FirstAndSecond:
                    port = CalPort.Port12;
                    break;
                case TransmissionPort.FirstAndThird:
                    port = CalPort.Port13;
                    break;
                case TransmissionPort.FirstAndFourth:
                    port = CalPort.Port14;
                    break;
                case TransmissionPort.SecondAndThird:
                    port = CalPort.Port23;
                    break;
                case TransmissionPort.SecondAndFourth:
                    port = CalPort.Port24;
                    break;
                case TransmissionPort.ThirdAndFourth:
                    port = CalPort.Port34;
                    break;
            }
            return port;
        }

        /// <summary>
        /// Rebuilds every check from MTCalibrator.MeasurementsCompletedTable. Line items are looked
        /// up under the paired CalPort, and match items under the single ports X and Y.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            // The direct casts keep the underlying integer of the PortNumberEnum value, so each
            // match lookup uses the CalPort that has the same numeric value.
            CalPort port = (CalPort)SelectedPortX;
            CalPort portY = (CalPort)SelectedPortY;
            IDictionary<CalMeasurementType, PostProcessing.Calibration.ICalMeasurementCollection> measure =
                MTCalibrator.MeasurementsCompletedTable;

            // Line measurements are keyed by the port pair, not a single port.
            CalPort measureP = GetAppropriateCalPort(SelectedPort);


            device1LineFunc.ShowChecked =
                measure[CalMeasurementType.Device1Line].Measurement[measureP].IsDone;
            device2LineFunc.ShowChecked =
                measure[CalMeasurementType.Device2Line].Measurement[measureP].IsDone;
            device3LineFunc.ShowChecked =
                measure[CalMeasurementType.Device3Line].Measurement[measureP].IsDone;
            device4LineFunc.ShowChecked =
                measure[CalMeasurementType.Device4Line].Measurement[measureP].IsDone;

            device1PortXMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device1Match].Measurement[port].IsDone;
            device2PortXMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device2Match].Measurement[port].IsDone;
            device3PortXMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device3Match].Measurement[port].IsDone;
            device4PortXMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device4Match].Measurement[port].IsDone;

            device1PortYMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device1Match].Measurement[portY].IsDone;
            device2PortYMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device2Match].Measurement[portY].IsDone;
            device3PortYMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device3Match].Measurement[portY].IsDone;
            device4PortYMatchFunc.ShowChecked =
                measure[CalMeasurementType.Device4Match].Measurement[portY].IsDone;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released, and only on an explicit Dispose; the
            // base class then releases its own resources.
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
            this.device1LineFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device1LineFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device1PortXMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device1PortXMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device1PortYMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device1PortYMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device1GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.device2LineFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device2LineFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device2PortXMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device2PortXMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device2PortYMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device2PortYMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device2GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.device3LineFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device3LineFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device3PortXMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device3PortXMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device3PortYMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device3PortYMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device3GrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.device4LineFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device4LineFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device4PortXMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device4PortXMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device4PortYMatchFunc = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device3UseExistingDevice = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.device3UseExistingDeviceSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.device4PortYMatchFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.reflectiveDevicesSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.reflectiveDeviceSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.portLabel = new SolriFen.MenuComponents.MenuLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceConnectionNoteGrpBox
            // 
            this.deviceConnectionNoteGrpBox.Location = new System.Drawing.Point(0, 986);
            this.deviceConnectionNoteGrpBox.Size = new System.Drawing.Size(181, 112);
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Lines/Matches";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portLabel,
            this.toolStripSeparator1,
            this.device1LineFunc,
            this.device1LineFuncSeparator,
            this.device1PortXMatchFunc,
            this.device1PortXMatchFuncSeparator,
            this.device1PortYMatchFunc,
            this.device1PortYMatchFuncSeparator,
            this.device1GrpSeparator,
            this.device2LineFunc,
            this.device2LineFuncSeparator,
            this.device2PortXMatchFunc,
            this.device2PortXMatchFuncSeparator,
            this.device2PortYMatchFunc,
            this.device2PortYMatchFuncSeparator,
            this.device2GrpSeparator,
            this.device3LineFunc,
            this.device3LineFuncSeparator,
            this.device3PortXMatchFunc,
            this.device3PortXMatchFuncSeparator,
            this.device3PortYMatchFunc,
            this.device3PortYMatchFuncSeparator,
            this.device3UseExistingDevice,
            this.device3UseExistingDeviceSeparator,
            this.device3GrpSeparator,
            this.device4LineFunc,
            this.device4LineFuncSeparator,
            this.device4PortXMatchFunc,
            this.device4PortXMatchFuncSeparator,
            this.device4PortYMatchFunc,
            this.device4PortYMatchFuncSeparator,
            this.reflectiveDevicesSub,
            this.reflectiveDeviceSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 986);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 574);
            // 
            // device1LineFunc
            // 
            this.device1LineFunc.ActiveItem = false;
            this.device1LineFunc.AutoSize = false;
            this.device1LineFunc.HasAssociatedTable = false;
            this.device1LineFunc.Name = "device1LineFunc";
            this.device1LineFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device1LineFunc.ParamLabel = "Device 1 Line";
            this.device1LineFunc.RadioGroupName = null;
            this.device1LineFunc.RadioSelected = false;
            this.device1LineFunc.Rollover = false;
            this.device1LineFunc.Selection = "0.000 mm";
            this.device1LineFunc.ShowChecked = false;
            this.device1LineFunc.ShowHasSubMenu = false;
            this.device1LineFunc.ShowRadio = true;
            this.device1LineFunc.Size = new System.Drawing.Size(198, 58);
            this.device1LineFunc.SubMenuName = null;
            this.device1LineFunc.TableName = null;
            this.device1LineFunc.Text = "Device 1 Line";
            this.device1LineFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device1LineFuncSeparator
            // 
            this.device1LineFuncSeparator.Name = "device1LineFuncSeparator";
            this.device1LineFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device1PortXMatchFunc
            // 
            this.device1PortXMatchFunc.ActiveItem = false;
            this.device1PortXMatchFunc.AutoSize = false;
            this.device1PortXMatchFunc.HasAssociatedTable = false;
            this.device1PortXMatchFunc.Name = "device1PortXMatchFunc";
            this.device1PortXMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device1PortXMatchFunc.ParamLabel = "Device 1 Match";
            this.device1PortXMatchFunc.RadioGroupName = null;
            this.device1PortXMatchFunc.RadioSelected = false;
            this.device1PortXMatchFunc.Rollover = false;
            this.device1PortXMatchFunc.Selection = "Port 1";
            this.device1PortXMatchFunc.ShowChecked = false;
            this.device1PortXMatchFunc.ShowHasSubMenu = false;
            this.device1PortXMatchFunc.ShowRadio = true;
            this.device1PortXMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device1PortXMatchFunc.SubMenuName = null;
            this.device1PortXMatchFunc.TableName = null;
            this.device1PortXMatchFunc.Text = "Device 1 Match";
            this.device1PortXMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device1PortXMatchFuncSeparator
            // 
            this.device1PortXMatchFuncSeparator.Name = "device1PortXMatchFuncSeparator";
            this.device1PortXMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device1PortYMatchFunc
            // 
            this.device1PortYMatchFunc.ActiveItem = false;
            this.device1PortYMatchFunc.AutoSize = false;
            this.device1PortYMatchFunc.HasAssociatedTable = false;
            this.device1PortYMatchFunc.Name = "device1PortYMatchFunc";
            this.device1PortYMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device1PortYMatchFunc.ParamLabel = "Device 1 Match";
            this.device1PortYMatchFunc.RadioGroupName = null;
            this.device1PortYMatchFunc.RadioSelected = false;
            this.device1PortYMatchFunc.Rollover = false;
            this.device1PortYMatchFunc.Selection = "Port 2";
            this.device1PortYMatchFunc.ShowChecked = false;
            this.device1PortYMatchFunc.ShowHasSubMenu = false;
            this.device1PortYMatchFunc.ShowRadio = true;
            this.device1PortYMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device1PortYMatchFunc.SubMenuName = null;
            this.device1PortYMatchFunc.TableName = null;
            this.device1PortYMatchFunc.Text = "Device 1 Match";
            this.device1PortYMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device1PortYMatchFuncSeparator
            // 
            this.device1PortYMatchFuncSeparator.Name = "device1PortYMatchFuncSeparator";
            this.device1PortYMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device1GrpSeparator
            // 
            this.device1GrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.device1GrpSeparator.Name = "device1GrpSeparator";
            this.device1GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device2LineFunc
            // 
            this.device2LineFunc.ActiveItem = false;
            this.device2LineFunc.AutoSize = false;
            this.device2LineFunc.HasAssociatedTable = false;
            this.device2LineFunc.Name = "device2LineFunc";
            this.device2LineFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device2LineFunc.ParamLabel = "Device 2 Line";
            this.device2LineFunc.RadioGroupName = null;
            this.device2LineFunc.RadioSelected = false;
            this.device2LineFunc.Rollover = false;
            this.device2LineFunc.Selection = "0.000 mm";
            this.device2LineFunc.ShowChecked = false;
            this.device2LineFunc.ShowHasSubMenu = false;
            this.device2LineFunc.ShowRadio = true;
            this.device2LineFunc.Size = new System.Drawing.Size(198, 58);
            this.device2LineFunc.SubMenuName = null;
            this.device2LineFunc.TableName = null;
            this.device2LineFunc.Text = "Device 2 Line";
            this.device2LineFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device2LineFuncSeparator
            // 
            this.device2LineFuncSeparator.Name = "device2LineFuncSeparator";
            this.device2LineFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device2PortXMatchFunc
            // 
            this.device2PortXMatchFunc.ActiveItem = false;
            this.device2PortXMatchFunc.AutoSize = false;
            this.device2PortXMatchFunc.HasAssociatedTable = false;
            this.device2PortXMatchFunc.Name = "device2PortXMatchFunc";
            this.device2PortXMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device2PortXMatchFunc.ParamLabel = "Device 2 Match";
            this.device2PortXMatchFunc.RadioGroupName = null;
            this.device2PortXMatchFunc.RadioSelected = false;
            this.device2PortXMatchFunc.Rollover = false;
            this.device2PortXMatchFunc.Selection = "Port 1";
            this.device2PortXMatchFunc.ShowChecked = false;
            this.device2PortXMatchFunc.ShowHasSubMenu = false;
            this.device2PortXMatchFunc.ShowRadio = true;
            this.device2PortXMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device2PortXMatchFunc.SubMenuName = null;
            this.device2PortXMatchFunc.TableName = null;
            this.device2PortXMatchFunc.Text = "Device 2 Match";
            this.device2PortXMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device2PortXMatchFuncSeparator
            // 
            this.device2PortXMatchFuncSeparator.Name = "device2PortXMatchFuncSeparator";
            this.device2PortXMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device2PortYMatchFunc
            // 
            this.device2PortYMatchFunc.ActiveItem = false;
            this.device2PortYMatchFunc.AutoSize = false;
            this.device2PortYMatchFunc.HasAssociatedTable = false;
            this.device2PortYMatchFunc.Name = "device2PortYMatchFunc";
            this.device2PortYMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device2PortYMatchFunc.ParamLabel = "Device 2 Match";
            this.device2PortYMatchFunc.RadioGroupName = null;
            this.device2PortYMatchFunc.RadioSelected = false;
            this.device2PortYMatchFunc.Rollover = false;
            this.device2PortYMatchFunc.Selection = "Port 2";
            this.device2PortYMatchFunc.ShowChecked = false;
            this.device2PortYMatchFunc.ShowHasSubMenu = false;
            this.device2PortYMatchFunc.ShowRadio = true;
            this.device2PortYMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device2PortYMatchFunc.SubMenuName = null;
            this.device2PortYMatchFunc.TableName = null;
            this.device2PortYMatchFunc.Text = "Device 2 Match";
            this.device2PortYMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device2PortYMatchFuncSeparator
            // 
            this.device2PortYMatchFuncSeparator.Name = "device2PortYMatchFuncSeparator";
            this.device2PortYMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device2GrpSeparator
            // 
            this.device2GrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.device2GrpSeparator.Name = "device2GrpSeparator";
            this.device2GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device3LineFunc
            // 
            this.device3LineFunc.ActiveItem = false;
            this.device3LineFunc.AutoSize = false;
            this.device3LineFunc.HasAssociatedTable = false;
            this.device3LineFunc.Name = "device3LineFunc";
            this.device3LineFunc.NeedRedraw = true;
            this.device3LineFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device3LineFunc.ParamLabel = "Device 3 Line";
            this.device3LineFunc.RadioGroupName = null;
            this.device3LineFunc.RadioSelected = false;
            this.device3LineFunc.Rollover = false;
            this.device3LineFunc.Selection = "0.000 mm";
            this.device3LineFunc.ShowChecked = false;
            this.device3LineFunc.ShowHasSubMenu = false;
            this.device3LineFunc.ShowRadio = true;
            this.device3LineFunc.Size = new System.Drawing.Size(198, 58);
            this.device3LineFunc.SubMenuName = null;
            this.device3LineFunc.TableName = null;
            this.device3LineFunc.Text = "Device 3 Line";
            this.device3LineFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device3LineFuncSeparator
            // 
            this.device3LineFuncSeparator.Name = "device3LineFuncSeparator";
            this.device3LineFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device3PortXMatchFunc
            // 
            this.device3PortXMatchFunc.ActiveItem = false;
            this.device3PortXMatchFunc.AutoSize = false;
            this.device3PortXMatchFunc.HasAssociatedTable = false;
            this.device3PortXMatchFunc.Name = "device3PortXMatchFunc";
            this.device3PortXMatchFunc.NeedRedraw = true;
            this.device3PortXMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device3PortXMatchFunc.ParamLabel = "Device 3 Match";
            this.device3PortXMatchFunc.RadioGroupName = null;
            this.device3PortXMatchFunc.RadioSelected = false;
            this.device3PortXMatchFunc.Rollover = false;
            this.device3PortXMatchFunc.Selection = "Port 1";
            this.device3PortXMatchFunc.ShowChecked = false;
            this.device3PortXMatchFunc.ShowHasSubMenu = false;
            this.device3PortXMatchFunc.ShowRadio = true;
            this.device3PortXMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device3PortXMatchFunc.SubMenuName = null;
            this.device3PortXMatchFunc.TableName = null;
            this.device3PortXMatchFunc.Text = "Device 3 Match";
            this.device3PortXMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device3PortXMatchFuncSeparator
            // 
            this.device3PortXMatchFuncSeparator.Name = "device3PortXMatchFuncSeparator";
            this.device3PortXMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device3PortYMatchFunc
            // 
            this.device3PortYMatchFunc.ActiveItem = false;
            this.device3PortYMatchFunc.AutoSize = false;
            this.device3PortYMatchFunc.HasAssociatedTable = false;
            this.device3PortYMatchFunc.Name = "device3PortYMatchFunc";
            this.device3PortYMatchFunc.NeedRedraw = true;
            this.device3PortYMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device3PortYMatchFunc.ParamLabel = "Device 3 Match";
            this.device3PortYMatchFunc.RadioGroupName = null;
            this.device3PortYMatchFunc.RadioSelected = false;
            this.device3PortYMatchFunc.Rollover = false;
            this.device3PortYMatchFunc.Selection = "Port 2";
            this.device3PortYMatchFunc.ShowChecked = false;
            this.device3PortYMatchFunc.ShowHasSubMenu = false;
            this.device3PortYMatchFunc.ShowRadio = true;
            this.device3PortYMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device3PortYMatchFunc.SubMenuName = null;
            this.device3PortYMatchFunc.TableName = null;
            this.device3PortYMatchFunc.Text = "Device 3 Match";
            this.device3PortYMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device3PortYMatchFuncSeparator
            // 
            this.device3PortYMatchFuncSeparator.Name = "device3PortYMatchFuncSeparator";
            this.device3PortYMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device3GrpSeparator
            // 
            this.device3GrpSeparator.LineColor = System.Drawing.SystemColors.WindowFrame;
            this.device3GrpSeparator.Name = "device3GrpSeparator";
            this.device3GrpSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device4LineFunc
            // 
            this.device4LineFunc.ActiveItem = false;
            this.device4LineFunc.AutoSize = false;
            this.device4LineFunc.HasAssociatedTable = false;
            this.device4LineFunc.Name = "device4LineFunc";
            this.device4LineFunc.NeedRedraw = true;
            this.device4LineFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device4LineFunc.ParamLabel = "Device 4 Line";
            this.device4LineFunc.RadioGroupName = null;
            this.device4LineFunc.RadioSelected = false;
            this.device4LineFunc.Rollover = false;
            this.device4LineFunc.Selection = "0.000 mm";
            this.device4LineFunc.ShowChecked = false;
            this.device4LineFunc.ShowHasSubMenu = false;
            this.device4LineFunc.ShowRadio = true;
            this.device4LineFunc.Size = new System.Drawing.Size(198, 58);
            this.device4LineFunc.SubMenuName = null;
            this.device4LineFunc.TableName = null;
            this.device4LineFunc.Text = "Device 4 Line";
            this.device4LineFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device4LineFuncSeparator
            // 
            this.device4LineFuncSeparator.Name = "device4LineFuncSeparator";
            this.device4LineFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device4PortXMatchFunc
            // 
            this.device4PortXMatchFunc.ActiveItem = false;
            this.device4PortXMatchFunc.AutoSize = false;
            this.device4PortXMatchFunc.HasAssociatedTable = false;
            this.device4PortXMatchFunc.Name = "device4PortXMatchFunc";
            this.device4PortXMatchFunc.NeedRedraw = true;
            this.device4PortXMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device4PortXMatchFunc.ParamLabel = "Device 4 Match";
            this.device4PortXMatchFunc.RadioGroupName = null;
            this.device4PortXMatchFunc.RadioSelected = false;
            this.device4PortXMatchFunc.Rollover = false;
            this.device4PortXMatchFunc.Selection = "Port 1";
            this.device4PortXMatchFunc.ShowChecked = false;
            this.device4PortXMatchFunc.ShowHasSubMenu = false;
            this.device4PortXMatchFunc.ShowRadio = true;
            this.device4PortXMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device4PortXMatchFunc.SubMenuName = null;
            this.device4PortXMatchFunc.TableName = null;
            this.device4PortXMatchFunc.Text = "Device 4 Match";
            this.device4PortXMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device4PortXMatchFuncSeparator
            // 
            this.device4PortXMatchFuncSeparator.Name = "device4PortXMatchFuncSeparator";
            this.device4PortXMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device4PortYMatchFunc
            // 
            this.device4PortYMatchFunc.ActiveItem = false;
            this.device4PortYMatchFunc.AutoSize = false;
            this.device4PortYMatchFunc.HasAssociatedTable = false;
            this.device4PortYMatchFunc.Name = "device4PortYMatchFunc";
            this.device4PortYMatchFunc.NeedRedraw = true;
            this.device4PortYMatchFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device4PortYMatchFunc.ParamLabel = "Device 4 Match";
            this.device4PortYMatchFunc.RadioGroupName = null;
            this.device4PortYMatchFunc.RadioSelected = false;
            this.device4PortYMatchFunc.Rollover = false;
            this.device4PortYMatchFunc.Selection = "Port 2";
            this.device4PortYMatchFunc.ShowChecked = false;
            this.device4PortYMatchFunc.ShowHasSubMenu = false;
            this.device4PortYMatchFunc.ShowRadio = true;
            this.device4PortYMatchFunc.Size = new System.Drawing.Size(198, 58);
            this.device4PortYMatchFunc.SubMenuName = null;
            this.device4PortYMatchFunc.TableName = null;
            this.device4PortYMatchFunc.Text = "Device 4 Match";
            this.device4PortYMatchFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device3UseExistingDevice
            // 
            this.device3UseExistingDevice.ActiveItem = false;
            this.device3UseExistingDevice.AutoSize = false;
            this.device3UseExistingDevice.HasAssociatedTable = false;
            this.device3UseExistingDevice.Name = "device3UseExistingDevice";
            this.device3UseExistingDevice.NeedRedraw = true;
            this.device3UseExistingDevice.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.device3UseExistingDevice.ParamLabel = "Device 3";
            this.device3UseExistingDevice.RadioGroupName = null;
            this.device3UseExistingDevice.RadioSelected = false;
            this.device3UseExistingDevice.Rollover = false;
            this.device3UseExistingDevice.Selection = "Use Device 1";
            this.device3UseExistingDevice.ShowChecked = false;
            this.device3UseExistingDevice.ShowHasSubMenu = false;
            this.device3UseExistingDevice.ShowRadio = true;
            this.device3UseExistingDevice.Size = new System.Drawing.Size(198, 58);
            this.device3UseExistingDevice.SubMenuName = null;
            this.device3UseExistingDevice.TableName = null;
            this.device3UseExistingDevice.Text = "Device 3";
            this.device3UseExistingDevice.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // device3UseExistingDeviceSeparator
            // 
            this.device3UseExistingDeviceSeparator.Name = "device3UseExistingDeviceSeparator";
            this.device3UseExistingDeviceSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // device4PortYMatchFuncSeparator
            // 
            this.device4PortYMatchFuncSeparator.Name = "device4PortYMatchFuncSeparator";
            this.device4PortYMatchFuncSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // reflectiveDevicesSub
            // 
            this.reflectiveDevicesSub.ActiveItem = false;
            this.reflectiveDevicesSub.AutoSize = false;
            this.reflectiveDevicesSub.HasAssociatedTable = false;
            this.reflectiveDevicesSub.Name = "reflectiveDevicesSub";
            this.reflectiveDevicesSub.NeedRedraw = true;
            this.reflectiveDevicesSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reflectiveDevicesSub.ParamLabel = "Reflective Devices";
            this.reflectiveDevicesSub.RadioGroupName = null;
            this.reflectiveDevicesSub.RadioSelected = false;
            this.reflectiveDevicesSub.Rollover = false;
            this.reflectiveDevicesSub.ShowChecked = false;
            this.reflectiveDevicesSub.ShowHasSubMenu = true;
            this.reflectiveDevicesSub.ShowRadio = true;
            this.reflectiveDevicesSub.Size = new System.Drawing.Size(198, 58);
            this.reflectiveDevicesSub.SubMenuName = "RFCalPerformLRXReflectiveMenu";
            this.reflectiveDevicesSub.TableName = null;
            this.reflectiveDevicesSub.Text = "Reflective Devices";
            this.reflectiveDevicesSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // reflectiveDeviceSubSeparator
            // 
            this.reflectiveDeviceSubSeparator.Name = "reflectiveDeviceSubSeparator";
            this.reflectiveDeviceSubSeparator.Size = new System.Drawing.Size(179, 6);
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = false;
            this.portLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portLabel.ForeColor = System.Drawing.Color.Blue;
            this.portLabel.Name = "portLabel";
            this.portLabel.ParamLabel = "Port 1-3";
            this.portLabel.Size = new System.Drawing.Size(196, 19);
            this.portLabel.Text = "Port 1-3";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(179, 6);
            // 
            // RFCalPerformLRXLineMatchMenuVectorStar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalPerformLRXLineMatch";
            this.Name = "RFCalPerformLRXLineMatchMenuVectorStar";
            this.Size = new System.Drawing.Size(200, 650);
            this.Title = "Lines/Matches";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
