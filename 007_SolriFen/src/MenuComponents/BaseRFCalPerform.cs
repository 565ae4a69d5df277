using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents
{
    /// <summary>
    /// Base of the menus that perform an RF calibration step by step. While the menu is shown it
    /// follows the active calibrator: each measurement the calibrator reports ticks its item
    /// through the Set...Complete method of the calibration family in use, Done follows
    /// CompleteNeededMeasurement, a new method shows its measurements and recolours its standards,
    /// a new port selection relabels the ports and a new load type updates the sliding-load entry.
    /// Done computes the coefficients and Abort drops the calibration; both return to the
    /// calibration menu.
    /// </summary>
    public class BaseRFCalPerform : BaseRFCal
    {
        /// <summary>
        /// Note below the items about how to connect the devices; each menu places and sizes it.
        /// </summary>
        protected GroupBox deviceConnectionNoteGrpBox;

        public BaseRFCalPerform() : base()
        {
            deviceConnectionNoteGrpBox = new GroupBox();
            deviceConnectionNoteGrpBox.Name = "deviceConnectionNoteGrpBox";
            deviceConnectionNoteGrpBox.Text = "NOTE";
            deviceConnectionNoteGrpBox.ForeColor = System.Drawing.Color.Blue;
            deviceConnectionNoteGrpBox.Visible = false;
            Controls.Add(deviceConnectionNoteGrpBox);
        }

        /// <summary>
        /// The first port of the calibrator's port selection (Port1 of Port12).
        /// </summary>
        protected MTEnum.PortNumberEnum PortX
        {
            get { return (MTEnum.PortNumberEnum)(int)SelectedPort(0); }
        }

        /// <summary>
        /// The second port of the calibrator's port selection (Port2 of Port12); the first port
        /// when only one is selected.
        /// </summary>
        protected MTEnum.PortNumberEnum PortY
        {
            get { return (MTEnum.PortNumberEnum)(int)SelectedPort(1); }
        }

        private MTEnum.CalPort SelectedPort(int place)
        {
            string ports = PortSelection.ToString().Replace("Port", "");
            if (place >= ports.Length)
                place = 0;
            if (ports.Length == 0 || !char.IsDigit(ports[place]))
                return MTEnum.CalPort.Port1;
            return (MTEnum.CalPort)(ports[place] - '1');
        }

        /// <summary>
        /// The label of the connector that the calibration method uses on the port.
        /// </summary>
        protected string GetConnectorString(MTEnum.PortNumberEnum portNumber, MTEnum.CalMethod method, MTEnum.LineType lineType)
        {
            try
            {
                switch (method)
                {
                    case MTEnum.CalMethod.SSLT:
                        return MTCalibrator.SSLTParams.PortConnectors[portNumber].Connector.ConnectorInfo.Label;
                    case MTEnum.CalMethod.SSST:
                        return MTCalibrator.SSSTParams.PortConnectors[portNumber].Connector.ConnectorInfo.Label;
                    default:
                        return MTCalibrator.SolxParams.PortConnectors[portNumber].Connector.ConnectorInfo.Label;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception in GetConnectorString in BaseRFCalPerform.", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Whether the port's kit needs its fixed load beside the sliding load, from the start of
        /// the sweep; a method without loads (SSST) needs none.
        /// </summary>
        protected bool CheckIfLoadReqWSlidingLoad(MTEnum.PortNumberEnum port, MTEnum.CalMethod method)
        {
            double startFreq = CurrentApp.LinearFrequencySweep.Frequency.StartFreq;
            switch (method)
            {
                case MTEnum.CalMethod.SSST:
                    return false;
                case MTEnum.CalMethod.SSLT:
                    return MTCalibrator.SSLTParams.PortConnectors[port].CheckIfLoadReqdInSlidingLoad(startFreq);
                default:
                    return MTCalibrator.SolxParams.PortConnectors[port].CheckIfLoadReqdInSlidingLoad(startFreq);
            }
        }

        protected bool CheckIfLoadReqWSlidingLoad(MTEnum.CalPort port, MTEnum.CalMethod method)
        {
            return CheckIfLoadReqWSlidingLoad((MTEnum.PortNumberEnum)(int)port, method);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (MTCalibrator == null)
                return;

            if (subscribe)
            {
                // BaseRFCal has copied the calibrator's settings; the menu starts from them.
                RefreshFromCalibrator();

                MTCalibrator.CalMeasureTableEvent += MTCalibrator_CalMeasureTableEvent;
                MTCalibrator.CompleteNeededMeasurementEvent += MTCalibrator_CompleteNeededMeasurementEvent;
                MTCalibrator.CalMethodEvent += MTCalibrator_CalMethodEvent;
                MTCalibrator.CalPortSelectionEvent += MTCalibrator_CalPortSelectionEvent;
                MTCalibrator.LoadTypeEvent += MTCalibrator_LoadTypeEvent;
            }
            else
            {
                MTCalibrator.CalMeasureTableEvent -= MTCalibrator_CalMeasureTableEvent;
                MTCalibrator.CompleteNeededMeasurementEvent -= MTCalibrator_CompleteNeededMeasurementEvent;
                MTCalibrator.CalMethodEvent -= MTCalibrator_CalMethodEvent;
                MTCalibrator.CalPortSelectionEvent -= MTCalibrator_CalPortSelectionEvent;
                MTCalibrator.LoadTypeEvent -= MTCalibrator_LoadTypeEvent;
            }
        }

        private void RefreshFromCalibrator()
        {
            SetVisibleMeasurementSelection();
            updatePortLabel();
            AssignConnectorType();
            AssignModelColor(CalMethod);
            SetSlidingLoadEntry(LoadType);
            SetMeasureComplete();
            updateMenuSelection();
            SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);
        }

        // BaseRFCal's handlers were attached first, so its cached settings are already updated.
        void MTCalibrator_CalMethodEvent(object sender, EventArgs e)
        {
            SetVisibleMeasurementSelection();
            AssignModelColor(CalMethod);
            SetMeasureComplete();
        }

        void MTCalibrator_CalPortSelectionEvent(object sender, EventArgs e)
        {
            updatePortLabel();
            AssignConnectorType();
            AssignModelColor(CalMethod);
            SetMeasureComplete();
        }

        void MTCalibrator_LoadTypeEvent(object sender, EventArgs e)
        {
            SetSlidingLoadEntry(LoadType);
        }

        void MTCalibrator_CompleteNeededMeasurementEvent(object sender, EventArgs e)
        {
            SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);
        }

        void MTCalibrator_CalMeasureTableEvent(object sender, ThreeParamEventArgs<CalMeasurementEventArgs> e)
        {
            CalMeasurementEventArgs arg = e.ParamValue;
            // A change of many entries at once is read again from the calibrator's table.
            if (!arg.IsSingleChanged)
            {
                SetMeasureComplete();
                return;
            }

            GUIEnum.GUIPort guiPort = ToGUIPort(arg.CurrentPort);
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SSLT:
                    SetSSLTComplete(arg.CurrentMeasurementType, arg.IsDone, guiPort);
                    break;
                case MTEnum.CalMethod.SSST:
                    SetSSSTComplete(arg.CurrentMeasurementType, arg.IsDone, guiPort);
                    break;
                case MTEnum.CalMethod.LRX:
                case MTEnum.CalMethod.LRM:
                case MTEnum.CalMethod.SuperLRM:
                case MTEnum.CalMethod.ALRM:
                case MTEnum.CalMethod.TRL:
                case MTEnum.CalMethod.LRL_ARL:
                case MTEnum.CalMethod.LRL_LRM:
                    SetLRXComplete(arg.CurrentMeasurementType, arg.IsDone, guiPort);
                    SetLRXComplete(arg.CurrentMeasurementType, arg.IsDone, arg.CurrentPort);
                    break;
                default:
                    SetSOLXComplete(arg.CurrentMeasurementType, arg.IsDone, guiPort);
                    break;
            }
        }

        /// <summary>
        /// A path maps to its transmission entry; a single port maps to its place in the port
        /// selection: the first selected port is PortX, then PortY, PortZ and PortA.
        /// </summary>
        private GUIEnum.GUIPort ToGUIPort(MTEnum.CalPort port)
        {
            switch (port)
            {
                case MTEnum.CalPort.Port12: return GUIEnum.GUIPort.Transmission12;
                case MTEnum.CalPort.Port13: return GUIEnum.GUIPort.Transmission13;
                case MTEnum.CalPort.Port14: return GUIEnum.GUIPort.Transmission14;
                case MTEnum.CalPort.Port23: return GUIEnum.GUIPort.Transmission23;
                case MTEnum.CalPort.Port24: return GUIEnum.GUIPort.Transmission24;
                case MTEnum.CalPort.Port34: return GUIEnum.GUIPort.Transmission34;
            }
            if (port > MTEnum.CalPort.Port4)
                return GUIEnum.GUIPort.TransmissionPort;

            string selected = PortSelection.ToString().Replace("Port", "");
            int place = Math.Max(0, selected.IndexOf((char)('1' + (int)port)));
            return (GUIEnum.GUIPort)Math.Min(place, (int)GUIEnum.GUIPort.PortA);
        }

        /// <summary>
        /// The colour label of a standard of the kit on the port, as the method uses that kit;
        /// empty when the kit does not hold that standard.
        /// </summary>
        protected string GetStandardColor(MTEnum.PortNumberEnum portNumber, MTEnum.CalMethod method, MTEnum.CalStandardModel standard)
        {
            ICalModel model = null;
            try
            {
                switch (method)
                {
                    case MTEnum.CalMethod.SSLT:
                    case MTEnum.CalMethod.SSST:
                        ISSSTRefModel shorts = (method == MTEnum.CalMethod.SSLT)
                            ? (ISSSTRefModel)MTCalibrator.SSLTParams.PortConnectors[portNumber].Connector.ConnectorInfo
                            : MTCalibrator.SSSTParams.PortConnectors[portNumber].Connector.ConnectorInfo;
                        switch (standard)
                        {
                            case MTEnum.CalStandardModel.Short1: model = shorts.ShortsModel[0]; break;
                            case MTEnum.CalStandardModel.Short2: model = shorts.ShortsModel[1]; break;
                            case MTEnum.CalStandardModel.Short3: model = shorts.ShortsModel[2]; break;
                            case MTEnum.CalStandardModel.Load:
                                if (shorts is ISSLTRefModel)
                                    model = ((ISSLTRefModel)shorts).LoadModel1;
                                break;
                        }
                        break;
                    default:
                        ISOLXRefModel solx = MTCalibrator.SolxParams.PortConnectors[portNumber].Connector.ConnectorInfo;
                        switch (standard)
                        {
                            case MTEnum.CalStandardModel.Open: model = solx.OpenModel; break;
                            case MTEnum.CalStandardModel.Short: model = solx.ShortModel; break;
                            case MTEnum.CalStandardModel.Load: model = solx.LoadModel1; break;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception in GetStandardColor in BaseRFCalPerform.", ex);
            }
            return (model == null) ? string.Empty : model.Color.ToString();
        }

        /// <summary>
        /// Ticks every item from the calibrator's table of completed measurements.
        /// </summary>
        protected virtual void SetMeasureComplete() { }

        /// <summary>
        /// Shows the measurement items that the calibration method needs.
        /// </summary>
        protected virtual void SetVisibleMeasurementSelection() { }

        protected virtual void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) { }
        protected virtual void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) { }
        protected virtual void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) { }
        protected virtual void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port) { }
        protected virtual void SetLRXComplete(MTEnum.CalMeasurementType type, bool done, MTEnum.CalPort port) { }

        protected virtual void updatePortLabel() { }
        protected virtual void updatePortXLabel() { }
        protected virtual void updatePortYLabel() { }
        protected virtual void updateMenuSelection() { }

        protected virtual void AssignConnectorType() { }
        protected virtual void AssignConnectorType(GUIEnum.GUIPort guiPort) { }
        protected virtual void AssignModelColor(MTEnum.CalMethod method) { }
        protected virtual void SetSlidingLoadEntry(MTEnum.LoadType type) { }

        /// <summary>
        /// Enables Done once the calibrator has every measurement it needs.
        /// </summary>
        protected virtual void SetDoneFunc(bool done) { }

        /// <summary>
        /// Done: the cal is complete; the calibrator computes the error coefficients from the
        /// measurements and turns the correction on, and the menu returns to the calibration menu.
        /// </summary>
        protected virtual void SetCalComplete()
        {
            try
            {
                MTCalibrator.CalComplete = true;
                changeMenu("RFCalTRMenu", false);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception in SetCalComplete in BaseRFCalPerform.", ex);
            }
        }

        /// <summary>
        /// Abort: only OK drops the calibration and returns to the calibration menu.
        /// </summary>
        protected virtual void AbortCal()
        {
            try
            {
                DialogResult result = MessageBox.Show(this, "Abort current RF Calibration?", "Abort Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    MTCalibrator.AbortCal();
                    changeMenu("RFCalTRMenu", false);
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception in AbortCal in BaseRFCalPerform.", ex);
            }
        }
    }
}
