/*
 * Holds the control fields of the four-port LRL coaxial calibration dialog and turns its port and
 * line settings into calibration parameters. Choosing a cal A transmission pair through CalAPort
 * assigns the four logical ports X, Y, Z and W, and each of those setters rewrites its on-screen
 * port label. The thru setters likewise rewrite their info buttons. updateLRXParamsCalA reads the
 * cal A tab's controls, scales their values and writes them into the cal A subset of the LRX
 * parameter collection, using encodeDeviceType and GetAppropriateReflectionTypeToUse to turn combo
 * box indexes into device and reflection types. The setters touch controls, so they need the
 * controls that InitializeComponent creates in the constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class FourPortCalLRLCoaxialDlg : BaseRFCalDlg
    {
		/// <summary>
		/// Taken from the base dialog's m_Connector in the constructor, after the designer code has
		/// run.
		/// </summary>
		protected ConnectorList Connector;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.Button applyButton;
        private System.Windows.Forms.GroupBox thruSelectGrpBox;
        protected System.Windows.Forms.GroupBox calBPortSelectionGrpBox;
        protected System.Windows.Forms.GroupBox calPortSelectionGrpBox;
        private System.Windows.Forms.Panel picturePanel;
        private System.Windows.Forms.PictureBox picture;
        /// <summary>
        /// The X, Z, W and Y port labels are rewritten by the matching XPort, ZPort, WPort and
        /// YPort setters with text from "Port 1" to "Port 4".
        /// </summary>
        private System.Windows.Forms.Label portZLabel;
        private System.Windows.Forms.Label portXLabel;
        /// <summary>
        /// The thru info buttons get their captions from the XzPort, XWPort, YZPort and YWPort
        /// setters.
        /// </summary>
        private System.Windows.Forms.CheckBox thruXZCheck;
        private System.Windows.Forms.Button thruXZInfo;
        private System.Windows.Forms.Label portWLabel;
        private System.Windows.Forms.Label portYLabel;
        private System.Windows.Forms.Button thruXWInfo;
        private System.Windows.Forms.CheckBox thruYWCheck;
        private System.Windows.Forms.Button thruYWInfo;
        private System.Windows.Forms.CheckBox thruYZCheck;
        private System.Windows.Forms.Button thruYZInfo;
        private System.Windows.Forms.CheckBox thruXWCheck;

        /// <summary>
        /// Full calibration configuration section
        /// </summary>
        protected System.Windows.Forms.GroupBox fullCalConfigGrpBox;
        /// <summary>
        /// Cal A tab controls. In updateLRXParamsCalA the device1 inputs feed line A, device2 feeds
        /// line C, device3 feeds line B and device4 feeds line D, and the numeric inputs ending in
        /// PE are scaled before they are stored.
        /// </summary>
        private System.Windows.Forms.TabPage calATab;
        protected System.Windows.Forms.GroupBox calAGrpBox;
        private System.Windows.Forms.GroupBox reflectionComponentGrpBoxCalA;
        private System.Windows.Forms.Panel shortLikePanelCalA;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalAPE;
        protected System.Windows.Forms.Label shortOffsetLengthLabelCalA;
        private System.Windows.Forms.Panel openLikePanelCalA;
        protected System.Windows.Forms.Label openOffsetLengthLabelCalA;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalAPE;
        private System.Windows.Forms.GroupBox bandDefGrpBoxCalA;
        private System.Windows.Forms.Panel band2PanelCalA;
        private System.Windows.Forms.GroupBox breakPtGrpBoxCalA;
        protected System.Windows.Forms.RadioButton defineOwnValueCalA;
        protected System.Windows.Forms.NumericUpDown defineOwnValueCalAPE;
        protected System.Windows.Forms.RadioButton useRecommendValueCalA;
        protected System.Windows.Forms.TextBox bandBreakPtValueTextBoxCalA;
        private System.Windows.Forms.Button calculateButtonCalA;
        private System.Windows.Forms.GroupBox band2GrpBoxCalA;
        private System.Windows.Forms.Panel device3LinePanelCalA;
        protected System.Windows.Forms.Label device3LineLengthLabelCalA;
        protected System.Windows.Forms.NumericUpDown device3LineLengthCalAPE;
        protected System.Windows.Forms.Label device3LineLossLabelCalA;
        protected System.Windows.Forms.Label device3LossFreqLabelCalA;
        protected System.Windows.Forms.NumericUpDown device3LineLossCalAPE;
        protected System.Windows.Forms.NumericUpDown device3LossFreqCalAPE;
        protected System.Windows.Forms.ComboBox device4TypeSelCalA;
        protected System.Windows.Forms.ComboBox device3TypeSelCalA;
        protected System.Windows.Forms.ComboBox typeOfReflectionB2CalA;
        protected System.Windows.Forms.Label b2TypeOfReflectionLOCalA;
        protected System.Windows.Forms.Button device4MatchInfoButtonCalA;
        protected System.Windows.Forms.Label device4LabelCalA;
        protected System.Windows.Forms.Label device3LabelCalA;
        private System.Windows.Forms.Panel band1PanelCalA;
        private System.Windows.Forms.GroupBox band1GrpBoxCalA;
        private System.Windows.Forms.Panel device1LinePanelCalA;
        protected System.Windows.Forms.Label device1LineLengthLabelCalA;
        protected System.Windows.Forms.NumericUpDown device1LineLengthCalAPE;
        protected System.Windows.Forms.Label device1LineLossLabelCalA;
        protected System.Windows.Forms.Label device1LossFreqLabelCalA;
        protected System.Windows.Forms.NumericUpDown device1LineLossCalAPE;
        protected System.Windows.Forms.NumericUpDown device1LossFreqCalAPE;
        protected System.Windows.Forms.ComboBox typeOfReflectionB1CalA;
        protected System.Windows.Forms.Label b1TypeOfReflectionLOCalA;
        protected System.Windows.Forms.Button device2MatchInfoButtonCalA;
        protected System.Windows.Forms.ComboBox device2TypeSelCalA;
        protected System.Windows.Forms.Label device2LabelCalA;
        protected System.Windows.Forms.TextBox device1LineCalA;
        protected System.Windows.Forms.Label device1LabelCalA;
        private System.Windows.Forms.Panel numberOfBndPanelCalA;
        private System.Windows.Forms.RadioButton twoBandSelCalA;
        private System.Windows.Forms.RadioButton oneBandSelCalA;
        protected System.Windows.Forms.Label numberOfBandLOCalA;
        protected System.Windows.Forms.GroupBox referencePlanLocationGrpBoxCalA;
        protected System.Windows.Forms.RadioButton refPlaneLocMiddleCalA;
        protected System.Windows.Forms.RadioButton refPlaneLocEndCalA;
		/// <summary>
		/// The cal B tab controls follow the cal A set name for name, with CalB in place of CalA.
		/// </summary>
		private System.Windows.Forms.TabPage calBTab;
        protected System.Windows.Forms.GroupBox calBGrpBox;
        private System.Windows.Forms.Panel tabBPanel;
        private System.Windows.Forms.GroupBox reflectionComponentGrpBoxCalB;
        private System.Windows.Forms.Panel shortLikePanelCalB;
        protected System.Windows.Forms.NumericUpDown shortOffsetLengthCalBPE;
        protected System.Windows.Forms.Label shortOffsetLengthLabelCalB;
        private System.Windows.Forms.Panel openLikePanelCalB;
        protected System.Windows.Forms.Label openOffsetLengthLabelCalB;
        protected System.Windows.Forms.NumericUpDown openOffsetLengthCalBPE;
        private System.Windows.Forms.GroupBox bandDefGrpBoxCalB;
        private System.Windows.Forms.Panel band2PanelCalB;
        private System.Windows.Forms.GroupBox breakPtGrpBoxCalB;
        protected System.Windows.Forms.RadioButton defineOwnValueCalB;
        protected System.Windows.Forms.NumericUpDown defineOwnValueCalBPE;
        protected System.Windows.Forms.RadioButton useRecommendValueCalB;
        protected System.Windows.Forms.TextBox bandBreakPtValueTextBoxCalB;
        private System.Windows.Forms.Button calculateButtonCalB;
        private System.Windows.Forms.GroupBox band2GrpBoxCalB;
        private System.Windows.Forms.Panel device3LinePanelCalB;
        protected System.Windows.Forms.Label device3LineLengthLabelCalB;
        protected System.Windows.Forms.NumericUpDown device3LineLengthCalBPE;
        protected System.Windows.Forms.Label device3LineLossLabelCalB;
        protected System.Windows.Forms.NumericUpDown device3LineLossCalBPE;
        protected System.Windows.Forms.Label device3LossFreqLabelCalB;
        protected System.Windows.Forms.NumericUpDown device3LossFreqCalBPE;
        protected System.Windows.Forms.ComboBox device4TypeSelCalB;
        protected System.Windows.Forms.ComboBox device3TypeSelCalB;
        protected System.Windows.Forms.ComboBox typeOfReflectionB2CalB;
        protected System.Windows.Forms.Label b2TypeOfReflectionLOCalB;
        protected System.Windows.Forms.Button device4MatchInfoButtonCalB;
        protected System.Windows.Forms.Label device4LabelCalB;
        protected System.Windows.Forms.Label device3LabelCalB;
        private System.Windows.Forms.Panel band1PanelCalB;
        private System.Windows.Forms.GroupBox band1GrpBoxCalB;
        private System.Windows.Forms.Panel device1LinePanelCalB;
        protected System.Windows.Forms.Label device1LineLengthLabelCalB;
        protected System.Windows.Forms.NumericUpDown device1LineLengthCalBPE;
        protected System.Windows.Forms.Label device1LineLossLabelCalB;
        protected System.Windows.Forms.NumericUpDown device1LineLossCalBPE;
        protected System.Windows.Forms.Label device1LossFreqLabelCalB;
        protected System.Windows.Forms.NumericUpDown device1LossFreqCalBPE;
        protected System.Windows.Forms.ComboBox typeOfReflectionB1CalB;
        protected System.Windows.Forms.Label b1TypeOfReflectionLOCalB;
        protected System.Windows.Forms.Button device2MatchInfoButtonCalB;
        protected System.Windows.Forms.ComboBox device2TypeSelCalB;
        protected System.Windows.Forms.Label device2LabelCalB;
        protected System.Windows.Forms.TextBox device1LineCalB;
        protected System.Windows.Forms.Label device1LabelCalB;
        private System.Windows.Forms.Panel numberOfBndPanelCalB;
        private System.Windows.Forms.RadioButton twoBandSelCalB;
        private System.Windows.Forms.RadioButton oneBandSelCalB;
        protected System.Windows.Forms.Label numberOfBandLOCalB;
        protected System.Windows.Forms.GroupBox referencePlanLocationGrpBoxCalB;
        protected System.Windows.Forms.RadioButton refPlaneLocMiddleCalB;
        protected System.Windows.Forms.RadioButton refPlaneLocEndCalB;
        protected System.Windows.Forms.TabControl tabCtrllor;
        /// <summary>
        /// Extra panels for line C (device2) and line D (device4): their length inputs and
        /// port-match radio buttons only reach the parameters while they are visible.
        /// </summary>
        private System.Windows.Forms.Panel device2LineMatchPanelCalA;
        private System.Windows.Forms.Panel lineLengthPanelB1CalA;
        protected System.Windows.Forms.NumericUpDown device2LineLengthCalAPE;
        protected System.Windows.Forms.Label device2LineLengthLabelCalA;
        private System.Windows.Forms.Panel useMatchB1PanelCalA;
        private System.Windows.Forms.GroupBox useMatchB1CalAGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB1CalA;
        private System.Windows.Forms.RadioButton usePort1MatchB1CalA;
        private System.Windows.Forms.Panel device4LineMatchPanelCalA;
        private System.Windows.Forms.Panel useMatchB2PanelCalA;
        private System.Windows.Forms.GroupBox useMatchB2CalAGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB2CalA;
        private System.Windows.Forms.RadioButton usePort1MatchB2CalA;
        private System.Windows.Forms.Panel lineLengthPanelB2CalA;
        protected System.Windows.Forms.NumericUpDown device4LineLengthCalAPE;
        protected System.Windows.Forms.Label device4LineLengthLabelCalA;
        private System.Windows.Forms.Panel device2LineMatchPanelCalB;
        private System.Windows.Forms.Panel useMatchB1PanelCalB;
        private System.Windows.Forms.GroupBox useMatchB1CalBGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB1CalB;
        private System.Windows.Forms.RadioButton usePort1MatchB1CalB;
        private System.Windows.Forms.Panel lineLengthPanelB1CalB;
        protected System.Windows.Forms.NumericUpDown device2LineLengthCalBPE;
        protected System.Windows.Forms.Label device2LineLengthLabelCalB;
        private System.Windows.Forms.Panel device4LineMatchPanelCalB;
        private System.Windows.Forms.Panel useMatchB2PanelCalB;
        private System.Windows.Forms.GroupBox useMatchB2CalBGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB2CalB;
        private System.Windows.Forms.RadioButton usePort1MatchB2CalB;
        private System.Windows.Forms.Panel lineLengthPanelB2CalB;
        protected System.Windows.Forms.NumericUpDown device4LineLengthCalBPE;
        protected System.Windows.Forms.Label device4LineLengthLabelCalB;
        private System.Windows.Forms.RadioButton twoFourCalB;
        private System.Windows.Forms.RadioButton twoThreeCalB;
        private System.Windows.Forms.RadioButton oneFourCalB;
        private System.Windows.Forms.RadioButton oneThreeCalB;
        private System.Windows.Forms.RadioButton twoFourCalA;
        private System.Windows.Forms.RadioButton twoThreeCalA;
        private System.Windows.Forms.RadioButton oneFourCalA;
        private System.Windows.Forms.RadioButton oneThreeCalA;

        /// <summary>
        /// Builds a thru info caption by appending the port pair to "Thru". For example, PORT23
        /// gives "Thru2-3 Info". A value outside the six listed pairs returns just "Thru".
        /// </summary>
        private string GetAppropriateThruInfoString(TransmissionPort t)
        {
            string label = "Thru";

            switch (t)
            {
                case TransmissionPort.PORT12: label += "1-2 Info"; break;
                case TransmissionPort.PORT13: label += "1-3 Info"; break;
                case TransmissionPort.PORT14: label += "1-4 Info"; break;
                case TransmissionPort.PORT23: label += "2-3 Info"; break;
                case TransmissionPort.PORT24: label += "2-4 Info"; break;
                case TransmissionPort.PORT34: label += "3-4 Info"; break;
            }
            return label;
        }

        /// <summary>
        /// The setter stores the pair and then rewrites the matching info button's text, so that
        /// button must already exist when the setter runs.
        /// </summary>
        protected TransmissionPort YZPort
        {
            set
            {
                yZPort = value;
                thruYZInfo.Text = GetAppropriateThruInfoString(value);
            }
            get
            {
                return yZPort;
            }
        }

        protected TransmissionPort YWPort
        {
            set
            {
                yWPort = value;
                thruYWInfo.Text = GetAppropriateThruInfoString(value);
            }
            get
            {
                return yWPort;
            }
        }

        /// <summary>
        /// XYPort and WZPort have no info button, unlike the other thru pairs, so their setters
        /// only store the value.
        /// </summary>
        protected TransmissionPort XYPort
        {
            set
            {
                xyPort = value;
            }
            get
            {
                return xyPort;
            }
        }

        protected TransmissionPort WZPort
        {
            set
            {
                wzPort = value;
            }
            get
            {
                return wzPort;
            }
        }

        protected TransmissionPort XWPort
        {
            set
            {
                xWPort = value;
                thruXWInfo.Text = GetAppropriateThruInfoString(value);
            }
            get
            {
                return xWPort;
            }
        }

        protected TransmissionPort XzPort
        {
            set
            {
                xzPort = value;
                thruXZInfo.Text = GetAppropriateThruInfoString(value);
            }
            get
            {
                return xzPort;
            }
        }

        /// <summary>
        /// Returns "Port " followed by the port digit. For example, PORT3 gives "Port 3". An
        /// unlisted value returns "Port " with no digit.
        /// </summary>
        private string GetAppropriatePortString(PortNumberEnum p)
        {
            string label = String.Copy("Port ");

            switch (p)
            {
                case PortNumberEnum.PORT1: label += "1"; break;
                case PortNumberEnum.PORT2: label += "2"; break;
                case PortNumberEnum.PORT3: label += "3"; break;
                case PortNumberEnum.PORT4: label += "4"; break;
            }

            return label;
        }

        /// <summary>
        /// Each of the four logical-port setters stores the port and rewrites its label, so the
        /// label shows the last value assigned through the property.
        /// </summary>
        protected PortNumberEnum XPort
        {
            set
            {				
				xPort = value;
                portXLabel.Text = GetAppropriatePortString(value);
            }
            get
            {
                return xPort;
            }
        }

        protected PortNumberEnum YPort
        {
            set
            {       
                yPort = value;
                portYLabel.Text = GetAppropriatePortString(value);
            }
            get
            {
                return yPort;
            }
        }

        protected PortNumberEnum WPort
        {
            set
            {
                wPort = value;
                portWLabel.Text = GetAppropriatePortString(value);
            }
            get
            {
                return wPort;
            }
        }

        protected PortNumberEnum ZPort
        {
            set
            {
                zPort = value;
                portZLabel.Text = GetAppropriatePortString(value);
            }
            get
            {
                return zPort;
            }
        }

		/// <summary>
		/// Only a changed value is stored and passed to updateCalAPort. Assigning the current
		/// value, including the starting PORT13, leaves the four port labels as they are.
		/// </summary>
		protected TransmissionPort CalAPort
		{
			get { return calAPort; }
			set 
            {
                if (calAPort != value)
                {
                    calAPort = value;
                    updateCalAPort(value);
                }
            }
		}
        
        /// <summary>
        /// The value is stored as is, with no label update and no port mapping.
        /// </summary>
        protected TransmissionPort CalBPort
        {
            get { return calBPort; }
            set { calBPort = value; }
        }

        /// <summary>
        /// Maps the cal A pair to the logical ports. X and Y take the two ports of the pair, lower
        /// first, and Z and W take the remaining two in ascending order. For example, PORT24 gives
        /// X=2, Y=4, Z=1, W=3. A value outside the six pairs changes nothing.
        /// </summary>
        private void updateCalAPort(TransmissionPort p)
        {
            switch(p)
            {
                case TransmissionPort.PORT12:
                    XPort = PortNumberEnum.PORT1;
                    YPort = PortNumberEnum.PORT2;
                    ZPort = PortNumberEnum.PORT3;
                    WPort = PortNumberEnum.PORT4;
                    break;                
                case TransmissionPort.PORT13:
                    XPort = PortNumberEnum.PORT1;
                    YPort = PortNumberEnum.PORT3;
                    ZPort = PortNumberEnum.PORT2;
                    WPort = PortNumberEnum.PORT4;
                    break;
                case TransmissionPort.PORT14:
                    XPort = PortNumberEnum.PORT1;
                    YPort = PortNumberEnum.PORT4;
                    ZPort = PortNumberEnum.PORT2;
                    WPort = PortNumberEnum.PORT3;
                    break;
                case TransmissionPort.PORT23:
                    XPort = PortNumberEnum.PORT2;
                    YPort = PortNumberEnum.PORT3;
                    ZPort = PortNumberEnum.PORT1;
                    WPort = PortNumberEnum.PORT4;
                    break;
                case TransmissionPort.PORT24:
                    XPort = PortNumberEnum.PORT2;
                    YPort = PortNumberEnum.PORT4;
                    ZPort = PortNumberEnum.PORT1;
                    WPort = PortNumberEnum.PORT3;
                    break;
                case TransmissionPort.PORT34:
                    XPort = PortNumberEnum.PORT3;
                    YPort = PortNumberEnum.PORT4;
                    ZPort = PortNumberEnum.PORT1;
                    WPort = PortNumberEnum.PORT2;
                    break;
            }
        }

        /// <summary>
        /// Used to get/set settings affecting the calibration placed onto the
        /// appropriate port.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }

		/// <summary>
		/// Reads through to MTCalibrator on every access, so nothing is cached in the dialog.
		/// </summary>
		ILRXCal LRXParams 
		{
			get { return MTCalibrator.LRXParams ; }
		}

        // define frequency members
        double upperFreqCalA = 0.0;
        double lowerFreqCalA = 0.0;
        double upperFreqCalB = 0.0;
        double lowerFreqCalB = 0.0;

		/// <summary>
		/// Built with PORT4 as its constructor argument; the CollObj setter can replace it.
		/// </summary>
		IOnePortCalObjCollection collObj = new OnePortCalObjCollection(PortNumberEnum.PORT4);

		/// <summary>
		/// The starting cal A pair, PORT13, agrees with the starting X, Y, Z and W values below,
		/// which are the updateCalAPort mapping for PORT13.
		/// </summary>
		TransmissionPort calAPort = TransmissionPort.PORT13;
		TransmissionPort calBPort = TransmissionPort.PORT24;
        
		PortNumberEnum xPort = PortNumberEnum.PORT1;
        PortNumberEnum yPort = PortNumberEnum.PORT3;
        PortNumberEnum zPort = PortNumberEnum.PORT2;
        PortNumberEnum wPort = PortNumberEnum.PORT4;

        /// <summary>
        /// These fields are assigned directly, so their starting thru pairs set no info button
        /// text; only the property setters do that.
        /// </summary>
        TransmissionPort xzPort = TransmissionPort.PORT12;
        TransmissionPort xWPort = TransmissionPort.PORT13;
        TransmissionPort yZPort = TransmissionPort.PORT24;
        TransmissionPort yWPort = TransmissionPort.PORT34;
        TransmissionPort xyPort = TransmissionPort.PORT14;
        TransmissionPort wzPort = TransmissionPort.PORT23;        

        protected PortSel Port = new PortSel();        

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FourPortCalLRLCoaxialDlg()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // InitializeComponent has to run before this point, because it creates
            // refImpedanceLabel and the other controls that these lines and the property setters
            // use.
            Connector = m_Connector;            
            refImpedanceLabel.Text = "Ref Impedance (" + Terminator.GreekOmega + ")";
        }

        protected bool ValidatePortSelection()
        {
            bool retVal = true;
            
            return retVal;
        }

        /// <summary>
        /// Rejects the cal A pairs PORT12 and PORT34 and accepts the other four. It reads the
        /// field, so it checks the last pair stored through CalAPort.
        /// </summary>
        protected bool ValidateAppropriatePortSelection()
        {
            bool retVal = true;

            if ((calAPort == TransmissionPort.PORT12) || 
                (calAPort == TransmissionPort.PORT34))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Passes the current cal A pair on to the calibrator's LRX subset collections; the
        /// dialog's own labels are not touched.
        /// </summary>
        private void updateMTPortSelection()
        {
            MTCalibrator.LRXParams.LRXSubSetCollections.SetCalAPort(calAPort);
        }

        /// <summary>
        /// Turns a combo box index into a device type for one line of the subset. Lines C and D map
        /// 0 to UNKNOWN and 1 to LINE. Line B maps 0 to UNKNOWN, 1 to OPENOFFSET and 2 to
        /// SHORTOFFSET. Any other index, such as -1 when nothing is selected, and any other device
        /// number leave the device unchanged.
        /// </summary>
        protected void encodeDeviceType(int index, LRXDevicesNum deviceNum, ILRXSubSet LRXport)
        {
            if (deviceNum == LRXDevicesNum.LINEC || deviceNum == LRXDevicesNum.LINED) 
            {
                switch (index) 
                {
                    case 0:
                        LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.UNKNOWN;
                        break;
                    case 1:
                        LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.LINE;
                        break;
                }
            } 
            else if (deviceNum == LRXDevicesNum.LINEB) 
            {
				switch(index)
				{
					case 0:										
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.UNKNOWN;
						break;
					case 1:
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.OPENOFFSET;
                        // An open-offset line B copies line A's length, loss and reference
                        // frequency as they stand at this call, so line A has to be written first.
                        LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[LRXDevicesNum.LINEA].LineModel.Length;
                        LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[LRXDevicesNum.LINEA].LineModel.LineLoss;
                        LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[LRXDevicesNum.LINEA].LineModel.RefFrequency;
						break;
					case 2:
						LRXport.LRXDevice[deviceNum].Type = LRXDeviceType.SHORTOFFSET;
                        // A short-offset line B copies line C's line model instead.
                        LRXport.LRXDevice[deviceNum].LineModel.Length = LRXport.LRXDevice[LRXDevicesNum.LINEC].LineModel.Length;
                        LRXport.LRXDevice[deviceNum].LineModel.LineLoss = LRXport.LRXDevice[LRXDevicesNum.LINEC].LineModel.LineLoss;
                        LRXport.LRXDevice[deviceNum].LineModel.RefFrequency = LRXport.LRXDevice[LRXDevicesNum.LINEC].LineModel.RefFrequency;
						break;
				}
            }
        }

        /// <summary>
        /// Maps index 0 to OPENLIKE, 1 to SHORTLIKE and 2 to SHORTOPEN. Any other index, including
        /// -1, falls back to SHORTLIKE.
        /// </summary>
        protected LRXReflectionTypeUse GetAppropriateReflectionTypeToUse(int index)
        {
			LRXReflectionTypeUse refType = LRXReflectionTypeUse.SHORTLIKE;

			switch(index)
			{
				case 0:											
					refType = LRXReflectionTypeUse.OPENLIKE;
					break;
				case 1:
					refType =  LRXReflectionTypeUse.SHORTLIKE;					
					break;
				case 2:
					refType = LRXReflectionTypeUse.SHORTOPEN;
					break;
			}
			return refType;
        }

        /// <summary>
        /// Copies the cal A tab settings into the CALA subset of LRXParamsColl. Line A is written
        /// before the device types are encoded, so an open-offset line B picks up the new line A
        /// values. The device3 inputs, when visible, then overwrite what line B copied. Inputs on
        /// hidden panels are skipped and leave the subset's earlier values in place.
        /// </summary>
        protected virtual void updateLRXParamsCalA()
        {
            try
            {
				ILRXSubSet LRXport = LRXParamsColl[CalNum.CALA];

                // Uses END when the end radio button is checked and MIDDLE otherwise, which
                // includes the case where neither button is checked.
                if(refPlaneLocEndCalA.Checked)
				{								   
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.END;						
				}
				else
				{					
					LRXport.RefPlaneLocation = LRXRefPlaneLocation.MIDDLE;
				}

                // Any state other than one band checked gives two bands.
                if (oneBandSelCalA.Checked)
                    LRXport.NumBands = 1;
                else
                    LRXport.NumBands = 2;
                
                ILRXDevice device = LRXport.LRXDevice[LRXDevicesNum.LINEA];                
                // Length is divided by 1000, loss is multiplied by 1000 and reference frequency is
                // multiplied by 1e9. For example, inputs of 25, 0.5 and 2.5 become 0.025, 500 and
                // 2.5e9.
                device.LineModel.Length = Convert.ToDouble(device1LineLengthCalAPE.Value) / 1000;
                device.LineModel.LineLoss = Convert.ToDouble(device1LineLossCalAPE.Value) * 1000;
                device.LineModel.RefFrequency = Convert.ToDouble(device1LossFreqCalAPE.Value) * 1e9;               

				// Line C's length is written only while its input is visible, and before line C is
				// encoded, so the line B copy below sees it.
				if (device2LineLengthCalAPE.Visible) LRXport.LRXDevice[LRXDevicesNum.LINEC].LineModel.Length = Convert.ToDouble(device2LineLengthCalAPE.Value) / 1000;

                // Line C's length and type are written before line B is encoded, because a
                // short-offset line B copies line C's line model at this point.
                encodeDeviceType(device2TypeSelCalA.SelectedIndex, LRXDevicesNum.LINEC, LRXport);
				encodeDeviceType(device3TypeSelCalA.SelectedIndex, LRXDevicesNum.LINEB, LRXport);
                encodeDeviceType(device4TypeSelCalA.SelectedIndex, LRXDevicesNum.LINED, LRXport);

				// When visible, these explicit line B values replace whatever encodeDeviceType
				// copied from line A or line C.
				if (device3LineLengthCalAPE.Visible) 
				{
					LRXport.LRXDevice[LRXDevicesNum.LINEB].LineModel.Length = Convert.ToDouble(device3LineLengthCalAPE.Value) / 1000;
					LRXport.LRXDevice[LRXDevicesNum.LINEB].LineModel.LineLoss = Convert.ToDouble(device3LineLossCalAPE.Value) * 1000;
					LRXport.LRXDevice[LRXDevicesNum.LINEB].LineModel.RefFrequency = Convert.ToDouble(device3LossFreqCalAPE.Value) * 1e9;
				}

				// Line D's length is likewise written only while its input is visible.
				if (device4LineLengthCalAPE.Visible) LRXport.LRXDevice[LRXDevicesNum.LINED].LineModel.Length = Convert.ToDouble(device4LineLengthCalAPE.Value) / 1000;
				
				// The reflection types for both bands are set even when one band is selected.
				LRXport.Band1ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB1CalA.SelectedIndex);
				LRXport.Band2ReflectionTypeToUse = GetAppropriateReflectionTypeToUse(typeOfReflectionB2CalA.SelectedIndex);

				// The port-match choice reaches line C only while its panel is visible. If the
				// port 1 option is not checked, port 2 is used.
				if (useMatchB1PanelCalA.Visible) 
				{
					if (usePort1MatchB1CalA.Checked) 
					{
						LRXport.LRXDevice[LRXDevicesNum.LINEC].MatchModel.MatchUseInALRM = LRXMatchType.PORT1MATCH ;
					} 
					else 
					{
						LRXport.LRXDevice[LRXDevicesNum.LINEC].MatchModel.MatchUseInALRM = LRXMatchType.PORT2MATCH ;
					}
				}
				
				// The same rule applies to line D and its band 2 panel.
				if (useMatchB2PanelCalA.Visible) 
				{
					if (usePort1MatchB2CalA.Checked) 
					{
						LRXport.LRXDevice[LRXDevicesNum.LINED].MatchModel.MatchUseInALRM = LRXMatchType.PORT1MATCH ;
					} 
					else 
					{
						LRXport.LRXDevice[LRXDevicesNum.LINED].MatchModel.MatchUseInALRM = LRXMatchType.PORT2MATCH ;
					}
				}

                // The recommended value is parsed from text, so empty or non-numeric text throws a
                // FormatException, which the handler below logs and rethrows. Either source is
                // multiplied by 1e9; for example, 3 becomes 3e9.
                if (useRecommendValueCalA.Checked)
                    LRXport.BreakPointFrequency = Convert.ToDouble(bandBreakPtValueTextBoxCalA.Text) * 1e9;
				else
                    LRXport.BreakPointFrequency = Convert.ToDouble(defineOwnValueCalAPE.Value) * 1e9;

                // Offset lengths are divided by 1000 like the line lengths, and each is stored
                // only while its reflection panel is visible.
                if (shortLikePanelCalA.Visible)
                    LRXport.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalAPE.Value) / 1000;
                if (openLikePanelCalA.Visible)
                    LRXport.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalAPE.Value) / 1000;
            }
			catch(Exception e)
			{
                // Logs the failure and then rethrows it, so the caller still sees that the update
                // did not complete.
                WriteErrorToEventLog("Error in updating TwoPortWFourPortlRLCoaxial paramsCalA: " + e.Message);

				throw e;
			}
        }

    }
}
