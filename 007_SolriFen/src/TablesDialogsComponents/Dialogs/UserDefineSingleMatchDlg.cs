/*
 * Shows an editing dialog for one port's match standard, which the user defines either as a
 * circuit model (resistance, line impedance, line length, capacitance, inductance and higher
 * polynomial terms) or as an S1P file. SubscribeEvents(true) hooks the load model's change events
 * and the port's electrical line delta event, then InitializeThisForm fills the controls from the
 * model. Model events arrive through Invoke, so the matching controls are updated on the UI
 * thread. On OK, UpdateThisForm either copies the S1P file locally through MTCalibrator and stores
 * the new path, or converts the text boxes from fF, pH and mm back into farads, henrys and meters
 * on the model. LoadMatch, PolyLoad and PolyLoadTerm are shared by these steps; PolyLoad is
 * rebuilt at each initialization and cleared after a successful OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This class defines the user defined load match dialog
    /// </summary>
    public class UserDefineSingleMatchDlg :
                                                    BaseCalKitDialogControl
    {
        #region private fields / properities

        /// <summary>
        /// Readonly calibration method, fixed by whichever constructor runs.
        /// </summary>
        private readonly MTEnum.CalMethod calMethod;

        /// <summary>
        /// The underline load match(broad band model)
        /// </summary>
        private ILoadModel loadMatch;
        /// <summary>
        /// Cal num
        /// </summary>
        private MTEnum.CalNum calNum = MTEnum.CalNum.Primary; // default to Primary, but have to be set externally
        /// <summary>
        /// Default to PORT1
        /// </summary>
        private MTEnum.PortNumberEnum portNum = MTEnum.PortNumberEnum.PORT1;

        /// <summary>
        /// This is the current selectedPort in the cal pair
        /// </summary>
        private MTEnum.PortNumberEnum selectedPort = MTEnum.PortNumberEnum.PORT1;

        /// <summary>
        /// The poly load dialog box
        /// </summary>
        private PolynomialLoadTerms polyLoadTerms = null;

        /// <summary>
        /// Electrical line delta in degrees; set by the constructor, copied into the control by
        /// InitializeThisForm, and overwritten from the control only when OK is pressed.
        /// </summary>
        private double electricalLineDelta;

        /// <summary>
        ///  polynomial term class
        /// </summary>
        private IPolyload polyLoad = null;
        /// <summary>
        /// Wraps LoadMatch. It is created in InitializeThisForm, updated by the polynomial editor,
        /// and copied into the model by UpdateLoadModel only when PolyLoadTerm is also non-null.
        /// </summary>
        internal IPolyload PolyLoad
        {
            get { return polyLoad; }
            set { polyLoad = value; }
        }


        /// <summary>
        /// Non-null only after the polynomial editor has been opened since the last
        /// InitializeThisForm. UpdateLoadModel uses this as the signal to copy the higher-order
        /// terms.
        /// </summary>
        private PolynomialLoadTerms PolyLoadTerm
        {
            get { return polyLoadTerms; }
            set { polyLoadTerms = value; }
        }

        /// <summary>
        /// The setter also retitles BBLoadGroupBox, so the title follows the port. SubscribeEvents
        /// uses Port as the key into MSSSTParams.PortConnectors, so it must be set before events
        /// are subscribed.
        /// </summary>
        private MTEnum.PortNumberEnum Port
        {
            get { return portNum; }
            set
            {
                portNum = value;
                BBLoadGroupBox.Text = GetAppropriatePortLO(value);
            }
        }

        /// <summary>
        /// Maps a port to its group box title; any value other than PORT1 to PORT4 falls back to
        /// "Port 1 Match".
        /// </summary>
        private string GetAppropriatePortLO(MTEnum.PortNumberEnum p)
        {
            string names = "Port 1 Match"; // default to Port 1
            switch (p)
            {
                case MTEnum.PortNumberEnum.PORT1:
                    names = "Port 1 Match";
                    break;
                case MTEnum.PortNumberEnum.PORT2:
                    names = "Port 2 Match";
                    break;
                case MTEnum.PortNumberEnum.PORT3:
                    names = "Port 3 Match";
                    break;
                case MTEnum.PortNumberEnum.PORT4:
                    names = "Port 4 Match";
                    break;
            }
            return names;
        }

        /// <summary>
        /// the selected port, this is the port being calibrated
        /// </summary>
        public MTEnum.PortNumberEnum SelectedPort
        {
            get
            {
                return selectedPort;
            }

            set
            {
                // Writes both selectedPort and Port, so the two match when set this way. The
                // constructors set only Port, which leaves selectedPort at its PORT1 default until
                // this setter runs.
                selectedPort = value;
                Port = value;
            }
        }

        /// <summary>
        /// The cal num property
        /// </summary>
        private MTEnum.CalNum CalNum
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
        /// Goes through SelectedPort so the group title and the Port used by SubscribeEvents change
        /// along with it.
        /// </summary>
        public void SetPortNumAndCalNum(MTEnum.PortNumberEnum p, MTEnum.CalNum calNum)
        {
            SelectedPort = p;
            CalNum = calNum;
        }


        /// <summary>
        /// The loadMatch property
        /// </summary>
        public ILoadModel LoadMatch
        {
            get { return loadMatch; }
            set { loadMatch = value; }
        }
        
        /// <summary>
        /// Holds the value captured on OK; after Cancel it still holds the constructor value.
        /// </summary>
        public double ElectricalLineDelta
        {
            get { return electricalLineDelta; }
            internal set { electricalLineDelta = value; }
        }

        /// <summary>
        /// Clamps the entry to MTConstants' minimum and maximum when focus leaves, on top of the
        /// control's own Minimum and Maximum.
        /// </summary>
        void electricalLineDeltaPE_Leave(object sender, EventArgs e)
        {
            if (ElectricalLineDeltaPE.Value < (decimal)MTConstants.ElectricalLineMinDelta)
                ElectricalLineDeltaPE.Value = (decimal)MTConstants.ElectricalLineMinDelta;
            else if (ElectricalLineDeltaPE.Value > (decimal)MTConstants.ElectricalLineMaxDelta)
                ElectricalLineDeltaPE.Value = (decimal) MTConstants.ElectricalLineMaxDelta;
        }
        #endregion private fields / properities

        /// <summary>
        /// Constructs the dialog for the given cal method and port
        /// </summary>
        public UserDefineSingleMatchDlg(MTEnum.CalMethod method, MTEnum.PortNumberEnum port, double electricalLineDelta)
        {
            
            // Must run first, because every following line touches controls that it creates.
            InitializeComponent();

            ElectricalLineDelta = electricalLineDelta;

            // Replaces the designer's "(Ohms)" label text with the omega symbol.
            LoadResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
            LoadImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";

            // Only enables these controls; whether the S1P buttons are visible is decided later by
            // SetDefineLoad.
            LoadFileRadioButton.Enabled = true;
            LoadS1PButton.Enabled = true;
            LoadFileViewS1PButton.Enabled = true;            
                    
            // This constructor takes no model, so LoadMatch must be assigned through the public
            // property before SubscribeEvents runs, since that method dereferences it.
            LoadMatch = loadMatch;
            ElectricalLineDeltaGrpBox.Visible = true;

            // Set after InitializeComponent because the Port setter writes BBLoadGroupBox.Text.
            Port= port;
            calMethod = method;
        }

        /// <summary>
        /// Same setup as the other constructor, but the load model is supplied directly.
        /// </summary>
        public UserDefineSingleMatchDlg(ILoadModel match,MTEnum.CalMethod method, MTEnum.PortNumberEnum port, double electricalLineDelta)
        {
            InitializeComponent();

            ElectricalLineDelta = electricalLineDelta;

            LoadResistanceLabel.Text = "R (" + Terminator.GreekOmega + ")";
            LoadImpedanceLabel.Text = "Z0 (" + Terminator.GreekOmega + ")";

            LoadFileRadioButton.Enabled = true;
            LoadS1PButton.Enabled = true;
            LoadFileViewS1PButton.Enabled = true;
            
            LoadMatch = match;
            
            Port = port;
            ElectricalLineDeltaGrpBox.Visible = true;

            calMethod = method;
        }

        /// <summary>
        /// Subscribe/Unsubscribe to events
        /// </summary>
        /// <param name="subscribe">true to subscribe, false to un-subscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, for both subscribe and unsubscribe.
            base.SubscribeEvents(subscribe);
            
            // Looked up from Port on every call, so Port must not change between subscribing and
            // unsubscribing, or the removal would target another port's match info.
            IMSSSTMatchModel mssstMatchModel = MTCalibrator.MSSSTParams.PortConnectors[this.Port].MatchInfo;

            // Subscribing also triggers InitializeThisForm, so the controls are filled only once
            // the handlers are attached.
            if (subscribe)
            {
                this.LoadMatch.CapacitanceChangeEvent += new EventHandler<ThreeParamEventArgs<double, int, int>>(LoadMatch_CapacitanceChangeEvent);
                this.LoadMatch.ImpedanceChangeEvent += new EventHandler<TwoParamEventArgs<double, int>>(LoadMatch_ImpedanceChangeEvent);
                this.LoadMatch.InductanceChangeEvent += new EventHandler<ThreeParamEventArgs<double, int, int>>(LoadMatch_InductanceChangeEvent);
                this.LoadMatch.LengthChangeEvent += new EventHandler<ThreeParamEventArgs<double, int, int>>(LoadMatch_LengthChangeEvent);
                this.LoadMatch.ResistanceChangeEvent += new EventHandler<TwoParamEventArgs<double, int>>(LoadMatch_ResistanceChangeEvent);
                mssstMatchModel.ElectricalLineDeltaChangedEvent += new EventHandler<OneParamEventArg<double>>(mssstMatchModel_ElectricalLineDeltaChangedEvent);

                // Now update the UI
                InitializeThisForm();
            }
            else
            {
                // Removing with a new delegate works because delegates compare equal on target and
                // method. LoadMatch must still be the same instance that was subscribed.
                this.LoadMatch.CapacitanceChangeEvent -= new EventHandler<ThreeParamEventArgs<double, int, int>>(LoadMatch_CapacitanceChangeEvent);
                this.LoadMatch.ImpedanceChangeEvent -= new EventHandler<TwoParamEventArgs<double, int>>(LoadMatch_ImpedanceChangeEvent);
                this.LoadMatch.InductanceChangeEvent -= new EventHandler<ThreeParamEventArgs<double, int, int>>(LoadMatch_InductanceChangeEvent);
                this.LoadMatch.LengthChangeEvent -= new EventHandler<ThreeParamEventArgs<double, int, int>>(LoadMatch_LengthChangeEvent);
                this.LoadMatch.ResistanceChangeEvent -= new EventHandler<TwoParamEventArgs<double, int>>(LoadMatch_ResistanceChangeEvent);
                mssstMatchModel.ElectricalLineDeltaChangedEvent -= new EventHandler<OneParamEventArg<double>>(mssstMatchModel_ElectricalLineDeltaChangedEvent);
            }
        }

        void mssstMatchModel_ElectricalLineDeltaChangedEvent(object sender, OneParamEventArg<double> e)
        {
            // Invoke runs the update on the UI thread and blocks the raising thread until it
            // finishes; it needs the window handle to exist.
            this.Invoke((MethodInvoker)delegate()
            {
                UpdateElectricalLineDelta(e.Arg1);  
            });
        }

        /// <summary>
        /// This is our capacitance changed event
        /// </summary>
        private void LoadMatch_CapacitanceChangeEvent(object sender, ThreeParamEventArgs<double, int, int> e)
        {
            // Arg1 is the value and Arg3 is passed as the polynomial index; Arg2 is not used. Only
            // index 0 changes a text box.
            this.Invoke((MethodInvoker)delegate()
            {
                UpdateCapacitance(e.Arg1, e.Arg3);
            }
                    );
        }

        /// <summary>
        /// This is our inductance changed event
        /// </summary>
        private void LoadMatch_InductanceChangeEvent(object sender, ThreeParamEventArgs<double, int, int> e)
        {
            // Same pattern as capacitance: Arg1 is the value and Arg3 is the index.
            this.Invoke((MethodInvoker)delegate
            {
                UpdateInductance(e.Arg1, e.Arg3);
            });

        }
        /// <summary>
        /// This is our length changed event
        /// </summary>
        private void LoadMatch_LengthChangeEvent(object sender, ThreeParamEventArgs<double, int, int> e)
        {
            // Same pattern: Arg1 is the length in meters and Arg3 is the index.
            this.Invoke((MethodInvoker)delegate
            {
                UpdateLength(e.Arg1, e.Arg3);
            });

        }

        /// <summary>
        /// This is our resistance changed event
        /// </summary>
        private void LoadMatch_ResistanceChangeEvent(object sender, TwoParamEventArgs<double, int> e)
        {
            // Arg2 is not used; resistance has no polynomial index.
            this.Invoke((MethodInvoker)delegate
            {
                UpdateResistance(e.Arg1);
            });

        }
        /// <summary>
        /// This is our impedance changed event
        /// </summary>
        private void LoadMatch_ImpedanceChangeEvent(object sender, TwoParamEventArgs<double, int> e)
        {
            // Arg2 is not used; the impedance is shown in ohms.
            this.Invoke((MethodInvoker)delegate
            {
                UpdateImpedance(e.Arg1);
            });
        }

        #region Update methods
        /// <summary>
        /// Initialize/ over ride initialization from calBoard file
        /// </summary>
        protected void InitializeThisForm()
        {
            // Clearing PolyLoadTerm stops UpdateLoadModel from copying terms from an earlier
            // editor session. PolyLoad is rebuilt around the current model.
            PolyLoadTerm = null;
            polyLoad = new PolyLoad(LoadMatch);

            // set the checkbox and the texvox to the correct default state
            if (LoadMatch.IsLoadS1P)
            {
                // Checking this button unchecks the define button, which raises CheckedChanged and
                // leads to SetDefineLoad(false). That call writes IsLoadS1P back as true, matching
                // the value just read.
                LoadFileRadioButton.Checked = true;
            }
            else
            {
                defineLoad1RadioButton.Checked = true;
            }
            
            
            // Called explicitly because, when the define button is already checked from the
            // designer, setting Checked raises no event.
            SetDefineLoad(defineLoad1RadioButton.Checked);

            // Shows the stored dialog value rather than reading the model's match info.
            UpdateElectricalLineDelta(this.ElectricalLineDelta);

            // set the UI to have the real params, default to param#1
            UpdateResistance(LoadMatch.Resistance);
            UpdateImpedance(LoadMatch.LineImped);

            // The model holds SI units; the Update methods scale them for display, for example
            // 2e-14 F becomes 20 in the fF box.
            double cap = LoadMatch.Capacitance;
            double length = loadMatch.Length;
            double ind = LoadMatch.Inductance0;
            
            UpdateCapacitance(cap, 0);
            UpdateLength(length, 0);
            // Index 0 is passed so the zero-order boxes are filled. Next, the model's S1P file
            // name is copied into the temp name, which the view button and the OK path read.
            UpdateInductance(ind, 0);

            // make the temp file name the current file name
            loadMatch.S1PTempFileName = loadMatch.S1PFileName;
        }


        /// <summary>
        /// set the visabilty attributes of the controls based upon the checkBox settings
        /// </summary>
        /// <param name="isDefine">true if the define button is checked</param>
        private void SetDefineLoad(bool isDefine)
        {
            // File controls are shown only in file mode; the model fields, the ps-to-mm icon and
            // the polynomial button are shown only in define mode.
            LoadS1PButton.Visible = !isDefine;
            LoadFileViewS1PButton.Visible = !isDefine;

            LoadCapacitanceLabel.Visible = isDefine;
            LoadCapacitancePE.Visible = isDefine;

            LoadInductance0PE.Visible = isDefine;

            LoadImpedancePE.Visible = isDefine;
            LoadInductance0Label.Visible = isDefine; 

            LoadLineLengthPE.Visible = isDefine;

            LoadImpedanceLabel.Visible = isDefine;
            LoadLineLengthLabel.Visible = isDefine; ;
            LoadResistanceLabel.Visible = isDefine;
            LoadResistancePE.Visible = isDefine;

            psToMMPictureBox.Visible = isDefine;


            EditPolyTermsButton.Visible = isDefine;

            // The model flag is written on every toggle, not only when OK is pressed.
            LoadMatch.IsLoadS1P = !isDefine;
        }

        #endregion Update methods

        #region UI Events
        /// <summary>
        /// Called when the OK button is clicked, all tables are sent to the middletier
        /// for further processing.
        /// </summary>
        private void applyButton_Click(Object sender, EventArgs e)
        {
            // The dialog closes only on success; otherwise an error has been shown and the dialog
            // stays open for correction.
            bool saveSuccess = UpdateThisForm();

            if(saveSuccess)
            {
                // Drops the polynomial editor and wrapper; InitializeThisForm builds new ones the
                // next time.
                PolyLoadTerm = null;
                this.PolyLoad = null;

                // Setting DialogResult before Close lets the caller of ShowDialog see OK.
                DialogResult = DialogResult.OK;

                Close();
            }
        }

        private bool UpdateThisForm()
        {
            bool saveSuccess = true;

            // The delta is captured first, so it is stored even if the S1P branch then fails.
            ElectricalLineDelta = (double)ElectricalLineDeltaPE.Value;

            // set the appropriate change status variables
            if (LoadFileRadioButton.Checked)
            {
                // In file mode with no file chosen, both S1P flags are turned off and an error is
                // shown, so OK does not close the dialog.
                if (HelperClass.CheckIfFilePathIsEmpty(LoadMatch.S1PTempFileName))
                {
                    UpdateS1PStatus(false);
                    MessageBox.Show("Please load valid S1P file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    saveSuccess = false;
                }
                else if (LoadMatch.IsLoadS1P)
                {
                    // The file is copied locally and its new path stored. The port argument is the
                    // constant PORT1, while the copy name uses SelectedPort.
                    UpdateS1PStatus(true);
                    saveSuccess = LoadS1PDataIntoTheAppropriateCalStandard(LoadMatch.S1PTempFileName, MTEnum.PortNumberEnum.PORT1);
                }
                else
                    UpdateS1PStatus(false);
            }
            else
            {
                // In define mode the S1P flags are turned off and the model is written from the
                // text boxes.
                UpdateS1PStatus(false);
                UpdateLoadModel();
            }

            return saveSuccess;
        }

        /// <summary>
        /// Updates the "Use the S1P data" behavior
        /// </summary>
        /// <param name="isValid"></param>
        private void UpdateS1PStatus(bool isValid)
        {
            // Both flags always receive the same value.
            LoadMatch.IsLoadS1P = isValid;
            LoadMatch.UseS1PData = isValid;
        }

        /// <summary>
        /// Updates the loadModel based on the text fields in the GUI
        /// </summary>
        private void UpdateLoadModel()
        {
            // GUI units are converted back to SI units: 25 fF / 1E15 = 2.5e-14 F, 10 mm / 1e3 =
            // 0.01 m, and 40 pH / 1E12 = 4e-11 H. Resistance and impedance stay in ohms.
            ILoadModel loadModel = LoadMatch;
            loadModel.Resistance = LoadResistancePE.Value;
            loadModel.LineImped = LoadImpedancePE.Value;
            loadModel.Capacitance = LoadCapacitancePE.Value / 1E15;
            loadModel.Length = LoadLineLengthPE.Value / 1e3;
            loadModel.Inductance0 = LoadInductance0PE.Value / 1E12;

            // Terms 1 to 3 are copied only after the editor has been opened in this session; term
            // 0 always comes from the text boxes above.
            if ((PolyLoadTerm != null)&&(PolyLoad != null))
            {
                loadModel.Capacitance1 = PolyLoad.Capacitance1;
                loadModel.Capacitance2 = PolyLoad.Capacitance2;
                loadModel.Capacitance3 = PolyLoad.Capacitance3;

                loadModel.Inductance1 = PolyLoad.Inductance1;
                loadModel.Inductance2 = PolyLoad.Inductance2;
                loadModel.Inductance3 = PolyLoad.Inductance3;

                loadModel.Length1 = PolyLoad.Length1;
                loadModel.Length2 = PolyLoad.Length2;
                loadModel.Length3 = PolyLoad.Length3;
            }
        }

        /// <summary>
        /// This is our 1st radio button callback, if it is checked the 3 textvox's are enabled else
        /// the pick s1p file picker is enabled
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Routed by control Name. SetDefineLoad reads defineLoad1RadioButton.Checked rather
            // than the sender, so either event gives the same state.
            string strName = ((RadioButton)sender).Name;
            
            switch (strName)
            {
                case "defineLoad1RadioButton":
                case "loadLoad1FileRadioButton":
                    SetDefineLoad(defineLoad1RadioButton.Checked);
                    break;
                default:
                    break;
            }
        }


        private void psToMMPictureBox_Click(object sender, EventArgs e)
        {
            // Records the sub-dialog name in the inherited field before showing it.
            subDialogName = "ConvertPsToMmDialog";

            ConvertpsTOmmDlg convert = new ConvertpsTOmmDlg();
            DialogResult response = convert.ShowDialog();
            if (response == DialogResult.OK)
            {
                // Only the text box changes here; the model receives the length when OK runs
                // UpdateLoadModel.
                LoadLineLengthPE.Text = Convert.ToString(convert.LengthInMM);
            }
        }

        /// <summary>
        /// Generic handler for all the numeric control' Leave events, this will
        /// validate the control's values based upon the control's parameters.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            // All validation is left to the base class.
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// This event handler invokes the para editor dialog for the polynomial coefficients.
        /// </summary>
        private void editPolyTermsLoad1_Click(object sender, EventArgs e)
        {
            DialogResult rc = DialogResult.None;

            // The editor is seeded with PolyLoad and the current zero-order values in GUI units.
            // Assigning PolyLoadTerm here is what lets UpdateLoadModel copy the higher terms
            // later.
            PolyLoadTerm = new PolynomialLoadTerms(PolyLoad, LoadLineLengthPE.Value,
                                                             LoadCapacitancePE.Value,
                                                             LoadInductance0PE.Value);
            rc = PolyLoadTerm.ShowDialog();

            if (rc == DialogResult.OK)
            {
                // On OK, the editor's zero-order values go back into the text boxes, and the other
                // terms go into PolyLoad through updateFromPolyDlg.
                LoadLineLengthPE.Text = Convert.ToString(PolyLoadTerm.Length0);
                LoadCapacitancePE.Text = Convert.ToString(PolyLoadTerm.Capacitance0);
                LoadInductance0PE.Text = Convert.ToString(PolyLoadTerm.Inductance0);

                PolyLoad.updateFromPolyDlg(PolyLoadTerm);
            }
        }

        /// <summary>
        /// This event handler handles the launching of the  S1P file picker.
        /// </summary>
        private void LaunchedS1PButton_Click(object sender, EventArgs e)
        {
            // Delegates to the base class file picker.
            LaunchSXPFileOpenDialog(sender, e);
        }

        /// <summary>
        /// This event handler handles the launching of the "View S1P File" dialog.
        /// </summary>
        private void ViewS1PButton_Click(object sender, EventArgs e)
        {
            ILoadModel loadModel = LoadMatch;
            // Shows the temp file, titled with the enum name plus "Match", for example
            // "PORT2Match".
            ShowS1PFileContent(loadModel.S1PTempFileName, SelectedPort.ToString() + "Match");
        }


        /// <summary>
        /// This method accepts the filename of the source s1p data, it first saves this
        /// data to a local folder and then it sends the local path to the middle tier.
        /// </summary>
        /// <param name="strFileName"></param>
        /// <returns>True or False</returns>
        protected bool LoadS1PDataIntoTheAppropriateCalStandard(string strFileName, MTEnum.PortNumberEnum portNum)
        {
            // Returns true once the copy is stored. Any exception shows its message and returns
            // false, leaving S1PFileName unchanged.
            bool retVal = true;

            try
            {
                string strNewFileName = string.Empty;
                // CreateLocalS1PCopy returns the local path through the ref argument, which starts
                // empty.
                MTCalibrator.CreateLocalS1PCopy(strFileName, portNum.ToString(), SelectedPort.ToString() + "Match",
                                                ref strNewFileName);

                LoadMatch.S1PFileName = strNewFileName;

                return retVal;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Error loading S1P File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                retVal = false;

                return retVal;
            }
        }

        #endregion UI Events

        #region Update GUI methods

        /// <summary>
        /// Updates the capacitance fields.  The input is in Farads, but the GUI displays it as fF.
        /// </summary>
        /// <param name="capacitance">The capacitance in farads</param>
        /// <param name="paramNum">The index of the polynomial for which the parameter changed</param>
        private void UpdateCapacitance(double capacitance, int paramNum)
        {
            // Farads are scaled by 1e15, so 2e-14 F maps to 20 fF.
            string strCap = Convert.ToString(capacitance * 1e15);

            // Only index 0 has a text box; other indices change nothing on screen.
            if (paramNum == 0)
            {
                LoadCapacitancePE.Text = strCap;
            }
        }

        /// <summary>
        /// Updates the inductance fields.  The input is in Henrys, but the GUI displays it as pH.
        /// </summary>
        /// <param name="inductance">The inductance in henrys</param>
        /// <param name="paramNum">The index of the polynomial for which the parameter changed</param>
        private void UpdateInductance(double inductance, int paramNum)
        {
            // Henrys are scaled by 1e12, so 5e-11 H maps to 50 pH.
            string strInd = Convert.ToString(inductance * 1e12);

            if (paramNum == 0)
            {
                LoadInductance0PE.Text = strInd;
            }
        }

        /// <summary>
        /// Updates the length fields.  The input is in meters, but the GUI displays it as mm.
        /// </summary>
        /// <param name="length">The length in meters</param>
        /// <param name="paramNum">The index of the polynomial for which the parameter changed</param>
        private void UpdateLength(double length, int paramNum)
        {
            // Meters are scaled by 1000, so 0.012 m maps to 12 mm.
            string strLng = Convert.ToString(length * 1000);

            if (paramNum == 0)
            {
                LoadLineLengthPE.Text = strLng;
            }
        }

        /// <summary>
        /// Updates the resistance field.  The input and display are both in ohms.
        /// </summary>
        /// <param name="resistance">The resistance in Ohms</param>
        private void UpdateResistance(double resistance)
        {
            // Convert.ToString formats using the current culture.
            string strResist = Convert.ToString(resistance);

            LoadResistancePE.Text = strResist;
        }

        /// <summary>
        /// Updates the line impedance field.  Its in ohms.
        /// </summary>
        /// <param name="impedance">The impedance in Ohms</param>
        private void UpdateImpedance(double impedance)
        {
            // Formatted the same way as resistance, in ohms.
            string strImped = Convert.ToString(impedance);

            LoadImpedancePE.Text = strImped;
        }

        /// <summary>
        /// Update the electrical line delta in degrees.
        /// </summary>
        /// <param name="delta">The electrical line delta in degrees</param>
        private void UpdateElectricalLineDelta(double delta)
        {
            // The NumericUpDown Value setter throws ArgumentOutOfRangeException for values outside
            // the control's Minimum and Maximum.
            ElectricalLineDeltaPE.Value = (decimal)delta;
        }
        #endregion Update GUI methods

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.GroupBox broadbandLoadGroupBox;
        private System.Windows.Forms.GroupBox BBLoadGroupBox;
        private System.Windows.Forms.PictureBox psToMMPictureBox;
        /// <summary>
        /// The NumericTextBox fields hold GUI units: mm for length, fF for capacitance, pH for
        /// inductance, and ohms for resistance and impedance.
        /// </summary>
        private NumericTextBox LoadInductance0PE;
        private NumericTextBox LoadLineLengthPE;
        private NumericTextBox LoadImpedancePE;
        private System.Windows.Forms.Label LoadCapacitanceLabel;
        private NumericTextBox LoadCapacitancePE;
        private NumericTextBox LoadResistancePE;
        private System.Windows.Forms.RadioButton defineLoad1RadioButton;
        private System.Windows.Forms.Label LoadInductance0Label;
        private System.Windows.Forms.Button LoadS1PButton;
        private System.Windows.Forms.Button LoadFileViewS1PButton;
        private System.Windows.Forms.Label LoadResistanceLabel;
        private System.Windows.Forms.RadioButton LoadFileRadioButton;
        private System.Windows.Forms.Label LoadImpedanceLabel;
        private System.Windows.Forms.Label LoadLineLengthLabel;
        private System.Windows.Forms.Label note1;
        private System.Windows.Forms.PictureBox broadbandLoad1ModelPic;
        private System.Windows.Forms.Button EditPolyTermsButton;
        private System.Windows.Forms.Label polynomialNote;
        private System.Windows.Forms.GroupBox ElectricalLineDeltaGrpBox;
        private System.Windows.Forms.Label ElectricalLineDeltaLabel;
        /// <summary>
        /// Degrees, with one decimal place; its Maximum is set to 180 in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ElectricalLineDeltaPE;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in its initial state: the define button checked, the S1P and
        /// polynomial buttons hidden, and the title "Port 1 Match" until Port is set. The view
        /// button's Name is "load1ViewS1PButton".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDefineSingleMatchDlg));
            this.CancelButton = new System.Windows.Forms.Button();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.broadbandLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.polynomialNote = new System.Windows.Forms.Label();
            this.BBLoadGroupBox = new System.Windows.Forms.GroupBox();
            this.EditPolyTermsButton = new System.Windows.Forms.Button();
            this.psToMMPictureBox = new System.Windows.Forms.PictureBox();
            this.LoadInductance0PE = new NumericTextBox();
            this.LoadLineLengthPE = new NumericTextBox();
            this.LoadImpedancePE = new NumericTextBox();
            this.LoadCapacitanceLabel = new System.Windows.Forms.Label();
            this.LoadCapacitancePE = new NumericTextBox();
            this.LoadResistancePE = new NumericTextBox();
            this.defineLoad1RadioButton = new System.Windows.Forms.RadioButton();
            this.LoadInductance0Label = new System.Windows.Forms.Label();
            this.LoadS1PButton = new System.Windows.Forms.Button();
            this.LoadFileViewS1PButton = new System.Windows.Forms.Button();
            this.LoadResistanceLabel = new System.Windows.Forms.Label();
            this.LoadFileRadioButton = new System.Windows.Forms.RadioButton();
            this.LoadImpedanceLabel = new System.Windows.Forms.Label();
            this.LoadLineLengthLabel = new System.Windows.Forms.Label();
            this.note1 = new System.Windows.Forms.Label();
            this.broadbandLoad1ModelPic = new System.Windows.Forms.PictureBox();
            this.ElectricalLineDeltaGrpBox = new System.Windows.Forms.GroupBox();
            this.ElectricalLineDeltaPE = new System.Windows.Forms.NumericUpDown();
            this.ElectricalLineDeltaLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.broadbandLoadGroupBox.SuspendLayout();
            this.BBLoadGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).BeginInit();
            this.ElectricalLineDeltaGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ElectricalLineDeltaPE)).BeginInit();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.broadbandLoadGroupBox);
            this.scrollablePanel.Controls.Add(this.CancelButton);
            this.scrollablePanel.Controls.Add(this.ApplyButton);
            this.scrollablePanel.Size = new System.Drawing.Size(688, 297);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(688, 297);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(688, 322);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // CancelButton
            // 
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(391, 251);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Location = new System.Drawing.Point(283, 251);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.ApplyButton.TabIndex = 2;
            this.ApplyButton.Text = "OK";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // broadbandLoadGroupBox
            // 
            this.broadbandLoadGroupBox.Controls.Add(this.polynomialNote);
            this.broadbandLoadGroupBox.Controls.Add(this.BBLoadGroupBox);
            this.broadbandLoadGroupBox.Controls.Add(this.note1);
            this.broadbandLoadGroupBox.Controls.Add(this.broadbandLoad1ModelPic);
            this.broadbandLoadGroupBox.Controls.Add(this.ElectricalLineDeltaGrpBox);
            this.broadbandLoadGroupBox.Location = new System.Drawing.Point(10, 16);
            this.broadbandLoadGroupBox.Name = "broadbandLoadGroupBox";
            this.broadbandLoadGroupBox.Size = new System.Drawing.Size(661, 229);
            this.broadbandLoadGroupBox.TabIndex = 1;
            this.broadbandLoadGroupBox.TabStop = false;
            this.broadbandLoadGroupBox.Text = "Broadband Load";
            // 
            // polynomialNote
            // 
            this.polynomialNote.AutoSize = true;
            this.polynomialNote.Location = new System.Drawing.Point(9, 163);
            this.polynomialNote.Name = "polynomialNote";
            this.polynomialNote.Size = new System.Drawing.Size(149, 13);
            this.polynomialNote.TabIndex = 24;
            this.polynomialNote.Text = "l0,L0,C0 are polynomial coeff0";
            // 
            // BBLoadGroupBox
            // 
            this.BBLoadGroupBox.Controls.Add(this.EditPolyTermsButton);
            this.BBLoadGroupBox.Controls.Add(this.psToMMPictureBox);
            this.BBLoadGroupBox.Controls.Add(this.LoadInductance0PE);
            this.BBLoadGroupBox.Controls.Add(this.LoadLineLengthPE);
            this.BBLoadGroupBox.Controls.Add(this.LoadImpedancePE);
            this.BBLoadGroupBox.Controls.Add(this.LoadCapacitanceLabel);
            this.BBLoadGroupBox.Controls.Add(this.LoadCapacitancePE);
            this.BBLoadGroupBox.Controls.Add(this.LoadResistancePE);
            this.BBLoadGroupBox.Controls.Add(this.defineLoad1RadioButton);
            this.BBLoadGroupBox.Controls.Add(this.LoadInductance0Label);
            this.BBLoadGroupBox.Controls.Add(this.LoadS1PButton);
            this.BBLoadGroupBox.Controls.Add(this.LoadFileViewS1PButton);
            this.BBLoadGroupBox.Controls.Add(this.LoadResistanceLabel);
            this.BBLoadGroupBox.Controls.Add(this.LoadFileRadioButton);
            this.BBLoadGroupBox.Controls.Add(this.LoadImpedanceLabel);
            this.BBLoadGroupBox.Controls.Add(this.LoadLineLengthLabel);
            this.BBLoadGroupBox.Location = new System.Drawing.Point(234, 10);
            this.BBLoadGroupBox.Name = "BBLoadGroupBox";
            this.BBLoadGroupBox.Size = new System.Drawing.Size(417, 113);
            this.BBLoadGroupBox.TabIndex = 1;
            this.BBLoadGroupBox.TabStop = false;
            this.BBLoadGroupBox.Text = "Port 1 Match";
            // 
            // EditPolyTermsButton
            // 
            this.EditPolyTermsButton.Location = new System.Drawing.Point(190, 84);
            this.EditPolyTermsButton.Name = "EditPolyTermsButton";
            this.EditPolyTermsButton.Size = new System.Drawing.Size(211, 24);
            this.EditPolyTermsButton.TabIndex = 39;
            this.EditPolyTermsButton.Text = "Edit Polynomial Terms(Length,Ind.,Cap.)";
            this.EditPolyTermsButton.UseVisualStyleBackColor = true;
            this.EditPolyTermsButton.Visible = false;
            this.EditPolyTermsButton.Click += new System.EventHandler(this.editPolyTermsLoad1_Click);
            // 
            // psToMMPictureBox
            // 
            this.psToMMPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("psToMMPictureBox.Image")));
            this.psToMMPictureBox.Location = new System.Drawing.Point(228, 41);
            this.psToMMPictureBox.Name = "psToMMPictureBox";
            this.psToMMPictureBox.Size = new System.Drawing.Size(13, 17);
            this.psToMMPictureBox.TabIndex = 37;
            this.psToMMPictureBox.TabStop = false;
            this.psToMMPictureBox.Click += new System.EventHandler(this.psToMMPictureBox_Click);
            // 
            // LoadInductance0PE
            // 
            this.LoadInductance0PE.AllowSpace = false;
            this.LoadInductance0PE.Location = new System.Drawing.Point(265, 61);
            this.LoadInductance0PE.Maximum = 1E+10;
            this.LoadInductance0PE.MaxLength = 9;
            this.LoadInductance0PE.Minimum = -1E+10;
            this.LoadInductance0PE.Name = "LoadInductance0PE";
            this.LoadInductance0PE.Size = new System.Drawing.Size(60, 20);
            this.LoadInductance0PE.TabIndex = 6;
            this.LoadInductance0PE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoadInductance0PE.ZeroNotAllowed = false;
            this.LoadInductance0PE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LoadLineLengthPE
            // 
            this.LoadLineLengthPE.AllowSpace = false;
            this.LoadLineLengthPE.Location = new System.Drawing.Point(190, 62);
            this.LoadLineLengthPE.Maximum = 1E+10;
            this.LoadLineLengthPE.MaxLength = 9;
            this.LoadLineLengthPE.Minimum = -1E+10;
            this.LoadLineLengthPE.Name = "LoadLineLengthPE";
            this.LoadLineLengthPE.Size = new System.Drawing.Size(60, 20);
            this.LoadLineLengthPE.TabIndex = 5;
            this.LoadLineLengthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoadLineLengthPE.ZeroNotAllowed = false;
            this.LoadLineLengthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LoadImpedancePE
            // 
            this.LoadImpedancePE.AllowSpace = false;
            this.LoadImpedancePE.Location = new System.Drawing.Point(114, 62);
            this.LoadImpedancePE.Maximum = 1E+10;
            this.LoadImpedancePE.MaxLength = 9;
            this.LoadImpedancePE.Minimum = 0D;
            this.LoadImpedancePE.Name = "LoadImpedancePE";
            this.LoadImpedancePE.Size = new System.Drawing.Size(60, 20);
            this.LoadImpedancePE.TabIndex = 4;
            this.LoadImpedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoadImpedancePE.ZeroNotAllowed = true;
            this.LoadImpedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LoadCapacitanceLabel
            // 
            this.LoadCapacitanceLabel.AutoSize = true;
            this.LoadCapacitanceLabel.Location = new System.Drawing.Point(338, 45);
            this.LoadCapacitanceLabel.Name = "LoadCapacitanceLabel";
            this.LoadCapacitanceLabel.Size = new System.Drawing.Size(50, 13);
            this.LoadCapacitanceLabel.TabIndex = 0;
            this.LoadCapacitanceLabel.Text = "C0 (e-15)";
            // 
            // LoadCapacitancePE
            // 
            this.LoadCapacitancePE.AllowSpace = false;
            this.LoadCapacitancePE.Location = new System.Drawing.Point(341, 61);
            this.LoadCapacitancePE.Maximum = 1E+10;
            this.LoadCapacitancePE.MaxLength = 9;
            this.LoadCapacitancePE.Minimum = -1E+10;
            this.LoadCapacitancePE.Name = "LoadCapacitancePE";
            this.LoadCapacitancePE.Size = new System.Drawing.Size(60, 20);
            this.LoadCapacitancePE.TabIndex = 7;
            this.LoadCapacitancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoadCapacitancePE.ZeroNotAllowed = false;
            this.LoadCapacitancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // LoadResistancePE
            // 
            this.LoadResistancePE.AllowSpace = false;
            this.LoadResistancePE.Location = new System.Drawing.Point(39, 62);
            this.LoadResistancePE.Maximum = 1E+10;
            this.LoadResistancePE.MaxLength = 9;
            this.LoadResistancePE.Minimum = -1E+10;
            this.LoadResistancePE.Name = "LoadResistancePE";
            this.LoadResistancePE.Size = new System.Drawing.Size(60, 20);
            this.LoadResistancePE.TabIndex = 3;
            this.LoadResistancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LoadResistancePE.ZeroNotAllowed = false;
            this.LoadResistancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // defineLoad1RadioButton
            // 
            this.defineLoad1RadioButton.AutoSize = true;
            this.defineLoad1RadioButton.Checked = true;
            this.defineLoad1RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.defineLoad1RadioButton.Location = new System.Drawing.Point(10, 19);
            this.defineLoad1RadioButton.Name = "defineLoad1RadioButton";
            this.defineLoad1RadioButton.Size = new System.Drawing.Size(118, 17);
            this.defineLoad1RadioButton.TabIndex = 1;
            this.defineLoad1RadioButton.TabStop = true;
            this.defineLoad1RadioButton.Text = "Define circuit model";
            this.defineLoad1RadioButton.UseVisualStyleBackColor = true;
            this.defineLoad1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // LoadInductance0Label
            // 
            this.LoadInductance0Label.AutoSize = true;
            this.LoadInductance0Label.Location = new System.Drawing.Point(262, 45);
            this.LoadInductance0Label.Name = "LoadInductance0Label";
            this.LoadInductance0Label.Size = new System.Drawing.Size(49, 13);
            this.LoadInductance0Label.TabIndex = 0;
            this.LoadInductance0Label.Text = "L0 (e-12)";
            // 
            // LoadS1PButton
            // 
            this.LoadS1PButton.Location = new System.Drawing.Point(145, 84);
            this.LoadS1PButton.Name = "LoadS1PButton";
            this.LoadS1PButton.Size = new System.Drawing.Size(113, 24);
            this.LoadS1PButton.TabIndex = 8;
            this.LoadS1PButton.Text = "Load S1P file";
            this.LoadS1PButton.UseVisualStyleBackColor = true;
            this.LoadS1PButton.Visible = false;
            this.LoadS1PButton.Click += new System.EventHandler(this.LaunchedS1PButton_Click);
            // 
            // LoadFileViewS1PButton
            // 
            this.LoadFileViewS1PButton.Location = new System.Drawing.Point(300, 84);
            this.LoadFileViewS1PButton.Name = "load1ViewS1PButton";
            this.LoadFileViewS1PButton.Size = new System.Drawing.Size(113, 24);
            this.LoadFileViewS1PButton.TabIndex = 8;
            this.LoadFileViewS1PButton.Text = "View S1P file";
            this.LoadFileViewS1PButton.UseVisualStyleBackColor = true;
            this.LoadFileViewS1PButton.Visible = false;
            this.LoadFileViewS1PButton.Click += new System.EventHandler(this.ViewS1PButton_Click);
            // 
            // LoadResistanceLabel
            // 
            this.LoadResistanceLabel.AutoSize = true;
            this.LoadResistanceLabel.Location = new System.Drawing.Point(36, 46);
            this.LoadResistanceLabel.Name = "LoadResistanceLabel";
            this.LoadResistanceLabel.Size = new System.Drawing.Size(51, 13);
            this.LoadResistanceLabel.TabIndex = 0;
            this.LoadResistanceLabel.Text = "R (Ohms)";
            // 
            // LoadFileRadioButton
            // 
            this.LoadFileRadioButton.AutoSize = true;
            this.LoadFileRadioButton.Location = new System.Drawing.Point(10, 88);
            this.LoadFileRadioButton.Name = "LoadFileRadioButton";
            this.LoadFileRadioButton.Size = new System.Drawing.Size(111, 17);
            this.LoadFileRadioButton.TabIndex = 2;
            this.LoadFileRadioButton.Text = "Load S1P from file";
            this.LoadFileRadioButton.UseVisualStyleBackColor = true;
            this.LoadFileRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // LoadImpedanceLabel
            // 
            this.LoadImpedanceLabel.AutoSize = true;
            this.LoadImpedanceLabel.Location = new System.Drawing.Point(111, 46);
            this.LoadImpedanceLabel.Name = "LoadImpedanceLabel";
            this.LoadImpedanceLabel.Size = new System.Drawing.Size(56, 13);
            this.LoadImpedanceLabel.TabIndex = 0;
            this.LoadImpedanceLabel.Text = "Z0 (Ohms)";
            // 
            // LoadLineLengthLabel
            // 
            this.LoadLineLengthLabel.AutoSize = true;
            this.LoadLineLengthLabel.Location = new System.Drawing.Point(187, 46);
            this.LoadLineLengthLabel.Name = "LoadLineLengthLabel";
            this.LoadLineLengthLabel.Size = new System.Drawing.Size(40, 13);
            this.LoadLineLengthLabel.TabIndex = 0;
            this.LoadLineLengthLabel.Text = "l0 (mm)";
            // 
            // note1
            // 
            this.note1.AutoSize = true;
            this.note1.Location = new System.Drawing.Point(9, 150);
            this.note1.Name = "note1";
            this.note1.Size = new System.Drawing.Size(202, 13);
            this.note1.TabIndex = 0;
            this.note1.Text = "l0*: air equivalent length polynomial coef0";
            // 
            // broadbandLoad1ModelPic
            // 
            this.broadbandLoad1ModelPic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.broadbandLoad1ModelPic.Image = global::SolriFen.Properties.Resources.loadModel;
            this.broadbandLoad1ModelPic.Location = new System.Drawing.Point(12, 19);
            this.broadbandLoad1ModelPic.Name = "broadbandLoad1ModelPic";
            this.broadbandLoad1ModelPic.Size = new System.Drawing.Size(216, 127);
            this.broadbandLoad1ModelPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.broadbandLoad1ModelPic.TabIndex = 22;
            this.broadbandLoad1ModelPic.TabStop = false;
            // 
            // ElectricalLineDeltaGrpBox
            // 
            this.ElectricalLineDeltaGrpBox.Controls.Add(this.ElectricalLineDeltaPE);
            this.ElectricalLineDeltaGrpBox.Controls.Add(this.ElectricalLineDeltaLabel);
            this.ElectricalLineDeltaGrpBox.Location = new System.Drawing.Point(234, 140);
            this.ElectricalLineDeltaGrpBox.Name = "ElectricalLineDeltaGrpBox";
            this.ElectricalLineDeltaGrpBox.Size = new System.Drawing.Size(417, 48);
            this.ElectricalLineDeltaGrpBox.TabIndex = 26;
            this.ElectricalLineDeltaGrpBox.TabStop = false;
            this.ElectricalLineDeltaGrpBox.Text = "Electrical line length delta for match use";
            // 
            // ElectricalLineDeltaPE
            // 
            this.ElectricalLineDeltaPE.DecimalPlaces = 1;
            this.ElectricalLineDeltaPE.Location = new System.Drawing.Point(39, 21);
            this.ElectricalLineDeltaPE.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.ElectricalLineDeltaPE.Name = "ElectricalLineDeltaPE";
            this.ElectricalLineDeltaPE.Size = new System.Drawing.Size(75, 20);
            this.ElectricalLineDeltaPE.TabIndex = 42;
            this.ElectricalLineDeltaPE.Leave += new System.EventHandler(this.electricalLineDeltaPE_Leave);
            // 
            // ElectricalLineDeltaLabel
            // 
            this.ElectricalLineDeltaLabel.AutoSize = true;
            this.ElectricalLineDeltaLabel.Location = new System.Drawing.Point(117, 23);
            this.ElectricalLineDeltaLabel.Name = "ElectricalLineDeltaLabel";
            this.ElectricalLineDeltaLabel.Size = new System.Drawing.Size(45, 13);
            this.ElectricalLineDeltaLabel.TabIndex = 41;
            this.ElectricalLineDeltaLabel.Text = "degrees";
            // 
            // UserDefineSingleMatchDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(688, 322);
            this.Name = "UserDefineSingleMatchDlg";
            this.Text = "User Defined Match ";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.broadbandLoadGroupBox.ResumeLayout(false);
            this.broadbandLoadGroupBox.PerformLayout();
            this.BBLoadGroupBox.ResumeLayout(false);
            this.BBLoadGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.psToMMPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.broadbandLoad1ModelPic)).EndInit();
            this.ElectricalLineDeltaGrpBox.ResumeLayout(false);
            this.ElectricalLineDeltaGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ElectricalLineDeltaPE)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
