/*
 * Runs a WinForms dialog that edits a four-port TRL/TRM calibration made of two two-port cals, A
 * and B, stored in MTCalibrator.TRXParams. When SubscribeEvents(true) runs, the dialog attaches to
 * the calibrator's change events and fills every control from the model through UpdateThisForm.
 * After that, the handlers push later model changes into the controls on the UI thread with
 * Invoke. Picking a Cal A port pair also picks the complementary Cal B pair, and the port labels,
 * thru mapping and swap state live in a shared helper object, lrlAndmtrlCollObj. OK runs
 * ValidateAndUpdateMT, which validates the controls and writes them back to the model; Save Kit
 * and Load Kit move one cal at a time to and from .lcf files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Globals;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{   public class FourPortCalTRLDlg: BaseRFCalDlg
    {  
        /// <summary>
        /// Created for four ports and exposed through the CollObj property.
        /// </summary>
        private IOnePortCalObjCollection collObj = new OnePortCalObjCollection(MTEnum.PortNumberEnum.fourPort);

         #region class variables

        /// <summary>
        /// These defaults agree with the radio buttons checked in InitializeComponent (oneThreeCalA
        /// and twoFourCalB), so the fields and the controls start in step.
        /// </summary>
        private MTEnum.TransmissionPort calAPort = MTEnum.TransmissionPort.thruXZ;
        private MTEnum.TransmissionPort calBPort = MTEnum.TransmissionPort.thruYW;
       
        /// <summary>
        /// Per cal, records the representation that the band table's line values are currently
        /// expressed in. It starts empty and UpdateThisFormbyCal adds both keys. Until then, the
        /// indexer reads in UpdateTRXParamsbyCal and SetLineValuebyRepresentationforCal throw
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<MTEnum.CalNum, MTEnum.LRXLineRepresentation> lineRepresentation = new Dictionary<MTEnum.CalNum, MTEnum.LRXLineRepresentation>();
        /// <summary>
        /// True only while SubscribeEvents runs. SetDielectricValuebyMicrostripKitSelection checks
        /// it so that loading the form does not replace the stored dielectric with the kit's value,
        /// and UpdateThisFormbyCal passes it on to the band tables.
        /// </summary>
        protected bool isInitialization = false;
       
        public IOnePortCalObjCollection CollObj
        {
            get { return collObj; }
            set { collObj = value; }
        }
        #endregion

        #region subdialog support methods
        /// <summary>
        /// Holds the X/Y/Z/W port mapping, the swap configuration and references to the port labels
        /// and thru info buttons; the port properties below read and write through it.
        /// InitializeLRLAndMTRLCollObjects fills it.
        /// </summary>
        private HelperClassForMTRLAndLRL.LRLAndMTRLCollectionObjects lrlAndmtrlCollObj;
        private readonly HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions commonFunctions;

        /// <summary>
        /// Default calibration parameters used by Restore Defaults; created on the first restore
        /// and reused after that.
        /// </summary>
        AC_MiddleTierPublic.PostProcessing.Calibration.ITRXCal defaultTRXPort;

        protected NumericUpDown refImpedancePE;
        protected Label refImpedanceLabel;
        private GroupBox thruSelectGrpBox;
        protected GroupBox calBPortSelectionGrpBox;
        protected GroupBox calPortSelectionGrpBox;
        private Panel picturePanel;
        private PictureBox picture;
        private Label portZLabel;
        private Label portXLabel;
        private CheckBox thruXZCheck;
        private Button thruXZInfo;
        private Label portWLabel;
        private Label portYLabel;
        private Button thruXWInfo;
        private CheckBox thruYWCheck;
        private Button thruYWInfo;
        private CheckBox thruYZCheck;
        private Button thruYZInfo;
        private CheckBox thruXWCheck;
        protected GroupBox fullCalConfigGrpBox;
        private RadioButton twoFourCalB;
        private RadioButton twoThreeCalB;
        private RadioButton oneFourCalB;
        private RadioButton oneThreeCalB;
        private RadioButton twoFourCalA;
        private RadioButton twoThreeCalA;
        private RadioButton oneFourCalA;
        private RadioButton oneThreeCalA;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        protected Button cancel;
        protected Button okButton;
        private TabControl tabCtrllor;
        private TabPage calATab;
        protected GroupBox calAGrpBox;
        protected GroupBox lineRepresentationAGrpBox;
        protected RadioButton phyLengthARadioButton;
        protected RadioButton delayARadioButton;
        protected RadioButton lengthARadioButton;
        protected Button restoreDefaultABtn;
        private TRLBandDefTableControl trlBandDefTableControlCalA;

        private GroupBox lastLoadedAGrpBox;
        private TextBox kitNameATextBox;
        protected Button loadAButton;
        protected Label kitNameALabel;
        protected Button saveAButton;
        private GroupBox reflectionComponentGrpBoxCalA;
        private Panel shortLikePanelCalA;
        protected NumericUpDown shortOffsetLengthCalAPE;
        protected Label shortOffsetLengthLabelCalA;
        private Panel openLikePanelCalA;
        protected Label openOffsetLengthLabelCalA;
        protected NumericUpDown openOffsetLengthCalAPE;
        private TabPage calBTab;
        protected GroupBox calBGrpBox;
        protected NumericUpDown dielectricPE;
        protected Label dielectricLabel;
        private GroupBox lastLoadedBGrpBox;
        private TextBox kitNameBTextBox;
        protected Button loadBButton;
        protected Label kitNameBLabel;
        protected Button saveBButton;
        protected Button restoreDefaultBBtn;
        protected GroupBox lineRepresentationBGrpBox;
        protected RadioButton phyLengthBRadioButton;
        protected RadioButton delayBRadioButton;
        protected RadioButton lengthBRadioButton;
        private TRLBandDefTableControl trlBandDefTableControlCalB;
        private GroupBox reflectionComponentGrpBoxCalB;
        private Panel shortLikePanelCalB;
        protected NumericUpDown shortOffsetLengthCalBPE;
        protected Label shortOffsetLengthLabelCalB;
        private Panel openLikePanelCalB;
        protected Label openOffsetLengthLabelCalB;
        protected NumericUpDown openOffsetLengthCalBPE;
        protected Label EffectiveLengthNoteCalA;
        protected Label EffectiveLengthNoteCalB;
        private Button swapCalBButton;
        private Button swapCalAbutton;
        private System.Windows.Forms.CheckBox passivityCheckBoxCalA;
        private System.Windows.Forms.CheckBox passivityCheckBoxCalB;
        private System.Windows.Forms.Button microstripInfoButton;
        private System.Windows.Forms.ComboBox microstripKitSel;
        private System.Windows.Forms.Label microstripKitLabel;
        private CalKitConst.MicrostripKitId microstripKitId = CalKitConst.MicrostripKitId.TenMil;
        /// <summary>
        /// Setting the property rebuilds the kit combo box. MicrostripKitSel_SelectedIndexChanged
        /// writes the backing field instead, so that the combo is not cleared and refilled inside
        /// its own change event.
        /// </summary>
        public CalKitConst.MicrostripKitId MicrostripKitId
        {
            get { return microstripKitId; }
            set
            {
                microstripKitId = value;
                UpdateMicrostripConnectorInfo();
            }
        }

        /// <summary>
        /// Pushes a new value to the helper only when it differs from the current one. Most code in
        /// this class writes calAPort directly and then calls UpdateThrusAndPorts, which sends the
        /// same value to the helper anyway.
        /// </summary>
        protected MTEnum.TransmissionPort CalAPort
        {
            get { return calAPort; }
            set
            {
                if (calAPort != value)
                {
                    calAPort = value;
                    lrlAndmtrlCollObj.UpdateIndividualPort(value);
                }

            }  
        }
        protected MTEnum.TransmissionPort CalBPort
        {
            get { return calBPort; }
            set
            {
                calBPort = value;
                
            }
        }
        /// <summary>
        /// Supplies the microstrip kit list and converts between a kit id and its combo-box entry.
        /// </summary>
        protected ConnectorList Connector = new ConnectorList();
        protected PortSel Port = new PortSel();
        private System.Windows.Forms.NumericUpDown waveguideCutoffFreqPE;
        protected System.Windows.Forms.Label waveguideCutoffFrequencyLabel;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel microstripAndWaveguidePanel;
        /// <summary>
        /// Static, so every instance of this dialog starts Save and Load in the folder last used by
        /// any of them. SaveCalKit and LoadCalKit fall back to DataPath when it is null or the
        /// folder no longer exists.
        /// </summary>
        private static string lastDirectory = null;
        #endregion
        private ITRXCal TRXParams
        {
            get { return MTCalibrator.TRXParams; }
        }

        /// <summary>
        /// The dialog does not store port identities itself. X, Y, Z and W, and the transmission
        /// ports built from them, all pass through to lrlAndmtrlCollObj, so a swap there changes
        /// what these properties return.
        /// </summary>
        internal MTEnum.PortNumberEnum XPort
        {
            get { return lrlAndmtrlCollObj.XPort; }
            set { lrlAndmtrlCollObj.XPort = value; }
        }

        internal MTEnum.PortNumberEnum YPort
        {
            get { return lrlAndmtrlCollObj.YPort; }
            set { lrlAndmtrlCollObj.YPort = value; }
        }

        internal MTEnum.PortNumberEnum WPort
        {
            get { return lrlAndmtrlCollObj.WPort; }
            set { lrlAndmtrlCollObj.WPort = value; }
        }

        internal MTEnum.PortNumberEnum ZPort
        {
            get { return lrlAndmtrlCollObj.ZPort; }
            set { lrlAndmtrlCollObj.ZPort = value; }
        }

        internal MTEnum.TransmissionPort YZPort
        {
            get { return lrlAndmtrlCollObj.YZPort; }
            set { lrlAndmtrlCollObj.YZPort = value; }
        }

        internal MTEnum.TransmissionPort YWPort
        {
            get { return lrlAndmtrlCollObj.YWPort; }
            set { lrlAndmtrlCollObj.YWPort = value; }
        }

        internal MTEnum.TransmissionPort XZPort
        {
            get { return lrlAndmtrlCollObj.XZPort; }
            set { lrlAndmtrlCollObj.XZPort = value; }
        }

        internal MTEnum.TransmissionPort XYPort
        {
            get { return lrlAndmtrlCollObj.XYPort; }
            set { lrlAndmtrlCollObj.XYPort = value; }
        }

        /// <summary>
        /// Maps to the helper's ZWPort; the letter order differs from this property's name.
        /// </summary>
        internal MTEnum.TransmissionPort WZPort
        {
            get { return lrlAndmtrlCollObj.ZWPort; }
            set { lrlAndmtrlCollObj.ZWPort = value; }
        }

        internal MTEnum.TransmissionPort XWPort
        {
            get { return lrlAndmtrlCollObj.XWPort; }
            set { lrlAndmtrlCollObj.XWPort = value; }
        }

        #region constructor and initialization methods
        /// <summary>
        /// InitializeComponent must run first, because InitializeLRLAndMTRLCollObjects copies the
        /// port labels and info buttons into the helper and would otherwise copy nulls. Each band
        /// table is limited to five bands and both effective-length notes start hidden. Both
        /// reflection captions are replaced with text that also states the offset is a physical
        /// length.
        /// </summary>
        public FourPortCalTRLDlg() : base()
        {
            InitializeComponent();
            commonFunctions = new HelperClassForMTRLAndLRL.TwoPortAndFourPortTRLCommonFunctions();
            this.refImpedanceLabel.Text = "Ref Impedance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";
            InitializeLRLAndMTRLCollObjects();
            trlBandDefTableControlCalA.SetMaxBandCount(5);
            trlBandDefTableControlCalB.SetMaxBandCount(5);
            this.EffectiveLengthNoteCalA.Visible = false;
            this.EffectiveLengthNoteCalB.Visible = false;
            this.reflectionComponentGrpBoxCalA.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first Line and is based on physical length.)";
            this.reflectionComponentGrpBoxCalB.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first Line and is based on physical length.)";
        }

        /// <summary>
        /// Creates the helper only when it is missing, but reassigns the four port labels and four
        /// thru info buttons on every call. Calling it again keeps the same helper and only rebinds
        /// the controls.
        /// </summary>
        private void InitializeLRLAndMTRLCollObjects()
        {
            if (lrlAndmtrlCollObj == null)
                lrlAndmtrlCollObj = new HelperClassForMTRLAndLRL.LRLAndMTRLCollectionObjects();
            lrlAndmtrlCollObj.portXLabel = this.portXLabel;
            lrlAndmtrlCollObj.portYLabel = this.portYLabel;
            lrlAndmtrlCollObj.portZLabel = this.portZLabel;
            lrlAndmtrlCollObj.portWLabel = this.portWLabel;
            lrlAndmtrlCollObj.thruYZInfo = this.thruYZInfo;
            lrlAndmtrlCollObj.thruYWInfo = this.thruYWInfo;
            lrlAndmtrlCollObj.thruXWInfo = this.thruXWInfo;
            lrlAndmtrlCollObj.thruXZInfo = this.thruXZInfo;
        }
        protected bool ValidatePortSelection()
        {
            var valid = true;

            return valid;
        }

        /// <summary>
        /// Rejects the XY and WZ pairs for Cal A, matching the "1-2 and 3-4 combos" message in
        /// ValidateEntries. The Cal A radio buttons and UpdatePortSelection only ever set XZ, XW,
        /// YZ or YW. This check therefore fails only when calAPort reaches another value through
        /// the CalAPort property.
        /// </summary>
        protected bool ValidateAppropriatePortSelection()
        {
            var valid = true;

            if (calAPort == MTEnum.TransmissionPort.thruXY ||
                calAPort == MTEnum.TransmissionPort.thruWZ)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Tells each band table which transmission port its cal uses. It is called after calAPort
        /// or calBPort changes so the tables stay in step with the fields.
        /// </summary>
        private void UpdateMatchPortSelection()
        {
            trlBandDefTableControlCalA.SelectedPort = CalAPort;
            trlBandDefTableControlCalB.SelectedPort = CalBPort;
        }

        /// <summary>
        /// Only the Cal A port goes to the model here; SetCalAPort receives nothing for Cal B.
        /// </summary>
        private void UpdateMTPortSelection()
        {
            MTCalibrator.TRXParams.LRXSubSetCollections.SetCalAPort(calAPort);
        }

        #endregion

        #region MT Param update and validate methods
       
        /// <summary>
        /// Writes one cal to the model in three steps: its line representation from
        /// lineRepresentation, the reflect settings from UpdateNonBandRelatedParamsbyCal, then the
        /// band table's own values, converted with the current dielectric. Failures are logged and
        /// rethrown so that UpdateTRXParams sees them.
        /// </summary>
        protected void UpdateTRXParamsbyCal(MTEnum.CalNum calNum)
        {
            try
            {
                var subSet = TRXParams.TRXSubSetCollection[calNum];    
                subSet.LineRepresentation = lineRepresentation[calNum];

                UpdateNonBandRelatedParamsbyCal(subSet, calNum);

                GetTRLBandDefTableControlbyCalNum(calNum).UpdateMTVariables(lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating FourPortCalTRLDlg params: " + ex.Message);
                throw;
            }
           
        }


        /// <summary>
        /// Offset lengths are written only when their box reports Visible. Control.Visible is false
        /// whenever a parent is hidden, such as an unselected tab page, which is why
        /// UpdateTRXParams selects each cal's tab before calling this. The boxes hold millimetres
        /// per their labels; dividing by 1000 gives the model value, so 2.5 becomes 0.0025.
        /// Passivity is always written.
        /// </summary>
        private void UpdateNonBandRelatedParamsbyCal(ITRXSubSet trxSubSet, MTEnum.CalNum calNum)
        {
            switch (calNum)
            {
                case MTEnum.CalNum.CalA:
                    if (shortOffsetLengthCalAPE.Visible)
                        trxSubSet.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalAPE.Value) / 1000;
                    if (openOffsetLengthCalAPE.Visible)
                        trxSubSet.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalAPE.Value) / 1000;
                    trxSubSet.ReflectComponent.EnforcedPassivity = passivityCheckBoxCalA.Checked;
                    break;
                case MTEnum.CalNum.CalB:
                    if (shortOffsetLengthCalBPE.Visible)
                        trxSubSet.ReflectComponent.ShortLike.OffsetLength = Convert.ToDouble(shortOffsetLengthCalBPE.Value) / 1000;
                    if (openOffsetLengthCalBPE.Visible)
                        trxSubSet.ReflectComponent.OpenLike.OffsetLength = Convert.ToDouble(openOffsetLengthCalBPE.Value) / 1000;
                    trxSubSet.ReflectComponent.EnforcedPassivity = passivityCheckBoxCalB.Checked;
                    break;
                default:
                    throw new ArgumentException("Incorrect argument passed to method: updateNonBandRelatedParamsbyCal in FourPortCalTRLDlg");
            }
        }


        /// <summary>
        /// With isSave, only the named cal is written, which is what Save Kit needs; otherwise both
        /// cals are written in order. Errors are logged here and not rethrown, and SendCommit is
        /// set in every case.
        /// </summary>
        protected void UpdateTRXParams(bool isSave, MTEnum.CalNum calNum)
        {
            try
            {
                if (isSave)
                {
                    UpdateTRXParamsbyCal(calNum);
                }
                else
                {
                    int currTabPage = tabCtrllor.SelectedIndex;
                    // The enum's integer value is used as the tab index. CalA and CalB must
                    // therefore equal the indices of the Cal A and Cal B pages, which are 0 and 1
                    // in the order InitializeComponent adds them. Selecting the tab makes its
                    // controls report Visible for UpdateNonBandRelatedParamsbyCal, and the
                    // original tab is restored afterwards.
                    tabCtrllor.SelectedIndex = Convert.ToInt32(MTEnum.CalNum.CalA);
                    UpdateTRXParamsbyCal(MTEnum.CalNum.CalA);
                    tabCtrllor.SelectedIndex = Convert.ToInt32(MTEnum.CalNum.CalB);
                    UpdateTRXParamsbyCal(MTEnum.CalNum.CalB);
                    tabCtrllor.SelectedIndex = currTabPage;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating FourPortCalTRLDlg params: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// XY and WZ are always excluded; the other four thrus follow their checkboxes. Each
        /// checkbox reaches a port through the helper's mapping, so after a swap the same box can
        /// switch a different model thru. Errors are logged, not rethrown.
        /// </summary>
        protected void UpdateMTThrus()
        {
            try
            {
                MTCalibrator.TransmissionPorts[XYPort].IsIncluded = false;
                MTCalibrator.TransmissionPorts[WZPort].IsIncluded = false;

                MTCalibrator.TransmissionPorts[XWPort].IsIncluded = thruXWCheck.Checked;
                MTCalibrator.TransmissionPorts[XZPort].IsIncluded = thruXZCheck.Checked;
                MTCalibrator.TransmissionPorts[YWPort].IsIncluded = thruYWCheck.Checked;
                MTCalibrator.TransmissionPorts[YZPort].IsIncluded = thruYZCheck.Checked;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updateMTThrus of FourPortCalTRLDlg params: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Writes in this order: substrate values, both cals (or one when saving), thrus, the Cal A
        /// port, the helper's swap configuration, then the line-type specific values. Any line type
        /// other than microstrip, coaxial or stripline is handled as waveguide. UpdateTRXParams and
        /// UpdateMTThrus catch their own errors, so this catch only sees failures from the other
        /// steps.
        /// </summary>
        protected void UpdateMTVariables(bool isSave, MTEnum.CalNum calNum)
        {
            try
            {
                UpdateMTSubstrateParams();
                UpdateTRXParams(isSave, calNum);
                UpdateMTThrus();

                UpdateMTPortSelection();
                MTCalibrator.TRXParams.LRXSubSetCollections.SwapPortConfig = lrlAndmtrlCollObj.SwapPortConfig;

                if (LineType == MTEnum.LineType.Microstrip)
                {
                    CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(dielectricPE.Value);
                    MTCalibrator.MicrostripKitId = MicrostripKitId;
                }
                else if ((LineType == MTEnum.LineType.Coaxial) || (LineType == MTEnum.LineType.Stripline))
                    CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(dielectricPE.Value));
                else
                {
                    // The box is in GHz per its label and the model is in hertz, so 6.5 in the box
                    // stores 6.5e9.
                    MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq = Convert.ToDouble(waveguideCutoffFreqPE.Value)*1e9;                    
                    MTCalibrator.TRXParams.WaveGuideParams.Dieletric = Convert.ToDouble(dielectricPE.Value);
                }             
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating response params in FourPortCalTRLDlg: " + ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// The reference impedance is always written. The dielectric goes to the reference plane as
        /// the microstrip effective value or as the coaxial/stripline value. A waveguide's
        /// dielectric is left to UpdateMTVariables.
        /// </summary>
        protected void UpdateMTSubstrateParams()
        {
            MTCalibrator.RefImpedance = Convert.ToDouble(refImpedancePE.Value);
            if (LineType == MTEnum.LineType.Microstrip)
                CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric = Convert.ToDouble(dielectricPE.Value);
            else if ((LineType == MTEnum.LineType.Coaxial) || (LineType == MTEnum.LineType.Stripline))
                CurrentApp.ReferencePlane.SetCoaxialDielectricfromValue(Convert.ToDouble(dielectricPE.Value));
        }

        /// <summary>
        /// Checks run in order, and the else-if chain shows at most one message, for the first
        /// failed check. The thru check passes the four checkbox states to the helper's
        /// ValidateThrus.
        /// </summary>
        protected bool ValidateEntries()
        {
            var valid = true;

            if(!ValidatePortSelection())
            {
                valid = false;
                MessageBox.Show(this, "# of ports selected for Cal A does not equal to two.",
                    "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            else if (!ValidateAppropriatePortSelection())
            {
                valid = false;
                MessageBox.Show(this, "1-2 and 3-4 combos are not allowed.  Please select a different port pair.",
                   "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            else if (!lrlAndmtrlCollObj.ValidateThrus(thruXWCheck.Checked, thruXZCheck.Checked, thruYWCheck.Checked, thruYZCheck.Checked))
            {
                valid = false;
                MessageBox.Show(this, "At least one thru must be selected.", "Not Allowed.",
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return valid;
        }

        /// <summary>
        /// The &amp;&amp; operator short-circuits, so Cal B's table is not checked when Cal A's
        /// fails.
        /// </summary>
        private bool ValidateLineLength()
        {
            return (trlBandDefTableControlCalA.ValidateTableEntries() && trlBandDefTableControlCalB.ValidateTableEntries());
        }

        /// <summary>
        /// OK calls this with the defaults: both cals are written and the dialog closes. SaveCalKit
        /// passes isSave true, so only that cal is written and the dialog stays open. Returns false
        /// only on failed validation; write errors are logged inside UpdateMTVariables and the
        /// method still returns true.
        /// </summary>
        private bool ValidateAndUpdateMT(bool isSave = false, MTEnum.CalNum calNum = MTEnum.CalNum.CalA)
        {
            var valid = true;

            if (ValidateEntries())
            {
                if (ValidateLineLength())
                {
                    UpdateMTVariables(isSave, calNum);
                    if (!isSave)
                    {
                        Close();
                    }
                }
                else
                {
                    valid = false;
                }
            }
            else
                valid = false;

            return valid;
        }
        #endregion



        /// <summary>
        /// OK handler. Any exception escaping validation, the model update or Close is logged and
        /// shown to the user instead of leaving the handler.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                ValidateAndUpdateMT();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in applyButton_Click method in FourPortCalTRLDlg: " + ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region port groupbox check changed
        /// <summary>
        /// A change of selection raises CheckedChanged twice: once for the button losing its check
        /// and once for the button gaining it. Only the newly checked case changes ports, but both
        /// calls refresh the helper and the band tables. Cal B always gets the complementary pair;
        /// for example, Cal A "1,4" sets thruXW and checks Cal B "2,3" with thruYZ.
        /// InitializeComponent disables Cal B's group box, so Cal B only follows Cal A.
        /// </summary>
        private void CalAPortPair_CheckedChanged(object sender, EventArgs e)
        {
            switch (((RadioButton)sender).Name)
            {
                case "oneThreeCalA":
                    {
                        if(oneThreeCalA.Checked)
                        {
                            twoFourCalB.Checked = true;
                            calAPort = MTEnum.TransmissionPort.thruXZ;
                            calBPort = MTEnum.TransmissionPort.thruYW;
                        }
                    }
                    break;
                case "oneFourCalA":
                    {
                        if (oneFourCalA.Checked)
                        {
                            twoThreeCalB.Checked = true;
                            calAPort = MTEnum.TransmissionPort.thruXW;
                            calBPort = MTEnum.TransmissionPort.thruYZ;
                        }
                    }
                    break;
                case "twoThreeCalA":
                    {
                        if (twoThreeCalA.Checked)
                        {
                            oneFourCalB.Checked = true;
                            calAPort = MTEnum.TransmissionPort.thruYZ;
                            calBPort = MTEnum.TransmissionPort.thruXW;
                        }
                    }
                    break;
                case "twoFourCalA":
                    {
                        if (twoFourCalA.Checked)
                        {
                            oneThreeCalB.Checked = true;
                            calAPort = MTEnum.TransmissionPort.thruYW;
                            calBPort = MTEnum.TransmissionPort.thruXZ;
                        }
                    }
                    break;
                default:
                    break;
            }
            UpdateThrusAndPorts();

            UpdateMatchPortSelection();
        }
        #endregion

        #region MT event handling methods
        /// <summary>
        /// isInitialization stays true for the whole method, including UpdateThisForm. For each
        /// cal, the dialog subscribes to the subset's representation, reflect, offset, passivity
        /// and band-count events and to each device's line-length and device-type events.
        /// UpdateThisForm then loads every control from the model. The band tables' handler and,
        /// for microstrip, the user-defined microstrip dialog's ValueChangedEvent are attached
        /// last. Unsubscribing removes the same handlers.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            isInitialization = true;

            base.SubscribeEvents(subscribe);

            var subSet = TRXParams.TRXSubSetCollection;

            
            if (subscribe)
            {
                MTCalibrator.RefImpedanceEvent += MTCalibrator_RefImpedanceEvent;

                foreach (MTEnum.CalNum calNum in Enum.GetValues(typeof(MTEnum.CalNum)))
                {
                    subSet[calNum].LineRepresentationChangedEvent += TRLSubSet_LineRepresentationChangedEvent;
                    subSet[calNum].ReflectionTypeToUseChangedEvent += TRLSubSet_ReflectionTypeToUseChangedEvent;
                    subSet[calNum].ReflectComponent.OpenLike.OffsetLengthChangedEvent += TRLSubSet_OpenOffsetLengthChangedEvent;
                    subSet[calNum].ReflectComponent.ShortLike.OffsetLengthChangedEvent += TRLSubSet_ShortOffsetLengthChangedEvent;
                    subSet[calNum].ReflectComponent.EnforcedPassivityChangedEvent += TRLSubSet_EnforcedPassivityChangedEvent;
                    subSet[calNum].NumBandChangedEvent += TRLSubSet_NumBandChangedEvent;

                    foreach (MTEnum.LRXDevicesNum deviceNum in Enum.GetValues(typeof(MTEnum.LRXDevicesNum)))
                    {
                        subSet[calNum].LRXDevice[deviceNum].LineModel.LineLengthChangedEvent += TRLSubSet_LineLengthChangedEvent;
                        subSet[calNum].LRXDevice[deviceNum].DeviceTypeChangedEvent += TRLSubSet_DeviceTypeChangedEvent;
                    }
                    
                    foreach (MTEnum.LRXBreakPointBand bpBand in Enum.GetValues(typeof(MTEnum.LRXBreakPointBand)))
                    {
                        GetAppropTRXSubSet(calNum).BreakPointFreqChangedEvent += TRLSubSet_BreakPointFreqChangedEvent;
                    }
                    
                }

                // Runs before the band tables' UpdateLineSpecificParams handler is attached, so
                // any such event the tables raise while being filled here is not handled by this
                // dialog.
                UpdateThisForm();

                trlBandDefTableControlCalA.UpdateLineSpecificParams += TrlBandDefTableControl_UpdateLineSpecificParams;
                trlBandDefTableControlCalB.UpdateLineSpecificParams += TrlBandDefTableControl_UpdateLineSpecificParams;
                // Attached only when the line type is microstrip at subscription time; the
                // unsubscribe branch checks the line type again.
                if (LineType == MTEnum.LineType.Microstrip)
                    ((UserDefineMicrostripDlg)DialogCollections[DialogNames.DialogName.UserDefineMcrstrpDialog.ToString()]).ValueChangedEvent += TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent;
            }
            else
            {
                trlBandDefTableControlCalA.UpdateLineSpecificParams -= TrlBandDefTableControl_UpdateLineSpecificParams;
                trlBandDefTableControlCalB.UpdateLineSpecificParams -= TrlBandDefTableControl_UpdateLineSpecificParams;
                MTCalibrator.RefImpedanceEvent -= MTCalibrator_RefImpedanceEvent;
                foreach (MTEnum.CalNum calNum in Enum.GetValues(typeof(MTEnum.CalNum)))
                {
                     subSet[calNum].LineRepresentationChangedEvent -= TRLSubSet_LineRepresentationChangedEvent;
                     subSet[calNum].ReflectionTypeToUseChangedEvent -= TRLSubSet_ReflectionTypeToUseChangedEvent;
                     subSet[calNum].ReflectComponent.OpenLike.OffsetLengthChangedEvent -= TRLSubSet_OpenOffsetLengthChangedEvent;
                     subSet[calNum].ReflectComponent.ShortLike.OffsetLengthChangedEvent -= TRLSubSet_ShortOffsetLengthChangedEvent;
                     subSet[calNum].ReflectComponent.EnforcedPassivityChangedEvent -= TRLSubSet_EnforcedPassivityChangedEvent;
                     subSet[calNum].NumBandChangedEvent -= TRLSubSet_NumBandChangedEvent;
                     foreach (MTEnum.LRXDevicesNum deviceNum in Enum.GetValues(typeof(MTEnum.LRXDevicesNum)))
                    {
                        subSet[calNum].LRXDevice[deviceNum].LineModel.LineLengthChangedEvent -= TRLSubSet_LineLengthChangedEvent;
                        subSet[calNum].LRXDevice[deviceNum].DeviceTypeChangedEvent -= TRLSubSet_DeviceTypeChangedEvent;
                     }
                    foreach (MTEnum.LRXBreakPointBand bpBand in Enum.GetValues(typeof(MTEnum.LRXBreakPointBand)))
                    {
                        GetAppropTRXSubSet(calNum).BreakPointFreqChangedEvent -= TRLSubSet_BreakPointFreqChangedEvent;
                    }
                }
                
                if(LineType == MTEnum.LineType.Microstrip)
                ((UserDefineMicrostripDlg)DialogCollections[DialogNames.DialogName.UserDefineMcrstrpDialog.ToString()]).ValueChangedEvent -= TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent;
            }
            isInitialization = false;
        }

        /// <summary>
        /// Rebuilds the kit list when the user-defined microstrip dialog reports a change.
        /// </summary>
        private void TwoPortCalSetupTRLMicrostripDlg_ValueChangedEvent(object sender, Events.ValueChangedEventArg e)
        {
            UpdateMicrostripConnectorInfo();
        }
        /// <summary>
        /// Replaces the fixed list set in InitializeComponent with Connector's list for the current
        /// calibrator. It then selects the entry that Connector encodes for MicrostripKitId by
        /// setting Text.
        /// </summary>
        private void UpdateMicrostripConnectorInfo()
        {
            microstripKitSel.Items.Clear();
            Connector.MTCalibrator = MTCalibrator;
            microstripKitSel.Items.AddRange(Connector.getMicrostripKitList());
            microstripKitSel.Text = Connector.EncodeMicrostripKit(MicrostripKitId);
        }
        /// <summary>
        /// The table to update comes from the selected tab (index 0 is Cal A, anything else Cal B),
        /// not from sender. It receives the current dielectric, plus the kit id for microstrip or
        /// the cutoff as shown in GHz for waveguide.
        /// </summary>
        protected void TrlBandDefTableControl_UpdateLineSpecificParams(object sender, EventArgs e)
        {
            var calNum = tabCtrllor.SelectedIndex == 0 ? MTEnum.CalNum.CalA : MTEnum.CalNum.CalB;

            GetTRLBandDefTableControlbyCalNum(calNum).Dielectric = dielectricPE.Value;
            if (LineType == MTEnum.LineType.Microstrip)
                GetTRLBandDefTableControlbyCalNum(calNum).MicrostripKitId = MicrostripKitId;
            else if (LineType == MTEnum.LineType.Waveguide)
                GetTRLBandDefTableControlbyCalNum(calNum).CutoffFreqWG = waveguideCutoffFreqPE.Value;
        }
        private ILRXSubSetCollection TRXParamsColl { get { return MTCalibrator.TRXParams.LRXSubSetCollections; } }
        private ITRXSubSet GetAppropTRXSubSet(MTEnum.CalNum type)
        {
            return MTCalibrator.TRXParams.TRXSubSetCollection[type];
        }

        private void UpdateAllPortRelatedItems()
        {
            UpdatePortSelection();
            UpdateThrusAndPorts();
        }

        /// <summary>
        /// Copies each thru's IsIncluded flag from the model into its checkbox through the helper's
        /// mapping; XY and WZ have no checkbox.
        /// </summary>
        private void UpdateThruItems()
        {
            var thrus = MTCalibrator.TransmissionPorts;

            if (thrus[XWPort].IsIncluded)
                thruXWCheck.Checked = true;
            else
                thruXWCheck.Checked = false;

            if (thrus[XZPort].IsIncluded)
                thruXZCheck.Checked = true;
            else
                thruXZCheck.Checked = false;

            if (thrus[YWPort].IsIncluded)
                thruYWCheck.Checked = true;
            else
                thruYWCheck.Checked = false;

            if (thrus[YZPort].IsIncluded)
                thruYZCheck.Checked = true;
            else
                thruYZCheck.Checked = false;
        }

        /// <summary>
        /// Order matters here. UpdateNonCalSpecificParams sets dielectricPE before
        /// UpdateThisFormbyCal hands that value to the band tables. The swap configuration is
        /// copied from the model before UpdateThrusAndPorts runs, so the port labels reflect it;
        /// UpdateAllPortRelatedItems has already run UpdateThrusAndPorts once with the helper's
        /// previous swap state.
        /// </summary>
        protected void UpdateThisForm()
        {
            Text = "Full Four Port Cal Setup" + NameOfDialog();
            UpdateNonCalSpecificParams();

            UpdateAllPortRelatedItems();

            lrlAndmtrlCollObj.SwapPortConfig = MTCalibrator.TRXParams.LRXSubSetCollections.SwapPortConfig;

            UpdateThrusAndPorts();

            UpdateThruItems();

            if (LineType == MTEnum.LineType.Microstrip)
            {
                DisplayMicrostripItems(true);
                DisplayWaveguideItems(false);
                UpdateEffectiveLengthNote();

                MicrostripKitId = MTCalibrator.MicrostripKitId;
            }
            else  if (LineType == MTEnum.LineType.Waveguide)
            {
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(true);
                UpdateEffectiveLengthNote();

                // Converts model hertz to GHz for the box, so 6.5e9 shows as 6.5.
                waveguideCutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq / 1e9);
                dielectricPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.Dieletric);
            }
           
            else
            {
                DisplayMicrostripItems(false);
                DisplayWaveguideItems(false);
                
                this.EffectiveLengthNoteCalA.Visible = false;
                this.EffectiveLengthNoteCalB.Visible = false;

               
            }

            UpdateThisFormbyCal(TRXParams, MTEnum.CalNum.CalA);
            UpdateThisFormbyCal(TRXParams, MTEnum.CalNum.CalB);
        }

        /// <summary>
        /// Builds the same note for both cals: "effective" for microstrip and "bulk" for waveguide.
        /// UpdateThisForm calls this only for those two line types and hides the notes otherwise.
        /// </summary>
        private void UpdateEffectiveLengthNote()
        {
            this.EffectiveLengthNoteCalA.Text = "(Defined using ";

            var str = "effective";
            if (LineType == MTEnum.LineType.Waveguide)
                str = "bulk";
            this.EffectiveLengthNoteCalA.Text += str + " permittivity)";
            this.EffectiveLengthNoteCalA.Visible = true;
            this.EffectiveLengthNoteCalB.Text = this.EffectiveLengthNoteCalA.Text;
            this.EffectiveLengthNoteCalB.Visible = true;
        }

        private void DisplayMicrostripItems(bool isVisible)
        {
            microstripKitLabel.Visible = isVisible;
            microstripKitSel.Visible = isVisible;
            microstripInfoButton.Visible = isVisible;
         }

        private void DisplayWaveguideItems(bool isVisible)
        {
            waveguideCutoffFrequencyLabel.Visible = isVisible;
            waveguideCutoffFreqPE.Visible = isVisible;
        }

        /// <summary>
        /// Loads the shared values from the model. Setting NumericUpDown.Value outside the box's
        /// Minimum or Maximum throws ArgumentOutOfRangeException, so a stored value outside a box's
        /// range stops the load here. Stripline shares the coaxial path, and microstrip also
        /// restores the kit id, which rebuilds the kit combo.
        /// </summary>
        protected void UpdateNonCalSpecificParams()
        {
            refImpedancePE.Value = Convert.ToDecimal(MTCalibrator.RefImpedance);
            if (LineType == MTEnum.LineType.Coaxial || LineType == MTEnum.LineType.Stripline)
                dielectricPE.Value = Convert.ToDecimal(CurrentApp.ReferencePlane.DielectricVal);
            else if (LineType == MTEnum.LineType.Microstrip)
            {
                MicrostripKitId = MTCalibrator.MicrostripKitId;
                dielectricPE.Value = Convert.ToDecimal(CurrentApp.ReferencePlane.MicroStripParams.EffectiveDielectric);
            }

            else if (LineType == MTEnum.LineType.Waveguide)
            {
                waveguideCutoffFreqPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.CutOffFreq/1e9);
                dielectricPE.Value = Convert.ToDecimal(MTCalibrator.TRXParams.WaveGuideParams.Dieletric);
            }
        }

        /// <summary>
        /// Reads both cals' ports from the model, then checks the matching Cal A and Cal B radio
        /// buttons. Checking a button that was not already checked raises
        /// CalAPortPair_CheckedChanged, which sets calBPort to the complement of calAPort again.
        /// For example, a stored Cal A thruYZ checks "2,3" for A and "1,4" for B, giving B thruXW.
        /// </summary>
        protected void UpdatePortSelection()
        {
            calAPort = GetAppropTRXSubSet(MTEnum.CalNum.CalA).PortSelection; 
            calBPort = GetAppropTRXSubSet(MTEnum.CalNum.CalB).PortSelection;
            UpdateMatchPortSelection();

            switch (calAPort)
            {
                case MTEnum.TransmissionPort.thruXZ:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    break;
                case MTEnum.TransmissionPort.thruXW:
                    oneFourCalA.Checked = true;
                    twoThreeCalB.Checked = true;
                    break;
                case MTEnum.TransmissionPort.thruYZ:
                    twoThreeCalA.Checked = true;
                    oneFourCalB.Checked = true;
                    break;
                case MTEnum.TransmissionPort.thruYW:
                    twoFourCalA.Checked = true;
                    oneThreeCalB.Checked = true;
                    break;
                // XY, WZ or any other stored value falls back to 1,3 and 2,4. The fields are
                // written after the buttons, so XZ and YW hold even when oneThreeCalA was already
                // checked and no event fired.
                case MTEnum.TransmissionPort.thruXY:
                case MTEnum.TransmissionPort.thruWZ:
                default:
                    oneThreeCalA.Checked = true;
                    twoFourCalB.Checked = true;
                    calAPort = MTEnum.TransmissionPort.thruXZ;
                    calBPort = MTEnum.TransmissionPort.thruYW;
                    break;
            }
        }
      

        /// <summary>
        /// Loads one cal from trxPort, which is either the model or, from Restore Defaults,
        /// defaultTRXPort. The table is first told its values are effective lengths. After
        /// UpdateControl fills it, SetLineRepresentationforCal checks the radio for the stored
        /// representation and converts the values from LineLength when they differ.
        /// </summary>
        private void UpdateThisFormbyCal(ITRXCal trxPort, MTEnum.CalNum calNum = MTEnum.CalNum.CalA)
        {
            var trxSubSet =  trxPort.TRXSubSetCollection[calNum];

            lineRepresentation[calNum] = MTEnum.LRXLineRepresentation.LineLength;
            GetTRLBandDefTableControlbyCalNum(calNum).LineRep = MTEnum.LRXLineRepresentation.LineLength;
 
            UpdateNonTRLTableControlsforCal(trxSubSet, calNum);
            
            // Starts with the widest range, 0 to Double.MaxValue, and lets the active channel's
            // application replace it by reference before the table uses it.
            var startFreq = .0;
            var stopFreq = Double.MaxValue;
            SystemControl.ChannelCollection.ActiveChannel.CurrentApplication.GetAppropriateStartStopFreq(ref startFreq, ref stopFreq);
           
            GetTRLBandDefTableControlbyCalNum(calNum).UpdateControl(trxSubSet, MTCalibrator, startFreq, stopFreq,
                  Convert.ToDouble(dielectricPE.Value), isInitialization);

            SetLineRepresentationforCal(trxSubSet.LineRepresentation, calNum);
            
            SendCommit = true;
        }

        /// <summary>
        /// Multiplies model offsets by 1000 for the millimetre boxes, so 0.0025 shows as 2.5. A
        /// calNum other than CalA or CalB changes nothing.
        /// </summary>
        private void UpdateNonTRLTableControlsforCal(ITRXSubSet trxSubSet, MTEnum.CalNum calNum)
        {
            switch (calNum)
            {
                case MTEnum.CalNum.CalA:
                    kitNameATextBox.Text = trxSubSet.LastLoadedCAlKitName;
                    shortOffsetLengthCalAPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                    openOffsetLengthCalAPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);
                    passivityCheckBoxCalA.Checked = trxSubSet.ReflectComponent.EnforcedPassivity;
                    break;
                case MTEnum.CalNum.CalB:
                    kitNameBTextBox.Text = trxSubSet.LastLoadedCAlKitName;
                    shortOffsetLengthCalBPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.ShortLike.OffsetLength * 1000);
                    openOffsetLengthCalBPE.Value = Convert.ToDecimal(trxSubSet.ReflectComponent.OpenLike.OffsetLength * 1000);
                    passivityCheckBoxCalB.Checked = trxSubSet.ReflectComponent.EnforcedPassivity;
                    break;
            }
        }

        /// <summary>
        /// Checks the radio for linRep on the cal's tab, then converts explicitly for calNum. The
        /// radio's own CheckedChanged handler picks the cal from the selected tab instead, so it
        /// cannot be relied on here.
        /// </summary>
        private void SetLineRepresentationforCal(MTEnum.LRXLineRepresentation linRep, MTEnum.CalNum calNum)
        {
            switch(linRep)
            {
                case MTEnum.LRXLineRepresentation.Delay:
                    if (calNum == MTEnum.CalNum.CalA)
                        delayARadioButton.Checked = true;
                    else
                        delayBRadioButton.Checked = true;
                    break;
                case MTEnum.LRXLineRepresentation.LineLength:
                    if (calNum == MTEnum.CalNum.CalA)
                        lengthARadioButton.Checked = true;
                    else
                        lengthBRadioButton.Checked = true;
                    break;
                case MTEnum.LRXLineRepresentation.LineLengthPhy:
                    if (calNum == MTEnum.CalNum.CalA)
                         phyLengthARadioButton.Checked = true;
                    else
                         phyLengthBRadioButton.Checked = true;
                    break;
                default:
                    throw new ArgumentException("Invalid LineRepresentation");
            }
            SetLineValuebyRepresentationforCal(calNum);
        }

        /// <summary>
        /// Throws ArgumentException for any value other than CalA or CalB, so callers never receive
        /// a null table.
        /// </summary>
        protected TRLBandDefTableControl GetTRLBandDefTableControlbyCalNum(MTEnum.CalNum calNum)
        {
            switch (calNum)
            {
                case MTEnum.CalNum.CalA:
                    return trlBandDefTableControlCalA;
                case MTEnum.CalNum.CalB:
                    return trlBandDefTableControlCalB;
                default :
                    throw new ArgumentException("Invalid Cal number passed to method GetTRLBandDefTableControlbyCalNum in FourPortCalTRLDlg");
            }
        }
   
  
      
        /// <summary>
        /// Physical length is the fallback whenever neither the length radio nor the delay radio is
        /// checked for that cal.
        /// </summary>
        private MTEnum.LRXLineRepresentation GetLineRepresentationRadioButtonChecked(MTEnum.CalNum calNum)
        {
            if ((calNum == MTEnum.CalNum.CalA && lengthARadioButton.Checked) || (calNum == MTEnum.CalNum.CalB && lengthBRadioButton.Checked))
                return MTEnum.LRXLineRepresentation.LineLength;
            else if ((calNum == MTEnum.CalNum.CalA && delayARadioButton.Checked) || (calNum == MTEnum.CalNum.CalB && delayBRadioButton.Checked))
                return MTEnum.LRXLineRepresentation.Delay;
            else
                return MTEnum.LRXLineRepresentation.LineLengthPhy;
        }

        /// <summary>
        /// The cal comes from the selected tab, not from the sender. Repeated calls for one change
        /// do nothing after the first, because SetLineValuebyRepresentationforCal returns early
        /// once lineRepresentation already matches the checked radio.
        /// </summary>
        private void lengthRepRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetLineValuebyRepresentationforCal(tabCtrllor.SelectedIndex == 0 ? MTEnum.CalNum.CalA : MTEnum.CalNum.CalB);
        }


        /// <summary>
        /// Converts the table only when the checked radio differs from the recorded representation,
        /// then records the new one. Example: with LineLength recorded, the user checks Delay; the
        /// table converts its values from LineLength to Delay using the current dielectric, and
        /// lineRepresentation becomes Delay. Checking Delay again does nothing.
        /// </summary>
        private void SetLineValuebyRepresentationforCal(MTEnum.CalNum calNum)
        {
            var newLinRep = GetLineRepresentationRadioButtonChecked(calNum);

            if (newLinRep == MTEnum.LRXLineRepresentation.LineLength)
            {

                if (lineRepresentation[calNum] != MTEnum.LRXLineRepresentation.LineLength)
                {

                    GetTRLBandDefTableControlbyCalNum(calNum).SetLineValuebyRepresentation(MTEnum.LRXLineRepresentation.LineLength, 
                         lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
 
                    lineRepresentation[calNum] = MTEnum.LRXLineRepresentation.LineLength;
                }
            }
            else if (newLinRep == MTEnum.LRXLineRepresentation.Delay)
            {
                if (lineRepresentation[calNum] != MTEnum.LRXLineRepresentation.Delay)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum).SetLineValuebyRepresentation(MTEnum.LRXLineRepresentation.Delay,
                         lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
 
                    lineRepresentation[calNum] = MTEnum.LRXLineRepresentation.Delay;
                }
            }
            else if (newLinRep == MTEnum.LRXLineRepresentation.LineLengthPhy)
            {
                if (lineRepresentation[calNum] != MTEnum.LRXLineRepresentation.LineLengthPhy)
                {
                    GetTRLBandDefTableControlbyCalNum(calNum).SetLineValuebyRepresentation(MTEnum.LRXLineRepresentation.LineLengthPhy,
                         lineRepresentation[calNum], Convert.ToDouble(dielectricPE.Value));
 
                    lineRepresentation[calNum] = MTEnum.LRXLineRepresentation.LineLengthPhy;

                }

            }

        }
        #endregion

        #region thru Info Button Clicks

        /// <summary>
        /// Points the shared ThruInfoQuadDlg at the port the helper currently maps to XZ, then
        /// changeDialog_Click opens it by subDialogName. The other three info handlers differ only
        /// in the port they pass.
        /// </summary>
        private void thruXZInfo_Click(object sender, EventArgs e)
        {
            subDialogName = DialogNames.DialogName.ThruInfoQuadDlg.ToString();
            ((ThruInfoQuadDlg)DialogCollections[DialogNames.DialogName.ThruInfoQuadDlg.ToString()]).SetTrPort(XZPort);
            changeDialog_Click(sender, e);
        }

        private void thruXWInfo_Click(object sender, EventArgs e)
        {
            subDialogName = DialogNames.DialogName.ThruInfoQuadDlg.ToString();
            ((ThruInfoQuadDlg)DialogCollections[DialogNames.DialogName.ThruInfoQuadDlg.ToString()]).SetTrPort(XWPort);
            changeDialog_Click(sender, e);
        }

        private void thruYWInfo_Click(object sender, EventArgs e)
        {
            subDialogName = DialogNames.DialogName.ThruInfoQuadDlg.ToString();
            ((ThruInfoQuadDlg)DialogCollections[DialogNames.DialogName.ThruInfoQuadDlg.ToString()]).SetTrPort(YWPort);
            changeDialog_Click(sender, e);
        }

        private void thruYZInfo_Click(object sender, EventArgs e)
        {
            subDialogName = DialogNames.DialogName.ThruInfoQuadDlg.ToString();
            ((ThruInfoQuadDlg)DialogCollections[DialogNames.DialogName.ThruInfoQuadDlg.ToString()]).SetTrPort(YZPort);
            changeDialog_Click(sender, e);
        }
        #endregion

        #region load and save
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData; }
        }

        /// <summary>
        /// The file is written from MTCalibrator.TRXParams, so this cal's controls are validated
        /// and pushed to the model first; isSave true keeps the dialog open. A failed validation
        /// skips the file dialog. The on-screen keyboard shown before the file dialog is closed in
        /// finally on every path.
        /// </summary>
        private void SaveCalKit(MTEnum.CalNum calNum)
        {
            try
            {
                if (ValidateAndUpdateMT(true, calNum))
                {
                    if (!System.IO.Directory.Exists(DataPath))
                    {
                        System.IO.Directory.CreateDirectory(DataPath);
                    }
                    // Falls back to DataPath when no folder has been remembered or the remembered
                    // folder no longer exists.
                    if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                    {
                        lastDirectory = DataPath;
                    }
                    saveFileDialog1.InitialDirectory = lastDirectory;
                    saveFileDialog1.Title = "Save Cal Kit";
                    saveFileDialog1.Filter = "TRL/TRM Cal Kit Files (*.lcf)|*.lcf";
                    saveFileDialog1.FilterIndex = 1;
                    saveFileDialog1.RestoreDirectory = true;
                    if(calNum == MTEnum.CalNum.CalA)
                        saveFileDialog1.FileName = "CalAKit.lcf";
                    else
                        saveFileDialog1.FileName = "CalBKit.lcf";
                    SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // A name that contains ".lcf" or ".LCF" anywhere is kept as is; otherwise
                        // the extension is appended, so "MyKit" becomes "MyKit.lcf".
                        if (!saveFileDialog1.FileName.Contains(".lcf") && !saveFileDialog1.FileName.Contains(".LCF"))
                        {
                            saveFileDialog1.FileName += ".lcf";
                        }
                        if (calNum == MTEnum.CalNum.CalA)
                        {
                            // An empty name is replaced by a fixed default before it goes into the
                            // file, and the default also appears in the text box.
                            if (this.kitNameATextBox.Text == "")
                            {
                                this.kitNameATextBox.Text = "TRL/TRM Cal A Kit";
                            }
                            MTCalibrator.TRXParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName,
                            this.kitNameATextBox.Text.ToString(), calNum);
                        }
                        else
                        {
                            if (this.kitNameBTextBox.Text == "")
                            {
                                this.kitNameBTextBox.Text = "TRL/TRM Cal B Kit";
                            }
                            MTCalibrator.TRXParams.WriteKitToXMLFile(LineType, saveFileDialog1.FileName,
                            this.kitNameBTextBox.Text.ToString(), calNum);
                        }
                        // Remembers the chosen folder for the next Save or Load in any instance.
                        HelperClass.SetLastDirectoryPath(saveFileDialog1.FileName, ref lastDirectory);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in saveCalKit in FourPortCalTRLDlg" + ex.Message);
                MessageBox.Show(this, "Error Occured " + ex.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SolriFen.Utilities.OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// Refreshes the shared values and only the cal that was loaded; the other cal's controls
        /// are left as they are.
        /// </summary>
        protected  void UpdateThisFormOnLoading(MTEnum.CalNum calNum)
        {
               UpdateNonCalSpecificParams();
               UpdateThisFormbyCal(TRXParams, calNum);
         }

        /// <summary>
        /// Cancel does nothing. The file's line type comes back by reference. When it differs from
        /// the calibrator's, the calibrator switches to it, the form refreshes and the dialog
        /// closes; otherwise the form only refreshes. Invalid data shows a message, and the folder
        /// is remembered in either case.
        /// </summary>
        private void LoadCalKit(MTEnum.CalNum calNum)
        {
            bool rslt = true;

            try
            {
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }
                if (lastDirectory == null || !System.IO.Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }
                openFileDialog1.Filter = "TRL/TRM Cal Kit Files (*.lcf)|*.lcf";
                openFileDialog1.InitialDirectory = lastDirectory;
                openFileDialog1.Title = "Load Cal Kit";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.CheckPathExists = true;
               
                if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                {
                    var fileName = openFileDialog1.FileName.Trim();
                    var lineTypeTmp = LineType;
                    // Starts from the dialog's current line type, which ReadKitFromXMLFile can
                    // overwrite with the file's line type through the ref argument.
                    rslt = MTCalibrator.TRXParams.ReadKitFromXMLFile(fileName, ref lineTypeTmp, calNum);
                    if (rslt)
                    {

                        if (MTCalibrator.LineType != lineTypeTmp)
                        {
                            MTCalibrator.LineType = lineTypeTmp;
                            UpdateThisFormOnLoading(calNum);
                            Close();
                        }
                        else
                        {
                            UpdateThisFormOnLoading(calNum);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "The selected " + fileName + " has some invalid data. Please select a different file.", "Loading",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in loadCalKit in FourPortCalTRLDlg" + ex.Message);
                // Load errors are shown to the user after logging, as save errors are.
                MessageBox.Show(this, "Error Occured " + ex.Message, "TRL Cal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The sender picks the cal; any other sender is ignored.
        /// </summary>
        private void saveCalButton_Click(object sender, EventArgs e)
        {
            if (sender == saveAButton)
                SaveCalKit(MTEnum.CalNum.CalA);
            else if (sender == saveBButton)
                SaveCalKit(MTEnum.CalNum.CalB);
        }

        /// <summary>
        /// The sender picks the cal; any other sender is ignored.
        /// </summary>
        private void loadCalButton_Click(object sender, EventArgs e)
        {
            if (sender == loadAButton)
                LoadCalKit(MTEnum.CalNum.CalA);
            else if (sender == loadBButton)
                LoadCalKit(MTEnum.CalNum.CalB);
        }

#endregion

        /// <summary>
        /// Reference impedance always returns to 50. Only coaxial and microstrip get a default
        /// dielectric here; restoreDefaultBtn_Click sets the waveguide defaults. These boxes are
        /// shared, so restoring one cal also resets them for the other.
        /// </summary>
        protected void UpdateNonCalSpecificParamsToDefaults()
        {
            refImpedancePE.Value = Convert.ToDecimal(50.0);
            if (LineType == MTEnum.LineType.Coaxial)
                dielectricPE.Value = Convert.ToDecimal(1.000649);
            else if (LineType == MTEnum.LineType.Microstrip)
                dielectricPE.Value = Convert.ToDecimal(6.69);
        }

        /// <summary>
        /// After confirmation, restores one cal's controls (chosen by sender) and the shared values
        /// from a default parameter set. Only the controls change; the model is written when OK or
        /// Save Kit runs. The kit name for that cal is cleared.
        /// </summary>
        protected void restoreDefaultBtn_Click(object sender, EventArgs e)
        {
            DialogResult okCancel = MessageBox.Show(this, "This will restore default values and changes made to the current Cal. parameters will be lost.\n\n" +
                "Click \"OK\" to continue.", "Restore Defaults", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (okCancel == DialogResult.OK)
            {
                MTEnum.CalNum calNum;				
                if (sender == restoreDefaultABtn)
                    calNum = MTEnum.CalNum.CalA;
                else
                    calNum = MTEnum.CalNum.CalB;
                
                // Created once per dialog instance and reused on later restores.
                if (defaultTRXPort == null)
                {
                    TRXParams.CreateDefaultInstance(out defaultTRXPort);
                }
                UpdateNonCalSpecificParamsToDefaults();
                if (LineType == MTEnum.LineType.Microstrip)
                {
                    // The dielectric follows the kit even when it was already selected and no
                    // SelectedIndexChanged comes.
                    microstripKitSel.SelectedIndex = 0;
                    SetDielectricValuebyMicrostripKitSelection();
                }
                else if (LineType == MTEnum.LineType.Waveguide)
                {
                    waveguideCutoffFreqPE.Value = Convert.ToDecimal(MTConstants.DfltWGCutOffFreq);
                    dielectricPE.Value = Convert.ToDecimal(MTConstants.DfltWGDielectric);
                }
                // Loads the cal's controls from the defaults rather than the model.
                // isInitialization is false at this point, so the band table is told it is not
                // initializing.
                UpdateThisFormbyCal(defaultTRXPort, calNum);
              
                if (calNum == MTEnum.CalNum.CalA)
                    kitNameATextBox.Text = string.Empty;
                else
                    kitNameBTextBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Lets both band tables handle the cancel before closing; this path makes no
        /// UpdateMTVariables call.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            trlBandDefTableControlCalA.HandleCancelBtnClick();
            trlBandDefTableControlCalB.HandleCancelBtnClick();
            Close();
        }
       
        
        /// <summary>
        /// The helper applies the Cal A swap, given the calibrator, then the labels and thru ports
        /// are refreshed from calAPort. UpdateMTVariables copies the helper's swap configuration
        /// into the model's LRXSubSetCollections on OK.
        /// </summary>
        private void swapCalAButton_Click(object sender, EventArgs e)
        {
            lrlAndmtrlCollObj.SetSwappedConfig(MTEnum.LRXmTRLSwapCalPorts.swapFirstAllPorts, MTCalibrator, true);
            UpdateThrusAndPorts();
            
        }

        private void swapCalBButton_Click(object sender, EventArgs e)
        {
            lrlAndmtrlCollObj.SetSwappedConfig(MTEnum.LRXmTRLSwapCalPorts.swapSecondAllPorts, MTCalibrator, true);
            UpdateThrusAndPorts();
        }
        /// <summary>
        /// Creates the helper if needed, then refreshes its thru ports and individual port labels
        /// from calAPort only.
        /// </summary>
        private void UpdateThrusAndPorts()
        {
            if (lrlAndmtrlCollObj == null)
                InitializeLRLAndMTRLCollObjects();
            
            lrlAndmtrlCollObj.UpdateThruPorts(calAPort);
            lrlAndmtrlCollObj.UpdateIndividualPort(calAPort);
        }

        /// <summary>
        /// Kit indices below Connector.userDefineStartIndexMicrostripKit open the microstrip info
        /// dialog, and later indices open the user-defined dialog; each receives the current kit
        /// id. Afterwards the dielectric is reloaded from the selected kit.
        /// </summary>
        private void microstripInfoButton_Click(object sender, EventArgs e)
        {
                if (microstripKitSel.SelectedIndex < Connector.userDefineStartIndexMicrostripKit)
                {
                    subDialogName = DialogNames.DialogName.McrstrpInfoDialog.ToString();
                    ((MicrostripInfoDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
                }
                else
                {
                    subDialogName = DialogNames.DialogName.UserDefineMcrstrpDialog.ToString();
                    ((UserDefineMicrostripDlg)DialogCollections[subDialogName]).MicrostripKitId = MicrostripKitId;
                }
                changeDialog_Click(sender, e);
                
                SetDielectricValuebyMicrostripKitSelection();
                
        }

        /// <summary>
        /// Writes the backing field, not MicrostripKitId, so the combo is not cleared and refilled
        /// inside its own change event. The dielectric then follows the new kit unless the form is
        /// loading.
        /// </summary>
        private void MicrostripKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            microstripKitId = Connector.DecodeMicrostripKit(microstripKitSel.SelectedIndex);
          SetDielectricValuebyMicrostripKitSelection();
        }

        /// <summary>
        /// Skipped while isInitialization is true, so loading keeps the dielectric stored in the
        /// model instead of the kit's value.
        /// </summary>
        private void SetDielectricValuebyMicrostripKitSelection()
        {
            if(isInitialization == false)
            {
                dielectricPE.Value = Convert.ToDecimal(MTCalibrator.CalKitAccess.MicrostripKits[MicrostripKitId].EffectiveDielectric);
            }
        }

        #region MT events
        /// <summary>
        /// Each calibrator event handler below runs its work on the UI thread through a synchronous
        /// Invoke, whatever thread raised the event. Invoke throws InvalidOperationException if the
        /// window handle does not exist yet.
        /// </summary>
        public void MTCalibrator_RefImpedanceEvent(object sender, EventArgs e)
        {
            MethodInvoker method = () => { commonFunctions.UpdateRefImpedance(MTCalibrator, refImpedancePE); };
            Invoke(method);
        }

        private void TRLSubSet_LineRepresentationChangedEvent(
            object sender, TwoParamEventArgs<MTEnum.LRXLineRepresentation, MTEnum.CalNum> e)
        {
            // Applies the new representation for the cal in Arg2, converting that cal's table
            // values from the recorded representation.
            MethodInvoker method = () => { SetLineRepresentationforCal(e.Arg1, e.Arg2); };
            Invoke(method);
        }

        private void TRLSubSet_ReflectionTypeToUseChangedEvent(
          object sender, ThreeParamEventArgs<MTEnum.LRXReflectionTypeUse, MTEnum.BandNum, MTEnum.CalNum> e)
        {
            // Arg3 picks the cal's table, which updates the reflection type of band Arg2.
            MethodInvoker method = () => { GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateReflectionType(e.Arg1, e.Arg2); };
            Invoke(method);
        }

        private void TRLSubSet_OpenOffsetLengthChangedEvent(
          object sender, TwoParamEventArgs<double, MTEnum.CalNum> e)
        {
            // The helper picks the Cal A or Cal B box from the cal in Arg2.
            MethodInvoker method = () => { commonFunctions.UpdateOpenOffsetLength(e.Arg1, e.Arg2, openOffsetLengthCalAPE, openOffsetLengthCalBPE); };
            Invoke(method);
        }

        private void TRLSubSet_ShortOffsetLengthChangedEvent(
          object sender, TwoParamEventArgs<double, MTEnum.CalNum> e)
        {
            MethodInvoker method = () => { commonFunctions.UpdateShortOffsetLength(e.Arg1, e.Arg2, shortOffsetLengthCalAPE, shortOffsetLengthCalBPE); };
            Invoke(method);
        }

        private void TRLSubSet_EnforcedPassivityChangedEvent(
          object sender, TwoParamEventArgs<bool, MTEnum.CalNum> e)
        {
            MethodInvoker method = () => { commonFunctions.UpdateEnforcedPassivity(e.Arg1, e.Arg2, passivityCheckBoxCalA, passivityCheckBoxCalB); };
            Invoke(method);
        }

        private void TRLSubSet_NumLineChangedEvent(
          object sender, TwoParamEventArgs<short, MTEnum.CalNum> e)
        {
            MethodInvoker method = () => { GetTRLBandDefTableControlbyCalNum(e.Arg2).UpdateNumberOfBands(e.Arg1); };
            Invoke(method);
        }

        private void TRLSubSet_LineLengthChangedEvent(
          object sender, ThreeParamEventArgs<double, MTEnum.LRXDevicesNum, MTEnum.CalNum> e)
        {
            // Each band has two devices, so integer division of the device value by 2 gives the
            // band. Device values 0 and 1 map to band 0, and device 5 maps to band 2.
            var bandNum = (MTEnum.BandNum)((int)e.Arg2 / 2);
            MethodInvoker method = () => 
                                         {
                                             GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateLineLength(bandNum, Convert.ToDecimal(e.Arg1),
                                                 Convert.ToDouble(dielectricPE.Value));  
                                         };
            Invoke(method);
        }

        private void TRLSubSet_PortSelectionChangedEvent(
         object sender, TwoParamEventArgs<MTEnum.TransmissionPort, MTEnum.CalNum> e)
        {
            MethodInvoker method = () => { UpdatePortSelection(); };
            Invoke(method);
        }

        private void TRLSubSet_NumBandChangedEvent(
          object sender, TwoParamEventArgs<short, MTEnum.CalNum> e)
        {
            // Resizes the band table of the cal in Arg2 to the new band count.
            MethodInvoker method = () => { GetTRLBandDefTableControlbyCalNum(e.Arg2).UpdateNumberOfBands(e.Arg1); };
            Invoke(method);
        }

        private void TRLSubSet_BreakPointFreqChangedEvent(
          object sender, ThreeParamEventArgs<MTEnum.LRXBreakPointBand, double, MTEnum.CalNum> e)
        {
            // Breakpoints are offset by one from bands: breakpoint value 0 updates band value 1,
            // and breakpoint 1 updates band 2.
            var bandNum = (MTEnum.BandNum)((int)e.Arg1 + 1);
            MethodInvoker method = () => { GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateBreakpointFrequency(bandNum, e.Arg2); };
            Invoke(method);
        }
       
        private void TRLSubSet_DeviceTypeChangedEvent(
         object sender, ThreeParamEventArgs<MTEnum.LRXDeviceType, MTEnum.LRXDevicesNum, MTEnum.CalNum> e)
        {
            // Uses the same two-devices-per-band mapping as the line-length handler; for example,
            // device value 3 is band 1.
            var bandNum = (MTEnum.BandNum)((int)e.Arg2 / 2);
            MethodInvoker method = () => { GetTRLBandDefTableControlbyCalNum(e.Arg3).UpdateDeviceType(e.Arg1, bandNum); };
            Invoke(method);
        }
        #endregion
        
        /// <summary>
        /// Disposes the components container when it exists, then lets the base class release the
        /// form.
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
        /// Creates and lays out every control. The starting state is Cal A "1,3", Cal B "2,4", thru
        /// X-Z checked, and Effective Length selected for both cals. The Cal B port group is
        /// disabled, so only Cal A's choice sets the pairs. UpdateMicrostripConnectorInfo later
        /// replaces the fixed microstrip kit list set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.refImpedancePE = new System.Windows.Forms.NumericUpDown();
            this.refImpedanceLabel = new System.Windows.Forms.Label();
            this.fullCalConfigGrpBox = new System.Windows.Forms.GroupBox();
            this.calBPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.twoFourCalB = new System.Windows.Forms.RadioButton();
            this.twoThreeCalB = new System.Windows.Forms.RadioButton();
            this.oneFourCalB = new System.Windows.Forms.RadioButton();
            this.oneThreeCalB = new System.Windows.Forms.RadioButton();
            this.calPortSelectionGrpBox = new System.Windows.Forms.GroupBox();
            this.twoFourCalA = new System.Windows.Forms.RadioButton();
            this.twoThreeCalA = new System.Windows.Forms.RadioButton();
            this.oneFourCalA = new System.Windows.Forms.RadioButton();
            this.oneThreeCalA = new System.Windows.Forms.RadioButton();
            this.thruSelectGrpBox = new System.Windows.Forms.GroupBox();
            this.picturePanel = new System.Windows.Forms.Panel();
            this.swapCalBButton = new System.Windows.Forms.Button();
            this.swapCalAbutton = new System.Windows.Forms.Button();
            this.thruYWCheck = new System.Windows.Forms.CheckBox();
            this.thruYWInfo = new System.Windows.Forms.Button();
            this.thruYZCheck = new System.Windows.Forms.CheckBox();
            this.thruYZInfo = new System.Windows.Forms.Button();
            this.thruXWCheck = new System.Windows.Forms.CheckBox();
            this.thruXWInfo = new System.Windows.Forms.Button();
            this.thruXZCheck = new System.Windows.Forms.CheckBox();
            this.thruXZInfo = new System.Windows.Forms.Button();
            this.portWLabel = new System.Windows.Forms.Label();
            this.portYLabel = new System.Windows.Forms.Label();
            this.portZLabel = new System.Windows.Forms.Label();
            this.portXLabel = new System.Windows.Forms.Label();
            this.picture = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tabCtrllor = new System.Windows.Forms.TabControl();
            this.calATab = new System.Windows.Forms.TabPage();
            this.calAGrpBox = new System.Windows.Forms.GroupBox();
            this.lineRepresentationAGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalA = new System.Windows.Forms.Label();
            this.phyLengthARadioButton = new System.Windows.Forms.RadioButton();
            this.delayARadioButton = new System.Windows.Forms.RadioButton();
            this.lengthARadioButton = new System.Windows.Forms.RadioButton();
            this.restoreDefaultABtn = new System.Windows.Forms.Button();
            this.trlBandDefTableControlCalA = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl();
            this.lastLoadedAGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameATextBox = new System.Windows.Forms.TextBox();
            this.loadAButton = new System.Windows.Forms.Button();
            this.kitNameALabel = new System.Windows.Forms.Label();
            this.saveAButton = new System.Windows.Forms.Button();
            this.reflectionComponentGrpBoxCalA = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalA = new System.Windows.Forms.CheckBox();
            this.shortLikePanelCalA = new System.Windows.Forms.Panel();
            this.shortOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            this.openLikePanelCalA = new System.Windows.Forms.Panel();
            this.openOffsetLengthLabelCalA = new System.Windows.Forms.Label();
            this.openOffsetLengthCalAPE = new System.Windows.Forms.NumericUpDown();
            this.calBTab = new System.Windows.Forms.TabPage();
            this.calBGrpBox = new System.Windows.Forms.GroupBox();
            this.lastLoadedBGrpBox = new System.Windows.Forms.GroupBox();
            this.kitNameBTextBox = new System.Windows.Forms.TextBox();
            this.loadBButton = new System.Windows.Forms.Button();
            this.kitNameBLabel = new System.Windows.Forms.Label();
            this.saveBButton = new System.Windows.Forms.Button();
            this.restoreDefaultBBtn = new System.Windows.Forms.Button();
            this.lineRepresentationBGrpBox = new System.Windows.Forms.GroupBox();
            this.EffectiveLengthNoteCalB = new System.Windows.Forms.Label();
            this.phyLengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.delayBRadioButton = new System.Windows.Forms.RadioButton();
            this.lengthBRadioButton = new System.Windows.Forms.RadioButton();
            this.trlBandDefTableControlCalB = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.TRLBandDefTableControl();
            this.reflectionComponentGrpBoxCalB = new System.Windows.Forms.GroupBox();
            this.passivityCheckBoxCalB = new System.Windows.Forms.CheckBox();
            this.shortLikePanelCalB = new System.Windows.Forms.Panel();
            this.shortOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.shortOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.openLikePanelCalB = new System.Windows.Forms.Panel();
            this.openOffsetLengthLabelCalB = new System.Windows.Forms.Label();
            this.openOffsetLengthCalBPE = new System.Windows.Forms.NumericUpDown();
            this.cancel = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.dielectricPE = new System.Windows.Forms.NumericUpDown();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.microstripInfoButton = new System.Windows.Forms.Button();
            this.microstripKitSel = new System.Windows.Forms.ComboBox();
            this.microstripKitLabel = new System.Windows.Forms.Label();
            this.waveguideCutoffFreqPE = new System.Windows.Forms.NumericUpDown();
            this.waveguideCutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.microstripAndWaveguidePanel = new System.Windows.Forms.Panel();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).BeginInit();
            this.fullCalConfigGrpBox.SuspendLayout();
            this.calBPortSelectionGrpBox.SuspendLayout();
            this.calPortSelectionGrpBox.SuspendLayout();
            this.thruSelectGrpBox.SuspendLayout();
            this.picturePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.tabCtrllor.SuspendLayout();
            this.calATab.SuspendLayout();
            this.calAGrpBox.SuspendLayout();
            this.lineRepresentationAGrpBox.SuspendLayout();
            this.lastLoadedAGrpBox.SuspendLayout();
            this.reflectionComponentGrpBoxCalA.SuspendLayout();
            this.shortLikePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).BeginInit();
            this.openLikePanelCalA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).BeginInit();
            this.calBTab.SuspendLayout();
            this.calBGrpBox.SuspendLayout();
            this.lastLoadedBGrpBox.SuspendLayout();
            this.lineRepresentationBGrpBox.SuspendLayout();
            this.reflectionComponentGrpBoxCalB.SuspendLayout();
            this.shortLikePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).BeginInit();
            this.openLikePanelCalB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveguideCutoffFreqPE)).BeginInit();
            this.microstripAndWaveguidePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.microstripAndWaveguidePanel);
            this.scrollablePanel.Controls.Add(this.dielectricPE);
            this.scrollablePanel.Controls.Add(this.dielectricLabel);
            this.scrollablePanel.Controls.Add(this.cancel);
            this.scrollablePanel.Controls.Add(this.okButton);
            this.scrollablePanel.Controls.Add(this.tabCtrllor);
            this.scrollablePanel.Controls.Add(this.fullCalConfigGrpBox);
            this.scrollablePanel.Controls.Add(this.refImpedanceLabel);
            this.scrollablePanel.Controls.Add(this.refImpedancePE);
            this.scrollablePanel.Size = new System.Drawing.Size(793, 643);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(793, 643);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(793, 668);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // refImpedancePE
            // 
            this.refImpedancePE.DecimalPlaces = 3;
            this.refImpedancePE.Location = new System.Drawing.Point(142, 11);
            this.refImpedancePE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.refImpedancePE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.refImpedancePE.Name = "refImpedancePE";
            this.refImpedancePE.Size = new System.Drawing.Size(77, 20);
            this.refImpedancePE.TabIndex = 2;
            this.refImpedancePE.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // refImpedanceLabel
            // 
            this.refImpedanceLabel.AutoSize = true;
            this.refImpedanceLabel.Location = new System.Drawing.Point(25, 13);
            this.refImpedanceLabel.Name = "refImpedanceLabel";
            this.refImpedanceLabel.Size = new System.Drawing.Size(116, 13);
            this.refImpedanceLabel.TabIndex = 17;
            this.refImpedanceLabel.Text = "Ref Impedance (Ohms)";
            // 
            // fullCalConfigGrpBox
            // 
            this.fullCalConfigGrpBox.Controls.Add(this.calBPortSelectionGrpBox);
            this.fullCalConfigGrpBox.Controls.Add(this.calPortSelectionGrpBox);
            this.fullCalConfigGrpBox.Controls.Add(this.thruSelectGrpBox);
            this.fullCalConfigGrpBox.Location = new System.Drawing.Point(24, 37);
            this.fullCalConfigGrpBox.Name = "fullCalConfigGrpBox";
            this.fullCalConfigGrpBox.Size = new System.Drawing.Size(711, 351);
            this.fullCalConfigGrpBox.TabIndex = 21;
            this.fullCalConfigGrpBox.TabStop = false;
            this.fullCalConfigGrpBox.Text = "Full Four Port Cal Config(Requires 2 two port cals A and B)";
            // 
            // calBPortSelectionGrpBox
            // 
            this.calBPortSelectionGrpBox.Controls.Add(this.twoFourCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.twoThreeCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.oneFourCalB);
            this.calBPortSelectionGrpBox.Controls.Add(this.oneThreeCalB);
            this.calBPortSelectionGrpBox.Enabled = false;
            this.calBPortSelectionGrpBox.Location = new System.Drawing.Point(397, 21);
            this.calBPortSelectionGrpBox.Name = "calBPortSelectionGrpBox";
            this.calBPortSelectionGrpBox.Size = new System.Drawing.Size(301, 43);
            this.calBPortSelectionGrpBox.TabIndex = 2;
            this.calBPortSelectionGrpBox.TabStop = false;
            this.calBPortSelectionGrpBox.Text = "Cal B Ports";
            // 
            // twoFourCalB
            // 
            this.twoFourCalB.AutoSize = true;
            this.twoFourCalB.Checked = true;
            this.twoFourCalB.Location = new System.Drawing.Point(248, 19);
            this.twoFourCalB.Name = "twoFourCalB";
            this.twoFourCalB.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalB.TabIndex = 13;
            this.twoFourCalB.TabStop = true;
            this.twoFourCalB.Text = "2,4";
            this.twoFourCalB.UseVisualStyleBackColor = true;
            // 
            // twoThreeCalB
            // 
            this.twoThreeCalB.AutoSize = true;
            this.twoThreeCalB.Location = new System.Drawing.Point(168, 19);
            this.twoThreeCalB.Name = "twoThreeCalB";
            this.twoThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalB.TabIndex = 15;
            this.twoThreeCalB.Text = "2,3";
            this.twoThreeCalB.UseVisualStyleBackColor = true;
            // 
            // oneFourCalB
            // 
            this.oneFourCalB.AutoSize = true;
            this.oneFourCalB.Location = new System.Drawing.Point(97, 19);
            this.oneFourCalB.Name = "oneFourCalB";
            this.oneFourCalB.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalB.TabIndex = 14;
            this.oneFourCalB.Text = "1,4";
            this.oneFourCalB.UseVisualStyleBackColor = true;
            // 
            // oneThreeCalB
            // 
            this.oneThreeCalB.AutoSize = true;
            this.oneThreeCalB.Location = new System.Drawing.Point(20, 19);
            this.oneThreeCalB.Name = "oneThreeCalB";
            this.oneThreeCalB.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalB.TabIndex = 12;
            this.oneThreeCalB.Text = "1,3";
            this.oneThreeCalB.UseVisualStyleBackColor = true;
            // 
            // calPortSelectionGrpBox
            // 
            this.calPortSelectionGrpBox.Controls.Add(this.twoFourCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.twoThreeCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.oneFourCalA);
            this.calPortSelectionGrpBox.Controls.Add(this.oneThreeCalA);
            this.calPortSelectionGrpBox.Location = new System.Drawing.Point(20, 21);
            this.calPortSelectionGrpBox.Name = "calPortSelectionGrpBox";
            this.calPortSelectionGrpBox.Size = new System.Drawing.Size(306, 43);
            this.calPortSelectionGrpBox.TabIndex = 1;
            this.calPortSelectionGrpBox.TabStop = false;
            this.calPortSelectionGrpBox.Text = "Cal A (Select Two Ports[1-2, 3-4 combos not allowed])";
            // 
            // twoFourCalA
            // 
            this.twoFourCalA.AutoSize = true;
            this.twoFourCalA.Location = new System.Drawing.Point(238, 19);
            this.twoFourCalA.Name = "twoFourCalA";
            this.twoFourCalA.Size = new System.Drawing.Size(40, 17);
            this.twoFourCalA.TabIndex = 9;
            this.twoFourCalA.Text = "2,4";
            this.twoFourCalA.UseVisualStyleBackColor = true;
            this.twoFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // twoThreeCalA
            // 
            this.twoThreeCalA.AutoSize = true;
            this.twoThreeCalA.Location = new System.Drawing.Point(159, 19);
            this.twoThreeCalA.Name = "twoThreeCalA";
            this.twoThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.twoThreeCalA.TabIndex = 11;
            this.twoThreeCalA.Text = "2,3";
            this.twoThreeCalA.UseVisualStyleBackColor = true;
            this.twoThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneFourCalA
            // 
            this.oneFourCalA.AutoSize = true;
            this.oneFourCalA.Location = new System.Drawing.Point(88, 19);
            this.oneFourCalA.Name = "oneFourCalA";
            this.oneFourCalA.Size = new System.Drawing.Size(40, 17);
            this.oneFourCalA.TabIndex = 10;
            this.oneFourCalA.Text = "1,4";
            this.oneFourCalA.UseVisualStyleBackColor = true;
            this.oneFourCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // oneThreeCalA
            // 
            this.oneThreeCalA.AutoSize = true;
            this.oneThreeCalA.Checked = true;
            this.oneThreeCalA.Location = new System.Drawing.Point(12, 19);
            this.oneThreeCalA.Name = "oneThreeCalA";
            this.oneThreeCalA.Size = new System.Drawing.Size(40, 17);
            this.oneThreeCalA.TabIndex = 8;
            this.oneThreeCalA.TabStop = true;
            this.oneThreeCalA.Text = "1,3";
            this.oneThreeCalA.UseVisualStyleBackColor = true;
            this.oneThreeCalA.CheckedChanged += new System.EventHandler(this.CalAPortPair_CheckedChanged);
            // 
            // thruSelectGrpBox
            // 
            this.thruSelectGrpBox.Controls.Add(this.picturePanel);
            this.thruSelectGrpBox.Location = new System.Drawing.Point(20, 68);
            this.thruSelectGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.thruSelectGrpBox.Name = "thruSelectGrpBox";
            this.thruSelectGrpBox.Size = new System.Drawing.Size(678, 273);
            this.thruSelectGrpBox.TabIndex = 1;
            this.thruSelectGrpBox.TabStop = false;
            this.thruSelectGrpBox.Text = "Thru Selection (*Requires at least one more thru)";
            // 
            // picturePanel
            // 
            this.picturePanel.Controls.Add(this.swapCalBButton);
            this.picturePanel.Controls.Add(this.swapCalAbutton);
            this.picturePanel.Controls.Add(this.thruYWCheck);
            this.picturePanel.Controls.Add(this.thruYWInfo);
            this.picturePanel.Controls.Add(this.thruYZCheck);
            this.picturePanel.Controls.Add(this.thruYZInfo);
            this.picturePanel.Controls.Add(this.thruXWCheck);
            this.picturePanel.Controls.Add(this.thruXWInfo);
            this.picturePanel.Controls.Add(this.thruXZCheck);
            this.picturePanel.Controls.Add(this.thruXZInfo);
            this.picturePanel.Controls.Add(this.portWLabel);
            this.picturePanel.Controls.Add(this.portYLabel);
            this.picturePanel.Controls.Add(this.portZLabel);
            this.picturePanel.Controls.Add(this.portXLabel);
            this.picturePanel.Controls.Add(this.picture);
            this.picturePanel.Location = new System.Drawing.Point(94, 22);
            this.picturePanel.Name = "picturePanel";
            this.picturePanel.Size = new System.Drawing.Size(504, 243);
            this.picturePanel.TabIndex = 0;
            // 
            // swapCalBButton
            // 
            this.swapCalBButton.Location = new System.Drawing.Point(210, 210);
            this.swapCalBButton.Name = "swapCalBButton";
            this.swapCalBButton.Size = new System.Drawing.Size(75, 23);
            this.swapCalBButton.TabIndex = 15;
            this.swapCalBButton.Text = "Swap";
            this.swapCalBButton.UseVisualStyleBackColor = true;
            this.swapCalBButton.Click += new System.EventHandler(this.swapCalBButton_Click);
            // 
            // swapCalAbutton
            // 
            this.swapCalAbutton.Location = new System.Drawing.Point(210, 6);
            this.swapCalAbutton.Name = "swapCalAbutton";
            this.swapCalAbutton.Size = new System.Drawing.Size(75, 23);
            this.swapCalAbutton.TabIndex = 14;
            this.swapCalAbutton.Text = "Swap";
            this.swapCalAbutton.UseVisualStyleBackColor = true;
            this.swapCalAbutton.Click += new System.EventHandler(this.swapCalAButton_Click);
            // 
            // thruYWCheck
            // 
            this.thruYWCheck.AutoSize = true;
            this.thruYWCheck.Location = new System.Drawing.Point(412, 89);
            this.thruYWCheck.Name = "thruYWCheck";
            this.thruYWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYWCheck.TabIndex = 12;
            this.thruYWCheck.UseVisualStyleBackColor = true;
            // 
            // thruYWInfo
            // 
            this.thruYWInfo.Location = new System.Drawing.Point(412, 100);
            this.thruYWInfo.Name = "thruYWInfo";
            this.thruYWInfo.Size = new System.Drawing.Size(72, 26);
            this.thruYWInfo.TabIndex = 11;
            this.thruYWInfo.Text = "ThruY-W";
            this.thruYWInfo.UseVisualStyleBackColor = true;
            this.thruYWInfo.Click += new System.EventHandler(this.thruYWInfo_Click);
            // 
            // thruYZCheck
            // 
            this.thruYZCheck.AutoSize = true;
            this.thruYZCheck.Location = new System.Drawing.Point(198, 146);
            this.thruYZCheck.Name = "thruYZCheck";
            this.thruYZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYZCheck.TabIndex = 10;
            this.thruYZCheck.UseVisualStyleBackColor = true;
            // 
            // thruYZInfo
            // 
            this.thruYZInfo.Location = new System.Drawing.Point(210, 146);
            this.thruYZInfo.Name = "thruYZInfo";
            this.thruYZInfo.Size = new System.Drawing.Size(72, 26);
            this.thruYZInfo.TabIndex = 9;
            this.thruYZInfo.Text = "ThruY-Z";
            this.thruYZInfo.UseVisualStyleBackColor = true;
            this.thruYZInfo.Click += new System.EventHandler(this.thruYZInfo_Click);
            // 
            // thruXWCheck
            // 
            this.thruXWCheck.AutoSize = true;
            this.thruXWCheck.Location = new System.Drawing.Point(197, 71);
            this.thruXWCheck.Name = "thruXWCheck";
            this.thruXWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXWCheck.TabIndex = 8;
            this.thruXWCheck.UseVisualStyleBackColor = true;
            // 
            // thruXWInfo
            // 
            this.thruXWInfo.Location = new System.Drawing.Point(210, 71);
            this.thruXWInfo.Name = "thruXWInfo";
            this.thruXWInfo.Size = new System.Drawing.Size(72, 26);
            this.thruXWInfo.TabIndex = 7;
            this.thruXWInfo.Text = "ThruX-W";
            this.thruXWInfo.UseVisualStyleBackColor = true;
            this.thruXWInfo.Click += new System.EventHandler(this.thruXWInfo_Click);
            // 
            // thruXZCheck
            // 
            this.thruXZCheck.AutoSize = true;
            this.thruXZCheck.Checked = true;
            this.thruXZCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thruXZCheck.Location = new System.Drawing.Point(15, 86);
            this.thruXZCheck.Name = "thruXZCheck";
            this.thruXZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXZCheck.TabIndex = 6;
            this.thruXZCheck.UseVisualStyleBackColor = true;
            // 
            // thruXZInfo
            // 
            this.thruXZInfo.Location = new System.Drawing.Point(15, 97);
            this.thruXZInfo.Name = "thruXZInfo";
            this.thruXZInfo.Size = new System.Drawing.Size(72, 26);
            this.thruXZInfo.TabIndex = 5;
            this.thruXZInfo.Text = "ThruX-Z";
            this.thruXZInfo.UseVisualStyleBackColor = true;
            this.thruXZInfo.Click += new System.EventHandler(this.thruXZInfo_Click);
            // 
            // portWLabel
            // 
            this.portWLabel.AutoSize = true;
            this.portWLabel.BackColor = System.Drawing.Color.MediumTurquoise;
            this.portWLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portWLabel.Location = new System.Drawing.Point(380, 196);
            this.portWLabel.Name = "portWLabel";
            this.portWLabel.Size = new System.Drawing.Size(41, 13);
            this.portWLabel.TabIndex = 4;
            this.portWLabel.Text = "Port 4";
            // 
            // portYLabel
            // 
            this.portYLabel.AutoSize = true;
            this.portYLabel.BackColor = System.Drawing.Color.YellowGreen;
            this.portYLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portYLabel.Location = new System.Drawing.Point(380, 32);
            this.portYLabel.Name = "portYLabel";
            this.portYLabel.Size = new System.Drawing.Size(41, 13);
            this.portYLabel.TabIndex = 3;
            this.portYLabel.Text = "Port 3";
            // 
            // portZLabel
            // 
            this.portZLabel.AutoSize = true;
            this.portZLabel.BackColor = System.Drawing.Color.Orange;
            this.portZLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portZLabel.Location = new System.Drawing.Point(78, 196);
            this.portZLabel.Name = "portZLabel";
            this.portZLabel.Size = new System.Drawing.Size(41, 13);
            this.portZLabel.TabIndex = 2;
            this.portZLabel.Text = "Port 2";
            // 
            // portXLabel
            // 
            this.portXLabel.AutoSize = true;
            this.portXLabel.BackColor = System.Drawing.Color.Yellow;
            this.portXLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.portXLabel.Location = new System.Drawing.Point(78, 31);
            this.portXLabel.Name = "portXLabel";
            this.portXLabel.Size = new System.Drawing.Size(41, 13);
            this.portXLabel.TabIndex = 1;
            this.portXLabel.Text = "Port 1";
            // 
            // picture
            // 
            this.picture.Image = global::SolriFen.Properties.Resources.fourPortCalLRLThruPicVerySmall;
            this.picture.Location = new System.Drawing.Point(1, 2);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(500, 239);
            this.picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picture.TabIndex = 0;
            this.picture.TabStop = false;
            // 
            // tabCtrllor
            // 
            this.tabCtrllor.Controls.Add(this.calATab);
            this.tabCtrllor.Controls.Add(this.calBTab);
            this.tabCtrllor.Location = new System.Drawing.Point(24, 394);
            this.tabCtrllor.Name = "tabCtrllor";
            this.tabCtrllor.SelectedIndex = 0;
            this.tabCtrllor.Size = new System.Drawing.Size(720, 554);
            this.tabCtrllor.TabIndex = 19;
            // 
            // calATab
            // 
            this.calATab.Controls.Add(this.calAGrpBox);
            this.calATab.Location = new System.Drawing.Point(4, 22);
            this.calATab.Name = "calATab";
            this.calATab.Padding = new System.Windows.Forms.Padding(3);
            this.calATab.Size = new System.Drawing.Size(712, 528);
            this.calATab.TabIndex = 0;
            this.calATab.Text = "Cal A";
            this.calATab.UseVisualStyleBackColor = true;
            // 
            // calAGrpBox
            // 
            this.calAGrpBox.Controls.Add(this.lineRepresentationAGrpBox);
            this.calAGrpBox.Controls.Add(this.restoreDefaultABtn);
            this.calAGrpBox.Controls.Add(this.trlBandDefTableControlCalA);
            this.calAGrpBox.Controls.Add(this.lastLoadedAGrpBox);
            this.calAGrpBox.Controls.Add(this.reflectionComponentGrpBoxCalA);
            this.calAGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calAGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calAGrpBox.Name = "calAGrpBox";
            this.calAGrpBox.Size = new System.Drawing.Size(706, 522);
            this.calAGrpBox.TabIndex = 26;
            this.calAGrpBox.TabStop = false;
            this.calAGrpBox.Text = "Cal A Config.";
            // 
            // lineRepresentationAGrpBox
            // 
            this.lineRepresentationAGrpBox.Controls.Add(this.EffectiveLengthNoteCalA);
            this.lineRepresentationAGrpBox.Controls.Add(this.phyLengthARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.delayARadioButton);
            this.lineRepresentationAGrpBox.Controls.Add(this.lengthARadioButton);
            this.lineRepresentationAGrpBox.Location = new System.Drawing.Point(14, 19);
            this.lineRepresentationAGrpBox.Name = "lineRepresentationAGrpBox";
            this.lineRepresentationAGrpBox.Size = new System.Drawing.Size(677, 49);
            this.lineRepresentationAGrpBox.TabIndex = 31;
            this.lineRepresentationAGrpBox.TabStop = false;
            this.lineRepresentationAGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalA
            // 
            this.EffectiveLengthNoteCalA.AutoSize = true;
            this.EffectiveLengthNoteCalA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EffectiveLengthNoteCalA.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNoteCalA.Location = new System.Drawing.Point(12, 32);
            this.EffectiveLengthNoteCalA.Name = "EffectiveLengthNoteCalA";
            this.EffectiveLengthNoteCalA.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNoteCalA.TabIndex = 8;
            this.EffectiveLengthNoteCalA.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNoteCalA.Visible = false;
            // 
            // phyLengthARadioButton
            // 
            this.phyLengthARadioButton.AutoSize = true;
            this.phyLengthARadioButton.Location = new System.Drawing.Point(396, 17);
            this.phyLengthARadioButton.Name = "phyLengthARadioButton";
            this.phyLengthARadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthARadioButton.TabIndex = 5;
            this.phyLengthARadioButton.Text = "Physical Length";
            this.phyLengthARadioButton.UseVisualStyleBackColor = true;
            this.phyLengthARadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // delayARadioButton
            // 
            this.delayARadioButton.AutoSize = true;
            this.delayARadioButton.Location = new System.Drawing.Point(237, 17);
            this.delayARadioButton.Name = "delayARadioButton";
            this.delayARadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayARadioButton.TabIndex = 4;
            this.delayARadioButton.Text = "Delay";
            this.delayARadioButton.UseVisualStyleBackColor = true;
            this.delayARadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthARadioButton
            // 
            this.lengthARadioButton.AutoSize = true;
            this.lengthARadioButton.Checked = true;
            this.lengthARadioButton.Location = new System.Drawing.Point(17, 17);
            this.lengthARadioButton.Name = "lengthARadioButton";
            this.lengthARadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthARadioButton.TabIndex = 3;
            this.lengthARadioButton.TabStop = true;
            this.lengthARadioButton.Text = "Effective Length";
            this.lengthARadioButton.UseVisualStyleBackColor = true;
            this.lengthARadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // restoreDefaultABtn
            // 
            this.restoreDefaultABtn.Location = new System.Drawing.Point(431, 469);
            this.restoreDefaultABtn.Name = "restoreDefaultABtn";
            this.restoreDefaultABtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultABtn.TabIndex = 28;
            this.restoreDefaultABtn.Text = "Restore Defaults";
            this.restoreDefaultABtn.UseVisualStyleBackColor = true;
            this.restoreDefaultABtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // trlBandDefTableControlCalA
            // 
            this.trlBandDefTableControlCalA.Location = new System.Drawing.Point(11, 74);
            this.trlBandDefTableControlCalA.MicrostripKitId =
                AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.TenMil;
            this.trlBandDefTableControlCalA.Name = "trlBandDefTableControlCalA";
            this.trlBandDefTableControlCalA.Size = new System.Drawing.Size(693, 322);
            this.trlBandDefTableControlCalA.TabIndex = 21;
            // 
            // lastLoadedAGrpBox
            // 
            this.lastLoadedAGrpBox.Controls.Add(this.kitNameATextBox);
            this.lastLoadedAGrpBox.Controls.Add(this.loadAButton);
            this.lastLoadedAGrpBox.Controls.Add(this.kitNameALabel);
            this.lastLoadedAGrpBox.Controls.Add(this.saveAButton);
            this.lastLoadedAGrpBox.Location = new System.Drawing.Point(14, 452);
            this.lastLoadedAGrpBox.Name = "lastLoadedAGrpBox";
            this.lastLoadedAGrpBox.Size = new System.Drawing.Size(374, 61);
            this.lastLoadedAGrpBox.TabIndex = 27;
            this.lastLoadedAGrpBox.TabStop = false;
            this.lastLoadedAGrpBox.Text = "Last Loaded Kit Name";
            // 
            // kitNameATextBox
            // 
            this.kitNameATextBox.Location = new System.Drawing.Point(6, 25);
            this.kitNameATextBox.MaxLength = 64;
            this.kitNameATextBox.Name = "kitNameATextBox";
            this.kitNameATextBox.Size = new System.Drawing.Size(161, 20);
            this.kitNameATextBox.TabIndex = 21;
            // 
            // loadAButton
            // 
            this.loadAButton.Location = new System.Drawing.Point(269, 15);
            this.loadAButton.Name = "loadAButton";
            this.loadAButton.Size = new System.Drawing.Size(90, 35);
            this.loadAButton.TabIndex = 7;
            this.loadAButton.Text = "Load Kit";
            this.loadAButton.UseVisualStyleBackColor = true;
            this.loadAButton.Click += new System.EventHandler(this.loadCalButton_Click);
            // 
            // kitNameALabel
            // 
            this.kitNameALabel.AutoSize = true;
            this.kitNameALabel.Location = new System.Drawing.Point(-1, -35);
            this.kitNameALabel.Name = "kitNameALabel";
            this.kitNameALabel.Size = new System.Drawing.Size(112, 13);
            this.kitNameALabel.TabIndex = 21;
            this.kitNameALabel.Text = "Last Loaded Kit Name";
            // 
            // saveAButton
            // 
            this.saveAButton.Location = new System.Drawing.Point(173, 15);
            this.saveAButton.Name = "saveAButton";
            this.saveAButton.Size = new System.Drawing.Size(90, 35);
            this.saveAButton.TabIndex = 8;
            this.saveAButton.Text = "Save Kit";
            this.saveAButton.UseVisualStyleBackColor = true;
            this.saveAButton.Click += new System.EventHandler(this.saveCalButton_Click);
            // 
            // reflectionComponentGrpBoxCalA
            // 
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.passivityCheckBoxCalA);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.shortLikePanelCalA);
            this.reflectionComponentGrpBoxCalA.Controls.Add(this.openLikePanelCalA);
            this.reflectionComponentGrpBoxCalA.Location = new System.Drawing.Point(14, 394);
            this.reflectionComponentGrpBoxCalA.Name = "reflectionComponentGrpBoxCalA";
            this.reflectionComponentGrpBoxCalA.Size = new System.Drawing.Size(677, 53);
            this.reflectionComponentGrpBoxCalA.TabIndex = 27;
            this.reflectionComponentGrpBoxCalA.TabStop = false;
            this.reflectionComponentGrpBoxCalA.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first " +
                "Line)";
            // 
            // passivityCheckBoxCalA
            // 
            this.passivityCheckBoxCalA.AutoSize = true;
            this.passivityCheckBoxCalA.Location = new System.Drawing.Point(9, 23);
            this.passivityCheckBoxCalA.Name = "passivityCheckBoxCalA";
            this.passivityCheckBoxCalA.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBoxCalA.TabIndex = 46;
            this.passivityCheckBoxCalA.Text = "Enforce Passivity";
            this.passivityCheckBoxCalA.UseVisualStyleBackColor = true;
            // 
            // shortLikePanelCalA
            // 
            this.shortLikePanelCalA.Controls.Add(this.shortOffsetLengthCalAPE);
            this.shortLikePanelCalA.Controls.Add(this.shortOffsetLengthLabelCalA);
            this.shortLikePanelCalA.Location = new System.Drawing.Point(396, 13);
            this.shortLikePanelCalA.Name = "shortLikePanelCalA";
            this.shortLikePanelCalA.Size = new System.Drawing.Size(255, 32);
            this.shortLikePanelCalA.TabIndex = 25;
            // 
            // shortOffsetLengthCalAPE
            // 
            this.shortOffsetLengthCalAPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalAPE.Location = new System.Drawing.Point(162, 8);
            this.shortOffsetLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthCalAPE.Name = "shortOffsetLengthCalAPE";
            this.shortOffsetLengthCalAPE.Size = new System.Drawing.Size(89, 20);
            this.shortOffsetLengthCalAPE.TabIndex = 22;
            // 
            // shortOffsetLengthLabelCalA
            // 
            this.shortOffsetLengthLabelCalA.AutoSize = true;
            this.shortOffsetLengthLabelCalA.Location = new System.Drawing.Point(3, 10);
            this.shortOffsetLengthLabelCalA.Name = "shortOffsetLengthLabelCalA";
            this.shortOffsetLengthLabelCalA.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabelCalA.TabIndex = 21;
            this.shortOffsetLengthLabelCalA.Text = "Short-like Offset Length (mm)";
            // 
            // openLikePanelCalA
            // 
            this.openLikePanelCalA.Controls.Add(this.openOffsetLengthLabelCalA);
            this.openLikePanelCalA.Controls.Add(this.openOffsetLengthCalAPE);
            this.openLikePanelCalA.Location = new System.Drawing.Point(121, 13);
            this.openLikePanelCalA.Name = "openLikePanelCalA";
            this.openLikePanelCalA.Size = new System.Drawing.Size(255, 32);
            this.openLikePanelCalA.TabIndex = 24;
            // 
            // openOffsetLengthLabelCalA
            // 
            this.openOffsetLengthLabelCalA.AutoSize = true;
            this.openOffsetLengthLabelCalA.Location = new System.Drawing.Point(8, 11);
            this.openOffsetLengthLabelCalA.Name = "openOffsetLengthLabelCalA";
            this.openOffsetLengthLabelCalA.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabelCalA.TabIndex = 19;
            this.openOffsetLengthLabelCalA.Text = "Open-like Offset Length (mm)";
            // 
            // openOffsetLengthCalAPE
            // 
            this.openOffsetLengthCalAPE.DecimalPlaces = 4;
            this.openOffsetLengthCalAPE.Location = new System.Drawing.Point(164, 8);
            this.openOffsetLengthCalAPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthCalAPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthCalAPE.Name = "openOffsetLengthCalAPE";
            this.openOffsetLengthCalAPE.Size = new System.Drawing.Size(89, 20);
            this.openOffsetLengthCalAPE.TabIndex = 20;
            // 
            // calBTab
            // 
            this.calBTab.Controls.Add(this.calBGrpBox);
            this.calBTab.Location = new System.Drawing.Point(4, 22);
            this.calBTab.Name = "calBTab";
            this.calBTab.Padding = new System.Windows.Forms.Padding(3);
            this.calBTab.Size = new System.Drawing.Size(712, 528);
            this.calBTab.TabIndex = 1;
            this.calBTab.Text = "Cal B";
            this.calBTab.UseVisualStyleBackColor = true;
            // 
            // calBGrpBox
            // 
            this.calBGrpBox.Controls.Add(this.lastLoadedBGrpBox);
            this.calBGrpBox.Controls.Add(this.restoreDefaultBBtn);
            this.calBGrpBox.Controls.Add(this.lineRepresentationBGrpBox);
            this.calBGrpBox.Controls.Add(this.trlBandDefTableControlCalB);
            this.calBGrpBox.Controls.Add(this.reflectionComponentGrpBoxCalB);
            this.calBGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calBGrpBox.Location = new System.Drawing.Point(3, 3);
            this.calBGrpBox.Name = "calBGrpBox";
            this.calBGrpBox.Size = new System.Drawing.Size(706, 522);
            this.calBGrpBox.TabIndex = 27;
            this.calBGrpBox.TabStop = false;
            this.calBGrpBox.Text = "Cal B Config.";
            // 
            // lastLoadedBGrpBox
            // 
            this.lastLoadedBGrpBox.Controls.Add(this.kitNameBTextBox);
            this.lastLoadedBGrpBox.Controls.Add(this.loadBButton);
            this.lastLoadedBGrpBox.Controls.Add(this.kitNameBLabel);
            this.lastLoadedBGrpBox.Controls.Add(this.saveBButton);
            this.lastLoadedBGrpBox.Location = new System.Drawing.Point(14, 452);
            this.lastLoadedBGrpBox.Name = "lastLoadedBGrpBox";
            this.lastLoadedBGrpBox.Size = new System.Drawing.Size(374, 61);
            this.lastLoadedBGrpBox.TabIndex = 40;
            this.lastLoadedBGrpBox.TabStop = false;
            this.lastLoadedBGrpBox.Text = "Last Loaded Kit Name";
            // 
            // kitNameBTextBox
            // 
            this.kitNameBTextBox.Location = new System.Drawing.Point(6, 25);
            this.kitNameBTextBox.MaxLength = 64;
            this.kitNameBTextBox.Name = "kitNameBTextBox";
            this.kitNameBTextBox.Size = new System.Drawing.Size(161, 20);
            this.kitNameBTextBox.TabIndex = 21;
            // 
            // loadBButton
            // 
            this.loadBButton.Location = new System.Drawing.Point(269, 15);
            this.loadBButton.Name = "loadBButton";
            this.loadBButton.Size = new System.Drawing.Size(90, 35);
            this.loadBButton.TabIndex = 7;
            this.loadBButton.Text = "Load Kit";
            this.loadBButton.UseVisualStyleBackColor = true;
            this.loadBButton.Click += new System.EventHandler(this.loadCalButton_Click);
            // 
            // kitNameBLabel
            // 
            this.kitNameBLabel.AutoSize = true;
            this.kitNameBLabel.Location = new System.Drawing.Point(-1, -35);
            this.kitNameBLabel.Name = "kitNameBLabel";
            this.kitNameBLabel.Size = new System.Drawing.Size(112, 13);
            this.kitNameBLabel.TabIndex = 21;
            this.kitNameBLabel.Text = "Last Loaded Kit Name";
            // 
            // saveBButton
            // 
            this.saveBButton.Location = new System.Drawing.Point(173, 15);
            this.saveBButton.Name = "saveBButton";
            this.saveBButton.Size = new System.Drawing.Size(90, 35);
            this.saveBButton.TabIndex = 8;
            this.saveBButton.Text = "Save Kit";
            this.saveBButton.UseVisualStyleBackColor = true;
            this.saveBButton.Click += new System.EventHandler(this.saveCalButton_Click);
            // 
            // restoreDefaultBBtn
            // 
            this.restoreDefaultBBtn.Location = new System.Drawing.Point(431, 469);
            this.restoreDefaultBBtn.Name = "restoreDefaultBBtn";
            this.restoreDefaultBBtn.Size = new System.Drawing.Size(115, 35);
            this.restoreDefaultBBtn.TabIndex = 39;
            this.restoreDefaultBBtn.Text = "Restore Defaults";
            this.restoreDefaultBBtn.UseVisualStyleBackColor = true;
            this.restoreDefaultBBtn.Click += new System.EventHandler(this.restoreDefaultBtn_Click);
            // 
            // lineRepresentationBGrpBox
            // 
            this.lineRepresentationBGrpBox.Controls.Add(this.EffectiveLengthNoteCalB);
            this.lineRepresentationBGrpBox.Controls.Add(this.phyLengthBRadioButton);
            this.lineRepresentationBGrpBox.Controls.Add(this.delayBRadioButton);
            this.lineRepresentationBGrpBox.Controls.Add(this.lengthBRadioButton);
            this.lineRepresentationBGrpBox.Location = new System.Drawing.Point(14, 19);
            this.lineRepresentationBGrpBox.Name = "lineRepresentationBGrpBox";
            this.lineRepresentationBGrpBox.Size = new System.Drawing.Size(677, 49);
            this.lineRepresentationBGrpBox.TabIndex = 38;
            this.lineRepresentationBGrpBox.TabStop = false;
            this.lineRepresentationBGrpBox.Text = "Line Length Representation";
            // 
            // EffectiveLengthNoteCalB
            // 
            this.EffectiveLengthNoteCalB.AutoSize = true;
            this.EffectiveLengthNoteCalB.ForeColor = System.Drawing.SystemColors.Highlight;
            this.EffectiveLengthNoteCalB.Location = new System.Drawing.Point(12, 33);
            this.EffectiveLengthNoteCalB.Name = "EffectiveLengthNoteCalB";
            this.EffectiveLengthNoteCalB.Size = new System.Drawing.Size(174, 13);
            this.EffectiveLengthNoteCalB.TabIndex = 8;
            this.EffectiveLengthNoteCalB.Text = "(Defined using effective permittivity)";
            this.EffectiveLengthNoteCalB.Visible = false;
            // 
            // phyLengthBRadioButton
            // 
            this.phyLengthBRadioButton.AutoSize = true;
            this.phyLengthBRadioButton.Location = new System.Drawing.Point(344, 19);
            this.phyLengthBRadioButton.Name = "phyLengthBRadioButton";
            this.phyLengthBRadioButton.Size = new System.Drawing.Size(100, 17);
            this.phyLengthBRadioButton.TabIndex = 5;
            this.phyLengthBRadioButton.Text = "Physical Length";
            this.phyLengthBRadioButton.UseVisualStyleBackColor = true;
            this.phyLengthBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // delayBRadioButton
            // 
            this.delayBRadioButton.AutoSize = true;
            this.delayBRadioButton.Location = new System.Drawing.Point(192, 19);
            this.delayBRadioButton.Name = "delayBRadioButton";
            this.delayBRadioButton.Size = new System.Drawing.Size(52, 17);
            this.delayBRadioButton.TabIndex = 4;
            this.delayBRadioButton.Text = "Delay";
            this.delayBRadioButton.UseVisualStyleBackColor = true;
            this.delayBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // lengthBRadioButton
            // 
            this.lengthBRadioButton.AutoSize = true;
            this.lengthBRadioButton.Checked = true;
            this.lengthBRadioButton.Location = new System.Drawing.Point(17, 19);
            this.lengthBRadioButton.Name = "lengthBRadioButton";
            this.lengthBRadioButton.Size = new System.Drawing.Size(103, 17);
            this.lengthBRadioButton.TabIndex = 3;
            this.lengthBRadioButton.TabStop = true;
            this.lengthBRadioButton.Text = "Effective Length";
            this.lengthBRadioButton.UseVisualStyleBackColor = true;
            this.lengthBRadioButton.CheckedChanged += new System.EventHandler(this.lengthRepRadioButton_CheckedChanged);
            // 
            // trlBandDefTableControlCalB
            // 
            this.trlBandDefTableControlCalB.Location = new System.Drawing.Point(11, 74);
            this.trlBandDefTableControlCalB.MicrostripKitId =
                AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.MicrostripKitId.TenMil;
            this.trlBandDefTableControlCalB.Name = "trlBandDefTableControlCalB";
            this.trlBandDefTableControlCalB.Size = new System.Drawing.Size(680, 318);
            this.trlBandDefTableControlCalB.TabIndex = 37;
            // 
            // reflectionComponentGrpBoxCalB
            // 
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.passivityCheckBoxCalB);
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.shortLikePanelCalB);
            this.reflectionComponentGrpBoxCalB.Controls.Add(this.openLikePanelCalB);
            this.reflectionComponentGrpBoxCalB.Location = new System.Drawing.Point(14, 394);
            this.reflectionComponentGrpBoxCalB.Name = "reflectionComponentGrpBoxCalB";
            this.reflectionComponentGrpBoxCalB.Size = new System.Drawing.Size(677, 53);
            this.reflectionComponentGrpBoxCalB.TabIndex = 36;
            this.reflectionComponentGrpBoxCalB.TabStop = false;
            this.reflectionComponentGrpBoxCalB.Text = "Reflection Component(Note:Reflection offset length is referenced from the Ends of first " +
                "Line)";
            // 
            // passivityCheckBoxCalB
            // 
            this.passivityCheckBoxCalB.AutoSize = true;
            this.passivityCheckBoxCalB.Location = new System.Drawing.Point(9, 23);
            this.passivityCheckBoxCalB.Name = "passivityCheckBoxCalB";
            this.passivityCheckBoxCalB.Size = new System.Drawing.Size(107, 17);
            this.passivityCheckBoxCalB.TabIndex = 47;
            this.passivityCheckBoxCalB.Text = "Enforce Passivity";
            this.passivityCheckBoxCalB.UseVisualStyleBackColor = true;
            // 
            // shortLikePanelCalB
            // 
            this.shortLikePanelCalB.Controls.Add(this.shortOffsetLengthCalBPE);
            this.shortLikePanelCalB.Controls.Add(this.shortOffsetLengthLabelCalB);
            this.shortLikePanelCalB.Location = new System.Drawing.Point(396, 13);
            this.shortLikePanelCalB.Name = "shortLikePanelCalB";
            this.shortLikePanelCalB.Size = new System.Drawing.Size(255, 32);
            this.shortLikePanelCalB.TabIndex = 24;
            // 
            // shortOffsetLengthCalBPE
            // 
            this.shortOffsetLengthCalBPE.DecimalPlaces = 4;
            this.shortOffsetLengthCalBPE.Location = new System.Drawing.Point(162, 8);
            this.shortOffsetLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.shortOffsetLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.shortOffsetLengthCalBPE.Name = "shortOffsetLengthCalBPE";
            this.shortOffsetLengthCalBPE.Size = new System.Drawing.Size(89, 20);
            this.shortOffsetLengthCalBPE.TabIndex = 22;
            // 
            // shortOffsetLengthLabelCalB
            // 
            this.shortOffsetLengthLabelCalB.AutoSize = true;
            this.shortOffsetLengthLabelCalB.Location = new System.Drawing.Point(3, 10);
            this.shortOffsetLengthLabelCalB.Name = "shortOffsetLengthLabelCalB";
            this.shortOffsetLengthLabelCalB.Size = new System.Drawing.Size(143, 13);
            this.shortOffsetLengthLabelCalB.TabIndex = 21;
            this.shortOffsetLengthLabelCalB.Text = "Short-like Offset Length (mm)";
            // 
            // openLikePanelCalB
            // 
            this.openLikePanelCalB.Controls.Add(this.openOffsetLengthLabelCalB);
            this.openLikePanelCalB.Controls.Add(this.openOffsetLengthCalBPE);
            this.openLikePanelCalB.Location = new System.Drawing.Point(121, 13);
            this.openLikePanelCalB.Name = "openLikePanelCalB";
            this.openLikePanelCalB.Size = new System.Drawing.Size(255, 32);
            this.openLikePanelCalB.TabIndex = 23;
            // 
            // openOffsetLengthLabelCalB
            // 
            this.openOffsetLengthLabelCalB.AutoSize = true;
            this.openOffsetLengthLabelCalB.Location = new System.Drawing.Point(8, 11);
            this.openOffsetLengthLabelCalB.Name = "openOffsetLengthLabelCalB";
            this.openOffsetLengthLabelCalB.Size = new System.Drawing.Size(144, 13);
            this.openOffsetLengthLabelCalB.TabIndex = 19;
            this.openOffsetLengthLabelCalB.Text = "Open-like Offset Length (mm)";
            // 
            // openOffsetLengthCalBPE
            // 
            this.openOffsetLengthCalBPE.DecimalPlaces = 4;
            this.openOffsetLengthCalBPE.Location = new System.Drawing.Point(164, 8);
            this.openOffsetLengthCalBPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.openOffsetLengthCalBPE.Minimum = new decimal(new int[] {
            1410065408,
            2,
            0,
            -2147483648});
            this.openOffsetLengthCalBPE.Name = "openOffsetLengthCalBPE";
            this.openOffsetLengthCalBPE.Size = new System.Drawing.Size(89, 20);
            this.openOffsetLengthCalBPE.TabIndex = 20;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(382, 958);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(90, 35);
            this.cancel.TabIndex = 30;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(285, 958);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(90, 35);
            this.okButton.TabIndex = 29;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // dielectricPE
            // 
            this.dielectricPE.DecimalPlaces = 6;
            this.dielectricPE.Location = new System.Drawing.Point(315, 11);
            this.dielectricPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.dielectricPE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(89, 20);
            this.dielectricPE.TabIndex = 114;
            this.dielectricPE.Value = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(261, 13);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 115;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // microstripInfoButton
            // 
            this.microstripInfoButton.Location = new System.Drawing.Point(225, 3);
            this.microstripInfoButton.Name = "microstripInfoButton";
            this.microstripInfoButton.Size = new System.Drawing.Size(91, 23);
            this.microstripInfoButton.TabIndex = 38;
            this.microstripInfoButton.Text = "Microstrip Info";
            this.microstripInfoButton.UseVisualStyleBackColor = true;
            this.microstripInfoButton.Click += new System.EventHandler(this.microstripInfoButton_Click);
            // 
            // microstripKitSel
            // 
            this.microstripKitSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.microstripKitSel.FormattingEnabled = true;
            this.microstripKitSel.Items.AddRange(new object[] {
            "10 Mil Kit",
            "15 Mil Kit",
            "25 Mil Kit",
            "User Defined 1",
            "User Defined 2",
            "User Defined 3",
            "User Defined 4",
            "User Defined 5",
            "User Defined 6",
            "User Defined 7",
            "User Defined 8"});
            this.microstripKitSel.Location = new System.Drawing.Point(88, 4);
            this.microstripKitSel.Name = "microstripKitSel";
            this.microstripKitSel.Size = new System.Drawing.Size(119, 21);
            this.microstripKitSel.TabIndex = 37;
            this.microstripKitSel.SelectedIndexChanged += new System.EventHandler(this.MicrostripKitSel_SelectedIndexChanged);
            // 
            // microstripKitLabel
            // 
            this.microstripKitLabel.AutoSize = true;
            this.microstripKitLabel.Location = new System.Drawing.Point(15, 8);
            this.microstripKitLabel.Name = "microstripKitLabel";
            this.microstripKitLabel.Size = new System.Drawing.Size(67, 13);
            this.microstripKitLabel.TabIndex = 36;
            this.microstripKitLabel.Text = "Microstrip Kit";
            // 
            // waveguideCutoffFreqPE
            // 
            this.waveguideCutoffFreqPE.DecimalPlaces = 9;
            this.waveguideCutoffFreqPE.Location = new System.Drawing.Point(137, 4);
            this.waveguideCutoffFreqPE.Maximum = new decimal(new int[] {
            1410065408,
            2,
            0,
            0});
            this.waveguideCutoffFreqPE.Name = "waveguideCutoffFreqPE";
            this.waveguideCutoffFreqPE.Size = new System.Drawing.Size(89, 20);
            this.waveguideCutoffFreqPE.TabIndex = 118;
            // 
            // waveguideCutoffFrequencyLabel
            // 
            this.waveguideCutoffFrequencyLabel.AutoSize = true;
            this.waveguideCutoffFrequencyLabel.Location = new System.Drawing.Point(18, 8);
            this.waveguideCutoffFrequencyLabel.Name = "waveguideCutoffFrequencyLabel";
            this.waveguideCutoffFrequencyLabel.Size = new System.Drawing.Size(118, 13);
            this.waveguideCutoffFrequencyLabel.TabIndex = 119;
            this.waveguideCutoffFrequencyLabel.Text = "Cutoff frequency (GHz) ";
            // 
            // microstripAndWaveguidePanel
            // 
            this.microstripAndWaveguidePanel.Controls.Add(this.waveguideCutoffFreqPE);
            this.microstripAndWaveguidePanel.Controls.Add(this.microstripInfoButton);
            this.microstripAndWaveguidePanel.Controls.Add(this.microstripKitLabel);
            this.microstripAndWaveguidePanel.Controls.Add(this.waveguideCutoffFrequencyLabel);
            this.microstripAndWaveguidePanel.Controls.Add(this.microstripKitSel);
            this.microstripAndWaveguidePanel.Location = new System.Drawing.Point(430, 5);
            this.microstripAndWaveguidePanel.Name = "microstripAndWaveguidePanel";
            this.microstripAndWaveguidePanel.Size = new System.Drawing.Size(317, 29);
            this.microstripAndWaveguidePanel.TabIndex = 120;
            // 
            // FourPortCalTRLDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 668);
            this.Name = "FourPortCalTRLDlg";
            this.Text = "Four Port Cal Setup(LRL/LRM, Coaxial)";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refImpedancePE)).EndInit();
            this.fullCalConfigGrpBox.ResumeLayout(false);
            this.calBPortSelectionGrpBox.ResumeLayout(false);
            this.calBPortSelectionGrpBox.PerformLayout();
            this.calPortSelectionGrpBox.ResumeLayout(false);
            this.calPortSelectionGrpBox.PerformLayout();
            this.thruSelectGrpBox.ResumeLayout(false);
            this.picturePanel.ResumeLayout(false);
            this.picturePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.tabCtrllor.ResumeLayout(false);
            this.calATab.ResumeLayout(false);
            this.calAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.ResumeLayout(false);
            this.lineRepresentationAGrpBox.PerformLayout();
            this.lastLoadedAGrpBox.ResumeLayout(false);
            this.lastLoadedAGrpBox.PerformLayout();
            this.reflectionComponentGrpBoxCalA.ResumeLayout(false);
            this.reflectionComponentGrpBoxCalA.PerformLayout();
            this.shortLikePanelCalA.ResumeLayout(false);
            this.shortLikePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalAPE)).EndInit();
            this.openLikePanelCalA.ResumeLayout(false);
            this.openLikePanelCalA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalAPE)).EndInit();
            this.calBTab.ResumeLayout(false);
            this.calBGrpBox.ResumeLayout(false);
            this.lastLoadedBGrpBox.ResumeLayout(false);
            this.lastLoadedBGrpBox.PerformLayout();
            this.lineRepresentationBGrpBox.ResumeLayout(false);
            this.lineRepresentationBGrpBox.PerformLayout();
            this.reflectionComponentGrpBoxCalB.ResumeLayout(false);
            this.reflectionComponentGrpBoxCalB.PerformLayout();
            this.shortLikePanelCalB.ResumeLayout(false);
            this.shortLikePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shortOffsetLengthCalBPE)).EndInit();
            this.openLikePanelCalB.ResumeLayout(false);
            this.openLikePanelCalB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.openOffsetLengthCalBPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dielectricPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waveguideCutoffFreqPE)).EndInit();
            this.microstripAndWaveguidePanel.ResumeLayout(false);
            this.microstripAndWaveguidePanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
