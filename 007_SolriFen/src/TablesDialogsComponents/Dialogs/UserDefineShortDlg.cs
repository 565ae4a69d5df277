/*
 * Lets the user view and edit the short standard of one calibration kit connector: either the
 * inductance polynomial coefficients and offset length, or the choice to use an S1P file. When
 * events are subscribed, initializeThisForm picks the kit model from CalMethod, LineType, Sex and
 * the connector ids, then fills the entry boxes from the short model, converting SI values to
 * display units. SOLT and UNK_THRU edit the single short of modelSOLX; SSLT and SSST edit one
 * entry of an offset-short collection, chosen by ResponseType. On OK the label is stripped of a
 * trailing sex suffix and compared with the label shown at load time; a changed label is validated
 * first, then the model and kit label are written back and the dialog closes with OK.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class UserDefineShortDlg : BaseCalKitDialogControl
    {
        /// <summary>
        /// Kit models filled by getModel; only the field matching the current CalMethod is
        /// assigned, so the others are not read on that path.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISOLXRefModel modelSOLX;
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSLTRefModel modelSSLT;
        private AC_MiddleTierPublic.PostProcessing.Calibration.ISSSTRefModel modelSSST;        
        /// <summary>
        /// Offset-short collection taken from modelSSLT or modelSSST by getShortsModel; Short and
        /// Shorts read their entries from it through Index.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.IShortModelCollection modelShorts;

        /// <summary>
        /// Ids and sex default to USER_DEFINED_1 and male; getModel reads them during
        /// initialization, so callers set them through the properties before the form's events are
        /// subscribed.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId connectorSOLXId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId.USER_DEFINED_1;
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId connectorSSLTId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId.USER_DEFINED_1;
        private AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId connectorSSSTId = AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId.USER_DEFINED_1;
        private AC_MiddleTierPublic.MTEnum.ConnectorSex connectorSex = AC_MiddleTierPublic.MTEnum.ConnectorSex.MALE;

        /// <summary>
        /// Set by getShortIndex: S11 one-port gives 0, S22 gives 1, S11 and S22 give 2; any other
        /// ResponseType keeps the previous value, which starts at 0.
        /// </summary>
        private int shortIndex = 0;
         /// <summary>
         /// Read by getShortIndex during initialization, so it has to be assigned before the form's
         /// events are subscribed.
         /// </summary>
         public AC_MiddleTierPublic.MTEnum.ResponseCalType ResponseType;

        /// <summary>
        /// Label as shown when the form was loaded, with any trailing "(M)" or "(F)" cut off;
        /// applyButton_Click compares it with tempLabel to decide whether the label needs
        /// validation.
        /// </summary>
        private string oldLabel;
        /// <summary>
        /// Label computed in applyButton_Click; validateLabel checks it and the update methods
        /// write it into the kit.
        /// </summary>
        private string tempLabel;

        #region  constructor
        /// <summary>
        /// Open dialog to View the properties of Connectors
        /// </summary>
        public UserDefineShortDlg()
        {
            // InitializeComponent creates the entry boxes and gives the offset box a MaxLength of
            // 9, so the wider limit has to be set after this call or it would be overwritten.
            InitializeComponent();

            //Entries limitation
            shortOffsetLengthPE.MaxLength = 13;

            // The file option is disabled for the user, but the load methods can still check it
            // when the stored model has IsLoadS1P set.
            loadShortFileRadioButton.Enabled = false;
            shortLoadS1PButton.Enabled = false;
        }
        #endregion constructor

        #region define variable
        private System.Windows.Forms.GroupBox shortGroupBox;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortOffsetLengthPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance3PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance2PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance1PE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox shortInductance0PE;
        private System.Windows.Forms.RadioButton loadShortFileRadioButton;
        private System.Windows.Forms.RadioButton defineShortRadioButton;
        private System.Windows.Forms.Button shortLoadS1PButton;
        private System.Windows.Forms.Label shortOffsetLengthLabel;
        private System.Windows.Forms.Label shortInductance3Label;
        private System.Windows.Forms.Label shortInductance2Label;
        private System.Windows.Forms.Label shortInductance1Label;
        private System.Windows.Forms.Label shortInductance0Label;
        private System.Windows.Forms.Label note3;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button applyButton;

        private System.Windows.Forms.Label connectorLabelLabel;
        private System.Windows.Forms.MaskedTextBox connectorLabelPE;
        private System.Windows.Forms.PictureBox psToMMPictureBox;

        #endregion define variable

        #region Properties
        /// <summary>Get or set the coax calibration kit</summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXConnectorId ConnectorSOLXId
        {
            get { return connectorSOLXId; }
            set	{ connectorSOLXId = value; }
        }

        /// <summary>Get or set the coax calibration kit</summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTConnectorId ConnectorSSLTId
        {
            get { return connectorSSLTId; }
            set { connectorSSLTId = value; }
        }

        /// <summary>Get or set the coax calibration kit</summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTConnectorId ConnectorSSSTId
        {
            get { return connectorSSSTId; }
            set { connectorSSSTId = value; }
        }

        /// <summary>Get or set the connector sex</summary>
        public AC_MiddleTierPublic.MTEnum.ConnectorSex Sex
        {
            get { return connectorSex; }
            set { connectorSex = value; }
        }

        /// <summary>
        /// Read-only view of shortIndex, used to index Shorts for the SSLT and SSST methods.
        /// </summary>
        private int Index
        {
            get { return shortIndex; }
        }

        /// <summary>Get the short model</summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.IShortModel Short
        {
            // SSLT and SSST edit the offset short at Index; modelSOLX is filled only for SOLT and
            // UNK_THRU.
            get
            {
                // getModel, and for SSLT or SSST also getShortsModel, must have run before this is
                // read, because the returned object comes from those fields.
                if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSLT
                    || CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSST)
                    return Shorts[Index];
                return modelSOLX.ShortModel;
            }
        }

        /// <summary>Get the offset shorts models</summary>
        internal AC_MiddleTierPublic.PostProcessing.Calibration.IShortModelCollection Shorts
        {
            get { return modelShorts; }
        }
        #endregion Properties

        #region Get Models
        /// <summary>
        /// Get the Shorts Models
        /// </summary>
        private void getShortsModel()
        {
            // Any method other than SSLT is treated as SSST; initializeThisForm calls this only
            // for those two methods, after getModel has filled the matching model.
            if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSLT)
            {
                modelShorts = modelSSLT.ShortsModel;
            }
            else//CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSST)
            {
                modelShorts = modelSSST.ShortsModel;
            }
        } // End getShortsModel() method

        /// <summary>
        /// Get the Models for SOLT, SSLT, SSST
        /// </summary>
        private void getModel()
        {
            // Coax and waveguide kits hold separate male and female models, chosen by Sex, and are
            // indexed through GetAppropriateConnectorId; every other line type indexes the
            // microstrip kits by casting the id to the microstrip id enum and has one model. A
            // CalMethod outside these cases leaves every model field unchanged.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.UNK_THRU:
                    if (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX_50
                        || LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE)
                    {
                        if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.MALE)
                        {
                            modelSOLX = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSOLXId)].MaleModel;
                        }
                        else //Sex == ConnectorSex.FEMALE
                        {
                            modelSOLX = MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSOLXId)].FemaleModel;
                        }
                    }
                    else //LineType == LineType.MICROSTRIP_50
                    {
                        modelSOLX = MTCalibrator.CalKitAccess.SOLXMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXMicrostripConnectorId)ConnectorSOLXId].Model;
                    }
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    if (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX_50
                        || LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE)
                    {
                        if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.MALE)
                        {
                            modelSSLT = MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSSLTId)].MaleModel;
                        }
                        else //Sex == ConnectorSex.FEMALE
                        {
                            modelSSLT = MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSSLTId)].FemaleModel;
                        }
                    }
                    else //LineType == LineType.MICROSTRIP_50
                    {
                        modelSSLT = MTCalibrator.CalKitAccess.SSLTMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTMicrostripConnectorId)ConnectorSSLTId].Model;
                    }

                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    if (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX_50
                        || LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE) // coax
                    {
                        if (Sex == AC_MiddleTierPublic.MTEnum.ConnectorSex.MALE)
                        {
                            modelSSST = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSSSTId)].MaleModel;
                        }
                        else //Sex == ConnectorSex.FEMALE
                        {
                            modelSSST = MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSSSTId)].FemaleModel;
                        }
                    }
                    else //LineType == LineType.MICROSTRIP_50
                    {
                        modelSSST = MTCalibrator.CalKitAccess.SSSTMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTMicrostripConnectorId)ConnectorSSSTId].Model;
                    }

                    break;
            }

        } // End getModel() method

        private void getShortIndex()
        {
            // Maps the one-port response type to the offset short edited in the collection; see
            // shortIndex for the values.
            switch (ResponseType)
            {

                case AC_MiddleTierPublic.MTEnum.ResponseCalType.RESP_S11_ONE_PORT:
                    shortIndex = 0;
                    break;

                case AC_MiddleTierPublic.MTEnum.ResponseCalType.RESP_S22_ONE_PORT:
                    shortIndex = 1;
                    break;

                case AC_MiddleTierPublic.MTEnum.ResponseCalType.RESP_S11_S22_ONE_PORT:
                    shortIndex = 2;
                    break;
            }
        } // End getShortIndex() method
        #endregion Get Models

        #region Dialog Control Members
        /// <summary>
        /// Initialize This Form
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // The base class subscribes first; the form is then reloaded from the model on every
            // subscribe, while unsubscribing adds nothing here.
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                initializeThisForm();
            }
        }

        /// <summary>
        /// Initialize This Form
        /// </summary>
        protected void initializeThisForm()
        {
            // getModel has to come first, because every load method below reads the model fields
            // it fills.
            getModel();
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.UNK_THRU:
                    loadShortModel();
                    break;

                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    getShortsModel();
                    getShortIndex();
                    loadShortsModel();
                    break;
            }

            // The suffix is cut by length, so the space before it stays: "User Defined 1 (M)"
            // becomes "User Defined 1 ", matching what applyButton_Click produces for coax labels.
            oldLabel = connectorLabelPE.Text;
            if (oldLabel.EndsWith("(M)") || oldLabel.EndsWith("(F)"))
                oldLabel = oldLabel.Remove(connectorLabelPE.Text.Length - 3);

        } // End initializeThisForm() method

        /// <summary>
        /// Load Short Model
        /// </summary>
        private void loadShortModel()
        {
            // Setting Checked to the value it already has raises no CheckedChanged, so defineShort
            // is called explicitly below to refresh the visibility and UseS1PData in every case.
            if (Short.IsLoadS1P)
                loadShortFileRadioButton.Checked = true;
            else          
                defineShortRadioButton.Checked = true;
            
            defineShort(defineShortRadioButton.Checked);
            double l0 = Short.Inductance0;
            double l1 = Short.Inductance1;
            double l2 = Short.Inductance2;
            double l3 = Short.Inductance3;
            double leng = Short.Length;
            // Values are shown scaled to the units in the labels: an L0 of 2e-12 H displays as
            // "2", and a length of 0.005 m displays as "5" mm.
            shortInductance0PE.Text = System.Convert.ToString(l0 * 1e+12);
            shortInductance1PE.Text = System.Convert.ToString(l1 * 1e+24);
            shortInductance2PE.Text = System.Convert.ToString(l2 * 1e+33);
            shortInductance3PE.Text = System.Convert.ToString(l3 * 1e+42);
            shortOffsetLengthPE.Text = System.Convert.ToString(leng * 1000);
            // The label comes from modelSOLX for every line type, including microstrip, where no
            // sex suffix is added.
            connectorLabelPE.Text = modelSOLX.Label;
            shortGroupBox.Text = "Short";
            Text = "User Define Short";
        } // End loadShortModel() method

        /// <summary>
        /// Load Offset Short Model
        /// </summary>
        private void loadShortsModel()
        {
            // Unlike loadShortModel there is no direct defineShort call, so the visibility changes
            // only if this assignment actually changes the checked state.
            if (Shorts[Index].IsLoadS1P)
                loadShortFileRadioButton.Checked = true;
            else
            {
                defineShortRadioButton.Checked = true;
            }
            double l0 = Shorts[Index].Inductance0;
            double l1 = Shorts[Index].Inductance1;
            double l2 = Shorts[Index].Inductance2;
            double l3 = Shorts[Index].Inductance3;
            double leng = Shorts[Index].Length;
            // Same scaling as in loadShortModel: SI henries and metres become the e-12 to e-42
            // units and millimetres shown in the labels.
            shortInductance0PE.Text = System.Convert.ToString(l0 * 1e+12);
            shortInductance1PE.Text = System.Convert.ToString(l1 * 1e+24);
            shortInductance2PE.Text = System.Convert.ToString(l2 * 1e+33);
            shortInductance3PE.Text = System.Convert.ToString(l3 * 1e+42);
            shortOffsetLengthPE.Text = System.Convert.ToString(leng * 1000);
            if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSLT)
                connectorLabelPE.Text = modelSSLT.Label;
            else
            {
                connectorLabelPE.Text = modelSSST.Label;
            }
            // Titles count from 1, so Index 2 shows "Offset Short 3".
            shortGroupBox.Text = "Offset Short " + (Index + 1);
            Text = "User Define Offset Short";
        } // End loadShortsModel() method
        #endregion Dialog Control Members

        #region Update Models
        private void applyButton_Click(object sender, System.EventArgs e)
        {
            // For coax and waveguide the last three characters are dropped when they are a sex
            // suffix: "My Kit (F)" gives "My Kit ". Microstrip text is used as is, while oldLabel
            // was stripped regardless of line type, so a microstrip label ending in "(M)" always
            // counts as changed.
            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX_50
                || LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE)
            {
                // not append (M) and (F)
                if (connectorLabelPE.Text.EndsWith("(M)") || connectorLabelPE.Text.EndsWith("(F)"))
                    tempLabel = connectorLabelPE.Text.Remove(connectorLabelPE.Text.Length - 3);
                else
                    tempLabel = connectorLabelPE.Text;
            }
            else // no end (M) & (F)
                tempLabel = connectorLabelPE.Text;

            // An unchanged label skips the duplicate and blank checks and raises no ValueChanged
            // event.
            if (oldLabel != tempLabel)
            {
                validateLabel();
            }
            else
            {
                updateThisForm();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }

        } // End applyButton_Click() method

        private void validateLabel()
        {
            // The duplicate check uses the stripped label and the blank check uses the raw text;
            // if either fails, nothing is written and the dialog stays open.
            if (!IsLabelDuplicated(tempLabel)
                && !IsLabelBlank(connectorLabelPE.Text))
            {
                updateThisForm();
                // Listeners receive the new stripped label through OnValueChanged before the
                // dialog closes.
                SolriFen.Events.ValueChangedEventArg args = new SolriFen.Events.ValueChangedEventArg(tempLabel);
                OnValueChanged(args);
                DialogResult = System.Windows.Forms.DialogResult.OK;

                Close();
            }
        } // validateLabel() method

        /// <summary>
        /// Update short model
        /// </summary>
        private void updateThisForm()
        {
            // Any CalMethod other than these four writes nothing back to the model.
            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.SOLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.UNK_THRU:
                    updateShortModel();
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    updateShortsModel();
                    break;

            }

        } // End updateThisForm() method
        /// <summary>
        /// Update short model
        /// </summary>
        private void updateShortModel()
        {
            // When the file option is checked, only the flag is stored; the coefficients and the
            // kit label are written only in the defined-model branch.
            if (loadShortFileRadioButton.Checked)
                Short.IsLoadS1P = true;
            else
            {
                Short.IsLoadS1P = false;
                //l0
                Short.Inductance0 = shortInductance0PE.Value / 1e12;
                Short.Inductance1 = shortInductance1PE.Value / 1e24;
                Short.Inductance2 = shortInductance2PE.Value / 1e33;
                Short.Inductance3 = shortInductance3PE.Value / 1e42;
                Short.Length = shortOffsetLengthPE.Value / 1000;
                if (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX_50
                    || LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE)
                {
                    // The label is set on the kit entry itself, not on the male or female model,
                    // so both sexes share it.
                    MTCalibrator.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSOLXId)].Label = tempLabel;
                }
                else //LineType == LineType.MICROSTRIP_50
                {
                    MTCalibrator.CalKitAccess.SOLXMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXMicrostripConnectorId)ConnectorSOLXId].Label = tempLabel;
                }
            }

        } // End updateShortModel() method

        /// <summary>
        /// Update offset short model
        /// </summary>
        private void updateShortsModel()
        {
            // Same rules as updateShortModel, applied to the offset short at Index, with the label
            // written to the SSLT or SSST kit.
            if (loadShortFileRadioButton.Checked)
                Shorts[Index].IsLoadS1P = true;
            else
            {
                Shorts[Index].IsLoadS1P = false;
                //l0
                Shorts[Index].Inductance0 = shortInductance0PE.Value / 1e12;
                Shorts[Index].Inductance1 = shortInductance1PE.Value / 1e24;
                Shorts[Index].Inductance2 = shortInductance2PE.Value / 1e33;
                Shorts[Index].Inductance3 = shortInductance3PE.Value / 1e42;
                Shorts[Index].Length = shortOffsetLengthPE.Value / 1000;
                if (CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSLT)
                {
                    if (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX_50
                        || LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE)
                    {
                        MTCalibrator.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSSLTId)].Label = tempLabel;
                    }
                    else //LineType == LineType.MICROSTRIP_50
                    {
                        MTCalibrator.CalKitAccess.SSLTMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTMicrostripConnectorId)ConnectorSSLTId].Label = tempLabel;
                    }
                }
                else//CalMethod == AC_MiddleTierPublic.MTEnum.CalMethod.SSST)
                {
                    if (LineType == AC_MiddleTierPublic.MTEnum.LineType.COAX_50
                        || LineType == AC_MiddleTierPublic.MTEnum.LineType.WAVEGUIDE) // coax
                    {
                        MTCalibrator.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(ConnectorSSSTId)].Label = tempLabel;
                    }

                    else //LineType == LineType.MICROSTRIP_50
                    {
                        MTCalibrator.CalKitAccess.SSSTMicrostripKits[(AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSSTMicrostripConnectorId)ConnectorSSSTId].Label = tempLabel;
                    }
                }
            }
        }
        #endregion Update Models

        #region Check / Uncheck actions

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it for the button losing its
        /// check and again for the one gaining it; defineShort gives the same result both times
        /// because it reads only the define button.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            defineShort(defineShortRadioButton.Checked);
        }

        /// <summary>
        /// Change the UI of DefineShort
        /// </summary>
        private void defineShort(bool visible)
        {
            // Passing true shows the coefficient and length entries and the conversion icon and
            // hides the file button; passing false does the reverse.
            shortLoadS1PButton.Visible = !visible;
            shortInductance0Label.Visible = visible;
            shortInductance0PE.Visible = visible;
            shortInductance1Label.Visible = visible;
            shortInductance1PE.Visible = visible;
            shortInductance2Label.Visible = visible;
            shortInductance2PE.Visible = visible;
            shortInductance3Label.Visible = visible;
            shortInductance3PE.Visible = visible;
            shortOffsetLengthLabel.Visible = visible;
            shortOffsetLengthPE.Visible = visible;
            psToMMPictureBox.Visible = visible;

            // Choosing the defined model always turns S1P data off; choosing the file option turns
            // it on only if a file name is already stored.
            if (visible)
            {
                Short.UseS1PData = false;
            }
            else
            {
                Short.UseS1PData = (Short.S1PFileName != string.Empty) ? true : false;
            }
        }

        private void psToMMPictureBox_Click(object sender, System.EventArgs e)
        {
            // The base class opens the sub-dialog registered under this key in DialogCollections;
            // its LengthInMM is then copied into the offset box, with no check of how that dialog
            // was closed.
            subDialogName = "ConvertPsToMmDialog";
            changeDialog_Click(sender, e);
            shortOffsetLengthPE.Text = System.Convert.ToString(((ConvertpsTOmmDlg)DialogCollections[subDialogName]).LengthInMM);

        }
        #endregion Check / Unclick actions

        #region Page Content on Change Functions
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
            // Adds nothing to the base handler, which every numeric entry calls when it loses
            // focus.
            base.numericEntries_Leave_Generic(sender, e);
        }
        #endregion Page Content on Change Functions

        private void shortLoadS1PButton_Click(object sender, System.EventArgs e)
        {
            // Forwards to LaunchSXPFileOpenDialog with the same sender and event arguments.
            LaunchSXPFileOpenDialog(sender, e);
        }

        public string GetLabel()
        {
            // Returns the raw text, including any "(M)" or "(F)" suffix, unlike the stripped
            // tempLabel that is written to the kit.
            return connectorLabelPE.Text;
        }
    }
}
