using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

using SolriFen.Globals;
using SolriFen.Events;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    /// <summary>
    /// This is the Generalized B standards control
    /// </summary>
    public partial class GeneralizedBStandards : UserControl
    {
        #region GUI Events

        /// <summary>
        /// Fires when the measure button is clicked.
        /// </summary>

        [Description("Fires when the measure button is clicked.")]
        public event EventHandler<GeneralizedBEventArgs> MeasureButtonClicked
        {
            add { measureButtonClicked += value; }
            remove { measureButtonClicked -= value; }
        }
        private EventHandler<GeneralizedBEventArgs> measureButtonClicked;

        /// <summary>
        /// Fires when the standard type is changed.
        /// </summary>

        [Description("Fires when the standard type is changed.")]
        public event EventHandler<GeneralizedBEventArgs> StandardSelectionChanged
        {
            add { standardSelectionChanged += value; }
            remove { standardSelectionChanged -= value; }
        }
        private EventHandler<GeneralizedBEventArgs> standardSelectionChanged;

        #endregion

        #region private private variables -- Standard

        /// <summary>
        /// A list for the list of standard.
        /// </summary>
        readonly SortedList<GeneralizedBStandardType, string> standardSelectionList;

        /// <summary>
        /// The standard ordinal number (number to be used in title for each standard selection)
        /// </summary>
        uint standardNum;

        /// <summary>
        /// Short Standard offset length value.
        /// </summary>
        double shortOffsetLength;

        /// <summary>
        /// Short Standard line loss value.
        /// </summary>
        double shortLineLoss;

        /// <summary>
        /// Short Standard reference frequency value.
        /// </summary>
        double shortRefFreq;

        /// <summary>
        /// Open Standard offset length value.
        /// </summary>
        double openOffsetLength;

        /// <summary>
        /// Open Standard line loss value.
        /// </summary>
        double openLineLoss;

        /// <summary>
        /// Open Standard reference frequency value.
        /// </summary>
        double openRefFreq;

        /// <summary>
        /// Load Standard offset length value.
        /// </summary>
        double loadOffsetLength;

        /// <summary>
        /// Load Standard resistance value.
        /// </summary>
        double loadResistance;
        
        /// <summary>
        /// Load Standard inductance value.
        /// </summary>
        double loadInductance;

        /// <summary>
        /// S1P Standard file path.
        /// </summary>
        string s1pFilePath;
        #endregion
        #region Properties

        /// <summary>
        /// Updates the color of the measure button according to the measured checkbox state.
        /// </summary>
        public void UpdateMeasureButtonColor()
        {
            if (MeasureCheckBox.Checked)
            {
                MeasureBtn.BackColor = System.Drawing.Color.LightGreen;
            }
            else
            {
                MeasureBtn.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        #region common get/set Long terms

        /// <summary>
        /// Updates the standard offset-length in mm.
        /// </summary>
        /// <param name="item">The item to be updated.</param>
        /// <param name="val">The value beneath it.</param>
        private void UpdateOffsetLengthText(NumericUpDown item, double val)
        {
            // The stored value is in metres and the box shows millimetres. For example, 0.0025 m
            // is shown as 2.5.
            item.Text = Convert.ToString(val * 1000);
        }

        /// <summary>
        /// Updates the load inductance in pH.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="val">The val.</param>
        private void UpdateLoadInductanceText(NumericUpDown item, double val)
        {
            // The stored value is in henry and the box shows pH. For example, 3e-12 H is shown as
            // 3.
            item.Text = Convert.ToString(val * 1e12);
        }

        #endregion common get/set Long terms

        #region Short

        /// <summary>
        /// Gets or sets the short offset-length value in meter.
        /// </summary>
        /// <value>The short offset-length.</value>
        public double ShortOffsetLengthInMeter
        {
            get
            {
                // The getter reads the control, not shortOffsetLength. A value typed by the user
                // is returned even though the field was never updated.
                return GetAppropriateLength(ShortLengthPE);
            }
            set
            {
                // The field is stored before any marshalling, so the delegate run on the UI thread
                // shows the latest value that was set.
                shortOffsetLength = value;

                // A value set from a worker thread is marshalled to the UI thread because WinForms
                // controls may only be touched there. Invoke blocks until the update is done.
                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateOffsetLengthText(ShortLengthPE, shortOffsetLength); };
                    Invoke(md);
                }
                else
                {
                    UpdateOffsetLengthText(ShortLengthPE, shortOffsetLength);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [data measured check box].
        /// </summary>
        /// <value><c>true</c> if [data measured check box]; otherwise, <c>false</c>.</value>
        public bool DataMeasuredCheckBox
        {
            get { return MeasureCheckBox.Checked; }
            // The colour is refreshed after the flag changes: light green when measured, the
            // default control colour when not.
            set { MeasureCheckBox.Checked = value; UpdateMeasureButtonColor(); }
        }

        #endregion

        #region Open

        /// <summary>
        /// Gets or sets the open offset-length value in meter.
        /// </summary>
        /// <value>The open offset-length.</value>
        public double OpenOffsetLengthInMeter
        {
            get
            {
                return GetAppropriateLength(OpenLengthPE);
            }
            set
            {
                openOffsetLength = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateOffsetLengthText(OpenLengthPE, openOffsetLength); };
                    Invoke(md);
                }
                else
                {
                    UpdateOffsetLengthText(OpenLengthPE, openOffsetLength);
                }
            }
        }

        #endregion Open

        #region Load

        /// <summary>
        /// Gets or sets the load offset-length value in meter.
        /// </summary>
        /// <value>The load offset-length.</value>
        public double LoadOffsetLengthInMeter
        {
            get
            {
                return GetAppropriateLength(LoadOffsetLengthPE);
            }
            set
            {
                loadOffsetLength = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateOffsetLengthText(LoadOffsetLengthPE, loadOffsetLength); };
                    Invoke(md);
                }
                else
                {
                    UpdateOffsetLengthText(LoadOffsetLengthPE, loadOffsetLength);
                }
            }
        }

        #region Resistance

        private void UpdateLoadResistanceText(NumericUpDown item, double val)
        {
            item.Text = Convert.ToString(val);
        }

        /// <summary>
        /// Gets or sets the load resistance value in ohm.
        /// </summary>
        /// <value>The load resistance.</value>
        public double LoadResistanceInOhm
        {
            get
            {
                // The resistance box already shows ohms, so no scaling is needed.
                return Convert.ToDouble(LoadResistancePE.Value);
            }
            set
            {
                loadResistance = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateLoadResistanceText(LoadResistancePE, loadResistance); };
                    Invoke(md);
                }
                else
                {
                    UpdateLoadResistanceText(LoadResistancePE, loadResistance);
                }
            }
        }

        #endregion Resistance

        #region Inductance

        /// <summary>
        /// Gets or sets the load inductance value in henry.
        /// </summary>
        /// <value>The load inductance.</value>
        public double LoadInductanceInHenry
        {
            get
            {
                return GetAppropriateInductance(LoadInductancePE);
            }
            set
            {
                loadInductance = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateLoadInductanceText(LoadInductancePE, loadInductance); };
                    Invoke(md);
                }
                else
                {
                    UpdateLoadInductanceText(LoadInductancePE, loadInductance);
                }
            }
        }

        #endregion Inductance

        #endregion Load

        #region S1P

        /// <summary>
        /// Gets or sets the S1P file path.
        /// </summary>
        /// <value>The S1P file path.</value>
        public string S1PFilePath
        {
            // The path is read from the text box, not from s1pFilePath. Until a file is picked
            // this returns the designer placeholder text.
            get { return S1PFilePathEntry.Text; }
            // This setter writes the control directly and does not check InvokeRequired. It must
            // therefore be called on the UI thread.
            set { s1pFilePath = value;  S1PFilePathEntry.Text = value; }
        }

        #endregion S1P
        #endregion          

        #region OrdinalNum

        /// <summary>
        /// Updates Standard Ordinal Num.
        /// </summary>
        /// <param name="standardNum">The standard num.</param>
        private void UpdateStandardGroupBoxText(uint standardNum)
        {
            StandardGroupBox.Text = "Standard " + standardNum;

        }

        /// <summary>
        /// Gets or sets the standard ordinal number number.
        /// </summary>
        /// <value>The standard number.</value>
        public uint StandardNum
        {
            get
            {
                return standardNum;
            }
            set
            {
                standardNum = value;

                if (InvokeRequired)
                {
                    // The lambda captures value, not the field. A later set that runs before
                    // Invoke finishes cannot change which number this call shows.
                    MethodInvoker md = () => { UpdateStandardGroupBoxText(value); };
                    Invoke(md);
                }
                else
                {
                    UpdateStandardGroupBoxText(value);
                }
            }
        }

        #endregion OrdinalNum

        #region methods

        /// <summary>
        /// Gets the offset-length parameter in the appropriate unit.
        /// </summary>
        /// <param name="l">The numeric box control handle.</param>
        /// <returns>The value in the specific unit.</returns>
        private double GetAppropriateLength(NumericUpDown l)
        {
            // This turns the millimetre value shown in the box back into metres. For example, 2.5
            // mm becomes 0.0025 m.
            return Convert.ToDouble(l.Value) / 1000;
        }

        /// <summary>
        /// Gets the Inductance in the appropriate unit (pH).
        /// </summary>
        /// <param name="l">The numeric box control handle.</param>
        /// <returns>The value in the specific unit.</returns>
        private double GetAppropriateInductance(NumericUpDown l)
        {
            // This turns the pH value shown in the box back into henry. For example, 3 pH becomes
            // 3e-12 H.
            return Convert.ToDouble(l.Value) / 1e12;
        }

        #endregion methods

        #region Public Methods

        /// <summary>
        /// Initializes the specified standard type.
        /// </summary>
        /// <param name="type">The type.</param>
        public void Init(GeneralizedBStandardType type)
        {
            StandardSelection = type;
            // Setting Checked directly skips UpdateMeasureButtonColor, so the button colour is
            // left as it was.
            MeasureCheckBox.Checked = false;
        }

        /// <summary>
        /// Initializes the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        public void Init(AC_MiddleTierPublic.PostProcessing.IGeneralizedBStandards model)
        {
            // The standard type is set first so the matching group box is visible. The numeric
            // fields are then filled for every standard, not only the one selected.
            StandardSelection = model.TypeSelected;
            // Checked is set directly here, so the button colour is not refreshed. Set
            // DataMeasuredCheckBox if the colour must follow the flag.
            MeasureCheckBox.Checked = model.IsMeasured;
            ShortOffsetLengthInMeter = model.ShortModel.OffsetLength;
            OpenOffsetLengthInMeter = model.OpenModel.OffsetLength;
            LoadOffsetLengthInMeter = model.LoadModel.OffsetLength;
            LoadResistanceInOhm = model.LoadModel.Resistance;
            LoadInductanceInHenry = model.LoadModel.Inductance;
            S1PFilePath = model.S1PModel.FilePathName;
            ShortLineLoss = model.ShortModel.LossModel.LineLoss;
            ShortRefFreq = model.ShortModel.LossModel.RefFrequency;
            OpenLineLoss = model.OpenModel.LossModel.LineLoss;
            OpenRefFreq = model.OpenModel.LossModel.RefFrequency;

        }

        #endregion Public methods

        #region Standard Selection

        /// <summary>
        /// Set the visibility of the setup section corresponding to the standard selected. 
        /// </summary>
        public GeneralizedBStandardType StandardSelection
        {
            get { return standardSelection; }
            set
            {
                standardSelection = value;
                SetStandardSetupVisible();
                Invalidate();
            }
        }

        /// <summary>
        /// Holds the current standad selected by the user.
        /// </summary>
        private GeneralizedBStandardType standardSelection = GeneralizedBStandardType.Short;

        /// <summary>
        /// Sets the standard setup visible.
        /// </summary>
        private void SetStandardSetupVisible()
        {
            switch (standardSelection)
            {
                case GeneralizedBStandardType.Short: OpenGroupBox.Visible = false;
                    LoadGroupBox.Visible = false;
                    S1PGroupBox.Visible = false;
                    ShortGroupBox.Visible = true;
                    break;
                case GeneralizedBStandardType.Open: OpenGroupBox.Visible = true;
                    LoadGroupBox.Visible = false;
                    S1PGroupBox.Visible = false;
                    ShortGroupBox.Visible = false;
                    break;
                case GeneralizedBStandardType.Load: OpenGroupBox.Visible = false;
                    LoadGroupBox.Visible = true;
                    S1PGroupBox.Visible = false;
                    ShortGroupBox.Visible = false;
                    break;
                // Any type other than Short, Open or Load, including S1P, shows the S1P setup.
                default: OpenGroupBox.Visible = false;
                    LoadGroupBox.Visible = false;
                    S1PGroupBox.Visible = true;
                    ShortGroupBox.Visible = false;
                    break;
            }

            // The combo box's SelectedIndexChanged handler sets StandardSelection, which calls
            // back into this method. Writing the index only when it differs stops that cycle from
            // repeating and keeps the handler from clearing the measured flag again.
            if (StandardSelectionComboBox.SelectedIndex != standardSelectionList.IndexOfKey(StandardSelection))
            {
                StandardSelectionComboBox.SelectedIndex = standardSelectionList.IndexOfKey(StandardSelection);
            }
        }

        #endregion Standard Selection

        /// <summary>
        /// Holds the required components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralizedBStandards"/> class.
        /// </summary>
        public GeneralizedBStandards()
        {
            InitializeComponent();

            // The designer label reads "Ohm". It is rewritten here so the screen shows the omega
            // symbol instead.
            LoadResistanceLabel.Text = "Resistance (" + AC_MiddleTierPublic.Utilities.Terminator.GreekOmega + ")";

            // The list must be filled before UpdateStandardSelectionComboBox binds it. Binding
            // raises SelectedIndexChanged, and that handler indexes into these keys.
            standardSelectionList = new SortedList<GeneralizedBStandardType, string>();

            standardSelectionList.Add(GeneralizedBStandardType.Short, "Short");
            standardSelectionList.Add(GeneralizedBStandardType.Open, "Open");
            standardSelectionList.Add(GeneralizedBStandardType.Load, "Load");
            standardSelectionList.Add(GeneralizedBStandardType.S1P, "S1P");

            UpdateStandardSelectionComboBox();
        }

        private void StandardSelectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box index is used directly as a position in the sorted key list. This
            // holds because the data source is the same SortedList, so index i and Keys[i] always
            // refer to the same standard.
            StandardSelection = standardSelectionList.Keys[StandardSelectionComboBox.SelectedIndex];
            // Any change of standard makes an earlier measurement invalid, so the measured flag is
            // cleared before listeners are told about the change.
            DataMeasuredCheckBox = false;

            //Indicate that the standard selection has changed
            if (standardSelectionChanged != null)
            {
                // The event carries the slot key taken from standardNum rather than the chosen
                // standard type. Listeners read the new type back through StandardSelection.
                standardSelectionChanged(this, new GeneralizedBEventArgs(GetAppropriateStandardNumKey()));
            }
        }

        /// <summary>
        /// Updates the standard selection combo box.
        /// </summary>
        private void UpdateStandardSelectionComboBox()
        {
            // Binding replaces the four literal items that InitializeComponent adds. From here on
            // the order of the list is the key order of the SortedList, not the order the designer
            // wrote.
            StandardSelectionComboBox.DataSource = new BindingSource(standardSelectionList, String.Empty);
            StandardSelectionComboBox.DisplayMember = "Value";
            StandardSelectionComboBox.ValueMember = "Key";
            // Sets the starting index from standardSelection, which defaults to Short. Doing this
            // after binding brings the combo box into line with the visible group box.
            StandardSelectionComboBox.SelectedIndex = standardSelectionList.IndexOfKey(StandardSelection);
        }

        /// <summary>
        /// Define the value used to initialize the data path when the S1P selection is used.
        /// </summary>
        public string DataPath
        {
            get
            {
                return dataPath;
            }
            set
            {
                dataPath = value;
            }
        }

        /// <summary>
        /// Holds the data path.
        /// </summary>
        string dataPath;

        /// <summary>
        /// Last directory used.
        /// </summary>
        static string lastDirectory = null;

        private void S1PBrowseBtn_Click(object sender, EventArgs e)
        {
            // A cancelled dialog or an exception returns null, and the box then keeps its path.
            S1PFilePathEntry.Text = GetPathName("(S1P File)(*.s1p)|*.s1p") ?? S1PFilePathEntry.Text;
        }

        /// <summary>
        /// Gets the name of the path.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>FileName returned.</returns>
        private string GetPathName(string filter)
        {

            string FileName = null;

            try
            {
                //If the directory does not exist create it.
                if (!System.IO.Directory.Exists(DataPath))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }

                //If the directory does not exist use the standard data path.
                if ((lastDirectory == null) || !System.IO.Directory.Exists(lastDirectory))
                {
                    lastDirectory = DataPath;
                }

                //Set up the dialog box to retreive load or line S-Parameter files.
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.InitialDirectory = lastDirectory;
                openFileDialog1.Title = "Select S1P File";
                openFileDialog1.Filter = filter;
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;

                // If the dialog is cancelled, FileName stays null.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FileName = openFileDialog1.FileName;

                    HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastDirectory);
                }
            }
            catch (Exception)
            {
            }

            return FileName;
        }

        private void PsToMMPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                ConvertpsTOmmDlg psTOmmDlg = new ConvertpsTOmmDlg();

                // Only OK applies LengthInMM; closing the dialog otherwise keeps the box's value.
                if (psTOmmDlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                decimal length = Convert.ToDecimal(psTOmmDlg.LengthInMM);

                string name = ((PictureBox)sender).Name;

                NumericUpDown ctrl = null;

                // The target box is chosen by the name of the clicked picture box. Any name other
                // than the short or open one goes to the load offset-length box.
                switch (name)
                {
                    case "ShortPsToMMPictureBox":
                        ctrl = ShortLengthPE;
                        break;
                    case "OpenPsToMMPictureBox":
                        ctrl = OpenLengthPE;
                        break;
                    default:
                        ctrl = LoadOffsetLengthPE;
                        break;
                }

                // The value is clamped because setting NumericUpDown.Value outside Minimum to
                // Maximum throws an exception.
                if (length > ctrl.Maximum)
                {
                    length = ctrl.Maximum;
                }
                if (length < ctrl.Minimum)
                {
                    length = ctrl.Minimum;
                }

                ctrl.Value = length;
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Returns the appropriate standard number key for the standardNum.
        /// </summary>
        /// <returns></returns>
        private GeneralizedBStandardNumKey GetAppropriateStandardNumKey()
        {
            GeneralizedBStandardNumKey key;
            // Only 1 and 2 map to their own keys. Zero and every value above 2 map to Three.
            switch (standardNum)
            {
                case 1:
                    key = GeneralizedBStandardNumKey.One;
                    break;
                case 2:
                    key = GeneralizedBStandardNumKey.Two;
                    break;
                case 3:
                default:
                    key = GeneralizedBStandardNumKey.Three;
                    break;
            }

            return key;
        }

        private void MeasureBtn_Click(object sender, EventArgs e)
        {
            //Indicate that the measure button has been clicked.
            if (measureButtonClicked != null)
            {
                measureButtonClicked(this, new GeneralizedBEventArgs(GetAppropriateStandardNumKey()));
            }
        }

        #region Loss

        #region ShortLoss

        /// <summary>
        /// Gets or sets the short standard line loss value.
        /// </summary>
        public double ShortLineLoss
        {
            get
            {
                return GetAppropriateLineLoss(ShortLossPE);
            }
            set
            {
                shortLineLoss = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateLineLossText(ShortLossPE, shortLineLoss); };
                    Invoke(md);
                }
                else
                {
                    UpdateLineLossText(ShortLossPE, shortLineLoss);
                }
            }
        }

        #endregion ShortLoss

        #region ShortRefFreq

        /// <summary>
        /// Gets or sets the short standard refernece frequency.
        /// </summary>
        public double ShortRefFreq
        {
            get
            {
                return GetAppropriateRefFreq(ShortRefFreqPE);
            }
            set
            {
                shortRefFreq = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateRefFreqText(ShortRefFreqPE, shortRefFreq); };
                    Invoke(md);
                }
                else
                {
                    UpdateRefFreqText(ShortRefFreqPE, shortRefFreq);
                }
            }
        }

        #endregion ShortRefFreq

        #region OpenLoss

        /// <summary>
        /// Gets or sets the open standard line loss.
        /// </summary>
        public double OpenLineLoss
        {
            get
            {
                return GetAppropriateLineLoss(OpenLossPE);
            }
            set
            {
                openLineLoss = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateLineLossText(OpenLossPE, openLineLoss); };
                    Invoke(md);
                }
                else
                {
                    UpdateLineLossText(OpenLossPE, openLineLoss);
                }
            }
        }

        #endregion OpenLoss

        #region OpenRefFreq

        /// <summary>
        /// Gets or sets the open standard refernece frequency.
        /// </summary>
        public double OpenRefFreq
        {
            get
            {
                return GetAppropriateRefFreq(OpenRefFreqPE);
            }
            set
            {
                openRefFreq = value;

                if (InvokeRequired)
                {
                    MethodInvoker md = () => { UpdateRefFreqText(OpenRefFreqPE, openRefFreq); };
                    Invoke(md);
                }
                else
                {
                    UpdateRefFreqText(OpenRefFreqPE, openRefFreq);
                }
            }
        }

        #endregion OpenRefFreq

        #region Loss methods

        /// <summary>
        /// Gets the line loss in the appropriate unit.
        /// </summary>
        /// <param name="l">The numeric box control handle.</param>
        /// <returns>
        /// The value in the specific unit.
        /// </returns>
        private double GetAppropriateLineLoss(NumericUpDown l)
        {
            // The loss is scaled by 1000 when read. For example, a box value of 0.01 returns 10.
            // UpdateLineLossText divides by the same factor, so a set followed by a get gives the
            // same value.
            return (Convert.ToDouble(l.Value) * 1000);
        }

        /// <summary>
        /// Gets the ref freq in the appropriate unit.
        /// </summary>
        /// <param name="l">The numeric box control handle.</param>
        /// <returns>
        /// The value in the specific unit.
        /// </returns>
        private double GetAppropriateRefFreq(NumericUpDown l)
        {
            // The box shows GHz and callers get Hz. For example, 1.5 becomes 1.5e9.
            return (Convert.ToDouble(l.Value) * 1e9);
        }

        /// <summary>
        /// Updates the loss text
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="val">The val.</param>
        private void UpdateLineLossText(NumericUpDown item, double val)
        {
            // This is the inverse of GetAppropriateLineLoss. For example, 10 is shown as 0.01.
            item.Text = Convert.ToString(val / 1000);
        }

        /// <summary>
        /// Updates the reference frequency text.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="val">The val.</param>
        private void UpdateRefFreqText(NumericUpDown item, double val)
        {
            // The value arrives in Hz and the box shows GHz. For example, 1.5e9 is shown as 1.5.
            item.Text = Convert.ToString(val / 1e9);
        }

        #endregion Loss methods

        #endregion Loss
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
