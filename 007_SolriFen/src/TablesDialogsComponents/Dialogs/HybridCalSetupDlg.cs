/*
 * Configures a hybrid calibration for the active channel's RF calibrator through a dialog with two
 * modes. One mode combines one-port cal files into a full 2-, 3- or 4-port cal; the other combines
 * two two-port cal files into a 4-port cal. Each time the dialog becomes visible with channels
 * available, it fetches the calibrator and copies the stored cal type, resultant port set, file
 * paths and included thru paths from its hybrid cal object into the controls. Radio-button
 * handlers keep private port-mapping fields and their labels in step, and those mappings decide
 * which entries of the hybrid cal's transmission-port table the thru check boxes read and write.
 * On Ok, the type, resultant ports and method are derived from the controls, the thru flags are
 * validated and written back, and the calibrator's setup method is called with the file paths; the
 * status it returns drives the status strip and message boxes, and success closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This class handles the hybrid cal setup dialog.
    /// </summary>
    public class HybridCalSetupDlg : BaseDialogControl
    {
        #region Variables
        /// <summary>
        /// One file dialog serves every browse button; it is created in the constructor, and its
        /// InitialDirectory is filled only on first use, so later browses keep that setting.
        /// </summary>
        OpenFileDialog recallDialog;
        /// <summary>
        /// Holds the status returned by the last setup call; UpdateStatusLabel reads it, and
        /// performHybridCal_Click closes the dialog only when it is SetupSuccess.
        /// </summary>
        HybridCalInputStatus errMsg;

        /// <summary>
        /// Port mapping for the two-port-to-four-port mode: X and Y are the ports of cal 1 and Z
        /// and W the two remaining ports, which form cal 2. The defaults 1, 2, 3, 4 match the
        /// cal1_12Sel / cal2_34Sel radios checked at start.
        /// </summary>
        PortNumberEnum twoPortpX = PortNumberEnum.Port1, twoPortpY = PortNumberEnum.Port2,
                        twoPortpW = PortNumberEnum.Port3, twoPortpZ = PortNumberEnum.Port4;
        /// <summary>
        /// An empty string marks an unused slot; GetNumFiles counts the slots that are not blank
        /// after trimming.
        /// </summary>
        string file1PathName="", file2PathName="", file3PathName="", file4PathName="";

        /// <summary>
        /// Physical ports of the chosen pair when a one-port set becomes a full 2-port cal; set
        /// from the twoPort radios.
        /// </summary>
        PortNumberEnum onePortToTwoPortpX = PortNumberEnum.Port1,
                        onePortToTwoPortpY = PortNumberEnum.Port2;
        /// <summary>
        /// The one thru path between the chosen pair, for example XW for ports 1 and 4; the 2-port
        /// info button opens the sub-dialog for this path.
        /// </summary>
        TransmissionPort onePortToTwoPortXY = TransmissionPort.XY;

        /// <summary>
        /// Physical ports standing for local X, Y and Z when one-port cals become a 3-port cal; set
        /// from the threePort radios.
        /// </summary>
        PortNumberEnum onePortToThreePortpX = PortNumberEnum.Port1,
                        onePortToThreePortpY = PortNumberEnum.Port2,
                        onePortToThreePortpZ = PortNumberEnum.Port3;
        CalPort onePortToThreePortpXYZ = CalPort.XYZ;
        /// <summary>
        /// The three thru paths among the chosen ports, used as keys into the hybrid cal's
        /// transmission-port table. For ports 1, 3, 4 they become XZ, XW and WZ, that is the paths
        /// 1-3, 1-4 and 3-4.
        /// </summary>
        TransmissionPort onePortToThreePortpXY = TransmissionPort.XY,
            onePortToThreePortpXZ = TransmissionPort.XZ,
            onePortToThreePortpYZ = TransmissionPort.YZ;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Assigned from the active channel in SubscribeEvents; HybridCalObj reads through it, so
        /// it must be set before any read or write of the hybrid cal state.
        /// </summary>
        IRFCalibrator calibrator = null;
        #endregion
        #region Properties
        HybridCalInputStatus ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        /// <summary>
        /// Moves the radio buttons to match a stored cal type and, for One2N, the stored resultant
        /// port set. Setting Checked to true on an unchecked radio raises CheckedChanged, whose
        /// handler refreshes the panels; an already checked radio raises no event, so the refresh
        /// method is called directly instead. Either way the panel visibility ends up matching the
        /// type. The specific port radio is checked last, which raises
        /// onePortToTwoPort_CheckedChanged or threePortxyz_CheckedChanged when its state changes
        /// and so updates the port mappings and labels.
        /// </summary>
        private void SetCalType(HybridCalTypes type)
        {
            if (type == HybridCalTypes.One2N)
            {
                if (usingOnePortCalBtn.Checked)
                    updateCalType();
                else
                    usingOnePortCalBtn.Checked = true;
                // Each case picks the resultant group, 2, 3 or 4 ports, with the same
                // checked-or-refresh pattern, then the matching port radio. Example:
                // ThreePortCal134 checks full3PortSel, which shows the 3-port groups, then
                // threePort134, which maps local X, Y, Z to ports 1, 3, 4. A value outside these
                // cases leaves the current port selection in place.
                switch (HybridCalObj.ResultantCalPort)
                {
                    case HybridCalResultantCalPorts.TwoPortCal12:
                        if (full2PortSel.Checked) updateResultantCalOnePortSel();
                        else full2PortSel.Checked = true;
                        twoPort12.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.TwoPortCal13:
                        if (full2PortSel.Checked) updateResultantCalOnePortSel();
                        else full2PortSel.Checked = true;
                        twoPort13.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.TwoPortCal14:
                        if (full2PortSel.Checked) updateResultantCalOnePortSel();
                        else full2PortSel.Checked = true;
                        twoPort14.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.TwoPortCal23:
                        if (full2PortSel.Checked) updateResultantCalOnePortSel();
                        else full2PortSel.Checked = true;
                        twoPort23.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.TwoPortCal24:
                        if (full2PortSel.Checked) updateResultantCalOnePortSel();
                        else full2PortSel.Checked = true;
                        twoPort24.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.TwoPortCal34:
                        if (full2PortSel.Checked) updateResultantCalOnePortSel();
                        else full2PortSel.Checked = true;
                        twoPort34.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.ThreePortCal123:
                        if (full3PortSel.Checked) updateResultantCalOnePortSel();
                        else full3PortSel.Checked = true;
                        threePort123.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.ThreePortCal124:
                        if (full3PortSel.Checked) updateResultantCalOnePortSel();
                        else full3PortSel.Checked = true;
                        threePort124.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.ThreePortCal134:
                        if (full3PortSel.Checked) updateResultantCalOnePortSel();
                        else full3PortSel.Checked = true;
                        threePort134.Checked = true;
                        break;
                    case HybridCalResultantCalPorts.ThreePortCal234:
                        if (full3PortSel.Checked) updateResultantCalOnePortSel();
                        else full3PortSel.Checked = true;
                        threePort234.Checked = true;
                        break;
                    // The 4-port result has one fixed port set, so only its always-checked radio
                    // is set.
                    case HybridCalResultantCalPorts.FourPortCal1234:
                        if (full4PortSel.Checked) updateResultantCalOnePortSel();
                        else full4PortSel.Checked = true;
                        fourPort1234.Checked = true;
                        break;
                }
            }
            else
            {
                // Two2N only switches the visible panel here; its port pair is applied afterwards
                // from CalAPortFor2To4Port in updateBaseLocalVariables.
                if (usingTwoPortCalsBtn.Checked)
                    updateCalType();
                else
                    usingTwoPortCalsBtn.Checked = true;
            }
        }

        /// <summary>
        /// This function updates the labels in the cal file dialog.
        /// </summary>
        private void updateFilePaths()
        {
            // Assigning through the properties instead of the fields also refreshes the path text
            // boxes on both panels.
            File1PathName = HybridCalObj.File1PathName;
            File2PathName = HybridCalObj.File2PathName;
            File3PathName = HybridCalObj.File3PathName;
            File4PathName = HybridCalObj.File4PathName;
        }
        /// <summary>
        /// Read on every access from the current calibrator rather than cached, so reads and writes
        /// go straight to the calibrator's live hybrid cal object.
        /// </summary>
        private IHybridCal HybridCalObj
        {
            get { return calibrator.HybridCal; }
        }
        /// <summary>
        /// Every time the control is shown with Channels set, the dialog reloads its state from the
        /// calibrator, so selections left unsaved at the previous showing are replaced by the
        /// stored setup. Hiding passes false, which does nothing.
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
        /// Applies a stored cal 1 port pair for the two-port mode: X and Y become that pair, Z and
        /// W the other two ports, and the complementary pair is selected in the cal 2 group.
        /// Example: YZ, ports 2 and 3, gives X=2, Y=3, Z=1, W=4 and selects cal2_14Sel. The cal 1
        /// radios themselves are not touched here.
        /// </summary>
        private void UpdatePortFor2To4(TransmissionPort p)
        {
            // WZ is the complement of the default XY pair; if p matches no case it is kept and the
            // port mapping stays as it was.
            TransmissionPort t = TransmissionPort.WZ;
            switch (p)
            {
                case TransmissionPort.XY:
                    t = TransmissionPort.WZ;
                    SetTwoPortXYZWPort(PortNumberEnum.Port1, PortNumberEnum.Port2, PortNumberEnum.Port3, PortNumberEnum.Port4);
                    break;
                case TransmissionPort.XZ:
                    t = TransmissionPort.YW;
                    SetTwoPortXYZWPort(PortNumberEnum.Port1, PortNumberEnum.Port3, PortNumberEnum.Port2, PortNumberEnum.Port4);
                    break;
                case TransmissionPort.XW:
                    t = TransmissionPort.YZ;
                    SetTwoPortXYZWPort(PortNumberEnum.Port1, PortNumberEnum.Port4, PortNumberEnum.Port2, PortNumberEnum.Port3);
                    break;
                case TransmissionPort.YZ:
                    t = TransmissionPort.XW;
                    SetTwoPortXYZWPort(PortNumberEnum.Port2, PortNumberEnum.Port3, PortNumberEnum.Port1, PortNumberEnum.Port4);
                    break;
                case TransmissionPort.YW:
                    t = TransmissionPort.XZ;
                    SetTwoPortXYZWPort(PortNumberEnum.Port2, PortNumberEnum.Port4, PortNumberEnum.Port1, PortNumberEnum.Port3);
                    break;
                case TransmissionPort.WZ:
                    t = TransmissionPort.XY;
                    SetTwoPortXYZWPort(PortNumberEnum.Port3, PortNumberEnum.Port4, PortNumberEnum.Port1, PortNumberEnum.Port2);
                    break;
            }
            setCal2Port(t);
        }
        /// <summary>
        /// Reloads every control from the hybrid cal object in a fixed order. SetCalType runs first
        /// because it sets the three-port mapping, and UpdatePortFor2To4 runs before UpdateThrus
        /// because it sets XzPort, XwPort, YzPort and YwPort. UpdateThrus uses both mappings as
        /// table keys, so running it earlier would read check-box states from the wrong
        /// transmission-port entries.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            SetCalType(HybridCalObj.CalType);
            if (HybridCalObj.CalType == HybridCalTypes.Two2N)
            {
                UpdatePortFor2To4(HybridCalObj.CalAPortFor2To4Port);
            }
            updateFilePaths();
            UpdateThrus(HybridCalObj.CalType);
        }

        /// <summary>
        /// Called with true when the dialog is shown: clears the status text, takes the current
        /// application and RF calibrator from the active channel, then reloads the controls. The
        /// calibrator must be assigned before updateBaseLocalVariables, which reads it through
        /// HybridCalObj.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                this.toolStripStatusLabel.Text = " ";
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                MTcalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
                updateBaseLocalVariables();
            }
            else
            {
            }
        }
        /// <summary>
        /// The setter stores into the field that HybridCalObj reads, so a new calibrator changes
        /// which hybrid cal object every later read and write reaches.
        /// </summary>
        private IRFCalibrator MTcalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }
        /// <summary>
        /// Files 1 and 2 are shared by both modes, so the setter writes the path into the text box
        /// on the one-port panel and the one on the two-port panel; switching modes keeps the same
        /// selections.
        /// </summary>
        private string File1PathName
        {
            get { return file1PathName; }
            set
            {
                file1PathName = value;
                twoPortFile1Sel.Text = file1PathName;
                onePortFile1Sel.Text = file1PathName;
            }
        }
        private string File2PathName
        {
            get { return file2PathName; }
            set
            {
                file2PathName = value;
                twoPortFile2Sel.Text = file2PathName;
                onePortFile2Sel.Text = file2PathName;
            }
        }
        /// <summary>
        /// Files 3 and 4 appear only on the one-port panel, and only the one-port setup call
        /// receives them.
        /// </summary>
        private string File3PathName
        {
            get { return file3PathName; }
            set
            {
                file3PathName = value;
                onePortFile3Sel.Text = file3PathName;
            }
        }
        private string File4PathName
        {
            get { return file4PathName; }
            set
            {
                file4PathName = value;
                onePortFile4Sel.Text = file4PathName;
            }
        }
        #endregion
        /// <summary>
        /// This function initializes the user controls
        /// </summary>
        public HybridCalSetupDlg()
        {
            // InitializeComponent must run first; it creates every control that the property
            // setters and handlers write to.
            InitializeComponent();
            recallDialog = new OpenFileDialog();
        }
        /// <summary>
        /// Shared click handler for the six info buttons of the four-port thru group. The button's
        /// Name picks a fixed path, because a 4-port result always covers ports 1 to 4;
        /// onePort4PThru34Info, for example, gives WZ. The thru-info sub-dialog is given that path
        /// and then opened through the base class's changeDialog_Click.
        /// </summary>
        private void onePort4PThruBtn_Click(object sender, EventArgs e)
        {
            // Kept when the Name matches no case, so an unknown button opens the sub-dialog for
            // the 1-2 path.
            TransmissionPort t = TransmissionPort.XY;
            string name = ((Button)(sender)).Name;
            switch (name)
            {
                case "onePort4PThru12Info":
                    t = TransmissionPort.XY;
                    break;
                case "onePort4PThru13Info":
                    t = TransmissionPort.XZ;
                    break;
                case "onePort4PThru14Info":
                    t = TransmissionPort.XW;
                    break;
                case "onePort4PThru23Info":
                    t = TransmissionPort.YZ;
                    break;
                case "onePort4PThru24Info":
                    t = TransmissionPort.YW;
                    break;
                case "onePort4PThru34Info":
                    t = TransmissionPort.WZ;
                    break;
            }
            // DialogCollections is indexed by this same name, and the cast throws
            // InvalidCastException if that entry is not a ThruInfoQuadDlg.
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg) DialogCollections["ThruInfoQuadDlg"]).SetTrPort(t);
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Unlike the four-port handler, the path comes from the current three-port mapping instead
        /// of a fixed value. Example: with ports 2, 3, 4 selected, the XY button opens the
        /// sub-dialog for YZ, ports 2-3, and the YZ button for WZ, ports 3-4.
        /// </summary>
        private void onePort3PThruBtn_Click(object sender, EventArgs e)
        {
            TransmissionPort t = TransmissionPort.XY;
            string name = ((Button)(sender)).Name;
            switch (name)
            {
                case "onePort3PThruXYInfo":
                    t = OnePortToThreePortpXY;
                    break;
                case "onePort3PThruYZInfo":
                    t = OnePortToThreePortpYZ;
                    break;
                case "onePort3PThruXZInfo":
                    t = OnePortToThreePortpXZ;
                    break;
            }
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg) DialogCollections["ThruInfoQuadDlg"]).SetTrPort(t);
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// The single thru of a 2-port result follows the chosen pair; with ports 1 and 4 selected
        /// it opens the sub-dialog for XW.
        /// </summary>
        private void onePort2PThruXYInfo_Click(object sender, EventArgs e)
        {
            TransmissionPort t = OnePortToTwoPortXY;
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg) DialogCollections["ThruInfoQuadDlg"]).SetTrPort(t);
            changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Turns the status returned by the calibrator into status-strip text and, for most values,
        /// a message box. SetupSuccess is the only green result. FileNamesAreEmpty and
        /// PerformErrorInTotalCalGeneration change only the label, and a status not listed leaves
        /// the blue progress text in place. Because it touches controls it has to run on the UI
        /// thread, which is why performHybridCal_Click routes it through Invoke when required.
        /// </summary>
        private void UpdateStatusLabel()
        {
            switch (ErrMsg)
            {
                case HybridCalInputStatus.PerformErrorInTotalCalGeneration:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "Exception occurred in calculation. Could be system in badState.";
                    break;
                case HybridCalInputStatus.SetupSuccess:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Green;
                    this.toolStripStatusLabel.Text = "Setup completed and validated.  Please continue with the appropriate required measurements.";
                    MessageBox.Show(this, "Setup completed and validated.  Please proceed with the appropriate measurement(s).", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case HybridCalInputStatus.FileNamesAreEmpty:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "One or more fileName(s) is empty. Files not saved";
                    break;
                case HybridCalInputStatus.InValidFile:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "File is Invalid.";
                    MessageBox.Show(this, "File is Invalid.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.FreqPointMismatch:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "Frequencies does not match.";
                    MessageBox.Show(this, "Frequencies must match for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.WrongCalType:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Wrong cal Type, must have same caltype for both files.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.WrongCalTypeInFile:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid cal type.";
                    MessageBox.Show(this, "Wrong cal Type, in file(s).).", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.FileNameIsInvalid:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "File does not exist.";
                    MessageBox.Show(this, "Must have valid cal in file.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.CalPortMismatch:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid port selection.";
                    MessageBox.Show(this, "Port done in cal does not match selection.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.InValidTotalCalGeneration:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "Invalid number of files needed or there is no file to load.";
                    MessageBox.Show(this, "Invalid number of files needed or there is no file to load.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.IncompatibleProperty:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "File is invalid.";
                    MessageBox.Show(this, "File is invalid. Possibly incompatible ports in file and current available ports.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.InValidCalCriteria:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "File is invalid or not enough file provided.";
                    MessageBox.Show(this, "File is invalid. Not all criteria met to perform Hybrid cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case HybridCalInputStatus.WrongCalPortNumberOrWrongInitialPortNumber:
                    this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusLabel.Text = "Incompatible CalType and calPort selected.";
                    MessageBox.Show(this, "File is invalid. Not all criteria met to perform Hybrid cal.", "Fail.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // Reverses the disable done before the calibrator call, for every status including
            // those not listed.
            this.Enabled = true;
            this.Invalidate();
        }
        /// <summary>
        /// Derives the resultant port set from the controls. The two-port mode always yields
        /// FourPortCal1234. In one-port mode the resultant group and then its port radio decide;
        /// for example, full3PortSel with threePort124 gives ThreePortCal124. If no radio in the
        /// chosen group is checked, the FourPortCal1234 starting value is returned.
        /// </summary>
        HybridCalResultantCalPorts GetAppropResultantCalPort()
        {
            HybridCalResultantCalPorts port = HybridCalResultantCalPorts.FourPortCal1234;
            if (usingTwoPortCalsBtn.Checked)
            {
                port = HybridCalResultantCalPorts.FourPortCal1234;
            }
            else
            {
                if (full2PortSel.Checked)
                {
                    if (twoPort12.Checked)
                        port = HybridCalResultantCalPorts.TwoPortCal12;
                    else if (twoPort13.Checked)
                        port = HybridCalResultantCalPorts.TwoPortCal13;
                    else if (twoPort14.Checked)
                        port = HybridCalResultantCalPorts.TwoPortCal14;
                    else if (twoPort23.Checked)
                        port = HybridCalResultantCalPorts.TwoPortCal23;
                    else if (twoPort24.Checked)
                        port = HybridCalResultantCalPorts.TwoPortCal24;
                    else if (twoPort34.Checked)
                        port = HybridCalResultantCalPorts.TwoPortCal34;
                }
                else if (full3PortSel.Checked)
                {
                    if (threePort123.Checked)
                        port = HybridCalResultantCalPorts.ThreePortCal123;
                    else if (threePort124.Checked)
                        port = HybridCalResultantCalPorts.ThreePortCal124;
                    else if (threePort134.Checked)
                        port = HybridCalResultantCalPorts.ThreePortCal134;
                    else if (threePort234.Checked)
                        port = HybridCalResultantCalPorts.ThreePortCal234;
                }
                else
                {
                    port = HybridCalResultantCalPorts.FourPortCal1234;
                }
            }
            return port;
        }

        /// <summary>
        /// Counts the file slots that hold a path after trimming. The trim writes back into the
        /// fields rather than through the properties, so the text boxes keep their untrimmed text.
        /// The count does not tell which slots are filled. Example: "a.chx", "  ", "", "b.chx"
        /// gives 2.
        /// </summary>
        int GetNumFiles()
        {
            int cnt = 0;
            // C# evaluates arguments left to right, so in the setup calls this runs before the
            // path arguments are read and the trimmed paths are the ones passed.
            file1PathName = file1PathName.Trim();
            file2PathName = file2PathName.Trim();
            file3PathName = file3PathName.Trim();
            file4PathName = file4PathName.Trim();
            if (file1PathName.Length > 0) cnt++;
            if (file2PathName.Length > 0) cnt++;
            if (file3PathName.Length > 0) cnt++;
            if (file4PathName.Length > 0) cnt++;
            return cnt;
        }
        /// <summary>
        /// Three-port result: at least two of the three thru boxes must be ticked, as the group
        /// caption states; zero or one returns false.
        /// </summary>
        bool ValidateThreePortThruState()
        {
            bool ret = true;
            int cnt = 0;
            if (onePort3PThruXYCheck.Checked) cnt++;
            if (onePort3PThruXZCheck.Checked) cnt++;
            if (onePort3PThruYZCheck.Checked) cnt++;
            if (cnt < 2) ret = false;
            return ret;
        }
        /// <summary>
        /// Four-port result: at least three of the six thru boxes must be ticked; only the number
        /// of ticked boxes is tested.
        /// </summary>
        bool ValidateFourPortThruState()
        {
            bool ret = true;
            int cnt = 0;
            if (this.onePort4PThru12Check.Checked) cnt++;
            if (this.onePort4PThru13Check.Checked) cnt++;
            if (this.onePort4PThru14Check.Checked) cnt++;
            if (this.onePort4PThru23Check.Checked) cnt++;
            if (this.onePort4PThru24Check.Checked) cnt++;
            if (this.onePort4PThru34Check.Checked) cnt++;
            if (cnt < 3) ret = false;
            return ret;
        }
        /// <summary>
        /// Two-port-to-four-port mode: at least one of the four cross-path boxes must be ticked;
        /// the two pairs measured by the two-port cals have no box.
        /// </summary>
        bool ValidateTwoPortToFourPortThruState()
        {
            bool ret = true;
            int cnt = 0;
            if (this.thruXZCheck.Checked) cnt++;
            if (this.thruXWCheck.Checked) cnt++;
            if (this.thruYWCheck.Checked) cnt++;
            if (this.thruYZCheck.Checked) cnt++;
            if (cnt < 1) ret = false;
            return ret;
        }
        /// <summary>
        /// Chooses the method from the cal type and resultant port set. Two2N always gives
        /// T2TwoPortFourThru. Otherwise the port count of the resultant set selects
        /// O1OnePortTwoThru, O1OnePortThreeThru or O1OnePortFourThru, and any other port value
        /// keeps the O1OnePortFourThru starting value.
        /// </summary>
        HybridCalMethod GetHybridMethodUsed(HybridCalTypes type, HybridCalResultantCalPorts port)
        {
            HybridCalMethod ret = HybridCalMethod.O1OnePortFourThru;
            if (type == HybridCalTypes.Two2N)
                ret = HybridCalMethod.T2TwoPortFourThru;
            else
            {
                switch (port)
                {
                    case HybridCalResultantCalPorts.TwoPortCal12:
                    case HybridCalResultantCalPorts.TwoPortCal13:
                    case HybridCalResultantCalPorts.TwoPortCal14:
                    case HybridCalResultantCalPorts.TwoPortCal23:
                    case HybridCalResultantCalPorts.TwoPortCal24:
                    case HybridCalResultantCalPorts.TwoPortCal34:
                        ret = HybridCalMethod.O1OnePortTwoThru;
                        break;
                    case HybridCalResultantCalPorts.ThreePortCal123:
                    case HybridCalResultantCalPorts.ThreePortCal124:
                    case HybridCalResultantCalPorts.ThreePortCal134:
                    case HybridCalResultantCalPorts.ThreePortCal234:
                        ret = HybridCalMethod.O1OnePortThreeThru;
                        break;
                    case HybridCalResultantCalPorts.FourPortCal1234:
                        ret = HybridCalMethod.O1OnePortFourThru;
                        break;
                }
            }
            return ret;

        }
        /// <summary>
        /// Loads every thru box of both modes from the IsIncluded flags, whichever mode is showing.
        /// All flags live in one table keyed by transmission path, so boxes from different groups
        /// can show the same entry: with ports 1, 2, 3 chosen, onePort3PThruXYCheck and
        /// onePort4PThru12Check both read XY. The three-port and two-port boxes use the current
        /// mappings as keys, so those mappings must be set before this runs.
        /// </summary>
        void UpdateThrus(HybridCalTypes calType)
        {
            this.onePort3PThruXYCheck.Checked = HybridCalObj.HybridCalTransmissionPorts[OnePortToThreePortpXY].IsIncluded;
            this.onePort3PThruXZCheck.Checked = HybridCalObj.HybridCalTransmissionPorts[onePortToThreePortpXZ].IsIncluded;
            this.onePort3PThruYZCheck.Checked = HybridCalObj.HybridCalTransmissionPorts[OnePortToThreePortpYZ].IsIncluded;
            this.onePort4PThru12Check.Checked = HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded;
            this.onePort4PThru13Check.Checked = HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded;
            this.onePort4PThru14Check.Checked = HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded;
            this.onePort4PThru23Check.Checked = HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded;
            this.onePort4PThru24Check.Checked = HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded;
            this.onePort4PThru34Check.Checked = HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded;
            // The keys come from the derived path properties; with cal 1 on ports 1 and 3 (X=1,
            // Y=3, Z=2, W=4) they resolve to XY, XW, YZ and WZ.
            this.thruXZCheck.Checked = HybridCalObj.HybridCalTransmissionPorts[XzPort].IsIncluded;
            this.thruXWCheck.Checked = HybridCalObj.HybridCalTransmissionPorts[XwPort].IsIncluded;
            this.thruYZCheck.Checked = HybridCalObj.HybridCalTransmissionPorts[YzPort].IsIncluded;
            this.thruYWCheck.Checked = HybridCalObj.HybridCalTransmissionPorts[YwPort].IsIncluded;
        }
        /// <summary>
        /// Checks the thru selection for the chosen method and, only when it passes, writes it into
        /// the hybrid cal object's IsIncluded flags, so the calibrator holds it before the setup
        /// call. On failure it shows the minimum-count message, writes nothing and returns false,
        /// which stops performHybridCal_Click. A method with no case returns true without writing.
        /// </summary>
        bool ValidateAppropriateThruAndUpdateIfNeeded(HybridCalMethod method, HybridCalResultantCalPorts resPort)
        {
            bool ret = true;
            switch (method)
            {
                // A 2-port result has no thru boxes to read: the one path between the chosen pair
                // is included and the other five are cleared. Example: TwoPortCal24 leaves only YW
                // set.
                case HybridCalMethod.O1OnePortTwoThru:
                    switch (resPort)
                    {
                        case HybridCalResultantCalPorts.TwoPortCal12:
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded = true;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded = false;
                            break;
                        case HybridCalResultantCalPorts.TwoPortCal13:
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded = true;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded = false;
                            break;
                        case HybridCalResultantCalPorts.TwoPortCal14:
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded = true;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded = false;
                            break;
                        case HybridCalResultantCalPorts.TwoPortCal23:
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded = true;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded = false;
                            break;
                        case HybridCalResultantCalPorts.TwoPortCal24:
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded = true;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded = false;
                            break;
                        case HybridCalResultantCalPorts.TwoPortCal34:
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded = false;
                            HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded = true;
                            break;
                    }
                    break;
                // Only the three paths among the chosen ports are written; the other three entries
                // keep whatever values they held before.
                case HybridCalMethod.O1OnePortThreeThru:
                    ret=ValidateThreePortThruState();
                    if(ret)
                    {
                        this.HybridCalObj.HybridCalTransmissionPorts[OnePortToThreePortpXY].IsIncluded = this.onePort3PThruXYCheck.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[onePortToThreePortpXZ].IsIncluded = this.onePort3PThruXZCheck.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[OnePortToThreePortpYZ].IsIncluded = this.onePort3PThruYZCheck.Checked;
                    }
                    else
                    {
                        MessageBox.Show(this, "Minimum # of thrus require is 2.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // All six paths are written, each from its own box, so the table matches the boxes
                // exactly.
                case HybridCalMethod.O1OnePortFourThru:
                    ret=ValidateFourPortThruState();
                    if (ret)
                    {
                        this.HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XY].IsIncluded = this.onePort4PThru12Check.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XZ].IsIncluded = this.onePort4PThru13Check.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.XW].IsIncluded = this.onePort4PThru14Check.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YZ].IsIncluded = this.onePort4PThru23Check.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.YW].IsIncluded = this.onePort4PThru24Check.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[TransmissionPort.WZ].IsIncluded = this.onePort4PThru34Check.Checked;
                    }
                    else
                    {
                        MessageBox.Show(this, "Minimum # of thrus require is 3.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // The four cross paths come from their boxes, while XyPort and WzPort, the pairs
                // of cal 1 and cal 2, are always cleared. Example: with cal 1 on ports 1 and 2, XY
                // and WZ are cleared.
                case HybridCalMethod.T2TwoPortFourThru:
                    ret=ValidateTwoPortToFourPortThruState();
                    if (ret)
                    {
                        this.HybridCalObj.HybridCalTransmissionPorts[XzPort].IsIncluded = this.thruXZCheck.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[XwPort].IsIncluded = this.thruXWCheck.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[YzPort].IsIncluded = this.thruYZCheck.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[YwPort].IsIncluded = this.thruYWCheck.Checked;
                        this.HybridCalObj.HybridCalTransmissionPorts[XyPort].IsIncluded = false;
                        this.HybridCalObj.HybridCalTransmissionPorts[WzPort].IsIncluded = false;
                    }
                    else
                    {
                        MessageBox.Show(this, "Minimum # of thrus require is 1.", "Not Allowed.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Ok handler: derives the setup from the controls, validates and stores the thru
        /// selection, calls the calibrator and reports the result. The finally block sets
        /// SendCommit on every exit, including a failed validation.
        /// </summary>
        private void performHybridCal_Click(object sender, EventArgs e)
        {
            try
            {
                // Blue marks a pending step; UpdateStatusLabel replaces this text only for the
                // statuses it lists.
                this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Blue;
                this.toolStripStatusLabel.Text = "Please Wait, Validating selections...";
                HybridCalTypes type = HybridCalTypes.One2N;
                // Any state other than the two-port radio being checked is treated as One2N.
                if (usingTwoPortCalsBtn.Checked)
                    type = HybridCalTypes.Two2N;
                HybridCalResultantCalPorts port = GetAppropResultantCalPort();
                HybridCalMethod method = GetHybridMethodUsed(type, port);
                // On a failed validation the message box has already been shown; the form stays
                // enabled and the calibrator is not called.
                if (ValidateAppropriateThruAndUpdateIfNeeded(method, port))
                {
                    this.toolStripStatusLabel.Text = "Please Wait, Setting up hybrid cal setup in Progress...";
                    // Blocks input during the call; UpdateStatusLabel or a catch block enables the
                    // form again.
                    this.Enabled = false;
                    if (type == HybridCalTypes.Two2N)
                    {
                        // Only files 1 and 2 and the cal 1 pair, XyPort, are passed in this mode.
                        this.ErrMsg = MTcalibrator.InputHybridCalSetupForTwoPortToFourPort(type,port,GetNumFiles(),this.XyPort,file1PathName,file2PathName);
                    }
                    else 
                    {
                        // All four path slots are passed in order, unused ones as empty strings,
                        // together with the count from GetNumFiles.
                        this.ErrMsg = MTcalibrator.InputHybridCalSetup(type, port, GetNumFiles(), file1PathName, file2PathName, file3PathName, file4PathName);
                    }
                    // A click handler normally runs on the UI thread, where InvokeRequired is
                    // false and the label update runs directly.
                    if (this.InvokeRequired)
                        this.Invoke(new MethodInvoker(UpdateStatusLabel));
                    else
                        UpdateStatusLabel();
                    // Only a successful setup closes the dialog; any other status leaves it open
                    // so the selection can be changed and retried.
                    if (ErrMsg == HybridCalInputStatus.SetupSuccess)
                        Close();
                }
            }
            catch (IOException ex)
            {
                // An IOException's message is shown to the user; other exceptions are only logged,
                // so the red status text is the only sign on screen.
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                this.toolStripStatusLabel.Text = "Setup failed.";
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex);
                this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
                this.toolStripStatusLabel.Text = "Setup failed.";
                this.Enabled = true;
            }
            finally
            {
                // Runs after success, failure and the early validation exit alike.
                SendCommit = true;
            }

        }
        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Shows the thru group and port-selection group belonging to the checked resultant size
        /// and hides the other two of each. The 2- and 3-port branches also recompute the port
        /// mapping from whichever port radio is already checked, since switching groups raises no
        /// CheckedChanged on those radios. The 4-port mapping is fixed, so that branch only changes
        /// visibility; it is also taken when neither the 2- nor 3-port radio is checked.
        /// </summary>
        void updateResultantCalOnePortSel()
        {
            if (full2PortSel.Checked)
            {
                this.onePort2PThruSelGrpBox.Visible = true;
                this.onePort3PThruSelGrpBox.Visible = false;
                this.fullTwoPortPortSelection.Visible = true;
                this.full3PortPortSelection.Visible = false;
                this.full4PortPortSelection.Visible = false;
                this.onePort4PThruSelGrpBox.Visible = false;
                handleOnePortToTwoPortPortSelection();
            }
            else if (full3PortSel.Checked)
            {
                this.onePort2PThruSelGrpBox.Visible = false;
                this.onePort3PThruSelGrpBox.Visible = true;
                this.onePort4PThruSelGrpBox.Visible = false;
                this.fullTwoPortPortSelection.Visible = false;
                this.full3PortPortSelection.Visible = true;
                this.full4PortPortSelection.Visible = false;
                handleOnePortToThreePortPortSelection();
            }
            else
            {
                this.onePort2PThruSelGrpBox.Visible = false;
                this.onePort3PThruSelGrpBox.Visible = false;
                this.onePort4PThruSelGrpBox.Visible = true;
                this.fullTwoPortPortSelection.Visible = false;
                this.full3PortPortSelection.Visible = false;
                this.full4PortPortSelection.Visible = true;
            }
        }
        /// <summary>
        /// Shared by the three resultant-size radios; it fires for the button losing its check as
        /// well as the one gaining it, and each run reads the current Checked states.
        /// </summary>
        private void resultantCalOnePortSel_CheckedChanged(object sender, EventArgs e)
        {
            updateResultantCalOnePortSel();
        }
        private void twoPortClearAllBtn_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Exactly one of the two mode panels is visible; both are docked to fill the same
        /// setupPanel.
        /// </summary>
        void updateCalType()
        {
            if (usingTwoPortCalsBtn.Checked)
            {
                useTwoPortCalGrpBox.Visible = true;
                useOnePortCalGrpBox.Visible = false;
            }
            else
            {
                useOnePortCalGrpBox.Visible = true;
                useTwoPortCalGrpBox.Visible = false;
            }
        }
        /// <summary>
        /// Wired to both mode radios, so it runs on each side of a mode switch and ends with the
        /// panel of the checked radio.
        /// </summary>
        private void usingCalTypeCalsBtn_CheckedChanged(object sender, EventArgs e)
        {
            updateCalType();
        }
        private CalPort OnePortToThreePortpXYZ
        {
            get { return onePortToThreePortpXYZ; }
            set { onePortToThreePortpXYZ = value; }
        }
        /// <summary>
        /// Each mapping setter also rewrites its label with the physical port name, so the diagram
        /// labels follow the mapping.
        /// </summary>
        PortNumberEnum OnePortToThreePortpX
        {
            get { return onePortToThreePortpX; }
            set
            {
                onePortToThreePortpX = value;
                onePort3PPortXLO.Text = GetAppropriatePortLabel(value);
            }
        }
        private PortNumberEnum OnePortToThreePortpY
        {
            get { return onePortToThreePortpY; }
            set
            {
                onePortToThreePortpY = value;
                onePort3PPortYLO.Text = GetAppropriatePortLabel(value);
            }
        }
        public PortNumberEnum OnePortToThreePortpZ
        {
            get { return onePortToThreePortpZ; }
            set
            {
                onePortToThreePortpZ = value;
                onePort3PPortZLO.Text = GetAppropriatePortLabel(value);
            }
        }

        /// <summary>
        /// Thru-path mapping setters rename the matching info button; setting XW, for example,
        /// gives the caption Thru1-4 Info.
        /// </summary>
        private TransmissionPort OnePortToThreePortpXY
        {
            get { return onePortToThreePortpXY; }
            set
            {
                onePortToThreePortpXY = value;
                onePort3PThruXYInfo.Text = GetAppropriateThruPortLabel(value);
            }
        }
        private TransmissionPort OnePortToThreePortpXZ
        {
            get { return onePortToThreePortpXZ; }
            set
            {
                onePortToThreePortpXZ = value;
                onePort3PThruXZInfo.Text = GetAppropriateThruPortLabel(value);
            }
        }
        private TransmissionPort OnePortToThreePortpYZ
        {
            get { return onePortToThreePortpYZ; }
            set
            {
                onePortToThreePortpYZ = value;
                onePort3PThruYZInfo.Text = GetAppropriateThruPortLabel(value);
            }
        }
        /// <summary>
        /// Sets the three-port mapping from whichever 3-port radio is checked, using the same table
        /// as threePortxyz_CheckedChanged. It is needed when the resultant size changes while a
        /// port radio is already checked and so raises no event. With no radio checked the mapping
        /// stays as it was, and the two tables must be kept identical.
        /// </summary>
        void handleOnePortToThreePortPortSelection()
        {
            if (threePort123.Checked)
            {
                OnePortToThreePortpX = PortNumberEnum.Port1;
                OnePortToThreePortpY = PortNumberEnum.Port2;
                OnePortToThreePortpZ = PortNumberEnum.Port3;
                OnePortToThreePortpXYZ = CalPort.XYZ;
                OnePortToThreePortpXY = TransmissionPort.XY;
                OnePortToThreePortpXZ = TransmissionPort.XZ;
                OnePortToThreePortpYZ = TransmissionPort.YZ;
            }
            else if (threePort124.Checked)
            {
                // Ports 1, 2, 4: local Z is port 4, so the X–Z slot holds XW and the Y–Z slot
                // holds YW.
                OnePortToThreePortpX = PortNumberEnum.Port1;
                OnePortToThreePortpY = PortNumberEnum.Port2; 
                OnePortToThreePortpZ = PortNumberEnum.Port4;
                OnePortToThreePortpXYZ = CalPort.XYW;
                OnePortToThreePortpXY = TransmissionPort.XY;
                OnePortToThreePortpXZ = TransmissionPort.XW;
                OnePortToThreePortpYZ = TransmissionPort.YW;
            }
            else if (threePort134.Checked)
            {
                // Ports 1, 3, 4: local X, Y, Z are ports 1, 3, 4, giving the paths XZ, XW and WZ.
                OnePortToThreePortpX = PortNumberEnum.Port1;
                OnePortToThreePortpY = PortNumberEnum.Port3;
                OnePortToThreePortpZ = PortNumberEnum.Port4;
                OnePortToThreePortpXYZ = CalPort.XZW;
                OnePortToThreePortpXY = TransmissionPort.XZ;
                OnePortToThreePortpXZ = TransmissionPort.XW;
                OnePortToThreePortpYZ = TransmissionPort.WZ;
            }
            else if (threePort234.Checked)
            {
                // Ports 2, 3, 4: local X, Y, Z are ports 2, 3, 4, giving the paths YZ, YW and WZ.
                OnePortToThreePortpX = PortNumberEnum.Port2;
                OnePortToThreePortpY = PortNumberEnum.Port3;
                OnePortToThreePortpZ = PortNumberEnum.Port4;
                OnePortToThreePortpXYZ = CalPort.YZW;
                OnePortToThreePortpXY = TransmissionPort.YZ;
                OnePortToThreePortpXZ = TransmissionPort.YW;
                OnePortToThreePortpYZ = TransmissionPort.WZ;
            }
        }

        /// <summary>
        /// CheckedChanged handler for the four 3-port radios. It acts only for the radio that
        /// became checked, skipping the event from the one losing its check, and finds the choice
        /// by the control's Name.
        /// </summary>
        private void threePortxyz_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton portSel = (RadioButton)(sender);
            if (portSel.Checked == true)
            {
                string name = portSel.Name;
                switch (name)
                {
                    case "threePort123":
                        OnePortToThreePortpX = PortNumberEnum.Port1;
                        OnePortToThreePortpY = PortNumberEnum.Port2;
                        OnePortToThreePortpZ = PortNumberEnum.Port3;
                        OnePortToThreePortpXYZ = CalPort.XYZ;
                        OnePortToThreePortpXY = TransmissionPort.XY;
                        OnePortToThreePortpXZ = TransmissionPort.XZ;
                        OnePortToThreePortpYZ = TransmissionPort.YZ;
                        break;
                    case "threePort124":
                        OnePortToThreePortpX = PortNumberEnum.Port1;
                        OnePortToThreePortpY = PortNumberEnum.Port2;
                        OnePortToThreePortpZ = PortNumberEnum.Port4;
                        OnePortToThreePortpXYZ = CalPort.XYW;
                        OnePortToThreePortpXY = TransmissionPort.XY;
                        OnePortToThreePortpXZ = TransmissionPort.XW;
                        OnePortToThreePortpYZ = TransmissionPort.YW;
                        break;
                    case "threePort134":
                        OnePortToThreePortpX = PortNumberEnum.Port1;
                        OnePortToThreePortpY = PortNumberEnum.Port3;
                        OnePortToThreePortpZ = PortNumberEnum.Port4;
                        OnePortToThreePortpXYZ = CalPort.XZW;
                        OnePortToThreePortpXY = TransmissionPort.XZ;
                        OnePortToThreePortpXZ = TransmissionPort.XW;
                        OnePortToThreePortpYZ = TransmissionPort.WZ;
                        break;
                    case "threePort234":
                        OnePortToThreePortpX = PortNumberEnum.Port2;
                        OnePortToThreePortpY = PortNumberEnum.Port3;
                        OnePortToThreePortpZ = PortNumberEnum.Port4;
                        OnePortToThreePortpXYZ = CalPort.YZW;
                        OnePortToThreePortpXY = TransmissionPort.YZ;
                        OnePortToThreePortpXZ = TransmissionPort.YW;
                        OnePortToThreePortpYZ = TransmissionPort.WZ;
                        break;
                }
            }
        }
        private TransmissionPort OnePortToTwoPortXY
        {
            get { return onePortToTwoPortXY; }
            set
            {
                onePortToTwoPortXY = value;
                onePort2PThruXYInfo.Text = GetAppropriateThruPortLabel(value);
            }
        }
        private PortNumberEnum OnePortToTwoPortpY
        {
            get { return onePortToTwoPortpY; }
            set
            {
                onePortToTwoPortpY = value;
                onePort2PPortYLO.Text = GetAppropriatePortLabel(value);
            }
        }
        private PortNumberEnum OnePortToTwoPortpX
        {
            get { return onePortToTwoPortpX; }
            set
            {
                onePortToTwoPortpX = value;
                onePort2PPortXLO.Text = GetAppropriatePortLabel(value); 
            }
        }
        /// <summary>
        /// Sets the 2-port mapping from the checked pair radio, mirroring
        /// onePortToTwoPort_CheckedChanged; the single thru path is the one between the two ports,
        /// for example YW for ports 2 and 4. With no radio checked nothing changes.
        /// </summary>
        void handleOnePortToTwoPortPortSelection()
        {
            if (twoPort12.Checked)
            {
                OnePortToTwoPortXY = TransmissionPort.XY;
                OnePortToTwoPortpX = PortNumberEnum.Port1;
                OnePortToTwoPortpY = PortNumberEnum.Port2;
            }
            else if (twoPort13.Checked)
            {
                OnePortToTwoPortXY = TransmissionPort.XZ;
                OnePortToTwoPortpX = PortNumberEnum.Port1;
                OnePortToTwoPortpY = PortNumberEnum.Port3;
            }
            else if (twoPort14.Checked)
            {
                OnePortToTwoPortXY = TransmissionPort.XW;
                OnePortToTwoPortpX = PortNumberEnum.Port1;
                OnePortToTwoPortpY = PortNumberEnum.Port4;
            }
            else if (twoPort23.Checked)
            {
                OnePortToTwoPortXY = TransmissionPort.YZ;
                OnePortToTwoPortpX = PortNumberEnum.Port2;
                OnePortToTwoPortpY = PortNumberEnum.Port3;
            }
            else if (twoPort24.Checked)
            {
                OnePortToTwoPortXY = TransmissionPort.YW;
                OnePortToTwoPortpX = PortNumberEnum.Port2;
                OnePortToTwoPortpY = PortNumberEnum.Port4;
            }
            else if (twoPort34.Checked)
            {
                OnePortToTwoPortXY = TransmissionPort.WZ;
                OnePortToTwoPortpX = PortNumberEnum.Port3;
                OnePortToTwoPortpY = PortNumberEnum.Port4;
            }
        }
        /// <summary>
        /// Skips the event from the radio losing its check, so the mapping always reflects the
        /// newly checked pair.
        /// </summary>
        private void onePortToTwoPort_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton portSel = (RadioButton)(sender);
            if (portSel.Checked == true)
            {
                string name = portSel.Name;
                switch (name)
                {
                    case "twoPort12":
                        OnePortToTwoPortXY = TransmissionPort.XY;
                        OnePortToTwoPortpX = PortNumberEnum.Port1;
                        OnePortToTwoPortpY = PortNumberEnum.Port2;
                        break;
                    case "twoPort13":
                        OnePortToTwoPortXY = TransmissionPort.XZ;
                        OnePortToTwoPortpX = PortNumberEnum.Port1;
                        OnePortToTwoPortpY = PortNumberEnum.Port3;
                        break;
                    case "twoPort14":
                        OnePortToTwoPortXY = TransmissionPort.XW;
                        OnePortToTwoPortpX = PortNumberEnum.Port1;
                        OnePortToTwoPortpY = PortNumberEnum.Port4;
                        break;
                    case "twoPort23":
                        OnePortToTwoPortXY = TransmissionPort.YZ;
                        OnePortToTwoPortpX = PortNumberEnum.Port2;
                        OnePortToTwoPortpY = PortNumberEnum.Port3;
                        break;
                    case "twoPort24":
                        OnePortToTwoPortXY = TransmissionPort.YW;
                        OnePortToTwoPortpX = PortNumberEnum.Port2;
                        OnePortToTwoPortpY = PortNumberEnum.Port4;
                        break;
                    case "twoPort34":
                        OnePortToTwoPortXY = TransmissionPort.WZ;
                        OnePortToTwoPortpX = PortNumberEnum.Port3;
                        OnePortToTwoPortpY = PortNumberEnum.Port4;
                        break;
                }
            }
        }

        /// <summary>
        /// Selects the cal 2 radio for a path. The cal 2 group is disabled on the form, so this is
        /// the only place its selection changes; a value outside the six cases selects nothing new.
        /// </summary>
        void setCal2Port(TransmissionPort p)
        {
            switch (p)
            {
                case TransmissionPort.XY:
                    cal2_12Sel.Checked = true;
                    break;
                case TransmissionPort.XZ:
                    cal2_13Sel.Checked = true;
                    break;
                case TransmissionPort.XW:
                    cal2_14Sel.Checked = true;
                    break;
                case TransmissionPort.YZ:
                    cal2_23Sel.Checked = true;
                    break;
                case TransmissionPort.YW:
                    cal2_24Sel.Checked = true;
                    break;
                case TransmissionPort.WZ:
                    cal2_34Sel.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// Sets all four two-port-mode ports, which also relabels the diagram, then recomputes the
        /// six derived paths. SetTransmissionPort has to run after the four assignments because it
        /// reads them.
        /// </summary>
        void SetTwoPortXYZWPort(PortNumberEnum x, PortNumberEnum y, PortNumberEnum z, PortNumberEnum w)
        {
            TwoPortPortX = x;
            TwoPortPortY = y;
            TwoPortPortZ = z;
            TwoPortPortW = w;
            SetTransmissionPort();
        }
        /// <summary>
        /// Handler for the cal 1 radios. The chosen pair becomes X and Y, the remaining two ports
        /// become Z and W, and the cal 2 group is set to that remaining pair. Example: cal1_14Sel
        /// gives X=1, Y=4, Z=2, W=3 and selects cal2_23Sel.
        /// </summary>
        private void cal1_PortSel_CheckedChanged(object sender, EventArgs e)
        {
            // Complement of the default 1, 2 pair, kept if the sender's Name matches no case.
            TransmissionPort p2 = TransmissionPort.WZ;
            string name = ((RadioButton)(sender)).Name;
            switch (name)
            {
                case "cal1_12Sel":
                    p2 = TransmissionPort.WZ;
                    SetTwoPortXYZWPort(PortNumberEnum.Port1, PortNumberEnum.Port2, PortNumberEnum.Port3, PortNumberEnum.Port4);
                    break;
                case "cal1_13Sel":
                    p2 = TransmissionPort.YW;
                    SetTwoPortXYZWPort(PortNumberEnum.Port1, PortNumberEnum.Port3, PortNumberEnum.Port2,PortNumberEnum.Port4);
                    break;
                case "cal1_14Sel":
                    p2 = TransmissionPort.YZ;
                    SetTwoPortXYZWPort(PortNumberEnum.Port1, PortNumberEnum.Port4, PortNumberEnum.Port2, PortNumberEnum.Port3);
                    break;
                case "cal1_23Sel":
                    p2 = TransmissionPort.XW;
                    SetTwoPortXYZWPort(PortNumberEnum.Port2, PortNumberEnum.Port3, PortNumberEnum.Port1, PortNumberEnum.Port4);
                    break;
                case "cal1_24Sel":
                    p2 = TransmissionPort.XZ;
                    SetTwoPortXYZWPort(PortNumberEnum.Port2, PortNumberEnum.Port4, PortNumberEnum.Port1, PortNumberEnum.Port3);
                    break;
                case "cal1_34Sel":
                    p2 = TransmissionPort.XY;
                    SetTwoPortXYZWPort(PortNumberEnum.Port3, PortNumberEnum.Port4, PortNumberEnum.Port1, PortNumberEnum.Port2);
                    break;
            }
            setCal2Port(p2);
        }
        /// <summary>
        /// Opens the thru-info sub-dialog for the path behind the X–Z button, which follows the cal
        /// 1 choice: with cal 1 on ports 1 and 2 it is XZ, with cal 1 on ports 2 and 3 it is XY.
        /// </summary>
        private void thruXZBtn_Click(object sender, EventArgs e)
        {
            TransmissionPort p = XzPort;
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg) DialogCollections["ThruInfoQuadDlg"]).SetTrPort(p);
            changeDialog_Click(sender, e);
        }

        private void thruXWBtn_Click(object sender, EventArgs e)
        {
            TransmissionPort p = XwPort;
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg) DialogCollections["ThruInfoQuadDlg"]).SetTrPort(p);
            changeDialog_Click(sender, e);
        }

        private void thruYZBtn_Click(object sender, EventArgs e)
        {
            TransmissionPort p = YzPort;
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg) DialogCollections["ThruInfoQuadDlg"]).SetTrPort(p);
            changeDialog_Click(sender, e);
        }

        private void thruYWBtn_Click(object sender, EventArgs e)
        {
            TransmissionPort p = YwPort;
            subDialogName = "ThruInfoQuadDlg";
            ((ThruInfoQuadDlg) DialogCollections["ThruInfoQuadDlg"]).SetTrPort(p);
            changeDialog_Click(sender, e);
        }
        /// <summary>
        /// Maps an unordered pair of physical ports to its transmission path, where X, Y, Z and W
        /// stand for ports 1, 2, 3 and 4 and the 3-4 path is spelled WZ. Order does not matter:
        /// (Port3, Port1) and (Port1, Port3) both give XZ. Equal ports or values outside Port1 to
        /// Port4 return the XY starting value.
        /// </summary>
        TransmissionPort GetTransmissionPort(PortNumberEnum p1,PortNumberEnum p2)
        {
            TransmissionPort port = TransmissionPort.XY;
            switch (p1)
            {
                case PortNumberEnum.Port1:
                    switch(p2)
                    {
                        case PortNumberEnum.Port2:
                            port = TransmissionPort.XY;
                            break;
                        case PortNumberEnum.Port3:
                            port = TransmissionPort.XZ;
                            break;
                        case PortNumberEnum.Port4:
                            port = TransmissionPort.XW;
                            break;
                    }
                    break;
                case PortNumberEnum.Port2:
                    switch (p2)
                    {
                        case PortNumberEnum.Port1:
                            port = TransmissionPort.XY;
                            break;
                        case PortNumberEnum.Port3:
                            port = TransmissionPort.YZ;
                            break;
                        case PortNumberEnum.Port4:
                            port = TransmissionPort.YW;
                            break;
                    }
                    break;
                case PortNumberEnum.Port3:
                    switch (p2)
                    {
                        case PortNumberEnum.Port1:
                            port = TransmissionPort.XZ;
                            break;
                        case PortNumberEnum.Port2:
                            port = TransmissionPort.YZ;
                            break;
                        case PortNumberEnum.Port4:
                            port = TransmissionPort.WZ;
                            break;
                    }
                    break;
                case PortNumberEnum.Port4:
                    switch (p2)
                    {
                        case PortNumberEnum.Port1:
                            port = TransmissionPort.XW;
                            break;
                        case PortNumberEnum.Port2:
                            port = TransmissionPort.YW;
                            break;
                        case PortNumberEnum.Port3:
                            port = TransmissionPort.WZ;
                            break;
                    }
                    break;
            }
            return port;
        }
        /// <summary>
        /// Derives all six paths from the current X, Y, Z, W ports; the four cross-path setters
        /// also relabel their buttons. Example: cal 1 on ports 2 and 4 (X=2, Y=4, Z=1, W=3) gives
        /// XyPort=YW, XzPort=XY, XwPort=YZ, YzPort=XW, YwPort=WZ and WzPort=XZ.
        /// </summary>
        private void SetTransmissionPort()
        {
            XyPort = GetTransmissionPort(TwoPortPortX, TwoPortPortY);
            XzPort = GetTransmissionPort(TwoPortPortX, TwoPortPortZ);
            XwPort = GetTransmissionPort(TwoPortPortX, TwoPortPortW);
            YzPort = GetTransmissionPort(TwoPortPortY, TwoPortPortZ);
            YwPort = GetTransmissionPort(TwoPortPortY, TwoPortPortW);
            WzPort = GetTransmissionPort(TwoPortPortW, TwoPortPortZ);
        }
        /// <summary>
        /// Returns an empty string for any value outside Port1 to Port4, which blanks the label.
        /// </summary>
        string GetAppropriatePortLabel(PortNumberEnum p)
        {
            string label = "";
            switch (p)
            {
                case PortNumberEnum.Port1:
                    label = "Port 1";
                    break;
                case PortNumberEnum.Port2:
                    label = "Port 2";
                    break;
                case PortNumberEnum.Port3:
                    label = "Port 3";
                    break;
                case PortNumberEnum.Port4:
                    label = "Port 4";
                    break;
            }
            return label;
        }
        /// <summary>
        /// Captions use physical port numbers, so WZ gives Thru3-4 Info; any other value yields an
        /// empty string.
        /// </summary>
        string GetAppropriateThruPortLabel(TransmissionPort p)
        {
            string label = "";
            switch (p)
            {
                case TransmissionPort.XY:
                    label = "Thru1-2 Info";
                    break;
                case TransmissionPort.XZ:
                    label = "Thru1-3 Info";
                    break;
                case TransmissionPort.XW:
                    label = "Thru1-4 Info";
                    break;
                case TransmissionPort.YZ:
                    label = "Thru2-3 Info";
                    break;
                case TransmissionPort.YW:
                    label = "Thru2-4 Info";
                    break;
                case TransmissionPort.WZ:
                    label = "Thru3-4 Info";
                    break;
            }
            return label;
        }
        /// <summary>
        /// XyPort and WzPort are the pairs of cal 1 and cal 2; they have no button, so their
        /// setters only store the value.
        /// </summary>
        private TransmissionPort WzPort
        {
            get { return wz; }
            set { wz = value; }
        }
        private TransmissionPort XyPort
        {
            get { return xy; }
            set { xy = value; }
        }
        /// <summary>
        /// The cross-path setters rename their buttons so each caption shows physical port numbers
        /// instead of local letters.
        /// </summary>
        private TransmissionPort YwPort
        {
            get { return this.yw; }
            set
            {
                this.yw = value;
                this.thruYWBtn.Text = GetAppropriateThruPortLabel(value);
            }
        }
        private TransmissionPort YzPort
        {
            get { return this.yz; }
            set
            {
                this.yz = value;
                this.thruYZBtn.Text = GetAppropriateThruPortLabel(value);
            }
        }
        private TransmissionPort XwPort
        {
            get { return this.xw; }
            set
            {
                this.xw = value;
                this.thruXWBtn.Text = GetAppropriateThruPortLabel(value);
            }
        }
        /// <summary>
        /// The defaults match the 1, 2 / 3, 4 mapping, where every derived path equals its own
        /// name.
        /// </summary>
        private TransmissionPort xz = TransmissionPort.XZ;
        private TransmissionPort xw = TransmissionPort.XW;
        private TransmissionPort yz = TransmissionPort.YZ;
        private TransmissionPort yw = TransmissionPort.YW;
        private TransmissionPort xy = TransmissionPort.XY;
        private TransmissionPort wz = TransmissionPort.WZ;
        private TransmissionPort XzPort
        {
            get { return this.xz; }
            set
            {
                this.xz = value;
                this.thruXZBtn.Text = GetAppropriateThruPortLabel(value);
            }
        }

        /// <summary>
        /// The four port setters are assigned only in SetTwoPortXYZWPort, which then refreshes the
        /// derived paths; setting one alone would leave those paths out of step.
        /// </summary>
        private PortNumberEnum TwoPortPortX
        {
            get { return twoPortpX; }
            set
            {
                twoPortpX = value;
                twoPortPortXLO.Text = GetAppropriatePortLabel(value);
            }
        }
        private PortNumberEnum TwoPortPortY
        {
            get { return twoPortpY; }
            set
            {
                twoPortpY = value;
                twoPortPortYLO.Text = GetAppropriatePortLabel(value);
            }
        }

        private PortNumberEnum TwoPortPortW
        {
            get { return twoPortpW; }
            set
            {
                twoPortpW = value;
                twoPortPortWLO.Text = GetAppropriatePortLabel(value);
            }
        }

        private PortNumberEnum TwoPortPortZ
        {
            get { return twoPortpZ; }
            set
            {
                twoPortpZ = value;
                twoPortPortZLO.Text = GetAppropriatePortLabel(value);
            }
        }
        /// <summary>
        /// Wired to the clear-all buttons on both panels; it always clears all four slots,
        /// including files 3 and 4 when used from the two-port panel.
        /// </summary>
        private void ClearAllFiles_Click(object sender, EventArgs e)
        {
            File1PathName = "";
            File2PathName = "";
            File3PathName = "";
            File4PathName = "";
        }
        /// <summary>
        /// A cancelled or failed browse returns an empty string, so it also clears any path already
        /// in that slot.
        /// </summary>
        private void File1BrowseBtn_Click(object sender, EventArgs e)
        {
            File1PathName = GetPathName();
        }
        private void File2BrowseBtn_Click(object sender, EventArgs e)
        {
            File2PathName = GetPathName();
        }
        private void File3Browse_Click(object sender, EventArgs e)
        {
            File3PathName = GetPathName();
        }
        private void File4Browse_Click(object sender, EventArgs e)
        {
            File4PathName = GetPathName();
        }
        private void File1ClearBtn_Click(object sender, EventArgs e)
        {
            File1PathName = "";
        }
        private void File2ClearBtn_Click(object sender, EventArgs e)
        {
            File2PathName = "";
        }
        private void File3Clear_Click(object sender, EventArgs e)
        {
            File3PathName = "";
        }
        private void File4Clear_Click(object sender, EventArgs e)
        {
            File4PathName = "";
        }
        /// <summary>
        /// Built on each read from the system's default data folder; GetPathName creates the folder
        /// if it is missing.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + @"\Data"; }
        }
        /// <summary>
        /// Shows the open dialog for channel setup and cal files (.chx) and returns the chosen
        /// path, or an empty string on cancel or on any exception, which is logged. The initial
        /// folder is set only while InitialDirectory is blank, so the first browse starts in
        /// DataPath.
        /// </summary>
        private string GetPathName()
        {
            string fileName = "";
            try
            {

                if (!Directory.Exists(DataPath))
                {
                    // Directory.CreateDirectory also creates any missing parent folders.
                    Directory.CreateDirectory(DataPath);
                }
                if (recallDialog.InitialDirectory == "")
                {
                    recallDialog.InitialDirectory = DataPath;
                }

                recallDialog.Title = "Select File";
                recallDialog.Filter = "(Channel Setup & Cal)(*.chx)|*.chx";
                recallDialog.FilterIndex = 1;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes.
                recallDialog.RestoreDirectory = true;
                if (recallDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = recallDialog.FileName;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in getting cal files.", ex);
            }
            return fileName;
        }
       
        /// <summary>
        /// Disposes the container only on an explicit dispose, then lets the base class release its
        /// own resources in both cases.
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
        /// Builds and lays out the controls and wires their events. Its defaults match the fields'
        /// initial mappings: one-port mode, a full 2-port result on ports 1 and 2, ports 1, 2, 3 in
        /// the 3-port group, cal 1 on 1, 2 with cal 2 on 3, 4, and the X–Z cross thru ticked. The
        /// cal 2 group and the single 2-port thru box are disabled, and the 4-port radio is checked
        /// and disabled, so these follow the code, not the user. Several controls share one handler
        /// that tells them apart by Name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HybridCalSetupDlg));
            this.instructionText = new System.Windows.Forms.RichTextBox();
            this.selectTypeGrpBox = new System.Windows.Forms.GroupBox();
            this.usingTwoPortCalsBtn = new System.Windows.Forms.RadioButton();
            this.usingOnePortCalBtn = new System.Windows.Forms.RadioButton();
            this.setupPanel = new System.Windows.Forms.Panel();
            this.useOnePortCalGrpBox = new System.Windows.Forms.GroupBox();
            this.onePortthruSelectionPanel = new System.Windows.Forms.Panel();
            this.onePort2PThruSelGrpBox = new System.Windows.Forms.GroupBox();
            this.onePort2PPortYLO = new System.Windows.Forms.Label();
            this.onePort2PPortXLO = new System.Windows.Forms.Label();
            this.onePort2PThruXYInfo = new System.Windows.Forms.Button();
            this.onePort2PThruXYCheck = new System.Windows.Forms.CheckBox();
            this.onePort2PThruSelPictureBox = new System.Windows.Forms.PictureBox();
            this.onePort4PThruSelGrpBox = new System.Windows.Forms.GroupBox();
            this.onePort4PThru24Info = new System.Windows.Forms.Button();
            this.onePort4PThru24Check = new System.Windows.Forms.CheckBox();
            this.onePort4PThru14Info = new System.Windows.Forms.Button();
            this.onePort4PThru14Check = new System.Windows.Forms.CheckBox();
            this.onePort4PThru23Info = new System.Windows.Forms.Button();
            this.onePort4PThru23Check = new System.Windows.Forms.CheckBox();
            this.onePort4PThru34Info = new System.Windows.Forms.Button();
            this.onePort4PThru34Check = new System.Windows.Forms.CheckBox();
            this.onePort4PThru12Info = new System.Windows.Forms.Button();
            this.onePort4PThru12Check = new System.Windows.Forms.CheckBox();
            this.onePort4PThru13Info = new System.Windows.Forms.Button();
            this.onePort4PThru13Check = new System.Windows.Forms.CheckBox();
            this.onePort4PPort4LO = new System.Windows.Forms.Label();
            this.onePort4PPort2LO = new System.Windows.Forms.Label();
            this.onePort4PPort3LO = new System.Windows.Forms.Label();
            this.onePort4PPort1LO = new System.Windows.Forms.Label();
            this.onePort4PThruSelPictureBox = new System.Windows.Forms.PictureBox();
            this.onePort3PThruSelGrpBox = new System.Windows.Forms.GroupBox();
            this.onePort3PPortYLO = new System.Windows.Forms.Label();
            this.onePort3PPortZLO = new System.Windows.Forms.Label();
            this.onePort3PPortXLO = new System.Windows.Forms.Label();
            this.onePort3PThruXYInfo = new System.Windows.Forms.Button();
            this.onePort3PThruXYCheck = new System.Windows.Forms.CheckBox();
            this.onePort3PThruYZInfo = new System.Windows.Forms.Button();
            this.onePort3PThruYZCheck = new System.Windows.Forms.CheckBox();
            this.onePort3PThruXZInfo = new System.Windows.Forms.Button();
            this.onePort3PThruXZCheck = new System.Windows.Forms.CheckBox();
            this.onePort3PThruSelPictureBox = new System.Windows.Forms.PictureBox();
            this.recallFileGrpBox = new System.Windows.Forms.GroupBox();
            this.onePortClearAllFiles = new System.Windows.Forms.Button();
            this.onePortFile4Clear = new System.Windows.Forms.Button();
            this.onePortFile3Clear = new System.Windows.Forms.Button();
            this.onePortFile2Clear = new System.Windows.Forms.Button();
            this.onePortFile1Clear = new System.Windows.Forms.Button();
            this.onePortFile4LO = new System.Windows.Forms.Label();
            this.onePortFile4Sel = new System.Windows.Forms.TextBox();
            this.onePortFile4Browse = new System.Windows.Forms.Button();
            this.onePortFile3LO = new System.Windows.Forms.Label();
            this.onePortFile3Sel = new System.Windows.Forms.TextBox();
            this.onePortFile3Browse = new System.Windows.Forms.Button();
            this.onePortFile2LO = new System.Windows.Forms.Label();
            this.onePortFile2Sel = new System.Windows.Forms.TextBox();
            this.onePortFile2Browse = new System.Windows.Forms.Button();
            this.onePortFile1LO = new System.Windows.Forms.Label();
            this.onePortFile1Sel = new System.Windows.Forms.TextBox();
            this.onePortFile1Browse = new System.Windows.Forms.Button();
            this.portSelectionPanel = new System.Windows.Forms.Panel();
            this.fullTwoPortPortSelection = new System.Windows.Forms.GroupBox();
            this.twoPort34 = new System.Windows.Forms.RadioButton();
            this.twoPort24 = new System.Windows.Forms.RadioButton();
            this.twoPort23 = new System.Windows.Forms.RadioButton();
            this.twoPort14 = new System.Windows.Forms.RadioButton();
            this.twoPort13 = new System.Windows.Forms.RadioButton();
            this.twoPort12 = new System.Windows.Forms.RadioButton();
            this.full4PortPortSelection = new System.Windows.Forms.GroupBox();
            this.fourPort1234 = new System.Windows.Forms.RadioButton();
            this.full3PortPortSelection = new System.Windows.Forms.GroupBox();
            this.threePort234 = new System.Windows.Forms.RadioButton();
            this.threePort134 = new System.Windows.Forms.RadioButton();
            this.threePort124 = new System.Windows.Forms.RadioButton();
            this.threePort123 = new System.Windows.Forms.RadioButton();
            this.resultantCalGrpBox = new System.Windows.Forms.GroupBox();
            this.full4PortSel = new System.Windows.Forms.RadioButton();
            this.full3PortSel = new System.Windows.Forms.RadioButton();
            this.full2PortSel = new System.Windows.Forms.RadioButton();
            this.useTwoPortCalGrpBox = new System.Windows.Forms.GroupBox();
            this.twoPort4PCal1PortGrpBox = new System.Windows.Forms.GroupBox();
            this.cal1_34Sel = new System.Windows.Forms.RadioButton();
            this.cal1_24Sel = new System.Windows.Forms.RadioButton();
            this.cal1_23Sel = new System.Windows.Forms.RadioButton();
            this.cal1_14Sel = new System.Windows.Forms.RadioButton();
            this.cal1_13Sel = new System.Windows.Forms.RadioButton();
            this.cal1_12Sel = new System.Windows.Forms.RadioButton();
            this.recallFileGrpBox2P = new System.Windows.Forms.GroupBox();
            this.twoPortClearAllBtn = new System.Windows.Forms.Button();
            this.twoPortFile2ClearBtn = new System.Windows.Forms.Button();
            this.twoPortFile1ClearBtn = new System.Windows.Forms.Button();
            this.twoPortFile2LO = new System.Windows.Forms.Label();
            this.twoPortFile2Sel = new System.Windows.Forms.TextBox();
            this.twoPortFile2BrowseBtn = new System.Windows.Forms.Button();
            this.twoPortFile1LO = new System.Windows.Forms.Label();
            this.twoPortFile1Sel = new System.Windows.Forms.TextBox();
            this.twoPortFile1BrowseBtn = new System.Windows.Forms.Button();
            this.twoPort4PCal2PortGrpBox = new System.Windows.Forms.GroupBox();
            this.cal2_34Sel = new System.Windows.Forms.RadioButton();
            this.cal2_24Sel = new System.Windows.Forms.RadioButton();
            this.cal2_23Sel = new System.Windows.Forms.RadioButton();
            this.cal2_14Sel = new System.Windows.Forms.RadioButton();
            this.cal2_13Sel = new System.Windows.Forms.RadioButton();
            this.cal2_12Sel = new System.Windows.Forms.RadioButton();
            this.twoPortPictureGrpBox = new System.Windows.Forms.GroupBox();
            this.twoPortThruSelectionPanel = new System.Windows.Forms.Panel();
            this.thruYZCheck = new System.Windows.Forms.CheckBox();
            this.thruXWCheck = new System.Windows.Forms.CheckBox();
            this.thruYWCheck = new System.Windows.Forms.CheckBox();
            this.thruXZCheck = new System.Windows.Forms.CheckBox();
            this.thruYWBtn = new System.Windows.Forms.Button();
            this.thruYZBtn = new System.Windows.Forms.Button();
            this.thruXWBtn = new System.Windows.Forms.Button();
            this.thruXZBtn = new System.Windows.Forms.Button();
            this.twoPortPortWLO = new System.Windows.Forms.Label();
            this.twoPortPortYLO = new System.Windows.Forms.Label();
            this.twoPortPortZLO = new System.Windows.Forms.Label();
            this.twoPortPortXLO = new System.Windows.Forms.Label();
            this.twoPortThruSelPictureBox = new System.Windows.Forms.PictureBox();
            this.statusToolStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.performHybridCal = new System.Windows.Forms.Button();
            this.closeBtn = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.selectTypeGrpBox.SuspendLayout();
            this.setupPanel.SuspendLayout();
            this.useOnePortCalGrpBox.SuspendLayout();
            this.onePortthruSelectionPanel.SuspendLayout();
            this.onePort2PThruSelGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort2PThruSelPictureBox)).BeginInit();
            this.onePort4PThruSelGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort4PThruSelPictureBox)).BeginInit();
            this.onePort3PThruSelGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort3PThruSelPictureBox)).BeginInit();
            this.recallFileGrpBox.SuspendLayout();
            this.portSelectionPanel.SuspendLayout();
            this.fullTwoPortPortSelection.SuspendLayout();
            this.full4PortPortSelection.SuspendLayout();
            this.full3PortPortSelection.SuspendLayout();
            this.resultantCalGrpBox.SuspendLayout();
            this.useTwoPortCalGrpBox.SuspendLayout();
            this.twoPort4PCal1PortGrpBox.SuspendLayout();
            this.recallFileGrpBox2P.SuspendLayout();
            this.twoPort4PCal2PortGrpBox.SuspendLayout();
            this.twoPortPictureGrpBox.SuspendLayout();
            this.twoPortThruSelectionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.twoPortThruSelPictureBox)).BeginInit();
            this.statusToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Controls.Add(this.performHybridCal);
            this.scrollablePanel.Controls.Add(this.statusToolStrip);
            this.scrollablePanel.Controls.Add(this.setupPanel);
            this.scrollablePanel.Controls.Add(this.selectTypeGrpBox);
            this.scrollablePanel.Controls.Add(this.instructionText);
            this.scrollablePanel.Size = new System.Drawing.Size(598, 700);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.BottomToolStripPanel
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(598, 700);
            // 
            // toolStripContainer.LeftToolStripPanel
            // 
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            // 
            // toolStripContainer.RightToolStripPanel
            // 
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(598, 725);
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // instructionText
            // 
            this.instructionText.Location = new System.Drawing.Point(38, 9);
            this.instructionText.Name = "instructionText";
            this.instructionText.ReadOnly = true;
            this.instructionText.Size = new System.Drawing.Size(530, 77);
            this.instructionText.TabIndex = 0;
            this.instructionText.Text = resources.GetString("instructionText.Text");
            // 
            // selectTypeGrpBox
            // 
            this.selectTypeGrpBox.Controls.Add(this.usingTwoPortCalsBtn);
            this.selectTypeGrpBox.Controls.Add(this.usingOnePortCalBtn);
            this.selectTypeGrpBox.Location = new System.Drawing.Point(38, 92);
            this.selectTypeGrpBox.Name = "selectTypeGrpBox";
            this.selectTypeGrpBox.Size = new System.Drawing.Size(530, 43);
            this.selectTypeGrpBox.TabIndex = 1;
            this.selectTypeGrpBox.TabStop = false;
            this.selectTypeGrpBox.Text = "Select Type";
            // 
            // usingTwoPortCalsBtn
            // 
            this.usingTwoPortCalsBtn.AutoSize = true;
            this.usingTwoPortCalsBtn.Location = new System.Drawing.Point(285, 19);
            this.usingTwoPortCalsBtn.Name = "usingTwoPortCalsBtn";
            this.usingTwoPortCalsBtn.Size = new System.Drawing.Size(219, 17);
            this.usingTwoPortCalsBtn.TabIndex = 1;
            this.usingTwoPortCalsBtn.Text = "Using 2 port Cals to generate 4 ports cals";
            this.usingTwoPortCalsBtn.UseVisualStyleBackColor = true;
            this.usingTwoPortCalsBtn.CheckedChanged += new System.EventHandler(this.usingCalTypeCalsBtn_CheckedChanged);
            // 
            // usingOnePortCalBtn
            // 
            this.usingOnePortCalBtn.AutoSize = true;
            this.usingOnePortCalBtn.Checked = true;
            this.usingOnePortCalBtn.Location = new System.Drawing.Point(12, 19);
            this.usingOnePortCalBtn.Name = "usingOnePortCalBtn";
            this.usingOnePortCalBtn.Size = new System.Drawing.Size(237, 17);
            this.usingOnePortCalBtn.TabIndex = 0;
            this.usingOnePortCalBtn.TabStop = true;
            this.usingOnePortCalBtn.Text = "Using 1 port Cals to generate 2,3,4 ports cals";
            this.usingOnePortCalBtn.UseVisualStyleBackColor = true;
            this.usingOnePortCalBtn.CheckedChanged += new System.EventHandler(this.usingCalTypeCalsBtn_CheckedChanged);
            // 
            // setupPanel
            // 
            this.setupPanel.Controls.Add(this.useTwoPortCalGrpBox);
            this.setupPanel.Controls.Add(this.useOnePortCalGrpBox);
            this.setupPanel.Location = new System.Drawing.Point(38, 141);
            this.setupPanel.Name = "setupPanel";
            this.setupPanel.Size = new System.Drawing.Size(530, 474);
            this.setupPanel.TabIndex = 2;
            // 
            // useOnePortCalGrpBox
            // 
            this.useOnePortCalGrpBox.Controls.Add(this.onePortthruSelectionPanel);
            this.useOnePortCalGrpBox.Controls.Add(this.recallFileGrpBox);
            this.useOnePortCalGrpBox.Controls.Add(this.portSelectionPanel);
            this.useOnePortCalGrpBox.Controls.Add(this.resultantCalGrpBox);
            this.useOnePortCalGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useOnePortCalGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useOnePortCalGrpBox.Name = "useOnePortCalGrpBox";
            this.useOnePortCalGrpBox.Size = new System.Drawing.Size(530, 474);
            this.useOnePortCalGrpBox.TabIndex = 0;
            this.useOnePortCalGrpBox.TabStop = false;
            this.useOnePortCalGrpBox.Text = "1 port Cals to 2,3,4 ports Cal";
            // 
            // onePortthruSelectionPanel
            // 
            this.onePortthruSelectionPanel.Controls.Add(this.onePort2PThruSelGrpBox);
            this.onePortthruSelectionPanel.Controls.Add(this.onePort4PThruSelGrpBox);
            this.onePortthruSelectionPanel.Controls.Add(this.onePort3PThruSelGrpBox);
            this.onePortthruSelectionPanel.Location = new System.Drawing.Point(6, 296);
            this.onePortthruSelectionPanel.Name = "onePortthruSelectionPanel";
            this.onePortthruSelectionPanel.Size = new System.Drawing.Size(505, 170);
            this.onePortthruSelectionPanel.TabIndex = 9;
            // 
            // onePort2PThruSelGrpBox
            // 
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PPortYLO);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PPortXLO);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PThruXYInfo);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PThruXYCheck);
            this.onePort2PThruSelGrpBox.Controls.Add(this.onePort2PThruSelPictureBox);
            this.onePort2PThruSelGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort2PThruSelGrpBox.Location = new System.Drawing.Point(0, 0);
            this.onePort2PThruSelGrpBox.Name = "onePort2PThruSelGrpBox";
            this.onePort2PThruSelGrpBox.Size = new System.Drawing.Size(505, 170);
            this.onePort2PThruSelGrpBox.TabIndex = 0;
            this.onePort2PThruSelGrpBox.TabStop = false;
            this.onePort2PThruSelGrpBox.Text = "Thru/Recip Selection";
            // 
            // onePort2PPortYLO
            // 
            this.onePort2PPortYLO.AutoSize = true;
            this.onePort2PPortYLO.BackColor = System.Drawing.Color.YellowGreen;
            this.onePort2PPortYLO.Location = new System.Drawing.Point(392, 84);
            this.onePort2PPortYLO.Name = "onePort2PPortYLO";
            this.onePort2PPortYLO.Size = new System.Drawing.Size(36, 13);
            this.onePort2PPortYLO.TabIndex = 16;
            this.onePort2PPortYLO.Text = "Port Y";
            // 
            // onePort2PPortXLO
            // 
            this.onePort2PPortXLO.AutoSize = true;
            this.onePort2PPortXLO.BackColor = System.Drawing.Color.Yellow;
            this.onePort2PPortXLO.Location = new System.Drawing.Point(70, 84);
            this.onePort2PPortXLO.Name = "onePort2PPortXLO";
            this.onePort2PPortXLO.Size = new System.Drawing.Size(36, 13);
            this.onePort2PPortXLO.TabIndex = 15;
            this.onePort2PPortXLO.Text = "Port X";
            // 
            // onePort2PThruXYInfo
            // 
            this.onePort2PThruXYInfo.Location = new System.Drawing.Point(226, 65);
            this.onePort2PThruXYInfo.Margin = new System.Windows.Forms.Padding(1);
            this.onePort2PThruXYInfo.Name = "onePort2PThruXYInfo";
            this.onePort2PThruXYInfo.Size = new System.Drawing.Size(73, 23);
            this.onePort2PThruXYInfo.TabIndex = 14;
            this.onePort2PThruXYInfo.Text = "ThruX-Y Info";
            this.onePort2PThruXYInfo.UseVisualStyleBackColor = true;
            this.onePort2PThruXYInfo.Click += new System.EventHandler(this.onePort2PThruXYInfo_Click);
            // 
            // onePort2PThruXYCheck
            // 
            this.onePort2PThruXYCheck.AutoSize = true;
            this.onePort2PThruXYCheck.Checked = true;
            this.onePort2PThruXYCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.onePort2PThruXYCheck.Enabled = false;
            this.onePort2PThruXYCheck.Location = new System.Drawing.Point(214, 66);
            this.onePort2PThruXYCheck.Margin = new System.Windows.Forms.Padding(1);
            this.onePort2PThruXYCheck.Name = "onePort2PThruXYCheck";
            this.onePort2PThruXYCheck.Size = new System.Drawing.Size(15, 14);
            this.onePort2PThruXYCheck.TabIndex = 13;
            this.onePort2PThruXYCheck.UseVisualStyleBackColor = true;
            // 
            // onePort2PThruSelPictureBox
            // 
            this.onePort2PThruSelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort2PThruSelPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionThru2P;
            this.onePort2PThruSelPictureBox.Location = new System.Drawing.Point(3, 16);
            this.onePort2PThruSelPictureBox.Name = "onePort2PThruSelPictureBox";
            this.onePort2PThruSelPictureBox.Size = new System.Drawing.Size(499, 151);
            this.onePort2PThruSelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.onePort2PThruSelPictureBox.TabIndex = 0;
            this.onePort2PThruSelPictureBox.TabStop = false;
            // 
            // onePort4PThruSelGrpBox
            // 
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru24Info);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru24Check);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru14Info);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru14Check);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru23Info);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru23Check);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru34Info);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru34Check);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru12Info);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru12Check);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru13Info);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThru13Check);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PPort4LO);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PPort2LO);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PPort3LO);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PPort1LO);
            this.onePort4PThruSelGrpBox.Controls.Add(this.onePort4PThruSelPictureBox);
            this.onePort4PThruSelGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort4PThruSelGrpBox.Location = new System.Drawing.Point(0, 0);
            this.onePort4PThruSelGrpBox.Name = "onePort4PThruSelGrpBox";
            this.onePort4PThruSelGrpBox.Size = new System.Drawing.Size(505, 170);
            this.onePort4PThruSelGrpBox.TabIndex = 2;
            this.onePort4PThruSelGrpBox.TabStop = false;
            this.onePort4PThruSelGrpBox.Text = "Select appropriate thru/recip (minimum of 3 thrus that connect all 4 ports are ne" +
    "eded)";
            // 
            // onePort4PThru24Info
            // 
            this.onePort4PThru24Info.Location = new System.Drawing.Point(426, 79);
            this.onePort4PThru24Info.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru24Info.Name = "onePort4PThru24Info";
            this.onePort4PThru24Info.Size = new System.Drawing.Size(73, 23);
            this.onePort4PThru24Info.TabIndex = 16;
            this.onePort4PThru24Info.Text = "Thru2-4 Info";
            this.onePort4PThru24Info.UseVisualStyleBackColor = true;
            this.onePort4PThru24Info.Click += new System.EventHandler(this.onePort4PThruBtn_Click);
            // 
            // onePort4PThru24Check
            // 
            this.onePort4PThru24Check.AutoSize = true;
            this.onePort4PThru24Check.Location = new System.Drawing.Point(413, 79);
            this.onePort4PThru24Check.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru24Check.Name = "onePort4PThru24Check";
            this.onePort4PThru24Check.Size = new System.Drawing.Size(15, 14);
            this.onePort4PThru24Check.TabIndex = 15;
            this.onePort4PThru24Check.UseVisualStyleBackColor = true;
            // 
            // onePort4PThru14Info
            // 
            this.onePort4PThru14Info.Location = new System.Drawing.Point(318, 79);
            this.onePort4PThru14Info.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru14Info.Name = "onePort4PThru14Info";
            this.onePort4PThru14Info.Size = new System.Drawing.Size(73, 23);
            this.onePort4PThru14Info.TabIndex = 14;
            this.onePort4PThru14Info.Text = "Thru1-4 Info";
            this.onePort4PThru14Info.UseVisualStyleBackColor = true;
            this.onePort4PThru14Info.Click += new System.EventHandler(this.onePort4PThruBtn_Click);
            // 
            // onePort4PThru14Check
            // 
            this.onePort4PThru14Check.AutoSize = true;
            this.onePort4PThru14Check.Location = new System.Drawing.Point(305, 79);
            this.onePort4PThru14Check.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru14Check.Name = "onePort4PThru14Check";
            this.onePort4PThru14Check.Size = new System.Drawing.Size(15, 14);
            this.onePort4PThru14Check.TabIndex = 13;
            this.onePort4PThru14Check.UseVisualStyleBackColor = true;
            // 
            // onePort4PThru23Info
            // 
            this.onePort4PThru23Info.Location = new System.Drawing.Point(121, 72);
            this.onePort4PThru23Info.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru23Info.Name = "onePort4PThru23Info";
            this.onePort4PThru23Info.Size = new System.Drawing.Size(73, 23);
            this.onePort4PThru23Info.TabIndex = 12;
            this.onePort4PThru23Info.Text = "Thru2-3 Info";
            this.onePort4PThru23Info.UseVisualStyleBackColor = true;
            this.onePort4PThru23Info.Click += new System.EventHandler(this.onePort4PThruBtn_Click);
            // 
            // onePort4PThru23Check
            // 
            this.onePort4PThru23Check.AutoSize = true;
            this.onePort4PThru23Check.Location = new System.Drawing.Point(108, 74);
            this.onePort4PThru23Check.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru23Check.Name = "onePort4PThru23Check";
            this.onePort4PThru23Check.Size = new System.Drawing.Size(15, 14);
            this.onePort4PThru23Check.TabIndex = 11;
            this.onePort4PThru23Check.UseVisualStyleBackColor = true;
            // 
            // onePort4PThru34Info
            // 
            this.onePort4PThru34Info.Location = new System.Drawing.Point(226, 141);
            this.onePort4PThru34Info.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru34Info.Name = "onePort4PThru34Info";
            this.onePort4PThru34Info.Size = new System.Drawing.Size(73, 23);
            this.onePort4PThru34Info.TabIndex = 10;
            this.onePort4PThru34Info.Text = "Thru3-4 Info";
            this.onePort4PThru34Info.UseVisualStyleBackColor = true;
            this.onePort4PThru34Info.Click += new System.EventHandler(this.onePort4PThruBtn_Click);
            // 
            // onePort4PThru34Check
            // 
            this.onePort4PThru34Check.AutoSize = true;
            this.onePort4PThru34Check.Location = new System.Drawing.Point(214, 141);
            this.onePort4PThru34Check.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru34Check.Name = "onePort4PThru34Check";
            this.onePort4PThru34Check.Size = new System.Drawing.Size(15, 14);
            this.onePort4PThru34Check.TabIndex = 9;
            this.onePort4PThru34Check.UseVisualStyleBackColor = true;
            // 
            // onePort4PThru12Info
            // 
            this.onePort4PThru12Info.Location = new System.Drawing.Point(228, 18);
            this.onePort4PThru12Info.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru12Info.Name = "onePort4PThru12Info";
            this.onePort4PThru12Info.Size = new System.Drawing.Size(73, 23);
            this.onePort4PThru12Info.TabIndex = 8;
            this.onePort4PThru12Info.Text = "Thru1-2 Info";
            this.onePort4PThru12Info.UseVisualStyleBackColor = true;
            this.onePort4PThru12Info.Click += new System.EventHandler(this.onePort4PThruBtn_Click);
            // 
            // onePort4PThru12Check
            // 
            this.onePort4PThru12Check.AutoSize = true;
            this.onePort4PThru12Check.Location = new System.Drawing.Point(216, 19);
            this.onePort4PThru12Check.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru12Check.Name = "onePort4PThru12Check";
            this.onePort4PThru12Check.Size = new System.Drawing.Size(15, 14);
            this.onePort4PThru12Check.TabIndex = 7;
            this.onePort4PThru12Check.UseVisualStyleBackColor = true;
            // 
            // onePort4PThru13Info
            // 
            this.onePort4PThru13Info.Location = new System.Drawing.Point(18, 79);
            this.onePort4PThru13Info.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru13Info.Name = "onePort4PThru13Info";
            this.onePort4PThru13Info.Size = new System.Drawing.Size(73, 23);
            this.onePort4PThru13Info.TabIndex = 6;
            this.onePort4PThru13Info.Text = "Thru1-3 Info";
            this.onePort4PThru13Info.UseVisualStyleBackColor = true;
            this.onePort4PThru13Info.Click += new System.EventHandler(this.onePort4PThruBtn_Click);
            // 
            // onePort4PThru13Check
            // 
            this.onePort4PThru13Check.AutoSize = true;
            this.onePort4PThru13Check.Location = new System.Drawing.Point(6, 80);
            this.onePort4PThru13Check.Margin = new System.Windows.Forms.Padding(1);
            this.onePort4PThru13Check.Name = "onePort4PThru13Check";
            this.onePort4PThru13Check.Size = new System.Drawing.Size(15, 14);
            this.onePort4PThru13Check.TabIndex = 5;
            this.onePort4PThru13Check.UseVisualStyleBackColor = true;
            // 
            // onePort4PPort4LO
            // 
            this.onePort4PPort4LO.AutoSize = true;
            this.onePort4PPort4LO.BackColor = System.Drawing.Color.MediumTurquoise;
            this.onePort4PPort4LO.Location = new System.Drawing.Point(390, 124);
            this.onePort4PPort4LO.Name = "onePort4PPort4LO";
            this.onePort4PPort4LO.Size = new System.Drawing.Size(35, 13);
            this.onePort4PPort4LO.TabIndex = 4;
            this.onePort4PPort4LO.Text = "Port 4";
            // 
            // onePort4PPort2LO
            // 
            this.onePort4PPort2LO.AutoSize = true;
            this.onePort4PPort2LO.BackColor = System.Drawing.Color.YellowGreen;
            this.onePort4PPort2LO.Location = new System.Drawing.Point(390, 42);
            this.onePort4PPort2LO.Name = "onePort4PPort2LO";
            this.onePort4PPort2LO.Size = new System.Drawing.Size(35, 13);
            this.onePort4PPort2LO.TabIndex = 3;
            this.onePort4PPort2LO.Text = "Port 2";
            // 
            // onePort4PPort3LO
            // 
            this.onePort4PPort3LO.AutoSize = true;
            this.onePort4PPort3LO.BackColor = System.Drawing.Color.Orange;
            this.onePort4PPort3LO.Location = new System.Drawing.Point(70, 124);
            this.onePort4PPort3LO.Name = "onePort4PPort3LO";
            this.onePort4PPort3LO.Size = new System.Drawing.Size(35, 13);
            this.onePort4PPort3LO.TabIndex = 2;
            this.onePort4PPort3LO.Text = "Port 3";
            // 
            // onePort4PPort1LO
            // 
            this.onePort4PPort1LO.AutoSize = true;
            this.onePort4PPort1LO.BackColor = System.Drawing.Color.Yellow;
            this.onePort4PPort1LO.Location = new System.Drawing.Point(70, 42);
            this.onePort4PPort1LO.Name = "onePort4PPort1LO";
            this.onePort4PPort1LO.Size = new System.Drawing.Size(35, 13);
            this.onePort4PPort1LO.TabIndex = 1;
            this.onePort4PPort1LO.Text = "Port 1";
            // 
            // onePort4PThruSelPictureBox
            // 
            this.onePort4PThruSelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort4PThruSelPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionThru4P_2;
            this.onePort4PThruSelPictureBox.Location = new System.Drawing.Point(3, 16);
            this.onePort4PThruSelPictureBox.Name = "onePort4PThruSelPictureBox";
            this.onePort4PThruSelPictureBox.Size = new System.Drawing.Size(499, 151);
            this.onePort4PThruSelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.onePort4PThruSelPictureBox.TabIndex = 0;
            this.onePort4PThruSelPictureBox.TabStop = false;
            // 
            // onePort3PThruSelGrpBox
            // 
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PPortYLO);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PPortZLO);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PPortXLO);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PThruXYInfo);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PThruXYCheck);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PThruYZInfo);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PThruYZCheck);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PThruXZInfo);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PThruXZCheck);
            this.onePort3PThruSelGrpBox.Controls.Add(this.onePort3PThruSelPictureBox);
            this.onePort3PThruSelGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort3PThruSelGrpBox.Location = new System.Drawing.Point(0, 0);
            this.onePort3PThruSelGrpBox.Name = "onePort3PThruSelGrpBox";
            this.onePort3PThruSelGrpBox.Size = new System.Drawing.Size(505, 170);
            this.onePort3PThruSelGrpBox.TabIndex = 1;
            this.onePort3PThruSelGrpBox.TabStop = false;
            this.onePort3PThruSelGrpBox.Text = "Select appropriate thru/recip ( Minimum of 2 thrus needed)";
            // 
            // onePort3PPortYLO
            // 
            this.onePort3PPortYLO.AutoSize = true;
            this.onePort3PPortYLO.BackColor = System.Drawing.Color.YellowGreen;
            this.onePort3PPortYLO.Location = new System.Drawing.Point(392, 55);
            this.onePort3PPortYLO.Name = "onePort3PPortYLO";
            this.onePort3PPortYLO.Size = new System.Drawing.Size(36, 13);
            this.onePort3PPortYLO.TabIndex = 17;
            this.onePort3PPortYLO.Text = "Port Y";
            // 
            // onePort3PPortZLO
            // 
            this.onePort3PPortZLO.AutoSize = true;
            this.onePort3PPortZLO.BackColor = System.Drawing.Color.DarkOrange;
            this.onePort3PPortZLO.Location = new System.Drawing.Point(74, 137);
            this.onePort3PPortZLO.Name = "onePort3PPortZLO";
            this.onePort3PPortZLO.Size = new System.Drawing.Size(36, 13);
            this.onePort3PPortZLO.TabIndex = 16;
            this.onePort3PPortZLO.Text = "Port Z";
            // 
            // onePort3PPortXLO
            // 
            this.onePort3PPortXLO.AutoSize = true;
            this.onePort3PPortXLO.BackColor = System.Drawing.Color.Yellow;
            this.onePort3PPortXLO.Location = new System.Drawing.Point(71, 55);
            this.onePort3PPortXLO.Name = "onePort3PPortXLO";
            this.onePort3PPortXLO.Size = new System.Drawing.Size(36, 13);
            this.onePort3PPortXLO.TabIndex = 15;
            this.onePort3PPortXLO.Text = "Port X";
            // 
            // onePort3PThruXYInfo
            // 
            this.onePort3PThruXYInfo.Location = new System.Drawing.Point(214, 32);
            this.onePort3PThruXYInfo.Margin = new System.Windows.Forms.Padding(1);
            this.onePort3PThruXYInfo.Name = "onePort3PThruXYInfo";
            this.onePort3PThruXYInfo.Size = new System.Drawing.Size(73, 23);
            this.onePort3PThruXYInfo.TabIndex = 14;
            this.onePort3PThruXYInfo.Text = "Thru1-3 Info";
            this.onePort3PThruXYInfo.UseVisualStyleBackColor = true;
            this.onePort3PThruXYInfo.Click += new System.EventHandler(this.onePort3PThruBtn_Click);
            // 
            // onePort3PThruXYCheck
            // 
            this.onePort3PThruXYCheck.AutoSize = true;
            this.onePort3PThruXYCheck.Location = new System.Drawing.Point(202, 33);
            this.onePort3PThruXYCheck.Margin = new System.Windows.Forms.Padding(1);
            this.onePort3PThruXYCheck.Name = "onePort3PThruXYCheck";
            this.onePort3PThruXYCheck.Size = new System.Drawing.Size(15, 14);
            this.onePort3PThruXYCheck.TabIndex = 13;
            this.onePort3PThruXYCheck.UseVisualStyleBackColor = true;
            // 
            // onePort3PThruYZInfo
            // 
            this.onePort3PThruYZInfo.Location = new System.Drawing.Point(255, 114);
            this.onePort3PThruYZInfo.Margin = new System.Windows.Forms.Padding(1);
            this.onePort3PThruYZInfo.Name = "onePort3PThruYZInfo";
            this.onePort3PThruYZInfo.Size = new System.Drawing.Size(73, 23);
            this.onePort3PThruYZInfo.TabIndex = 12;
            this.onePort3PThruYZInfo.Text = "Thru1-3 Info";
            this.onePort3PThruYZInfo.UseVisualStyleBackColor = true;
            this.onePort3PThruYZInfo.Click += new System.EventHandler(this.onePort3PThruBtn_Click);
            // 
            // onePort3PThruYZCheck
            // 
            this.onePort3PThruYZCheck.AutoSize = true;
            this.onePort3PThruYZCheck.Location = new System.Drawing.Point(243, 115);
            this.onePort3PThruYZCheck.Margin = new System.Windows.Forms.Padding(1);
            this.onePort3PThruYZCheck.Name = "onePort3PThruYZCheck";
            this.onePort3PThruYZCheck.Size = new System.Drawing.Size(15, 14);
            this.onePort3PThruYZCheck.TabIndex = 11;
            this.onePort3PThruYZCheck.UseVisualStyleBackColor = true;
            // 
            // onePort3PThruXZInfo
            // 
            this.onePort3PThruXZInfo.Location = new System.Drawing.Point(19, 96);
            this.onePort3PThruXZInfo.Margin = new System.Windows.Forms.Padding(1);
            this.onePort3PThruXZInfo.Name = "onePort3PThruXZInfo";
            this.onePort3PThruXZInfo.Size = new System.Drawing.Size(73, 23);
            this.onePort3PThruXZInfo.TabIndex = 8;
            this.onePort3PThruXZInfo.Text = "Thru1-3 Info";
            this.onePort3PThruXZInfo.UseVisualStyleBackColor = true;
            this.onePort3PThruXZInfo.Click += new System.EventHandler(this.onePort3PThruBtn_Click);
            // 
            // onePort3PThruXZCheck
            // 
            this.onePort3PThruXZCheck.AutoSize = true;
            this.onePort3PThruXZCheck.Location = new System.Drawing.Point(7, 97);
            this.onePort3PThruXZCheck.Margin = new System.Windows.Forms.Padding(1);
            this.onePort3PThruXZCheck.Name = "onePort3PThruXZCheck";
            this.onePort3PThruXZCheck.Size = new System.Drawing.Size(15, 14);
            this.onePort3PThruXZCheck.TabIndex = 7;
            this.onePort3PThruXZCheck.UseVisualStyleBackColor = true;
            // 
            // onePort3PThruSelPictureBox
            // 
            this.onePort3PThruSelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onePort3PThruSelPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionThru3P;
            this.onePort3PThruSelPictureBox.Location = new System.Drawing.Point(3, 16);
            this.onePort3PThruSelPictureBox.Name = "onePort3PThruSelPictureBox";
            this.onePort3PThruSelPictureBox.Size = new System.Drawing.Size(499, 151);
            this.onePort3PThruSelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.onePort3PThruSelPictureBox.TabIndex = 0;
            this.onePort3PThruSelPictureBox.TabStop = false;
            // 
            // recallFileGrpBox
            // 
            this.recallFileGrpBox.Controls.Add(this.onePortClearAllFiles);
            this.recallFileGrpBox.Controls.Add(this.onePortFile4Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile3Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Clear);
            this.recallFileGrpBox.Controls.Add(this.onePortFile4LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile4Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile4Browse);
            this.recallFileGrpBox.Controls.Add(this.onePortFile3LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile3Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile3Browse);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile2Browse);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1LO);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Sel);
            this.recallFileGrpBox.Controls.Add(this.onePortFile1Browse);
            this.recallFileGrpBox.Location = new System.Drawing.Point(6, 136);
            this.recallFileGrpBox.Name = "recallFileGrpBox";
            this.recallFileGrpBox.Size = new System.Drawing.Size(505, 154);
            this.recallFileGrpBox.TabIndex = 8;
            this.recallFileGrpBox.TabStop = false;
            this.recallFileGrpBox.Text = "Recall File(Ensure that the cal is done at the approp. port selected above.  Sele" +
    "ct up to 4 files max.)";
            // 
            // onePortClearAllFiles
            // 
            this.onePortClearAllFiles.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortClearAllFiles.Location = new System.Drawing.Point(212, 123);
            this.onePortClearAllFiles.Name = "onePortClearAllFiles";
            this.onePortClearAllFiles.Size = new System.Drawing.Size(87, 25);
            this.onePortClearAllFiles.TabIndex = 22;
            this.onePortClearAllFiles.Text = "Clear All Files";
            this.onePortClearAllFiles.UseVisualStyleBackColor = true;
            this.onePortClearAllFiles.Click += new System.EventHandler(this.ClearAllFiles_Click);
            // 
            // onePortFile4Clear
            // 
            this.onePortFile4Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile4Clear.Location = new System.Drawing.Point(411, 94);
            this.onePortFile4Clear.Name = "onePortFile4Clear";
            this.onePortFile4Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile4Clear.TabIndex = 21;
            this.onePortFile4Clear.Text = "Clear";
            this.onePortFile4Clear.UseVisualStyleBackColor = true;
            this.onePortFile4Clear.Click += new System.EventHandler(this.File4Clear_Click);
            // 
            // onePortFile3Clear
            // 
            this.onePortFile3Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile3Clear.Location = new System.Drawing.Point(411, 68);
            this.onePortFile3Clear.Name = "onePortFile3Clear";
            this.onePortFile3Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile3Clear.TabIndex = 20;
            this.onePortFile3Clear.Text = "Clear";
            this.onePortFile3Clear.UseVisualStyleBackColor = true;
            this.onePortFile3Clear.Click += new System.EventHandler(this.File3Clear_Click);
            // 
            // onePortFile2Clear
            // 
            this.onePortFile2Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile2Clear.Location = new System.Drawing.Point(411, 42);
            this.onePortFile2Clear.Name = "onePortFile2Clear";
            this.onePortFile2Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile2Clear.TabIndex = 19;
            this.onePortFile2Clear.Text = "Clear";
            this.onePortFile2Clear.UseVisualStyleBackColor = true;
            this.onePortFile2Clear.Click += new System.EventHandler(this.File2ClearBtn_Click);
            // 
            // onePortFile1Clear
            // 
            this.onePortFile1Clear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile1Clear.Location = new System.Drawing.Point(411, 16);
            this.onePortFile1Clear.Name = "onePortFile1Clear";
            this.onePortFile1Clear.Size = new System.Drawing.Size(87, 25);
            this.onePortFile1Clear.TabIndex = 18;
            this.onePortFile1Clear.Text = "Clear";
            this.onePortFile1Clear.UseVisualStyleBackColor = true;
            this.onePortFile1Clear.Click += new System.EventHandler(this.File1ClearBtn_Click);
            // 
            // onePortFile4LO
            // 
            this.onePortFile4LO.AutoSize = true;
            this.onePortFile4LO.Location = new System.Drawing.Point(19, 100);
            this.onePortFile4LO.Name = "onePortFile4LO";
            this.onePortFile4LO.Size = new System.Drawing.Size(35, 13);
            this.onePortFile4LO.TabIndex = 17;
            this.onePortFile4LO.Text = "File 4:";
            // 
            // onePortFile4Sel
            // 
            this.onePortFile4Sel.Location = new System.Drawing.Point(84, 97);
            this.onePortFile4Sel.Name = "onePortFile4Sel";
            this.onePortFile4Sel.ReadOnly = true;
            this.onePortFile4Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile4Sel.TabIndex = 15;
            this.onePortFile4Sel.Text = "Select file";
            // 
            // onePortFile4Browse
            // 
            this.onePortFile4Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile4Browse.Location = new System.Drawing.Point(318, 94);
            this.onePortFile4Browse.Name = "onePortFile4Browse";
            this.onePortFile4Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile4Browse.TabIndex = 16;
            this.onePortFile4Browse.Text = "Browse";
            this.onePortFile4Browse.UseVisualStyleBackColor = true;
            this.onePortFile4Browse.Click += new System.EventHandler(this.File4Browse_Click);
            // 
            // onePortFile3LO
            // 
            this.onePortFile3LO.AutoSize = true;
            this.onePortFile3LO.Location = new System.Drawing.Point(19, 74);
            this.onePortFile3LO.Name = "onePortFile3LO";
            this.onePortFile3LO.Size = new System.Drawing.Size(35, 13);
            this.onePortFile3LO.TabIndex = 14;
            this.onePortFile3LO.Text = "File 3:";
            // 
            // onePortFile3Sel
            // 
            this.onePortFile3Sel.Location = new System.Drawing.Point(84, 71);
            this.onePortFile3Sel.Name = "onePortFile3Sel";
            this.onePortFile3Sel.ReadOnly = true;
            this.onePortFile3Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile3Sel.TabIndex = 12;
            this.onePortFile3Sel.Text = "Select file";
            // 
            // onePortFile3Browse
            // 
            this.onePortFile3Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile3Browse.Location = new System.Drawing.Point(318, 68);
            this.onePortFile3Browse.Name = "onePortFile3Browse";
            this.onePortFile3Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile3Browse.TabIndex = 13;
            this.onePortFile3Browse.Text = "Browse";
            this.onePortFile3Browse.UseVisualStyleBackColor = true;
            this.onePortFile3Browse.Click += new System.EventHandler(this.File3Browse_Click);
            // 
            // onePortFile2LO
            // 
            this.onePortFile2LO.AutoSize = true;
            this.onePortFile2LO.Location = new System.Drawing.Point(19, 48);
            this.onePortFile2LO.Name = "onePortFile2LO";
            this.onePortFile2LO.Size = new System.Drawing.Size(35, 13);
            this.onePortFile2LO.TabIndex = 11;
            this.onePortFile2LO.Text = "File 2:";
            // 
            // onePortFile2Sel
            // 
            this.onePortFile2Sel.Location = new System.Drawing.Point(84, 45);
            this.onePortFile2Sel.Name = "onePortFile2Sel";
            this.onePortFile2Sel.ReadOnly = true;
            this.onePortFile2Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile2Sel.TabIndex = 9;
            this.onePortFile2Sel.Text = "Select file";
            // 
            // onePortFile2Browse
            // 
            this.onePortFile2Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile2Browse.Location = new System.Drawing.Point(318, 42);
            this.onePortFile2Browse.Name = "onePortFile2Browse";
            this.onePortFile2Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile2Browse.TabIndex = 10;
            this.onePortFile2Browse.Text = "Browse";
            this.onePortFile2Browse.UseVisualStyleBackColor = true;
            this.onePortFile2Browse.Click += new System.EventHandler(this.File2BrowseBtn_Click);
            // 
            // onePortFile1LO
            // 
            this.onePortFile1LO.AutoSize = true;
            this.onePortFile1LO.Location = new System.Drawing.Point(19, 22);
            this.onePortFile1LO.Name = "onePortFile1LO";
            this.onePortFile1LO.Size = new System.Drawing.Size(35, 13);
            this.onePortFile1LO.TabIndex = 8;
            this.onePortFile1LO.Text = "File 1:";
            // 
            // onePortFile1Sel
            // 
            this.onePortFile1Sel.Location = new System.Drawing.Point(84, 19);
            this.onePortFile1Sel.Name = "onePortFile1Sel";
            this.onePortFile1Sel.ReadOnly = true;
            this.onePortFile1Sel.Size = new System.Drawing.Size(215, 20);
            this.onePortFile1Sel.TabIndex = 6;
            this.onePortFile1Sel.Text = "Select file";
            // 
            // onePortFile1Browse
            // 
            this.onePortFile1Browse.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onePortFile1Browse.Location = new System.Drawing.Point(318, 16);
            this.onePortFile1Browse.Name = "onePortFile1Browse";
            this.onePortFile1Browse.Size = new System.Drawing.Size(87, 25);
            this.onePortFile1Browse.TabIndex = 7;
            this.onePortFile1Browse.Text = "Browse";
            this.onePortFile1Browse.UseVisualStyleBackColor = true;
            this.onePortFile1Browse.Click += new System.EventHandler(this.File1BrowseBtn_Click);
            // 
            // portSelectionPanel
            // 
            this.portSelectionPanel.Controls.Add(this.fullTwoPortPortSelection);
            this.portSelectionPanel.Controls.Add(this.full4PortPortSelection);
            this.portSelectionPanel.Controls.Add(this.full3PortPortSelection);
            this.portSelectionPanel.Location = new System.Drawing.Point(6, 73);
            this.portSelectionPanel.Name = "portSelectionPanel";
            this.portSelectionPanel.Size = new System.Drawing.Size(505, 57);
            this.portSelectionPanel.TabIndex = 7;
            // 
            // fullTwoPortPortSelection
            // 
            this.fullTwoPortPortSelection.Controls.Add(this.twoPort34);
            this.fullTwoPortPortSelection.Controls.Add(this.twoPort24);
            this.fullTwoPortPortSelection.Controls.Add(this.twoPort23);
            this.fullTwoPortPortSelection.Controls.Add(this.twoPort14);
            this.fullTwoPortPortSelection.Controls.Add(this.twoPort13);
            this.fullTwoPortPortSelection.Controls.Add(this.twoPort12);
            this.fullTwoPortPortSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fullTwoPortPortSelection.Location = new System.Drawing.Point(0, 0);
            this.fullTwoPortPortSelection.Name = "fullTwoPortPortSelection";
            this.fullTwoPortPortSelection.Size = new System.Drawing.Size(505, 57);
            this.fullTwoPortPortSelection.TabIndex = 0;
            this.fullTwoPortPortSelection.TabStop = false;
            this.fullTwoPortPortSelection.Text = "Select appropriate ports (Full 2 Port)";
            // 
            // twoPort34
            // 
            this.twoPort34.AutoSize = true;
            this.twoPort34.Location = new System.Drawing.Point(435, 22);
            this.twoPort34.Name = "twoPort34";
            this.twoPort34.Size = new System.Drawing.Size(40, 17);
            this.twoPort34.TabIndex = 5;
            this.twoPort34.TabStop = true;
            this.twoPort34.Text = "3,4";
            this.twoPort34.UseVisualStyleBackColor = true;
            this.twoPort34.CheckedChanged += new System.EventHandler(this.onePortToTwoPort_CheckedChanged);
            // 
            // twoPort24
            // 
            this.twoPort24.AutoSize = true;
            this.twoPort24.Location = new System.Drawing.Point(365, 23);
            this.twoPort24.Name = "twoPort24";
            this.twoPort24.Size = new System.Drawing.Size(40, 17);
            this.twoPort24.TabIndex = 4;
            this.twoPort24.TabStop = true;
            this.twoPort24.Text = "2,4";
            this.twoPort24.UseVisualStyleBackColor = true;
            this.twoPort24.CheckedChanged += new System.EventHandler(this.onePortToTwoPort_CheckedChanged);
            // 
            // twoPort23
            // 
            this.twoPort23.AutoSize = true;
            this.twoPort23.Location = new System.Drawing.Point(279, 23);
            this.twoPort23.Name = "twoPort23";
            this.twoPort23.Size = new System.Drawing.Size(40, 17);
            this.twoPort23.TabIndex = 3;
            this.twoPort23.Text = "2,3";
            this.twoPort23.UseVisualStyleBackColor = true;
            this.twoPort23.CheckedChanged += new System.EventHandler(this.onePortToTwoPort_CheckedChanged);
            // 
            // twoPort14
            // 
            this.twoPort14.AutoSize = true;
            this.twoPort14.Location = new System.Drawing.Point(189, 23);
            this.twoPort14.Name = "twoPort14";
            this.twoPort14.Size = new System.Drawing.Size(40, 17);
            this.twoPort14.TabIndex = 2;
            this.twoPort14.Text = "1,4";
            this.twoPort14.UseVisualStyleBackColor = true;
            this.twoPort14.CheckedChanged += new System.EventHandler(this.onePortToTwoPort_CheckedChanged);
            // 
            // twoPort13
            // 
            this.twoPort13.AutoSize = true;
            this.twoPort13.Location = new System.Drawing.Point(93, 23);
            this.twoPort13.Name = "twoPort13";
            this.twoPort13.Size = new System.Drawing.Size(40, 17);
            this.twoPort13.TabIndex = 1;
            this.twoPort13.Text = "1,3";
            this.twoPort13.UseVisualStyleBackColor = true;
            this.twoPort13.CheckedChanged += new System.EventHandler(this.onePortToTwoPort_CheckedChanged);
            // 
            // twoPort12
            // 
            this.twoPort12.AutoSize = true;
            this.twoPort12.Checked = true;
            this.twoPort12.Location = new System.Drawing.Point(7, 22);
            this.twoPort12.Name = "twoPort12";
            this.twoPort12.Size = new System.Drawing.Size(40, 17);
            this.twoPort12.TabIndex = 0;
            this.twoPort12.TabStop = true;
            this.twoPort12.Text = "1,2";
            this.twoPort12.UseVisualStyleBackColor = true;
            this.twoPort12.CheckedChanged += new System.EventHandler(this.onePortToTwoPort_CheckedChanged);
            // 
            // full4PortPortSelection
            // 
            this.full4PortPortSelection.Controls.Add(this.fourPort1234);
            this.full4PortPortSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.full4PortPortSelection.Location = new System.Drawing.Point(0, 0);
            this.full4PortPortSelection.Name = "full4PortPortSelection";
            this.full4PortPortSelection.Size = new System.Drawing.Size(505, 57);
            this.full4PortPortSelection.TabIndex = 2;
            this.full4PortPortSelection.TabStop = false;
            this.full4PortPortSelection.Text = "Port Selection(Full 4 Port)";
            // 
            // fourPort1234
            // 
            this.fourPort1234.AutoSize = true;
            this.fourPort1234.Checked = true;
            this.fourPort1234.Enabled = false;
            this.fourPort1234.Location = new System.Drawing.Point(6, 19);
            this.fourPort1234.Name = "fourPort1234";
            this.fourPort1234.Size = new System.Drawing.Size(58, 17);
            this.fourPort1234.TabIndex = 0;
            this.fourPort1234.TabStop = true;
            this.fourPort1234.Text = "1,2,3,4";
            this.fourPort1234.UseVisualStyleBackColor = true;
            // 
            // full3PortPortSelection
            // 
            this.full3PortPortSelection.Controls.Add(this.threePort234);
            this.full3PortPortSelection.Controls.Add(this.threePort134);
            this.full3PortPortSelection.Controls.Add(this.threePort124);
            this.full3PortPortSelection.Controls.Add(this.threePort123);
            this.full3PortPortSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.full3PortPortSelection.Location = new System.Drawing.Point(0, 0);
            this.full3PortPortSelection.Name = "full3PortPortSelection";
            this.full3PortPortSelection.Size = new System.Drawing.Size(505, 57);
            this.full3PortPortSelection.TabIndex = 1;
            this.full3PortPortSelection.TabStop = false;
            this.full3PortPortSelection.Text = "Select appropriate ports (Full 3 Port)";
            // 
            // threePort234
            // 
            this.threePort234.AutoSize = true;
            this.threePort234.Location = new System.Drawing.Point(279, 19);
            this.threePort234.Name = "threePort234";
            this.threePort234.Size = new System.Drawing.Size(49, 17);
            this.threePort234.TabIndex = 3;
            this.threePort234.TabStop = true;
            this.threePort234.Text = "2,3.4";
            this.threePort234.UseVisualStyleBackColor = true;
            this.threePort234.CheckedChanged += new System.EventHandler(this.threePortxyz_CheckedChanged);
            // 
            // threePort134
            // 
            this.threePort134.AutoSize = true;
            this.threePort134.Location = new System.Drawing.Point(176, 19);
            this.threePort134.Name = "threePort134";
            this.threePort134.Size = new System.Drawing.Size(49, 17);
            this.threePort134.TabIndex = 2;
            this.threePort134.TabStop = true;
            this.threePort134.Text = "1,3,4";
            this.threePort134.UseVisualStyleBackColor = true;
            this.threePort134.CheckedChanged += new System.EventHandler(this.threePortxyz_CheckedChanged);
            // 
            // threePort124
            // 
            this.threePort124.AutoSize = true;
            this.threePort124.Location = new System.Drawing.Point(84, 19);
            this.threePort124.Name = "threePort124";
            this.threePort124.Size = new System.Drawing.Size(49, 17);
            this.threePort124.TabIndex = 1;
            this.threePort124.TabStop = true;
            this.threePort124.Text = "1,2,4";
            this.threePort124.UseVisualStyleBackColor = true;
            this.threePort124.CheckedChanged += new System.EventHandler(this.threePortxyz_CheckedChanged);
            // 
            // threePort123
            // 
            this.threePort123.AutoSize = true;
            this.threePort123.Checked = true;
            this.threePort123.Location = new System.Drawing.Point(6, 16);
            this.threePort123.Name = "threePort123";
            this.threePort123.Size = new System.Drawing.Size(49, 17);
            this.threePort123.TabIndex = 0;
            this.threePort123.TabStop = true;
            this.threePort123.Text = "1,2,3";
            this.threePort123.UseVisualStyleBackColor = true;
            this.threePort123.CheckedChanged += new System.EventHandler(this.threePortxyz_CheckedChanged);
            // 
            // resultantCalGrpBox
            // 
            this.resultantCalGrpBox.Controls.Add(this.full4PortSel);
            this.resultantCalGrpBox.Controls.Add(this.full3PortSel);
            this.resultantCalGrpBox.Controls.Add(this.full2PortSel);
            this.resultantCalGrpBox.Location = new System.Drawing.Point(6, 19);
            this.resultantCalGrpBox.Name = "resultantCalGrpBox";
            this.resultantCalGrpBox.Size = new System.Drawing.Size(505, 48);
            this.resultantCalGrpBox.TabIndex = 6;
            this.resultantCalGrpBox.TabStop = false;
            this.resultantCalGrpBox.Text = "Select resultant Cal";
            // 
            // full4PortSel
            // 
            this.full4PortSel.AutoSize = true;
            this.full4PortSel.Location = new System.Drawing.Point(279, 19);
            this.full4PortSel.Name = "full4PortSel";
            this.full4PortSel.Size = new System.Drawing.Size(90, 17);
            this.full4PortSel.TabIndex = 2;
            this.full4PortSel.Text = "Full 4 Port Cal";
            this.full4PortSel.UseVisualStyleBackColor = true;
            this.full4PortSel.CheckedChanged += new System.EventHandler(this.resultantCalOnePortSel_CheckedChanged);
            // 
            // full3PortSel
            // 
            this.full3PortSel.AutoSize = true;
            this.full3PortSel.Location = new System.Drawing.Point(135, 16);
            this.full3PortSel.Name = "full3PortSel";
            this.full3PortSel.Size = new System.Drawing.Size(90, 17);
            this.full3PortSel.TabIndex = 1;
            this.full3PortSel.Text = "Full 3 Port Cal";
            this.full3PortSel.UseVisualStyleBackColor = true;
            this.full3PortSel.CheckedChanged += new System.EventHandler(this.resultantCalOnePortSel_CheckedChanged);
            // 
            // full2PortSel
            // 
            this.full2PortSel.AutoSize = true;
            this.full2PortSel.Checked = true;
            this.full2PortSel.Location = new System.Drawing.Point(6, 16);
            this.full2PortSel.Name = "full2PortSel";
            this.full2PortSel.Size = new System.Drawing.Size(90, 17);
            this.full2PortSel.TabIndex = 0;
            this.full2PortSel.TabStop = true;
            this.full2PortSel.Text = "Full 2 Port Cal";
            this.full2PortSel.UseVisualStyleBackColor = true;
            this.full2PortSel.CheckedChanged += new System.EventHandler(this.resultantCalOnePortSel_CheckedChanged);
            // 
            // useTwoPortCalGrpBox
            // 
            this.useTwoPortCalGrpBox.Controls.Add(this.twoPort4PCal1PortGrpBox);
            this.useTwoPortCalGrpBox.Controls.Add(this.recallFileGrpBox2P);
            this.useTwoPortCalGrpBox.Controls.Add(this.twoPort4PCal2PortGrpBox);
            this.useTwoPortCalGrpBox.Controls.Add(this.twoPortPictureGrpBox);
            this.useTwoPortCalGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.useTwoPortCalGrpBox.Location = new System.Drawing.Point(0, 0);
            this.useTwoPortCalGrpBox.Name = "useTwoPortCalGrpBox";
            this.useTwoPortCalGrpBox.Size = new System.Drawing.Size(530, 474);
            this.useTwoPortCalGrpBox.TabIndex = 1;
            this.useTwoPortCalGrpBox.TabStop = false;
            this.useTwoPortCalGrpBox.Text = "2 port Cals to 4 ports Cal";
            // 
            // twoPort4PCal1PortGrpBox
            // 
            this.twoPort4PCal1PortGrpBox.Controls.Add(this.cal1_34Sel);
            this.twoPort4PCal1PortGrpBox.Controls.Add(this.cal1_24Sel);
            this.twoPort4PCal1PortGrpBox.Controls.Add(this.cal1_23Sel);
            this.twoPort4PCal1PortGrpBox.Controls.Add(this.cal1_14Sel);
            this.twoPort4PCal1PortGrpBox.Controls.Add(this.cal1_13Sel);
            this.twoPort4PCal1PortGrpBox.Controls.Add(this.cal1_12Sel);
            this.twoPort4PCal1PortGrpBox.Location = new System.Drawing.Point(13, 19);
            this.twoPort4PCal1PortGrpBox.Name = "twoPort4PCal1PortGrpBox";
            this.twoPort4PCal1PortGrpBox.Size = new System.Drawing.Size(505, 48);
            this.twoPort4PCal1PortGrpBox.TabIndex = 10;
            this.twoPort4PCal1PortGrpBox.TabStop = false;
            this.twoPort4PCal1PortGrpBox.Text = "Cal 1 Port Selection";
            // 
            // cal1_34Sel
            // 
            this.cal1_34Sel.AutoSize = true;
            this.cal1_34Sel.Location = new System.Drawing.Point(446, 15);
            this.cal1_34Sel.Name = "cal1_34Sel";
            this.cal1_34Sel.Size = new System.Drawing.Size(40, 17);
            this.cal1_34Sel.TabIndex = 11;
            this.cal1_34Sel.TabStop = true;
            this.cal1_34Sel.Text = "3,4";
            this.cal1_34Sel.UseVisualStyleBackColor = true;
            this.cal1_34Sel.CheckedChanged += new System.EventHandler(this.cal1_PortSel_CheckedChanged);
            // 
            // cal1_24Sel
            // 
            this.cal1_24Sel.AutoSize = true;
            this.cal1_24Sel.Location = new System.Drawing.Point(376, 16);
            this.cal1_24Sel.Name = "cal1_24Sel";
            this.cal1_24Sel.Size = new System.Drawing.Size(40, 17);
            this.cal1_24Sel.TabIndex = 10;
            this.cal1_24Sel.TabStop = true;
            this.cal1_24Sel.Text = "2,4";
            this.cal1_24Sel.UseVisualStyleBackColor = true;
            this.cal1_24Sel.CheckedChanged += new System.EventHandler(this.cal1_PortSel_CheckedChanged);
            // 
            // cal1_23Sel
            // 
            this.cal1_23Sel.AutoSize = true;
            this.cal1_23Sel.Location = new System.Drawing.Point(290, 16);
            this.cal1_23Sel.Name = "cal1_23Sel";
            this.cal1_23Sel.Size = new System.Drawing.Size(40, 17);
            this.cal1_23Sel.TabIndex = 9;
            this.cal1_23Sel.Text = "2,3";
            this.cal1_23Sel.UseVisualStyleBackColor = true;
            this.cal1_23Sel.Click += new System.EventHandler(this.cal1_PortSel_CheckedChanged);
            // 
            // cal1_14Sel
            // 
            this.cal1_14Sel.AutoSize = true;
            this.cal1_14Sel.Location = new System.Drawing.Point(200, 16);
            this.cal1_14Sel.Name = "cal1_14Sel";
            this.cal1_14Sel.Size = new System.Drawing.Size(40, 17);
            this.cal1_14Sel.TabIndex = 8;
            this.cal1_14Sel.Text = "1,4";
            this.cal1_14Sel.UseVisualStyleBackColor = true;
            this.cal1_14Sel.CheckedChanged += new System.EventHandler(this.cal1_PortSel_CheckedChanged);
            // 
            // cal1_13Sel
            // 
            this.cal1_13Sel.AutoSize = true;
            this.cal1_13Sel.Location = new System.Drawing.Point(104, 16);
            this.cal1_13Sel.Name = "cal1_13Sel";
            this.cal1_13Sel.Size = new System.Drawing.Size(40, 17);
            this.cal1_13Sel.TabIndex = 7;
            this.cal1_13Sel.Text = "1,3";
            this.cal1_13Sel.UseVisualStyleBackColor = true;
            this.cal1_13Sel.CheckedChanged += new System.EventHandler(this.cal1_PortSel_CheckedChanged);
            // 
            // cal1_12Sel
            // 
            this.cal1_12Sel.AutoSize = true;
            this.cal1_12Sel.Checked = true;
            this.cal1_12Sel.Location = new System.Drawing.Point(18, 15);
            this.cal1_12Sel.Name = "cal1_12Sel";
            this.cal1_12Sel.Size = new System.Drawing.Size(40, 17);
            this.cal1_12Sel.TabIndex = 6;
            this.cal1_12Sel.TabStop = true;
            this.cal1_12Sel.Text = "1,2";
            this.cal1_12Sel.UseVisualStyleBackColor = true;
            this.cal1_12Sel.CheckedChanged += new System.EventHandler(this.cal1_PortSel_CheckedChanged);
            // 
            // recallFileGrpBox2P
            // 
            this.recallFileGrpBox2P.Controls.Add(this.twoPortClearAllBtn);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile2ClearBtn);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile1ClearBtn);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile2LO);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile2Sel);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile2BrowseBtn);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile1LO);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile1Sel);
            this.recallFileGrpBox2P.Controls.Add(this.twoPortFile1BrowseBtn);
            this.recallFileGrpBox2P.Location = new System.Drawing.Point(12, 139);
            this.recallFileGrpBox2P.Name = "recallFileGrpBox2P";
            this.recallFileGrpBox2P.Size = new System.Drawing.Size(505, 124);
            this.recallFileGrpBox2P.TabIndex = 9;
            this.recallFileGrpBox2P.TabStop = false;
            this.recallFileGrpBox2P.Text = "Recall File(Ensure that the cal is done at at the appropriate port selected above" +
    ".)";
            // 
            // twoPortClearAllBtn
            // 
            this.twoPortClearAllBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.twoPortClearAllBtn.Location = new System.Drawing.Point(212, 85);
            this.twoPortClearAllBtn.Name = "twoPortClearAllBtn";
            this.twoPortClearAllBtn.Size = new System.Drawing.Size(87, 25);
            this.twoPortClearAllBtn.TabIndex = 22;
            this.twoPortClearAllBtn.Text = "Clear All Files";
            this.twoPortClearAllBtn.UseVisualStyleBackColor = true;
            this.twoPortClearAllBtn.Click += new System.EventHandler(this.ClearAllFiles_Click);
            // 
            // twoPortFile2ClearBtn
            // 
            this.twoPortFile2ClearBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.twoPortFile2ClearBtn.Location = new System.Drawing.Point(411, 42);
            this.twoPortFile2ClearBtn.Name = "twoPortFile2ClearBtn";
            this.twoPortFile2ClearBtn.Size = new System.Drawing.Size(87, 25);
            this.twoPortFile2ClearBtn.TabIndex = 19;
            this.twoPortFile2ClearBtn.Text = "Clear";
            this.twoPortFile2ClearBtn.UseVisualStyleBackColor = true;
            this.twoPortFile2ClearBtn.Click += new System.EventHandler(this.File2ClearBtn_Click);
            // 
            // twoPortFile1ClearBtn
            // 
            this.twoPortFile1ClearBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.twoPortFile1ClearBtn.Location = new System.Drawing.Point(411, 16);
            this.twoPortFile1ClearBtn.Name = "twoPortFile1ClearBtn";
            this.twoPortFile1ClearBtn.Size = new System.Drawing.Size(87, 25);
            this.twoPortFile1ClearBtn.TabIndex = 18;
            this.twoPortFile1ClearBtn.Text = "Clear";
            this.twoPortFile1ClearBtn.UseVisualStyleBackColor = true;
            this.twoPortFile1ClearBtn.Click += new System.EventHandler(this.File1ClearBtn_Click);
            // 
            // twoPortFile2LO
            // 
            this.twoPortFile2LO.AutoSize = true;
            this.twoPortFile2LO.Location = new System.Drawing.Point(19, 48);
            this.twoPortFile2LO.Name = "twoPortFile2LO";
            this.twoPortFile2LO.Size = new System.Drawing.Size(35, 13);
            this.twoPortFile2LO.TabIndex = 11;
            this.twoPortFile2LO.Text = "File 2:";
            // 
            // twoPortFile2Sel
            // 
            this.twoPortFile2Sel.Location = new System.Drawing.Point(84, 45);
            this.twoPortFile2Sel.Name = "twoPortFile2Sel";
            this.twoPortFile2Sel.ReadOnly = true;
            this.twoPortFile2Sel.Size = new System.Drawing.Size(215, 20);
            this.twoPortFile2Sel.TabIndex = 9;
            this.twoPortFile2Sel.Text = "Select file";
            // 
            // twoPortFile2BrowseBtn
            // 
            this.twoPortFile2BrowseBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.twoPortFile2BrowseBtn.Location = new System.Drawing.Point(318, 42);
            this.twoPortFile2BrowseBtn.Name = "twoPortFile2BrowseBtn";
            this.twoPortFile2BrowseBtn.Size = new System.Drawing.Size(87, 25);
            this.twoPortFile2BrowseBtn.TabIndex = 10;
            this.twoPortFile2BrowseBtn.Text = "Browse";
            this.twoPortFile2BrowseBtn.UseVisualStyleBackColor = true;
            this.twoPortFile2BrowseBtn.Click += new System.EventHandler(this.File2BrowseBtn_Click);
            // 
            // twoPortFile1LO
            // 
            this.twoPortFile1LO.AutoSize = true;
            this.twoPortFile1LO.Location = new System.Drawing.Point(19, 22);
            this.twoPortFile1LO.Name = "twoPortFile1LO";
            this.twoPortFile1LO.Size = new System.Drawing.Size(35, 13);
            this.twoPortFile1LO.TabIndex = 8;
            this.twoPortFile1LO.Text = "File 1:";
            // 
            // twoPortFile1Sel
            // 
            this.twoPortFile1Sel.Location = new System.Drawing.Point(84, 19);
            this.twoPortFile1Sel.Name = "twoPortFile1Sel";
            this.twoPortFile1Sel.ReadOnly = true;
            this.twoPortFile1Sel.Size = new System.Drawing.Size(215, 20);
            this.twoPortFile1Sel.TabIndex = 6;
            this.twoPortFile1Sel.Text = "Select file";
            // 
            // twoPortFile1BrowseBtn
            // 
            this.twoPortFile1BrowseBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.twoPortFile1BrowseBtn.Location = new System.Drawing.Point(318, 16);
            this.twoPortFile1BrowseBtn.Name = "twoPortFile1BrowseBtn";
            this.twoPortFile1BrowseBtn.Size = new System.Drawing.Size(87, 25);
            this.twoPortFile1BrowseBtn.TabIndex = 7;
            this.twoPortFile1BrowseBtn.Text = "Browse";
            this.twoPortFile1BrowseBtn.UseVisualStyleBackColor = true;
            this.twoPortFile1BrowseBtn.Click += new System.EventHandler(this.File1BrowseBtn_Click);
            // 
            // twoPort4PCal2PortGrpBox
            // 
            this.twoPort4PCal2PortGrpBox.Controls.Add(this.cal2_34Sel);
            this.twoPort4PCal2PortGrpBox.Controls.Add(this.cal2_24Sel);
            this.twoPort4PCal2PortGrpBox.Controls.Add(this.cal2_23Sel);
            this.twoPort4PCal2PortGrpBox.Controls.Add(this.cal2_14Sel);
            this.twoPort4PCal2PortGrpBox.Controls.Add(this.cal2_13Sel);
            this.twoPort4PCal2PortGrpBox.Controls.Add(this.cal2_12Sel);
            this.twoPort4PCal2PortGrpBox.Enabled = false;
            this.twoPort4PCal2PortGrpBox.Location = new System.Drawing.Point(13, 76);
            this.twoPort4PCal2PortGrpBox.Name = "twoPort4PCal2PortGrpBox";
            this.twoPort4PCal2PortGrpBox.Size = new System.Drawing.Size(505, 57);
            this.twoPort4PCal2PortGrpBox.TabIndex = 11;
            this.twoPort4PCal2PortGrpBox.TabStop = false;
            this.twoPort4PCal2PortGrpBox.Text = "Cal 2 Port Selection";
            // 
            // cal2_34Sel
            // 
            this.cal2_34Sel.AutoSize = true;
            this.cal2_34Sel.Checked = true;
            this.cal2_34Sel.Location = new System.Drawing.Point(446, 19);
            this.cal2_34Sel.Name = "cal2_34Sel";
            this.cal2_34Sel.Size = new System.Drawing.Size(40, 17);
            this.cal2_34Sel.TabIndex = 17;
            this.cal2_34Sel.TabStop = true;
            this.cal2_34Sel.Text = "3,4";
            this.cal2_34Sel.UseVisualStyleBackColor = true;
            // 
            // cal2_24Sel
            // 
            this.cal2_24Sel.AutoSize = true;
            this.cal2_24Sel.Location = new System.Drawing.Point(376, 20);
            this.cal2_24Sel.Name = "cal2_24Sel";
            this.cal2_24Sel.Size = new System.Drawing.Size(40, 17);
            this.cal2_24Sel.TabIndex = 16;
            this.cal2_24Sel.Text = "2,4";
            this.cal2_24Sel.UseVisualStyleBackColor = true;
            // 
            // cal2_23Sel
            // 
            this.cal2_23Sel.AutoSize = true;
            this.cal2_23Sel.Location = new System.Drawing.Point(290, 20);
            this.cal2_23Sel.Name = "cal2_23Sel";
            this.cal2_23Sel.Size = new System.Drawing.Size(40, 17);
            this.cal2_23Sel.TabIndex = 15;
            this.cal2_23Sel.Text = "2,3";
            this.cal2_23Sel.UseVisualStyleBackColor = true;
            // 
            // cal2_14Sel
            // 
            this.cal2_14Sel.AutoSize = true;
            this.cal2_14Sel.Location = new System.Drawing.Point(200, 20);
            this.cal2_14Sel.Name = "cal2_14Sel";
            this.cal2_14Sel.Size = new System.Drawing.Size(40, 17);
            this.cal2_14Sel.TabIndex = 14;
            this.cal2_14Sel.Text = "1,4";
            this.cal2_14Sel.UseVisualStyleBackColor = true;
            // 
            // cal2_13Sel
            // 
            this.cal2_13Sel.AutoSize = true;
            this.cal2_13Sel.Location = new System.Drawing.Point(104, 20);
            this.cal2_13Sel.Name = "cal2_13Sel";
            this.cal2_13Sel.Size = new System.Drawing.Size(40, 17);
            this.cal2_13Sel.TabIndex = 13;
            this.cal2_13Sel.Text = "1,3";
            this.cal2_13Sel.UseVisualStyleBackColor = true;
            // 
            // cal2_12Sel
            // 
            this.cal2_12Sel.AutoSize = true;
            this.cal2_12Sel.Location = new System.Drawing.Point(18, 19);
            this.cal2_12Sel.Name = "cal2_12Sel";
            this.cal2_12Sel.Size = new System.Drawing.Size(40, 17);
            this.cal2_12Sel.TabIndex = 12;
            this.cal2_12Sel.Text = "1,2";
            this.cal2_12Sel.UseVisualStyleBackColor = true;
            // 
            // twoPortPictureGrpBox
            // 
            this.twoPortPictureGrpBox.Controls.Add(this.twoPortThruSelectionPanel);
            this.twoPortPictureGrpBox.Location = new System.Drawing.Point(13, 269);
            this.twoPortPictureGrpBox.Name = "twoPortPictureGrpBox";
            this.twoPortPictureGrpBox.Size = new System.Drawing.Size(505, 194);
            this.twoPortPictureGrpBox.TabIndex = 13;
            this.twoPortPictureGrpBox.TabStop = false;
            this.twoPortPictureGrpBox.Text = "Select appropriate thrus/recip.[At least 1 additonal thru/recip is needed.";
            // 
            // twoPortThruSelectionPanel
            // 
            this.twoPortThruSelectionPanel.Controls.Add(this.thruYZCheck);
            this.twoPortThruSelectionPanel.Controls.Add(this.thruXWCheck);
            this.twoPortThruSelectionPanel.Controls.Add(this.thruYWCheck);
            this.twoPortThruSelectionPanel.Controls.Add(this.thruXZCheck);
            this.twoPortThruSelectionPanel.Controls.Add(this.thruYWBtn);
            this.twoPortThruSelectionPanel.Controls.Add(this.thruYZBtn);
            this.twoPortThruSelectionPanel.Controls.Add(this.thruXWBtn);
            this.twoPortThruSelectionPanel.Controls.Add(this.thruXZBtn);
            this.twoPortThruSelectionPanel.Controls.Add(this.twoPortPortWLO);
            this.twoPortThruSelectionPanel.Controls.Add(this.twoPortPortYLO);
            this.twoPortThruSelectionPanel.Controls.Add(this.twoPortPortZLO);
            this.twoPortThruSelectionPanel.Controls.Add(this.twoPortPortXLO);
            this.twoPortThruSelectionPanel.Controls.Add(this.twoPortThruSelPictureBox);
            this.twoPortThruSelectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twoPortThruSelectionPanel.Location = new System.Drawing.Point(3, 16);
            this.twoPortThruSelectionPanel.Name = "twoPortThruSelectionPanel";
            this.twoPortThruSelectionPanel.Size = new System.Drawing.Size(499, 175);
            this.twoPortThruSelectionPanel.TabIndex = 12;
            // 
            // thruYZCheck
            // 
            this.thruYZCheck.AutoSize = true;
            this.thruYZCheck.Location = new System.Drawing.Point(371, 58);
            this.thruYZCheck.Name = "thruYZCheck";
            this.thruYZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYZCheck.TabIndex = 24;
            this.thruYZCheck.UseVisualStyleBackColor = true;
            // 
            // thruXWCheck
            // 
            this.thruXWCheck.AutoSize = true;
            this.thruXWCheck.Location = new System.Drawing.Point(114, 58);
            this.thruXWCheck.Name = "thruXWCheck";
            this.thruXWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXWCheck.TabIndex = 23;
            this.thruXWCheck.UseVisualStyleBackColor = true;
            // 
            // thruYWCheck
            // 
            this.thruYWCheck.AutoSize = true;
            this.thruYWCheck.Location = new System.Drawing.Point(415, 58);
            this.thruYWCheck.Name = "thruYWCheck";
            this.thruYWCheck.Size = new System.Drawing.Size(15, 14);
            this.thruYWCheck.TabIndex = 22;
            this.thruYWCheck.UseVisualStyleBackColor = true;
            // 
            // thruXZCheck
            // 
            this.thruXZCheck.AutoSize = true;
            this.thruXZCheck.Checked = true;
            this.thruXZCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.thruXZCheck.Location = new System.Drawing.Point(15, 58);
            this.thruXZCheck.Name = "thruXZCheck";
            this.thruXZCheck.Size = new System.Drawing.Size(15, 14);
            this.thruXZCheck.TabIndex = 21;
            this.thruXZCheck.UseVisualStyleBackColor = true;
            // 
            // thruYWBtn
            // 
            this.thruYWBtn.Location = new System.Drawing.Point(415, 69);
            this.thruYWBtn.Name = "thruYWBtn";
            this.thruYWBtn.Size = new System.Drawing.Size(74, 26);
            this.thruYWBtn.TabIndex = 20;
            this.thruYWBtn.Text = "Thru Y-W";
            this.thruYWBtn.UseVisualStyleBackColor = true;
            this.thruYWBtn.Click += new System.EventHandler(this.thruYWBtn_Click);
            // 
            // thruYZBtn
            // 
            this.thruYZBtn.Location = new System.Drawing.Point(312, 69);
            this.thruYZBtn.Name = "thruYZBtn";
            this.thruYZBtn.Size = new System.Drawing.Size(74, 26);
            this.thruYZBtn.TabIndex = 19;
            this.thruYZBtn.Text = "Thru Y-Z";
            this.thruYZBtn.UseVisualStyleBackColor = true;
            this.thruYZBtn.Click += new System.EventHandler(this.thruYZBtn_Click);
            // 
            // thruXWBtn
            // 
            this.thruXWBtn.Location = new System.Drawing.Point(114, 69);
            this.thruXWBtn.Name = "thruXWBtn";
            this.thruXWBtn.Size = new System.Drawing.Size(74, 26);
            this.thruXWBtn.TabIndex = 18;
            this.thruXWBtn.Text = "Thru X-W";
            this.thruXWBtn.UseVisualStyleBackColor = true;
            this.thruXWBtn.Click += new System.EventHandler(this.thruXWBtn_Click);
            // 
            // thruXZBtn
            // 
            this.thruXZBtn.Location = new System.Drawing.Point(15, 69);
            this.thruXZBtn.Name = "thruXZBtn";
            this.thruXZBtn.Size = new System.Drawing.Size(70, 26);
            this.thruXZBtn.TabIndex = 17;
            this.thruXZBtn.Text = "Thru X-Z";
            this.thruXZBtn.UseVisualStyleBackColor = true;
            this.thruXZBtn.Click += new System.EventHandler(this.thruXZBtn_Click);
            // 
            // twoPortPortWLO
            // 
            this.twoPortPortWLO.AutoSize = true;
            this.twoPortPortWLO.BackColor = System.Drawing.Color.MediumTurquoise;
            this.twoPortPortWLO.Location = new System.Drawing.Point(395, 123);
            this.twoPortPortWLO.Name = "twoPortPortWLO";
            this.twoPortPortWLO.Size = new System.Drawing.Size(35, 13);
            this.twoPortPortWLO.TabIndex = 8;
            this.twoPortPortWLO.Text = "Port 4";
            // 
            // twoPortPortYLO
            // 
            this.twoPortPortYLO.AutoSize = true;
            this.twoPortPortYLO.BackColor = System.Drawing.Color.YellowGreen;
            this.twoPortPortYLO.Location = new System.Drawing.Point(395, 27);
            this.twoPortPortYLO.Name = "twoPortPortYLO";
            this.twoPortPortYLO.Size = new System.Drawing.Size(35, 13);
            this.twoPortPortYLO.TabIndex = 7;
            this.twoPortPortYLO.Text = "Port 2";
            // 
            // twoPortPortZLO
            // 
            this.twoPortPortZLO.AutoSize = true;
            this.twoPortPortZLO.BackColor = System.Drawing.Color.Orange;
            this.twoPortPortZLO.Location = new System.Drawing.Point(69, 123);
            this.twoPortPortZLO.Name = "twoPortPortZLO";
            this.twoPortPortZLO.Size = new System.Drawing.Size(35, 13);
            this.twoPortPortZLO.TabIndex = 6;
            this.twoPortPortZLO.Text = "Port 3";
            // 
            // twoPortPortXLO
            // 
            this.twoPortPortXLO.AutoSize = true;
            this.twoPortPortXLO.BackColor = System.Drawing.Color.Yellow;
            this.twoPortPortXLO.Location = new System.Drawing.Point(69, 27);
            this.twoPortPortXLO.Name = "twoPortPortXLO";
            this.twoPortPortXLO.Size = new System.Drawing.Size(35, 13);
            this.twoPortPortXLO.TabIndex = 5;
            this.twoPortPortXLO.Text = "Port 1";
            // 
            // twoPortThruSelPictureBox
            // 
            this.twoPortThruSelPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twoPortThruSelPictureBox.Image = global::SolriFen.Properties.Resources.ntwkExtractionThru4P_2P;
            this.twoPortThruSelPictureBox.Location = new System.Drawing.Point(0, 0);
            this.twoPortThruSelPictureBox.Name = "twoPortThruSelPictureBox";
            this.twoPortThruSelPictureBox.Size = new System.Drawing.Size(499, 175);
            this.twoPortThruSelPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.twoPortThruSelPictureBox.TabIndex = 0;
            this.twoPortThruSelPictureBox.TabStop = false;
            // 
            // statusToolStrip
            // 
            this.statusToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusToolStrip.Location = new System.Drawing.Point(0, 674);
            this.statusToolStrip.Name = "statusToolStrip";
            this.statusToolStrip.Size = new System.Drawing.Size(594, 22);
            this.statusToolStrip.TabIndex = 3;
            this.statusToolStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel.Text = "toolStripStatusLabel1";
            // 
            // performHybridCal
            // 
            this.performHybridCal.Location = new System.Drawing.Point(192, 621);
            this.performHybridCal.Name = "performHybridCal";
            this.performHybridCal.Size = new System.Drawing.Size(110, 45);
            this.performHybridCal.TabIndex = 4;
            this.performHybridCal.Text = "Ok";
            this.performHybridCal.UseVisualStyleBackColor = true;
            this.performHybridCal.Click += new System.EventHandler(this.performHybridCal_Click);
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(323, 621);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(110, 45);
            this.closeBtn.TabIndex = 5;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // HybridCalSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(598, 725);
            this.DialogName = "HybridCalSetupDlg";
            this.Name = "HybridCalSetupDlg";
            this.Text = "Hybrid Cal Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.selectTypeGrpBox.ResumeLayout(false);
            this.selectTypeGrpBox.PerformLayout();
            this.setupPanel.ResumeLayout(false);
            this.useOnePortCalGrpBox.ResumeLayout(false);
            this.onePortthruSelectionPanel.ResumeLayout(false);
            this.onePort2PThruSelGrpBox.ResumeLayout(false);
            this.onePort2PThruSelGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort2PThruSelPictureBox)).EndInit();
            this.onePort4PThruSelGrpBox.ResumeLayout(false);
            this.onePort4PThruSelGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort4PThruSelPictureBox)).EndInit();
            this.onePort3PThruSelGrpBox.ResumeLayout(false);
            this.onePort3PThruSelGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.onePort3PThruSelPictureBox)).EndInit();
            this.recallFileGrpBox.ResumeLayout(false);
            this.recallFileGrpBox.PerformLayout();
            this.portSelectionPanel.ResumeLayout(false);
            this.fullTwoPortPortSelection.ResumeLayout(false);
            this.fullTwoPortPortSelection.PerformLayout();
            this.full4PortPortSelection.ResumeLayout(false);
            this.full4PortPortSelection.PerformLayout();
            this.full3PortPortSelection.ResumeLayout(false);
            this.full3PortPortSelection.PerformLayout();
            this.resultantCalGrpBox.ResumeLayout(false);
            this.resultantCalGrpBox.PerformLayout();
            this.useTwoPortCalGrpBox.ResumeLayout(false);
            this.twoPort4PCal1PortGrpBox.ResumeLayout(false);
            this.twoPort4PCal1PortGrpBox.PerformLayout();
            this.recallFileGrpBox2P.ResumeLayout(false);
            this.recallFileGrpBox2P.PerformLayout();
            this.twoPort4PCal2PortGrpBox.ResumeLayout(false);
            this.twoPort4PCal2PortGrpBox.PerformLayout();
            this.twoPortPictureGrpBox.ResumeLayout(false);
            this.twoPortThruSelectionPanel.ResumeLayout(false);
            this.twoPortThruSelectionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.twoPortThruSelPictureBox)).EndInit();
            this.statusToolStrip.ResumeLayout(false);
            this.statusToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Components
        private RichTextBox instructionText;
        private GroupBox selectTypeGrpBox;
        /// <summary>
        /// Its Checked state alone decides between Two2N and One2N in performHybridCal_Click.
        /// </summary>
        private RadioButton usingTwoPortCalsBtn;
        private RadioButton usingOnePortCalBtn;
        private Panel setupPanel;
        private GroupBox useTwoPortCalGrpBox;
        private GroupBox useOnePortCalGrpBox;
        private GroupBox resultantCalGrpBox;
        /// <summary>
        /// The three resultant-size radios drive updateResultantCalOnePortSel and
        /// GetAppropResultantCalPort.
        /// </summary>
        private RadioButton full4PortSel;
        private RadioButton full3PortSel;
        private RadioButton full2PortSel;
        private Panel portSelectionPanel;
        private GroupBox fullTwoPortPortSelection;
        private GroupBox full3PortPortSelection;
        private RadioButton threePort234;
        private RadioButton threePort134;
        private RadioButton threePort124;
        private RadioButton threePort123;
        private GroupBox full4PortPortSelection;
        /// <summary>
        /// Checked and disabled on the form, since the 4-port result always uses ports 1 to 4.
        /// </summary>
        private RadioButton fourPort1234;
        private RadioButton twoPort23;
        private RadioButton twoPort14;
        private RadioButton twoPort13;
        /// <summary>
        /// Pair radios are matched by Name in onePortToTwoPort_CheckedChanged, so renaming one
        /// stops it from updating the mapping.
        /// </summary>
        private RadioButton twoPort12;
        private RadioButton twoPort34;
        private RadioButton twoPort24;
        private GroupBox recallFileGrpBox;
        private Label onePortFile3LO;
        /// <summary>
        /// The path text boxes are read-only; they change only through the FileNPathName setters.
        /// </summary>
        private TextBox onePortFile3Sel;
        private Button onePortFile3Browse;
        private Label onePortFile2LO;
        private TextBox onePortFile2Sel;
        private Button onePortFile2Browse;
        private Label onePortFile1LO;
        private TextBox onePortFile1Sel;
        private Button onePortFile1Browse;
        private Label onePortFile4LO;
        private TextBox onePortFile4Sel;
        private Button onePortFile4Browse;
        private Button onePortClearAllFiles;
        private Button onePortFile4Clear;
        private Button onePortFile3Clear;
        private Button onePortFile2Clear;
        private Button onePortFile1Clear;
        private Panel onePortthruSelectionPanel;
        private GroupBox onePort2PThruSelGrpBox;
        private PictureBox onePort2PThruSelPictureBox;
        private GroupBox onePort4PThruSelGrpBox;
        private PictureBox onePort4PThruSelPictureBox;
        private GroupBox onePort3PThruSelGrpBox;
        private PictureBox onePort3PThruSelPictureBox;
        private Label onePort4PPort2LO;
        private Label onePort4PPort3LO;
        private Label onePort4PPort1LO;
        private Button onePort4PThru13Info;
        /// <summary>
        /// The six four-port thru boxes are counted by ValidateFourPortThruState and copied to the
        /// fixed paths XY to WZ.
        /// </summary>
        private CheckBox onePort4PThru13Check;
        private Label onePort4PPort4LO;
        private Button onePort4PThru24Info;
        private CheckBox onePort4PThru24Check;
        private Button onePort4PThru14Info;
        private CheckBox onePort4PThru14Check;
        private Button onePort4PThru23Info;
        private CheckBox onePort4PThru23Check;
        private Button onePort4PThru34Info;
        private CheckBox onePort4PThru34Check;
        private Button onePort4PThru12Info;
        private CheckBox onePort4PThru12Check;
        private StatusStrip statusToolStrip;
        /// <summary>
        /// The dialog's single status output; blue marks a pending step, green success and red
        /// failure.
        /// </summary>
        private ToolStripStatusLabel toolStripStatusLabel;
        private Button onePort3PThruYZInfo;
        private CheckBox onePort3PThruYZCheck;
        private Button onePort3PThruXZInfo;
        private CheckBox onePort3PThruXZCheck;
        private Button onePort3PThruXYInfo;
        /// <summary>
        /// Three-port thru boxes refer to local paths; the real table key comes from the three-port
        /// mapping.
        /// </summary>
        private CheckBox onePort3PThruXYCheck;
        private Label onePort2PPortXLO;
        private Button onePort2PThruXYInfo;
        private CheckBox onePort2PThruXYCheck;
        private Label onePort2PPortYLO;
        /// <summary>
        /// Captioned Ok; its click runs the whole validation and setup.
        /// </summary>
        private Button performHybridCal;
        private Label onePort3PPortYLO;
        private Label onePort3PPortZLO;
        private Label onePort3PPortXLO;
        private Button closeBtn;
        private GroupBox twoPort4PCal1PortGrpBox;
        private GroupBox recallFileGrpBox2P;
        private Button twoPortClearAllBtn;
        private Button twoPortFile2ClearBtn;
        private Button twoPortFile1ClearBtn;
        private Label twoPortFile2LO;
        private TextBox twoPortFile2Sel;
        private Button twoPortFile2BrowseBtn;
        private Label twoPortFile1LO;
        private TextBox twoPortFile1Sel;
        private Button twoPortFile1BrowseBtn;
        /// <summary>
        /// Disabled on the form, so the cal 2 pair is always the complement chosen from cal 1.
        /// </summary>
        private GroupBox twoPort4PCal2PortGrpBox;
        private RadioButton cal1_34Sel;
        private RadioButton cal1_24Sel;
        private RadioButton cal1_23Sel;
        private RadioButton cal1_14Sel;
        private RadioButton cal1_13Sel;
        /// <summary>
        /// Cal 1 radios are identified by Name in cal1_PortSel_CheckedChanged.
        /// </summary>
        private RadioButton cal1_12Sel;
        private RadioButton cal2_34Sel;
        private RadioButton cal2_24Sel;
        private RadioButton cal2_23Sel;
        private RadioButton cal2_14Sel;
        private RadioButton cal2_13Sel;
        /// <summary>
        /// Cal 2 radios have no handlers; only setCal2Port changes them.
        /// </summary>
        private RadioButton cal2_12Sel;
        private Panel twoPortThruSelectionPanel;
        private Label twoPortPortWLO;
        private Label twoPortPortYLO;
        private Label twoPortPortZLO;
        private Label twoPortPortXLO;
        private PictureBox twoPortThruSelPictureBox;
        private CheckBox thruYZCheck;
        private CheckBox thruXWCheck;
        private CheckBox thruYWCheck;
        /// <summary>
        /// Cross-path boxes; ValidateTwoPortToFourPortThruState needs at least one of the four
        /// ticked.
        /// </summary>
        private CheckBox thruXZCheck;
        private Button thruYWBtn;
        private Button thruYZBtn;
        private Button thruXWBtn;
        /// <summary>
        /// Cross-path button captions are rewritten by the XzPort, XwPort, YzPort and YwPort
        /// setters.
        /// </summary>
        private Button thruXZBtn;
        private GroupBox twoPortPictureGrpBox;
        #endregion
    }
}
