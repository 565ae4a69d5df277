/*
 * Serves as the base for the user-defined cal kit dialogs: it keeps the line type and cal method
 * in step with the active channel's RF calibrator, checks connector labels and serial numbers,
 * imports S1P files for single cal standards and saves the kit to a .ccf file. While the dialog is
 * visible it listens to the calibrator's LineTypeEvent and CalMethodEvent, and the values those
 * events carry go into static fields shared by every instance. An S1P import starts from a button
 * click: the button's Name picks the standard, the concrete subclass picks which model receives
 * the file, and the file is first copied into the data folder under a name built from the label
 * and the standard. Saving writes the kit through the calibrator's file reader/writer to a
 * temporary file, then copies that file to the path the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

using AC_MiddleTierPublic.PostProcessing;

using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Subclasses reach these helpers through the virtual members. SaveToMemory, the serial-number
    /// message texts, IsLabelDuplicated, IsLabelBlank and the reserved-label and serial checks can
    /// all be overridden.
    /// </summary>
    public class BaseCalKitDialogControl : BaseCalKitWithS1PDialogControl
    {
        #region Protected Members

        /// <summary>
        /// Returned through MessageInvalidSN, so a subclass can swap the text without touching the
        /// check that uses it.
        /// </summary>
        private const string msgInvalidSerial = "The Cal Kit's Serial code can only contain numbers and letters.";
        private const string capInvalidSerial = "Invalid Serial Number";

        /// <summary>
        /// Static, so one value is shared by all instances of every dialog derived from this class.
        /// A change made through one dialog's CalMethod is seen by the others. It starts as OSLN2T
        /// until the calibrator raises CalMethodEvent.
        /// </summary>
        private static AC_MiddleTierPublic.MTEnum.CalMethod calMethod = AC_MiddleTierPublic.MTEnum.CalMethod.OSLN2T;
        /// <summary>
        /// Static like calMethod and starts as Coax. It decides which connector list
        /// IsLabelDuplicated searches and whether RemoveSexAppend strips a suffix.
        /// </summary>
        private static AC_MiddleTierPublic.MTEnum.LineType lineType = AC_MiddleTierPublic.MTEnum.LineType.Coax;

        /// <summary>
        /// Static calibrator reference, set each time an instance subscribes in SubscribeEvents.
        /// Every property that reads it, such as CalKitManager, needs a subscribe call to have run
        /// first.
        /// </summary>
        private static AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator;

        /// <summary>
        /// Holds the same ConnectorList as the inherited m_Connector, captured after
        /// InitializeComponent has run.
        /// </summary>
        private ConnectorList Connector;
        private IContainer components = null;
        #endregion
        #region Constructor - Destructor
        /// <summary>
        /// InitializeComponent must run before m_Connector is read, because it lays out the
        /// inherited controls this reference points into.
        /// </summary>
        public BaseCalKitDialogControl() {
            InitializeComponent();
            Connector = this.m_Connector;
        }

        #endregion

        /// <summary>
        /// Virtual so subclasses can react when the calibrator pushes a new method. The setter
        /// writes only when the value differs, and the value is stored in the shared static field.
        /// </summary>
        public virtual AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
        {
            get
            {
                return calMethod;
            }
            set
            {
                if (calMethod != value)
                {
                    calMethod = value;
                }
            }
        }

        /// <summary>
        /// Same pattern as CalMethod. The value comes from LineTypeEvent while the dialog is
        /// visible and is otherwise whatever the last instance stored.
        /// </summary>
        public virtual AC_MiddleTierPublic.MTEnum.LineType LineType
        {
            get
            {
                return lineType;
            }
            set
            {
                if (lineType != value)
                {
                    lineType = value;
                }
            }
        }

        protected AC_MiddleTierPublic.PostProcessing.IRFCalibrator MTCalibrator
        {
            get
            {
                return calibrator;
            }
            set
            {
                calibrator = value;
            }
        }

        /// <summary>
        /// Reads through MTCalibrator, so this throws if no instance has subscribed yet and the
        /// static calibrator is still null.
        /// </summary>
        protected AC_MiddleTierPublic.PostProcessing.Calibration.ICalKitFileReaderWriter CalKitManager
        {
            get
            {
                return MTCalibrator.CalKitAccess.CalKitFileReaderWriter;
            }
        }

        protected virtual string MessageInvalidSN
        {
            get
            {
                return msgInvalidSerial;
            }
        }

        protected virtual string CaptionInvalidSN
        {
            get
            {
                return capInvalidSerial;
            }
        }

        /// <summary>
        /// Subscribing fetches the active channel's calibrator again before attaching, so a dialog
        /// shown after a channel switch follows the new channel. Unsubscribing detaches from
        /// whatever MTCalibrator holds at that moment. Removing a freshly created EventHandler
        /// works because delegates compare equal by target and method.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                MTCalibrator.LineTypeEvent += new EventHandler(calibrator_LineTypeEvent);
                MTCalibrator.CalMethodEvent += new EventHandler(calibrator_CalMethodEvent);
            }
            else
            {                
                MTCalibrator.LineTypeEvent -= new EventHandler(calibrator_LineTypeEvent);
                MTCalibrator.CalMethodEvent -= new EventHandler(calibrator_CalMethodEvent);
            }
        }

        /// <summary>
        /// The cast expects the calibrator to send ThreeParamEventArgs&lt;CalMethod&gt;. Any other
        /// EventArgs type throws InvalidCastException here. The value is routed through the virtual
        /// property so overrides see it.
        /// </summary>
        private void calibrator_CalMethodEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalMethod> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalMethod>)e;
            this.CalMethod = arg.ParamValue;
        }

        /// <summary>
        /// Same as the CalMethod handler, but for the LineType payload.
        /// </summary>
        private void calibrator_LineTypeEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType> arg = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType>)e;
            this.LineType = arg.ParamValue;            
        }

        /// <summary>
        /// Showing the dialog subscribes and hiding it unsubscribes, so the handlers are attached
        /// only while it is on screen. When Channels is null, both steps are skipped.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Asks a connector list for the connector names known for the current line type and
        /// method, then looks for an exact, case-sensitive match. Coax and DiffPair use a new
        /// saveCalKitConnectorList. Every other line type reuses the inherited m_Connector and
        /// overwrites its calibrator, line type and method. A match shows a stop message and
        /// returns true.
        /// </summary>
        protected virtual bool IsLabelDuplicated(string label)
        {
            bool duplicated = false;

            if (this.LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax ||
                this.LineType == AC_MiddleTierPublic.MTEnum.LineType.DiffPair)
            {
                saveCalKitConnectorList sccl = new saveCalKitConnectorList();
                sccl.MTCalibrator = MTCalibrator;
                sccl.LineType = this.LineType;
                sccl.CalMethod = this.CalMethod;
                sccl.getCorrectConnectorType();

                for (int i = 0; i < sccl.ConnectorType.Length; i++)
                {
                    if (label == sccl.ConnectorType[i])
                    {
                        duplicated = true;
                        break;
                    }
                }
            }
            else
            {
                ConnectorList connectorList = this.m_Connector;

                connectorList.MTCalibrator = MTCalibrator;
                connectorList.LineType = this.LineType;
                connectorList.CalMethod = this.CalMethod;
                connectorList.getCorrectConnectorType();

                for (int i = 0; i < connectorList.ConnectorType.Length; i++)
                {
                    if (label == connectorList.ConnectorType[i])
                    {
                        duplicated = true;
                        break;
                    }
                }
            }

            if (duplicated)
                MessageBox.Show(this, "Connector label already exists.", "Invalid Label", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            
            return duplicated;
        }

        /// <summary>
        /// Only the exact empty string counts as blank. A label of spaces returns false, and so
        /// does null, because null == "" is false. A blank label shows a message before true is
        /// returned.
        /// </summary>
        protected virtual bool IsLabelBlank(string label)
        {
            bool isBlank;

            if (label == "")
            {
                MessageBox.Show(this, "Blank label is not allowed.", "Invalid Label", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                isBlank = true;
            }
            else
            {
                isBlank = false;
            }

            return isBlank;
        }

        /// <summary>
        /// Builds "&lt;label&gt;_&lt;standard&gt;.s1p" from the enum name. For example, label "K1"
        /// with Short2 gives "K1_Short2.s1p".
        /// </summary>
        private void GetS1PFileName(AC_MiddleTierPublic.MTEnum.CalMeasurementType calStandard, string strLabel, out string strFileName )
        {
            strFileName = string.Empty;
            strFileName = strLabel + "_" + calStandard.ToString() + ".s1p";
        }

        /// <summary>
        /// Copies the chosen S1P file into DefaultData\Data under the name from GetS1PFileName and
        /// returns the full target path. For example, label "K1" and Open gives
        /// DefaultData\Data\K1_Open.s1p. The chosen name is replaced by that generated name, so the
        /// source file's own name is not kept.
        /// </summary>
        protected void CreateLocalS1PCopy(string strFileName, string strLabel, AC_MiddleTierPublic.MTEnum.CalMeasurementType calStandard, out string strTargetFileName)
        {
            strTargetFileName = string.Empty;
            
            // The destination folder is not created here, so File.Copy fails if it does not exist.
            // That exception reaches the caller.
            string strDesinationFilePath = SystemControl.SystemPath.DefaultData + "\\Data\\";            
            string strFileNameOnly = System.IO.Path.GetFileName(strFileName);
            GetS1PFileName(calStandard, strLabel, out strFileNameOnly);
            string strFileNameFull = strDesinationFilePath + strFileNameOnly;

            // The chosen file already is the local copy, so it is kept as it is.
            if (string.Compare(System.IO.Path.GetFullPath(strFileName), System.IO.Path.GetFullPath(strFileNameFull), StringComparison.OrdinalIgnoreCase) == 0)
            {
                // This early return comes before the delete. Deleting first would remove the only
                // copy when the source and the target are the same file.
                strTargetFileName = strFileNameFull;
                return;
            }

            // An earlier copy is removed first; a failed delete is only logged. The copy also
            // overwrites, as under Mono the delete's File.Exists does not see the copy there.
            try
            {
                // Any earlier file with the same label and standard is replaced. A failed delete
                // is only logged, and the overwrite flag on the copy covers it.
                AC_MiddleTierPublic.Utilities.HelperClass.DeleteFile(strFileNameFull);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught when Deleting file in CreateLocalS1PCopy.", ex);
            }
            
            // Copy errors such as a missing source or a locked target propagate.
            // LaunchSXPFileOpenDialog catches them and reports them.
            System.IO.File.Copy( strFileName, strFileNameFull, true);

            strTargetFileName = strFileNameFull;
        }
        
        /// <summary>
        /// Dispatches on the clicked Button's Name to pick the standard. It then checks which
        /// dialog subclass this is, to choose the model whose S1PFileName gets the local copy path.
        /// The sender must be a Button or the cast throws. An unknown name leaves calStandard as
        /// None and copies nothing. A known name on a subclass not listed sets calStandard but
        /// copies nothing.
        /// </summary>
        protected void LoadS1PDataIntoTheAppropriateCalStandard( object sender, string strFileName, out AC_MiddleTierPublic.MTEnum.CalMeasurementType calStandard)
        {
            calStandard =  AC_MiddleTierPublic.MTEnum.CalMeasurementType.None;

            string strTargetFileName = string.Empty;
            
            switch (((Button)sender).Name)
            {
                // Load1 exists only on the SOLL and SSLL dialogs.
                case "load1LoadS1PButton":
                    calStandard =   AC_MiddleTierPublic.MTEnum.CalMeasurementType.Load;
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Load1.S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Load1.S1PFileName = strTargetFileName;
                    }
                    break;
                // Load2 goes to the same two dialogs as Load1, but to their Load2 model.
                case "load2LoadS1PButton":
                    calStandard =   AC_MiddleTierPublic.MTEnum.CalMeasurementType.Load;
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Load2.S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Load2.S1PFileName = strTargetFileName;
                    }
                    break;
                // Open is handled for the SOLL, waveguide SOLL and single Open dialogs.
                case "openLoadS1PButton":
                    calStandard =   AC_MiddleTierPublic.MTEnum.CalMeasurementType.Open;
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Open.S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineWaveguideSOLLDlg)
                    {
                        UserDefineWaveguideSOLLDlg dlg = (UserDefineWaveguideSOLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Open.S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineOpenDlg)
                    {
                        UserDefineOpenDlg dlg = (UserDefineOpenDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Open.S1PFileName = strTargetFileName;
                    }
                    break;
                // Both button names map to the first short. SSLL and SSS keep their shorts in a
                // Shorts collection, so index 0 is cast to ICalModel there. SOLL and the single
                // Short dialog use their Short model.
                case "shortLoadS1PButton":
                case "loadShort1S1PButton":
                    calStandard =   AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short;
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Short.S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        ((ICalModel)dlg.Shorts[0]).S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        ((ICalModel)dlg.Shorts[0]).S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        UserDefineShortDlg dlg = (UserDefineShortDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        dlg.Short.S1PFileName = strTargetFileName;
                    }
                    break;
                // The second short is stored as Short2 and exists only on the SSLL and SSS
                // dialogs, at Shorts[1].
                case "loadShort2S1PButton":
                    calStandard =   AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short2;
                    if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        ((ICalModel)dlg.Shorts[1]).S1PFileName = strTargetFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        ((ICalModel)dlg.Shorts[1]).S1PFileName = strTargetFileName;
                    }
                    break;
                // Only the SSS dialog has a third short, at Shorts[2].
                case "loadShort3S1PButton":
                    calStandard =   AC_MiddleTierPublic.MTEnum.CalMeasurementType.Short3;
                    if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        CreateLocalS1PCopy(strFileName, dlg.GetLabel(), calStandard, out strTargetFileName);
                        ((ICalModel)dlg.Shorts[2]).S1PFileName = strTargetFileName;
                    }
                    break;
                // Buttons with other names fall through with no copy.
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirrors the button-to-model mapping of LoadS1PDataIntoTheAppropriateCalStandard but only
        /// reads the model's current S1PFileName. Any change to one mapping has to be made in the
        /// other as well. Returns string.Empty for unknown buttons or subclasses.
        /// </summary>
        private string GetNameOfLoadedS1PFile(object sender)
        {
            string strS1PFileName = string.Empty;

            switch (((Button)sender).Name)
            {
                case "load1LoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        strS1PFileName = dlg.Load1.S1PFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        strS1PFileName = dlg.Load1.S1PFileName;
                    }
                    break;
                case "load2LoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        strS1PFileName = dlg.Load2.S1PFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        strS1PFileName = dlg.Load2.S1PFileName;
                    }
                    break;
                case "openLoadS1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        strS1PFileName = dlg.Open.S1PFileName;
                    }
                    else if (this is UserDefineWaveguideSOLLDlg)
                    {
                        UserDefineWaveguideSOLLDlg dlg = (UserDefineWaveguideSOLLDlg)this;
                        strS1PFileName = dlg.Open.S1PFileName;
                    }
                    else if (this is UserDefineOpenDlg)
                    {
                        UserDefineOpenDlg dlg = (UserDefineOpenDlg)this;
                        strS1PFileName = dlg.Open.S1PFileName;
                    }
                    break;
                case "shortLoadS1PButton":
                case "loadShort1S1PButton":
                    if (this is UserDefineSOLLDlg)
                    {
                        UserDefineSOLLDlg dlg = (UserDefineSOLLDlg)this;
                        strS1PFileName = dlg.Short.S1PFileName;
                    }
                    else if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        strS1PFileName = ((ICalModel)dlg.Shorts[0]).S1PFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        strS1PFileName = ((ICalModel)dlg.Shorts[0]).S1PFileName;
                    }
                    else if (this is UserDefineShortDlg)
                    {
                        UserDefineShortDlg dlg = (UserDefineShortDlg)this;
                        strS1PFileName = dlg.Short.S1PFileName;
                    }
                    break;
                case "loadShort2S1PButton":
                    if (this is UserDefineSSLLDlg)
                    {
                        UserDefineSSLLDlg dlg = (UserDefineSSLLDlg)this;
                        strS1PFileName = ((ICalModel)dlg.Shorts[1]).S1PFileName;
                    }
                    else if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        strS1PFileName = ((ICalModel)dlg.Shorts[1]).S1PFileName;
                    }
                    break;
                case "loadShort3S1PButton":
                    if (this is UserDefineSSSDlg)
                    {
                        UserDefineSSSDlg dlg = (UserDefineSSSDlg)this;
                        strS1PFileName = ((ICalModel)dlg.Shorts[2]).S1PFileName;
                    }
                    break;
                default:
                    break;
            }

            return strS1PFileName;
        }

        /// <summary>
        /// Click handler shared by the S1P load buttons; sender identifies the standard. If the
        /// matching model already names an S1P file, the user must confirm before the file picker
        /// opens. Choosing No leaves the current file untouched.
        /// </summary>
        protected void LaunchSXPFileOpenDialog(object sender, EventArgs e)
        {
            OpenFileDialog dlgLoad = new OpenFileDialog();
            dlgLoad.Title = "Load SxP file";
            dlgLoad.Filter = "(Active Channel S1P Files)(*.s1p)|*.s1p";
            dlgLoad.RestoreDirectory = false;
            dlgLoad.FileName = string.Empty;

            AC_MiddleTierPublic.MTEnum.CalMeasurementType eCalStandard = AC_MiddleTierPublic.MTEnum.CalMeasurementType.None;

            string strS1PFileName = GetNameOfLoadedS1PFile(sender);

            if (strS1PFileName != string.Empty)
            {
                // Display a message box indicating that we already have a loaded S1P file. Ask to load a new one
                DialogResult reply = MessageBox.Show("A Calkit is currently loaded from the S1P file [" + strS1PFileName.ToString() + " ] for this cal standard. Do you want to load a new one?", "S1PFile calkit exists",
                                                      MessageBoxButtons.YesNo);
    
                if (reply == DialogResult.No)
                {
                    // No, we do not like to make any change. Back out of the whole dialog. 
                    return;
                }
            }

            // Only an OK result goes on to copy and assign the file. Any exception from the copy
            // or assignment is logged and shown as a failed load instead of leaving the handler.
            if (dlgLoad.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    LoadS1PDataIntoTheAppropriateCalStandard(sender, dlgLoad.FileName, out eCalStandard);
                }
                catch (Exception ex)
                {
                    WriteErrorToEventLog("Error loading S1P file.", ex);
                    DialogResult rt = MessageBox.Show("S1P load failed", "Unsuccesful Load.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        /// <summary>
        /// Shortens a coefficient for display, using the count of digits before the '.' found in
        /// the default string form. Fewer than 4 such digits gives "G4", or 4 significant digits; 4
        /// or more truncates to the integer part. For example, 12.34567 becomes "12.35", -1.23456
        /// becomes "-1.235" and 12345.678 becomes "12345". Text with no '.', such as "5", is
        /// returned as is.
        /// </summary>
        protected virtual string CKitCoeffToString(double coeff)
        {
            //save 4 decimal places
            int decimalPlaces = 4;   
            string coeffString =Convert.ToString(coeff);
            int decimalLocation = coeffString.IndexOf('.');
            int maxDigits = decimalPlaces - decimalLocation;

            if (decimalLocation != -1)
            {
                // For a negative value the '-' sits before the digits, so the index is one higher
                // than the digit count. For example, in "-1.23", '.' is at index 2 but only one
                // digit precedes it.
                if (coeff < 0)   //if less than 0, the '-' is involved
                    decimalLocation--;

                if (decimalLocation < decimalPlaces)
                    coeffString = coeff.ToString("G4");       
                else
                    coeffString = Convert.ToString((int)coeff);
            }

            return coeffString;
        }

        /// <summary>
        /// Root data folder. SaveToDisk creates it if missing and opens the save dialog in its Data
        /// subfolder.
        /// </summary>
        protected string DataPath
        {
            get
            {
                return SystemControl.SystemPath.DefaultData;
            }
        }

        /// <summary>
        /// For Coax and DiffPair only, strips a trailing "(M)" or "(F)" that the connector combo
        /// box shows, so the saved kit uses the bare name. For example, "N50(M)" becomes "N50".
        /// Other line types, and labels without the suffix, come back unchanged.
        /// </summary>
        protected string RemoveSexAppend(string label)
        {
            string GuardLabel = label;

            if (LineType == AC_MiddleTierPublic.MTEnum.LineType.Coax ||
                LineType == AC_MiddleTierPublic.MTEnum.LineType.DiffPair)
            {
                //we need to check if label has "(M)" or "(F)" since we show that on the combo box on
                //edit connector.
                //BUT we don't need it to be showed in the ccf file.
                if (label.EndsWith("(M)") || label.EndsWith("(F)"))
                    label = label.Remove(label.Length - 3);
            }

            return label;
        }

        /// <summary>
        /// Hook for subclasses to push their edited values into the calibrator before the kit is
        /// written. Returning false stops SaveToDisk after the user has already picked a file, and
        /// nothing is written.
        /// </summary>
        protected virtual bool SaveToMemory()
        {
            return true;
        }

        /// <summary>
        /// A reserved label only shows a message and returns. Otherwise the on-screen keyboard is
        /// shown for the save dialog, and the finally block closes it on every exit path, including
        /// the early return when SaveToMemory fails. The default file name is
        /// "&lt;label&gt;_&lt;serial&gt;.ccf".
        /// </summary>
        protected virtual void SaveToDisk(string label, string serialnum, AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId ConnectorId)
        {
            // Do not save if the label is a sytem reserved label, i.e. User-DefinedXX
            if (this.IsSystemReservedLabel(label))
            {
                MessageBox.Show(this, "User-DefinedX is a system reserved label, where X is any number from 1 through 8", "Invalid Cal Kit Name", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // Only DataPath itself is created. The Data subfolder used as the initial
                // directory is not.
                if (!System.IO.Directory.Exists(DataPath))
                    System.IO.Directory.CreateDirectory(DataPath);
 
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.OverwritePrompt = true;
                string strConnectorFileName = "";
             
                try
                {
                    OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                    strConnectorFileName = "CalKit.ccf";
                    // The kit is written to a fixed temporary name first and then copied over the
                    // chosen path. The copy's overwrite flag matches the OverwritePrompt the user
                    // has already answered.
                    string tmpName = System.IO.Path.Combine(SystemControl.SystemPath.TempPath, "CalKit.ccf");
                    strConnectorFileName = string.Format("{0}_{1}", label, serialnum);
      
                    saveFileDialog.FileName = strConnectorFileName + ".ccf";
                    saveFileDialog.Filter = "CalKitCoefficient Files (*.ccf)|*.ccf";
                    saveFileDialog.InitialDirectory = System.IO.Path.Combine(DataPath, "Data");

                    // Any result other than Cancel goes ahead with the save.
                    if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                    {
                        bool cs = SaveToMemory();
                        if (!cs)
                        {
                            return;
                        }

                        // Writes the kit for the current shared line type and method and the given
                        // connector, via the calibrator's file reader/writer.
                        CalKitManager.WriteKitToXMLFile(LineType, CalMethod, ConnectorId, tmpName);
                        System.IO.File.Copy(tmpName, saveFileDialog.FileName, true);
                    }
                }
                catch (System.IO.IOException ex)
                {
                    // File-system errors show their own message text. Other failures get a generic
                    // message and a log entry.
                    MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "System fails when saving to file.", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    WriteErrorToEventLog("SaveCalKitError:" + ex.ToString());
                }
                finally
                {
                    OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
                }
            }
        }

        /// <summary>
        /// The pattern is not anchored and is case-sensitive. Any label containing "User-Defined"
        /// followed by a digit from 1 to 8 matches, so "User-Defined3" and "User-Defined12" are
        /// both reserved. "User-Defined9" and "user-defined3" are not.
        /// </summary>
        protected virtual bool IsSystemReservedLabel(string strMatch)
        {
            // Only checking to see if the label matches User-DefinedXX
            Regex r = new Regex(@"User-Defined[1-8]");
            return r.Match(strMatch).Success;
        }
        /// <summary>
        /// Accepts only a string made entirely of ASCII letters and digits. The regex finds the
        /// first run of such characters, and the check passes only if that run is the whole input.
        /// For example, "AB12" passes, while "AB-12" gives the run "AB" and fails. An empty string
        /// has no match and also fails.
        /// </summary>
        protected virtual bool VerifySerialNum(string txtSN)
        {
            bool Match = false;
            string Pattern = @"([a-z]|[A-Z]|[0-9])+";//pattern - only letters and numbers
            Regex r = new Regex(Pattern);//regular expression 
            Match m = r.Match(txtSN);
            if (m.Success)
            {
                Match = m.Groups[0].Value == txtSN;
               
            }
        

            return Match;
            
        }
        /// <summary>
        /// Disposes the designer container, if present, before the base class releases the
        /// inherited controls.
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
        /// Designer layout that resizes the inherited tool strip container and scrollable panel to
        /// a 451 by 265 client area. Layout is suspended around the changes and resumed in reverse
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            this.scrollablePanel.Size = new System.Drawing.Size(451, 240);
            // toolStripContainer
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // toolStripContainer.ContentPanel
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(451, 240);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(451, 265);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // BaseCalKitDialogControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(451, 265);
            this.Name = "BaseCalKitDialogControl";
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
