/*
 * Provides a base WinForms control for RF calibration dialogs that keeps local copies of the
 * active channel's RF calibrator settings: cal method, line type and load type. When the control
 * becomes visible, OnVisibleChanged calls SubscribeEvents(true), which fetches the calibrator,
 * copies its current values and attaches handlers that keep those copies updated. Hiding the
 * control detaches the handlers. The cached values build the menu label strings and decide whether
 * LoadCalKitPort shows the cal kit dialogs from DialogCollections. Other helpers map connector IDs
 * to lengths and find radio buttons by tag or checked state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using System.Windows;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst;
using SolriFen.TablesDialogsComponents.KrakatoaDialogs;
using System.Messaging;
using Microsoft.Win32;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// 
    ///
    /// 
    ///
    /// RF Calibration for Tier 2. 
    /// For Regular dialogs 
    /// iterates through the TransmissionPorts collection
    /// 
    /// Checkboxes take this form: LineType, Port1, .., PortN.
    /// Refer to the dialogcontrol for regular linestypes for more info.
    /// 
    /// </summary>
    public class BaseRFCalDialogControl2 : BaseDialogControl
    {
        #region Fields

        /// <summary>
        /// Stays null until the control is first shown with Channels set, because only
        /// SubscribeEvents assigns it; the unsubscribe branch relies on that null.
        /// </summary>
        private IRFCalibrator calibrator;
        /// <summary>
        /// Holds whatever m_Connector refers to when the constructor runs; assigning m_Connector
        /// again later does not change this field.
        /// </summary>
        ConnectorList Connector;

        #endregion Fields

        public BaseRFCalDialogControl2()
        {
            // Must run first because it creates the components container that Dispose releases.
            InitializeComponent();
            Connector = m_Connector;
        }

        #region Properties

        protected IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set
            {
                calibrator = value;
            }
        }

        #endregion

        #region Methods

        #region Helper Methods

        /// <summary>
        /// Needs MTCalibrator to be assigned already, or it throws a NullReferenceException. It
        /// runs before the handlers are attached, so the cached values are current before any
        /// change event arrives.
        /// </summary>
        private void updateBaseLocalVariables()
        {
            CalMethod = MTCalibrator.CalMethod;
            LineType = MTCalibrator.LineType;
            LoadType = MTCalibrator.LoadType;
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
        }

        /// <summary>
        /// Descendants are to override this one.
        /// </summary>
        /// <param name="subscribe"></param>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // The calibrator is fetched again on every show, so a change of active channel between
            // shows picks up that channel's calibrator.
            if (subscribe)
            {
                this.MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;

                updateBaseLocalVariables();

                this.MTCalibrator.LineTypeEvent += new EventHandler(calibrator_LineTypeEvent);
                this.MTCalibrator.CalMethodEvent += new EventHandler(calibrator_CalMethodEvent); //<2.0>
                this.MTCalibrator.LoadTypeEvent += new EventHandler(MTCalibrator_LoadTypeEvent); //<2.0>
            }
            else
            {
                // Covers a hide that happens before any show, when no calibrator was ever fetched.
                if (this.MTCalibrator == null)
                    return;
                // Detaching with new delegate instances works because delegate equality compares
                // the target and the method, not the instance.
                this.MTCalibrator.LineTypeEvent -= new EventHandler(calibrator_LineTypeEvent);
                this.MTCalibrator.CalMethodEvent -= new EventHandler(calibrator_CalMethodEvent); //<2.0>
                this.MTCalibrator.LoadTypeEvent -= new EventHandler(MTCalibrator_LoadTypeEvent); //<2.0>
            }
        }

        /// <summary>
        /// True only for the same two connector IDs that SetTrueLength and GetTrueLength map to a
        /// non-zero length.
        /// </summary>
        protected bool IsCoaxTCalKit(SOLXConnectorId Id)
        {
            return (Id == SOLXConnectorId.TCalibration ||   // T calkit
                       Id == SOLXConnectorId.TCALMRE3);     // T calkit 3.5mm
        }

        // 2.0 Calkit

        /// <summary>
        /// Set TransmissionPorts.True Length from ConnectorID
        /// </summary>
        /// <param name="connectorId"></param>
        /// <param name="transmissionPort"></param>
        protected decimal SetTrueLength(SOLXConnectorId connectorId, TransmissionPort transmissionPort)
        {
            // Writes the length into the port's ICalModel divided by 1000 and returns the
            // undivided value. For example, TCALMRE3 returns 58.5 and stores 0.0585. Every other
            // ID stores and returns 0. Throws if the port object is not an ICalModel.
            decimal trueLength = 0.0M;

            switch (connectorId)
            {
                case SOLXConnectorId.TCalibration:
                    trueLength = 16.07M;
                    ((ICalModel)MTCalibrator.TransmissionPorts[transmissionPort]).Length = (double)trueLength / 1000d;
                    break;
                case SOLXConnectorId.TCALMRE3:
                    trueLength = 58.5M;
                    ((ICalModel)MTCalibrator.TransmissionPorts[transmissionPort]).Length = (double)trueLength / 1000d;
                    break;
                default:
                    trueLength = 0.0M; //Kennsigton, OpenZ0, etc.. all 0
                    ((ICalModel)MTCalibrator.TransmissionPorts[transmissionPort]).Length = (double)trueLength;
                    break;
            }

            return trueLength;
        }

        /// <summary>
        /// Uses the same table as SetTrueLength but has no side effect, so the two switches must
        /// stay in step.
        /// </summary>
        protected decimal GetTrueLength(SOLXConnectorId connectorId)
        {
            decimal trueLength = 0.0M;

            switch (connectorId)
            {
                case SOLXConnectorId.TCalibration:
                    trueLength = 16.07M;
                    break;
                case SOLXConnectorId.TCALMRE3:
                    trueLength = 58.5M;
                    break;
                default:
                    trueLength = 0.0M; //Kennsigton, OpenZ0, etc.. all 0
                    break;
            }

            return trueLength;
        }
        #endregion

        #region EventHandlers

        void calibrator_CalMethodEvent(object sender, EventArgs e)
        {
            // Each handler casts to the matching ThreeParamEventArgs type, so an event raised with
            // any other EventArgs type throws InvalidCastException.
            ThreeParamEventArgs<CalMethod> eventArgs = (ThreeParamEventArgs<CalMethod>)e;
            CalMethod = eventArgs.ParamValue;
        }
        void calibrator_LineTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<LineType> eventArgs = (ThreeParamEventArgs<LineType>)e;
            LineType = eventArgs.ParamValue;
        }
        void MTCalibrator_LoadTypeEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<LoadType> eventArgs = (ThreeParamEventArgs<LoadType>)e;
            LoadType = eventArgs.ParamValue;
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // While Channels is null, neither branch of SubscribeEvents runs. Visible true
            // subscribes and false unsubscribes.
            if (this.Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        #endregion
        #endregion Methods

        #region LocalVariables
        /// <summary>
        /// These defaults apply until the first subscription copies the calibrator's values.
        /// </summary>
        CalMethod calMethod = CalMethod.None;
        LineType lineType = LineType.Coaxial;
        LoadType loadType = LoadType.Offset;
        protected LoadType LoadType
        {
            get { return loadType; }
            set
            {
                loadType = value;
            }
        }

        /// <summary>
        /// Virtual so descendants can react to changes that come from the calibrator events or from
        /// updateBaseLocalVariables.
        /// </summary>
        protected virtual CalMethod CalMethod
        {
            get { return calMethod; }
            set
            {
                if (calMethod != value)
                {
                    calMethod = value;
                }
            }
        }

        protected virtual LineType LineType
        {
            get { return lineType; }
            set
            {
                if (lineType != value)
                {
                    lineType = value;
                }
            }
        }

        #endregion LocalVariables

        // Used for the Menu Dialog so it can display a properly formatted string.
        protected string NameOfDialog()
        {
            // For example, CalMethod SSLT with LineType Coaxial gives " (SSLT, Coaxial)". An
            // unmapped value leaves that part empty, as in " (, Coaxial)".
            return (" (" + getCalMethodLabel() + ", " + getLineTypeLabel() + ")");
        }

        protected string getCalMethodLabel()
        {
            string temp = "";

            switch (CalMethod)
            {
                case AC_MiddleTierPublic.MTEnum.CalMethod.ThruReflectLine:
                case AC_MiddleTierPublic.MTEnum.CalMethod.LRM:
                    // ThruReflectLine and LRM share a label that depends on the port count:
                    // FourPort gives "SOL", ThreePort gives "SOLT" and any other count gives
                    // "SOLT/R". Methods not listed, such as None, give an empty string.
                    if (SystemControl.ValleNor == ValleNor.FourPort)
                        temp = "SOL";
                    else if (SystemControl.ValleNor == ValleNor.ThreePort)
                        temp = "SOLT";
                    else
                        temp = "SOLT/R";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSLT:
                    temp = "SSLT";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalMethod.SSST:
                    temp = "SSST";
                    break;
            }

            return temp;
        }
        string getLineTypeLabel()
        {
            string temp = "";

            // Line types not listed here produce an empty label.
            switch (LineType)
            {
                case LineType.Coaxial:
                    temp = "Coaxial";
                    break;
                case LineType.NonDispersive:
                    temp = "Non-Dispersive";
                    break;
                case LineType.Microstrip:
                    temp = "Microstrip";
                    break;
                case LineType.Waveguide:
                    temp = "Waveguide";
                    break;
            }

            return temp;
        }
        protected DialogResult DisplayDlgAndGetResult(string name)
        {
            DialogResult dlgResult = DialogResult.None;
            try
            {
                // Any exception, including a failed lookup or a null entry, is written to the
                // console and reported as Abort instead of propagating.
                dlgResult = DialogCollections[name].ShowDialog();
            }
            catch (Exception ee)
            {
                Console.WriteLine("Exception in DisplayDlgAndGetResult" + ee.Message);
                dlgResult = DialogResult.Abort;
            }
            return dlgResult;
        }
        protected DialogResult LoadCalKitPort()
        {
            DialogResult dlgResult = DialogResult.None;

            // Only these four cal methods show the cal kit dialogs; any other method returns None
            // without showing anything.
            if (CalMethod != CalMethod.ThruReflectLine && CalMethod != CalMethod.LRM
                && CalMethod != CalMethod.SSLT && CalMethod != CalMethod.SSST)
                return dlgResult;

            InstallCalKit1DlgKrakatoa dlg;
            // The cast sits outside the try in DisplayDlgAndGetResult, so an entry of another type
            // throws here. A null entry returns None.
            dlg = (InstallCalKit1DlgKrakatoa)DialogCollections["InstallCalKitDialog1Krakatoa"];            
            if (dlg == null)
                return dlgResult;

            if (dlg != null)
            {
                // Manual selection is set before the dialog opens so that it takes effect for this
                // showing.
                dlg.CalKitSelectionType = GUIEnum.CalKitSelectionType.Manual;
            }
            dlgResult = DisplayDlgAndGetResult("InstallCalKitDialog1Krakatoa");

            // Yes chains to the third dialog and returns its result. Any other result from the
            // first dialog, such as Cancel or Abort, is returned unchanged.
            switch (dlgResult)
            {
                case DialogResult.Yes:
                    dlgResult = DisplayDlgAndGetResult("InstallCalKitDialog3Krakatoa");
                    break;
                //no cal kit ports ... how do we guarantee that the user does a cal standard only?
                //We don't!
            }

            return dlgResult;
        }

        #region Helper-functions

        /// <summary>
        /// Searches only the direct children in the collection and returns the first radio button
        /// whose Tag text equals tagValue's text, or null if none matches. Every radio button
        /// checked needs a non-null Tag, and tagValue must not be null.
        /// </summary>
        protected RadioButton FindRadioBtnValue(Control.ControlCollection controls, object tagValue)
        {
            RadioButton radioButton = null;

            foreach (Control control in controls)
            {
                if (!(control is RadioButton))
                    continue;

                RadioButton check = (RadioButton)control;
                if (check.Tag.ToString() == tagValue.ToString())
                {
                    radioButton = check;
                    break;
                }
            }
            return radioButton;
        }
        /// <summary>
        /// Searches only the direct children and returns the first checked radio button, or null
        /// when none is checked or there are no radio buttons.
        /// </summary>
        protected RadioButton FindCheckedRadioBtn(Control.ControlCollection controls)
        {
            RadioButton radioButton = null;

            foreach (Control control in controls)
            {
                if (!(control is RadioButton))
                    continue;

                RadioButton findCheck = (RadioButton)control;
                if (findCheck.Checked)
                {
                    radioButton = findCheck;
                    break;
                }
            }
            return radioButton;
        }
        #endregion

        #region Partially generated code

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose; the base class still runs in
            // both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
