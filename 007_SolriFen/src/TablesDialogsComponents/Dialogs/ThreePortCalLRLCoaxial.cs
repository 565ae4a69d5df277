/*
 * Keeps the port-selection part of a three-port LRL coaxial calibration dialog consistent.
 * Choosing the Cal A port pair through CalAPortPair limits the Cal B radio buttons to the two
 * pairs that share exactly one port with it. It also limits the singleton radio buttons to the two
 * ports outside that pair, then sets XPort and YPort to the pair's lower and higher port. Setting
 * XPort, YPort or SingletonPort rewrites the matching port label and recomputes the thru path from
 * that port to the singleton through GetAppropriateTRPort, and the new path relabels the thru
 * button. CalAPort and CalBPort mirror a transmission path onto their radio groups, with S12 and
 * S34 falling back to S13.
 */
using System.Windows.Forms;

using BrireZo;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Summary description for ThreePortCalLRLCoaxial.
    /// </summary>
    public partial class ThreePortCalLRLCoaxial : SolriFen.TablesDialogsComponents.Dialogs.BaseRFCalDlg
    {
        #region declarations: classes/types of classes, structs, enums...
        //******************************************************
        //*******instance variable declarations of classes/types of classes/enums...
        protected ConnectorList Connector;
        protected System.Windows.Forms.Label refImpedanceLabel;
        protected System.Windows.Forms.NumericUpDown refImpedancePE;
        /// <summary>
        /// The controls below are grouped by suffix: Singleton or CalS, CalA and CalB each repeat
        /// the same band, line, match and reflection inputs.
        /// </summary>
        private System.Windows.Forms.RadioButton twoLrlSelect;
        private System.Windows.Forms.RadioButton lrlSingletonSel;
        protected System.Windows.Forms.Button cancelButton;
        protected System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox lrlGrpBox;
        private System.Windows.Forms.GroupBox lrlPortConfiguration;
        protected System.Windows.Forms.GroupBox calBPortSelectionGrpBox;
        protected System.Windows.Forms.GroupBox calPortSelectionGrpBox;
        private System.Windows.Forms.GroupBox lrlSingletonGrpBox;
        private System.Windows.Forms.GroupBox reflectionComponentGrpBoxSingleton;
        private System.Windows.Forms.GroupBox bandDefGrpBoxSingleton;
        private System.Windows.Forms.Panel band2PanelSingleton;
        private System.Windows.Forms.GroupBox breakPtGrpBoxSingleton;
        protected System.Windows.Forms.RadioButton defineOwnValueSingleton;
        protected System.Windows.Forms.NumericUpDown defineNewfreqPESingleton;
        protected System.Windows.Forms.RadioButton useRecommendValueSingleton;
        protected System.Windows.Forms.TextBox bandBreakPtValueTextBoxSingleton;
        private System.Windows.Forms.Button calculateButtonSingleton;
        private System.Windows.Forms.GroupBox band2GrpBoxSingleton;
        protected System.Windows.Forms.ComboBox device4TypeSelSingleton;
        protected System.Windows.Forms.ComboBox device3TypeSelSingleton;
        protected System.Windows.Forms.ComboBox typeOfReflectionB2Singleton;
        protected System.Windows.Forms.Label b2TypeOfReflectionLOSingleton;
        protected System.Windows.Forms.Button device4MatchInfoButtonSingleton;
        protected System.Windows.Forms.Label device4LabelSingleton;
        protected System.Windows.Forms.Label device3LabelSingleton;
        private System.Windows.Forms.Panel band1PanelSingleton;
        private System.Windows.Forms.GroupBox band1GrpBoxSingleton;
        protected System.Windows.Forms.ComboBox typeOfReflectionB1Singleton;
        protected System.Windows.Forms.Label b1TypeOfReflectionLOSingleton;
        protected System.Windows.Forms.Button device2MatchInfoButtonSingleton;
        protected System.Windows.Forms.ComboBox device2TypeSelSingleton;
        protected System.Windows.Forms.Label device2LabelSingleton;
        protected System.Windows.Forms.TextBox device1LineSingleton;
        protected System.Windows.Forms.Label device1LabelSingleton;
        private System.Windows.Forms.Panel numberOfBandsPanelSingleton;
        private System.Windows.Forms.RadioButton twoBandSelSingleton;
        private System.Windows.Forms.RadioButton oneBandSelSingleton;
        protected System.Windows.Forms.Label numberOfBandsLOSingleton;
        protected System.Windows.Forms.GroupBox referencePlanLocationGrpBoxSingleton;
        protected System.Windows.Forms.RadioButton refPlaneLocMiddleSingleton;
        protected System.Windows.Forms.RadioButton refPlaneLocEndSingleton;
        private System.Windows.Forms.GroupBox singletonPortConfiguration;
        private System.Windows.Forms.Panel picturePanel;
        private System.Windows.Forms.Label singletonLO;
        /// <summary>
        /// Its text is replaced by the XZPort setter every time XPort or SingletonPort is assigned,
        /// so any designer text does not last past the first assignment.
        /// </summary>
        private System.Windows.Forms.Button thruXZBtn;
        /// <summary>
        /// portXLO, portYLO and portZLO are rewritten by the XPort, YPort and SingletonPort setters
        /// with strings such as "Port 3".
        /// </summary>
        private System.Windows.Forms.Label portZLO;
        private System.Windows.Forms.Label portYLO;
        private System.Windows.Forms.Label portXLO;
        private System.Windows.Forms.PictureBox thruPicture;
        protected System.Windows.Forms.GroupBox selectTypeGrpBox;
        protected System.Windows.Forms.Panel definitionPanel;
        private System.Windows.Forms.Panel device1B1LinePanelSingleton;
        protected System.Windows.Forms.Label device1LineLengthLOCalS;
        protected System.Windows.Forms.NumericUpDown device1LineLengthCalSPE;
        protected System.Windows.Forms.Label device1LineLosLOSingleton;
        protected System.Windows.Forms.NumericUpDown device1LineLossB1PESingleton;
        protected System.Windows.Forms.Label device1LossFreqLOSingleton;
        protected System.Windows.Forms.NumericUpDown device1LineFreqB1PESingleton;
        private System.Windows.Forms.Panel device3LinePanelSingleton;
        protected System.Windows.Forms.Label device3LineLenghtLOSingleton;
        protected System.Windows.Forms.NumericUpDown device3LineLenghtB2PESingleton;
        protected System.Windows.Forms.Label device3LineLosLOSingleton;
        protected System.Windows.Forms.NumericUpDown device3LineLossB2PESingleton;
        protected System.Windows.Forms.Label device3LossFreqLOSingleton;
        protected System.Windows.Forms.NumericUpDown device3LineFreqB2PESingleton;
        protected System.Windows.Forms.TabControl tabCtrllor;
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
        private System.Windows.Forms.Panel device4LineMatchPanelCalA;
        private System.Windows.Forms.Panel useMatchB2PanelCalA;
        private System.Windows.Forms.GroupBox useMatchB2CalAGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB2CalA;
        private System.Windows.Forms.RadioButton usePort1MatchB2CalA;
        private System.Windows.Forms.Panel lineLengthPanelB2CalA;
        protected System.Windows.Forms.NumericUpDown device4LineLengthCalAPE;
        protected System.Windows.Forms.Label device4LineLengthLabelCalA;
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
        private System.Windows.Forms.Panel device2LineMatchPanelCalA;
        private System.Windows.Forms.Panel lineLengthPanelB1CalA;
        protected System.Windows.Forms.NumericUpDown device2LineLengthCalAPE;
        protected System.Windows.Forms.Label device2LineLengthLabelCalA;
        private System.Windows.Forms.Panel useMatchB1PanelCalA;
        private System.Windows.Forms.GroupBox useMatchB1CalAGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB1CalA;
        private System.Windows.Forms.RadioButton usePort1MatchB1CalA;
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
        private System.Windows.Forms.Panel device4LineMatchPanelCalB;
        private System.Windows.Forms.Panel useMatchB2PanelCalB;
        private System.Windows.Forms.GroupBox useMatchB2CalBGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB2CalB;
        private System.Windows.Forms.RadioButton usePort1MatchB2CalB;
        private System.Windows.Forms.Panel lineLengthPanelB2CalB;
        protected System.Windows.Forms.NumericUpDown device4LineLengthCalBPE;
        protected System.Windows.Forms.Label device4LineLengthLabelCalB;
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
        private System.Windows.Forms.Panel device2LineMatchPanelCalB;
        private System.Windows.Forms.Panel useMatchB1PanelCalB;
        private System.Windows.Forms.GroupBox useMatchB1CalBGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB1CalB;
        private System.Windows.Forms.RadioButton usePort1MatchB1CalB;
        private System.Windows.Forms.Panel lineLengthPanelB1CalB;
        protected System.Windows.Forms.NumericUpDown device2LineLengthCalBPE;
        protected System.Windows.Forms.Label device2LineLengthLabelCalB;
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
        /// <summary>
        /// Only four Cal A pairs have buttons: 1-3, 2-3, 1-4 and 2-4. updateCalAPort checks one of
        /// them and uses 1-3 for S12 and S34.
        /// </summary>
        private System.Windows.Forms.RadioButton oneThreeCalA;
        private System.Windows.Forms.RadioButton twoThreeCalA;
        private System.Windows.Forms.RadioButton oneFourCalA;
        private System.Windows.Forms.RadioButton twoFourCalA;
        /// <summary>
        /// ValidateCalB enables two of these four Cal B buttons at a time, and updateCalBPort
        /// checks the one matching CalBPort.
        /// </summary>
        private System.Windows.Forms.RadioButton twoThreeCalB;
        private System.Windows.Forms.RadioButton oneFourCalB;
        private System.Windows.Forms.RadioButton twoFourCalB;
        private System.Windows.Forms.RadioButton oneThreeCalB;
        /// <summary>
        /// ValidateSingletons disables the two of these that lie in the Cal A pair and enables the
        /// other two.
        /// </summary>
        private System.Windows.Forms.RadioButton port3Sel;
        private System.Windows.Forms.RadioButton port2Sel;
        private System.Windows.Forms.RadioButton port4Sel;
        private System.Windows.Forms.RadioButton port1Sel;
        private System.Windows.Forms.RadioButton twoThreeS;
        private System.Windows.Forms.RadioButton oneFourS;
        private System.Windows.Forms.RadioButton twoFourS;
        private System.Windows.Forms.RadioButton oneThreeS;
        private System.Windows.Forms.Panel device2LineMatchPanelCalS;
        private System.Windows.Forms.Panel lineLengthPanelB1CalS;
        protected System.Windows.Forms.NumericUpDown device2LineLengthCalSPE;
        protected System.Windows.Forms.Label device2LineLengthLabelCalS;
        private System.Windows.Forms.Panel useMatchB1PanelCalS;
        private System.Windows.Forms.GroupBox useMatchB1CalSGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB1CalS;
        private System.Windows.Forms.RadioButton usePort1MatchB1CalS;
        private System.Windows.Forms.Panel device4LineMatchPanelCalS;
        private System.Windows.Forms.Panel lineLengthPanelB2CalS;
        protected System.Windows.Forms.NumericUpDown device4LineLengthCalSPE;
        protected System.Windows.Forms.Label device4LineLengthLabelCalS;
        private System.Windows.Forms.Panel useMatchB2PanelCalS;
        private System.Windows.Forms.GroupBox useMatchB2CalSGrpBox;
        private System.Windows.Forms.RadioButton usePort2MatchB2CalS;
        private System.Windows.Forms.RadioButton usePort1MatchB2CalS;
        private System.Windows.Forms.GroupBox twoPortLRLGrpBox;
        private System.Windows.Forms.GroupBox singletonPortSelection;
        private System.Windows.Forms.Panel shortLikePanelCalS;
        protected System.Windows.Forms.NumericUpDown shortLikePECalS;
        protected System.Windows.Forms.Label shortLikeLOCalS;
        private System.Windows.Forms.Panel openLikePanelCalS;
        protected System.Windows.Forms.Label openLikeLOCalS;
        protected System.Windows.Forms.NumericUpDown openLikePECalS;
        #region Transmision-Port-Added-Fields, Properties, and Methods 
        //*******private variables for selecting "TransmissionPort"/"ReflectionPort"
        private System.Windows.Forms.Button thruYZBtn;
        private System.Windows.Forms.CheckBox thruYZCheckBox;
        private System.Windows.Forms.CheckBox thruXZCheckBox;
        private System.Windows.Forms.Button singletonInfoBtn;
        #endregion        
        #endregion
        //*****************************************************

        #region Transmission-Port-Added-Methods
        /// <summary>
        /// This property sets the transmission path between either the X-port and and the singleton (11
        /// or 22), the Y-port and the singleton port(33 or 44), as well as which text should be 
        /// displayed when the info for the thru is pressed
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TransmissionPort XZPort
        {
            get
            {
                return xZPort;
            }
            // Relabels thruXZBtn on every assignment, even when the value is unchanged.
            // ConfigureXZPort assigns it whenever XPort or SingletonPort is set.
            set
            {
                //*** update the variable
                xZPort = value;
                //*** update the label that provides info about TransmissionPort 
                thruXZBtn.Text = GetAppropriateThruInfoString(value);
                                 
            }
        }
        
        /// <summary>
        /// Thru path between the Y-port and the singleton port, recomputed by ConfigureYZPort
        /// whenever YPort or SingletonPort is set. For example S34 relabels thruYZBtn to "Thru3-4
        /// Info".
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TransmissionPort YZPort
        {
            get
            {
                return yZPort;
            }
            set
            {
                //**** update the variable
                yZPort = value;
                // The button text is derived from the value just stored, so the label and the
                // field always change together through this setter.
                thruYZBtn.Text = GetAppropriateThruInfoString(value);
            }
        }

        /// <summary>
        /// Given the x port and the singleton port, this function will return the transmission path
        /// between the two ports
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TransmissionPort
            GetAppropriateTRPort(AC_MiddleTierPublic.MTEnum.PortNumberEnum x, AC_MiddleTierPublic.MTEnum.PortNumberEnum singleTonPort)
        {

            // Starts at S12, which is also what is returned when both ports are the same or either
            // value matches none of the cases. For example, (PortNumPortTwo, PortNumPortTwo)
            // returns S12.
            AC_MiddleTierPublic.MTEnum.TransmissionPort tempPort = 
                AC_MiddleTierPublic.MTEnum.TransmissionPort.S12;

            // The mapping is symmetric, with the outer switch on one port and the inner on the
            // other. (One, Three) and (Three, One) both give S13, (Four, Two) gives S24, and the
            // lower port number always comes first in the result.
            switch(x)   
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortOne:
                    switch(singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortTwo:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S12;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortThree:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S13;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortFour:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S14;
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortTwo:
                    switch(singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortOne:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S12;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortThree:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S23;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortFour:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S24;
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortThree:
                    switch(singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortTwo:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S23;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortOne:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S13;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortFour:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S34;
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortFour:
                    switch(singleTonPort)
                    {
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortTwo:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S24;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortThree:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S34;
                            break;
                        case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortOne:
                            tempPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S14;
                            break;
                    }
                    break;
            }

            return tempPort;
        }

        /// <summary>
        /// Called from the XPort and SingletonPort setters after their fields are stored. It reads
        /// both current values, so each call pairs the newly set port with the other one as it
        /// stands at that moment.
        /// </summary>
        private void ConfigureXZPort()
        {
            XZPort = GetAppropriateTRPort(XPort, SingletonPort);
        }

        /// <summary>
        /// Counterpart for the Y side, called from the YPort and SingletonPort setters after their
        /// fields are stored.
        /// </summary>
        private void ConfigureYZPort()
        {
            YZPort = GetAppropriateTRPort(YPort, SingletonPort);
        }

        /// <summary>
        /// This function returns the string that needs to appear in the thruInfoBtn, given the current
        /// TransmissionPort path
        /// </summary>
        private string GetAppropriateThruInfoString(AC_MiddleTierPublic.MTEnum.TransmissionPort t)
        {
            // S13, for example, gives "Thru" + "1-3 Info" = "Thru1-3 Info". A value outside the
            // six cases leaves just "Thru".
            string TRPath = "Thru";
            switch(t)   
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S12:
                    TRPath += "1-2 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S13:
                    TRPath += "1-3 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S14:
                    TRPath += "1-4 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S23:
                    TRPath += "2-3 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S24:
                    TRPath += "2-4 Info";
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S34:
                    TRPath += "3-4 Info";
                    break;
            }

            return TRPath;
        }

        /// <summary>
        /// This function returns the string that needs to be displayed in the various xyz-port labels,
        /// depending on the appropriate current port
        /// </summary>
        private string GetAppropriatePortString(AC_MiddleTierPublic.MTEnum.PortNumberEnum p)
        {
            // PortNumPortThree, for example, gives "Port 3". An unmatched value leaves "Port "
            // with its trailing space.
            string portStr = "Port ";
            switch(p)   
            {
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortOne:
                    portStr += "1";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortTwo:
                    portStr += "2";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortThree:
                    portStr += "3";
                    break;
                case AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortFour:
                    portStr += "4";
                    break;
            }

            return portStr;
        }
        #endregion
        #region Y-Port Properties and Methods
        /// <summary>
        /// This property determines what the Y-port is, which is the opposite/complement of the 
        /// X-port
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum YPort
        {
            get
            {
                return yPort;
            }
            // The field must be stored before ConfigureYZPort runs, because that method reads
            // YPort back through the getter. The label is refreshed on every assignment.
            set
            {
                yPort = value;
                portYLO.Text = GetAppropriatePortString(value);
                ConfigureYZPort();
            }
        }

        #endregion

        #region X-Port Properties and Methods
        /// <summary>
        /// This property keeps track of the X-port, which will be either Port 1, 2, 3, or 4
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum XPort
        {
            get
            {
                return xPort;
            }
            // Same order as YPort: store first, then relabel, then ConfigureXZPort reads the new
            // XPort to rebuild the X-to-singleton path and the thruXZBtn text.
            set
            {
                //*** update the variable
                xPort = value;
                //*** update the label that shows the X-port portion of picture
                portXLO.Text = GetAppropriatePortString(value);
                //*** keep track of which TransmissionPort is being used for the XZpath
                ConfigureXZPort();
            }
        }
        
        #endregion

        #region Singleton  Port Variables
        /// <summary>
        /// This property is what keeps track of what the singleton port is, which can be either 
        /// Port 1, 2, 3, or 4
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.PortNumberEnum SingletonPort
        {
            get
            {
                return singletonPort;
            }
            // Stored first because ConfigureXZPort and ConfigureYZPort both read SingletonPort.
            // Both paths are recomputed, so with X=1, Y=3 and a singleton of 2, XZ becomes S12 and
            // YZ becomes S23.
            set
            {
                singletonPort = value;
                portZLO.Text = GetAppropriatePortString(value);
                //**** cause the Transmission Paths to be updated
                ConfigureXZPort();
                ConfigureYZPort();
            }
        }
        #endregion

        #region Calibrate A-B Port Vars
        //*******private variables for calibrate A-B port selection
        private ThreePortCalLRLCoaxial.PortPair CalAPortPair
        {
            get
            {
                return calAPortPair;
            }
            // Stores the pair before validating it. ValidateCalB then moves Cal B off any pair
            // that is identical to or disjoint from this one. ValidateSingletons then frees the
            // two ports outside the pair and sets XPort and YPort, which relabels the port labels
            // and thru buttons. There is no equality check, so assigning the same pair again
            // reruns all of it.
            set
            {
                calAPortPair = value;
                ValidateCalB(value);
                ValidateSingletons(value);
            }
        }

        private ThreePortCalLRLCoaxial.PortPair CalBPortPair
        {
            get
            {
                return calBPortPair;
            }
            // Only stores the value; unlike CalAPortPair, it starts no validation. ValidateCalB
            // writes the backing field directly when it moves Cal B.
            set
            {
                calBPortPair = value;
            }
        }
        protected AC_MiddleTierPublic.MTEnum.TransmissionPort CalAPort
        {
            get
            {
                return calAPort;
            }
            // Does nothing when the value is unchanged, so the radio buttons are only touched on a
            // real change.
            set
            {
                if (calAPort != value)
                {
                    calAPort = value;
                    // updateCalAPort may overwrite calAPort with S13 after it was stored here.
                    // Reading CalAPort after assigning S12 or S34 therefore returns S13.
                    updateCalAPort(value);
                }
            }
        }
        protected AC_MiddleTierPublic.MTEnum.TransmissionPort CalBPort
        {
            get
            {
                return calBPort;
            }
            // Unlike CalAPort there is no change check, so every assignment reapplies the radio
            // button state.
            set
            {
                calBPort = value;
                updateCalBPort(value);
            }
        }

        /// <summary>
        /// Maps a transmission path to the Cal A radio button to check. The S12/S34 branch writes
        /// the backing field rather than the property, which avoids re-entering the CalAPort
        /// setter.
        /// </summary>
        private void updateCalAPort(AC_MiddleTierPublic.MTEnum.TransmissionPort p)
        {
            switch(p)   
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S13:
                    oneThreeCalA.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S14:
                    oneFourCalA.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S23:
                    twoThreeCalA.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S24:
                    twoFourCalA.Checked = true;
                    break;
                // S12 and S34 have no Cal A button, so both fall back to 1-3, both on screen and
                // in calAPort.
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S12:
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S34:
                    oneThreeCalA.Checked = true;
                    calAPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S13;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as updateCalAPort, applied to the Cal B buttons and calBPort. calBPortPair
        /// is not touched here; ValidateCalB sets it alongside CalBPort.
        /// </summary>
        private void updateCalBPort(AC_MiddleTierPublic.MTEnum.TransmissionPort p)
        {
            switch(p)   
            {
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S13:
                    oneThreeCalB.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S14:
                    oneFourCalB.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S23:
                    twoThreeCalB.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S24:
                    twoFourCalB.Checked = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S12:
                case AC_MiddleTierPublic.MTEnum.TransmissionPort.S34:
                    oneThreeCalB.Checked = true;
                    calBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S13;
                    break;
            }
        }
        /// <summary>
        /// Plain pass-through to collObj with no checks, so whatever is assigned, including null,
        /// is returned unchanged.
        /// </summary>
        public IOnePortCalObjCollection CollObj
        {
            get {return collObj;}
            set {collObj = value;}
        }
        #endregion

        #region LRXCal Property
        /// <summary>
        /// Read-only pass-through to MTCalibrator.LRXParams. Each read goes back to MTCalibrator
        /// rather than to a value held in this class.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ILRXCal LRXParams
		{
			get { return MTCalibrator.LRXParams;}
		}
        #endregion

        #region Calibrate A-B Ports Mgt Methods
        /// <summary>
        /// The singleton must be one of the two ports outside the Cal A pair. If the checked
        /// singleton radio lies inside the pair, the lower free port is checked instead; for
        /// example, pair 1-4 with port 4 checked moves the check to port 2. XPort and YPort become
        /// the pair's lower and higher port.
        /// </summary>
        private void ValidateSingletons(ThreePortCalLRLCoaxial.PortPair pair)
        {
            switch (pair)
            {
                case PortPair.OneThree:
                    port1Sel.Enabled = false;
                    port3Sel.Enabled = false;
                    port2Sel.Enabled = true;
                    port4Sel.Enabled = true;
                    // Only port1Sel and port3Sel are tested because they are the two just
                    // disabled. A checked port 2 or 4 is already valid and stays as it is.
                    if (port1Sel.Checked || port3Sel.Checked) 
                    {
                        port2Sel.Checked = true;
                    }
                    // XPort is set before YPort, so XZPort is recomputed first. Both use
                    // SingletonPort as it currently stands, since this method does not assign
                    // SingletonPort.
                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortOne;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortThree;
                    break;
                case PortPair.TwoFour:
                    port2Sel.Enabled = false;
                    port4Sel.Enabled = false;
                    port1Sel.Enabled = true;
                    port3Sel.Enabled = true;
                    if (port2Sel.Checked || port4Sel.Checked) 
                    {
                        port1Sel.Checked = true;
                    }
                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortTwo;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortFour;
                    break;
                case PortPair.OneFour:
                    port1Sel.Enabled = false;
                    port4Sel.Enabled = false;
                    port2Sel.Enabled = true;
                    port3Sel.Enabled = true;
                    if (port1Sel.Checked || port4Sel.Checked) 
                    {
                        port2Sel.Checked = true;
                    }
                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortOne;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortFour;
                    break;
                case PortPair.TwoThree:
                    port2Sel.Enabled = false;
                    port3Sel.Enabled = false;
                    port1Sel.Enabled = true;
                    port4Sel.Enabled = true;
                    if (port2Sel.Checked || port3Sel.Checked) 
                    {
                        port1Sel.Checked = true;
                    }
                    XPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortTwo;
                    YPort = AC_MiddleTierPublic.MTEnum.PortNumberEnum.PortNumPortThree;
                    break;
            }
        }

        /// <summary>
        /// Cal B must share exactly one port with Cal A. For Cal A 1-3 or 2-4 that leaves 2-3 and
        /// 1-4; for 1-4 or 2-3 it leaves 1-3 and 2-4. The two buttons not allowed are disabled.
        /// </summary>
        private void ValidateCalB(ThreePortCalLRLCoaxial.PortPair pair)
        {
            switch (pair)
            {
                // 1-3 and 2-4 are complementary, so the same two pairs each share one port with
                // either of them: 2-3 shares 3 with 1-3 and 2 with 2-4.
                case PortPair.OneThree:
                case PortPair.TwoFour:
                    twoThreeCalB.Enabled = true;
                    oneFourCalB.Enabled = true;
                    oneThreeCalB.Enabled = false;
                    twoFourCalB.Enabled = false;
                    // If Cal B is on a pair that was just disabled, it moves to 2-3. CalBPort
                    // checks the button, and the pair field is written directly so that it
                    // matches.
                    if (oneThreeCalB.Checked || twoFourCalB.Checked) 
                    {
                        CalBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S23;
                        calBPortPair = PortPair.TwoThree;
                    }
                    break;
                case PortPair.OneFour:
                case PortPair.TwoThree:
                    oneFourCalB.Enabled = false;
                    twoThreeCalB.Enabled = false;
                    oneThreeCalB.Enabled = true;
                    twoFourCalB.Enabled = true;
                    // Likewise falls back to 1-3 here. For example, Cal A 2-3 with Cal B on 1-4
                    // ends with Cal B on 1-3, sharing port 3.
                    if (oneFourCalB.Checked || twoThreeCalB.Checked) 
                    {
                        CalBPort = AC_MiddleTierPublic.MTEnum.TransmissionPort.S13;
                        calBPortPair = PortPair.OneThree;
                    }
                    break;
            }
        }
        #endregion
    }
}
