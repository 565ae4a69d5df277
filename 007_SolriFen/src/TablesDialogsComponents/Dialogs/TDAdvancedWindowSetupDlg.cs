using System;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This class privides support to the slection of a window shape and 
    /// the parameters associated with this selection. These selections are:
    ///     1. For Dolph-Chebyshev window : the gamma parameter.
    ///     2. For Kaiser window: the beta value.
    /// </summary>
    public partial class TDAdvancedWindowSetupDlg : BaseDialogControl
    {
        /// <summary>
        /// Sets the Beta length.
        /// </summary>
        private void updateBetaLength()
        {
            // Writes Text rather than Value, so this runs only on the UI thread, through the Beta
            // setter.
            betaPE.Text = Convert.ToString(beta);
        }
        /// <summary>
        /// Gets or sets the Beta value.
        /// </summary>
        private double Beta
        {
            get { return beta; }
            set
            {
                beta = value;
                // Change events from Range may arrive off the UI thread. BeginInvoke queues the
                // control update asynchronously, so the field holds the new value before the
                // field's text box shows it.
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(updateBetaLength));
                else
                    updateBetaLength();
            }
        }
        /// <summary>
        /// Sets the Gamma length.
        /// </summary>
        private void updateGammaLength()
        {
            gammaPE.Text = Convert.ToString(gamma);
        }
        /// <summary>
        /// Gets or sets the gamma value.
        /// </summary>
        private double Gamma
        {
            get { return gamma; }
            set
            {
                gamma = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(updateGammaLength));
                else
                    updateGammaLength();
            }
        }
        /// <summary>
        /// Creates an instance of the control.
        /// </summary>
        public TDAdvancedWindowSetupDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Retrieves the last window shape selected.
        /// If the user checks the  gate only radio button, but
        /// the apply selection then closes this dialog, the last 
        /// windows shape needs to display so the proper options 
        /// are displayed. Normally the wnd shape is none when gate only
        /// is checked.
        /// </summary>
        internal TDWindowShapeEnum GetLastWindowSelection()
        {
            return lastWindowShape;
        }
        /// <summary>
        /// Gets or sets the gate shape.
        /// </summary>
        private TDGateShapeEnum GateShape
        {
            get { return gateShape; }
            set { gateShape = value; }
        }
        /// <summary>
        /// Uses the gate selction to help determine the 
        /// radio buttons to enable.
        /// </summary>
        /// <param name="gateShape">Gate selction from the main window form.</param>
        private void SetAppropriateWindowSelectionBaseOnGate(TDGateShapeEnum gateShape)
        {
            // Gate shapes not listed here leave both radio buttons' enabled state as it was.
            switch (gateShape)
            {
                case TDGateShapeEnum.Boxcar:
                case TDGateShapeEnum.BlackmanNuttall:
                case TDGateShapeEnum.Hamming:
                case TDGateShapeEnum.Hann:
                case TDGateShapeEnum.HP_725:
                case TDGateShapeEnum.HP_765:
                    kaiserBesselRadioBtn.Enabled = true;
                    dolphChebyshevRadioBtn.Enabled = true;
                    break;
            }
        }
        /// <summary>
        /// Gets or sets the Gate.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.ITimeDomainGate Gate
        {
            get { return gate; }
            set
            {
                gate = value;
            }
        }
        /// <summary>
        /// Gets or sets the window shape.
        /// </summary>
        private TDWindowShapeEnum WindowShape
        {
            get { return windowShape; }
            set
            {
                windowShape = value;
                // Every assignment also updates lastWindowShape, so GetLastWindowSelection returns
                // the shape most recently loaded from Range or applied.
                lastWindowShape = value;
                SetWindowShape(value);
            }
        }
        /// <summary>
        /// Sets the window shape.
        /// </summary>
        /// <param name="shape">Window Shape.</param>
        private void SetWindowShape(TDWindowShapeEnum shape)
        {
            switch (shape)
            {
                case TDWindowShapeEnum.DolphChebyShev:
                    dolphChebyshevRadioBtn.Checked = true;
                    gammaGrpBox.Enabled = true;
                    betaGrpBox.Enabled = false;
                    break;
                case TDWindowShapeEnum.KaiserBessel:
                    kaiserBesselRadioBtn.Checked = true;
                    gammaGrpBox.Enabled = false;
                    betaGrpBox.Enabled = true;
                    break;
                // For None or any other shape, neither radio button is changed and both parameter
                // boxes are disabled.
                default:
                    gammaGrpBox.Enabled = false;
                    betaGrpBox.Enabled = false;
                    break;
            }
        }

        private TDWindowShapeEnum windowShape = TDWindowShapeEnum.None;
        private TDGateShapeEnum gateShape = TDGateShapeEnum.Boxcar;
        /// <summary>
        /// Starts as Boxcar while windowShape starts as None, so GetLastWindowSelection returns
        /// Boxcar until a shape is loaded or applied.
        /// </summary>
        private TDWindowShapeEnum lastWindowShape = TDWindowShapeEnum.Boxcar;
        private AC_MiddleTierPublic.PostProcessing.ITimeDomain timeDomainSetup = null;
        private AC_MiddleTierPublic.PostProcessing.ITimeDomainRange range = null;
        private AC_MiddleTierPublic.PostProcessing.ITimeDomainGate gate = null;
        private double gamma = 0d;
        private double beta = 0d;
        /// <summary>
        /// Gets or sets the range.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.ITimeDomainRange Range
        {
            get { return range; }
            set
            {
                range = value;
            }
        }
        /// <summary>
        /// Gets or set the time domain setup.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.ITimeDomain TimeDomainSetup
        {
            get { return timeDomainSetup; }
            set { timeDomainSetup = value; }
        }
        /// <summary>
        /// Handles the visibility change.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // SubscribeEvents reads Channels.ActiveChannel. Becoming visible subscribes and
            // reloads the fields; hiding unsubscribes.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }
        /// <summary>
        /// Gets the active trace. This is used by time domain to go through the trace
        /// collection pointer to the active trace for values. This avoids using the 
        /// current application which is not proper for time domain.
        /// </summary>
        private ITrace ActiveTrace
        {
            get { return CurrentApp.TraceCollection.ActiveTrace; }
        }
        /// <summary>
        /// Updates the base local variables.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            // WindowShape must be assigned before the radio check below. That check relies on the
            // buttons SetWindowShape has just set.
            WindowShape = Range.Shape;
            GateShape = Gate.Shape;
            Gamma = Range.DolphChebyShevGamma;
            Beta = Range.KaiserBesselBeta;

            if (dolphChebyshevRadioBtn.Checked)
            {
                gammaGrpBox.Enabled = true;
                betaGrpBox.Enabled = false;
            }
            else // kaiser besel or none
            {
                // Any shape other than Dolph-Chebyshev, including None, falls back to
                // Kaiser-Bessel, so one button is always checked after loading. Checking the
                // button also raises shapeSelection_CheckedChanged.
                kaiserBesselRadioBtn.Checked = true;
                betaGrpBox.Enabled = true;
                gammaGrpBox.Enabled = false;
            }
        }
        /// <summary>
        /// Subscribes or unsubscribes the events.
        /// </summary>
        /// <param name="subscribe">Pass true to subscribe.</param>
        protected void SubscribeEvents(bool subscribe)
        {
            // Subscribing resolves the references again from the active channel's active trace
            // (CurrentApp before ActiveTrace); unsubscribing uses the range that was subscribed to.
            if (subscribe)
            {
                toolStripStatusLabel.Text = " ";
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                TimeDomainSetup = ActiveTrace.TimeDomain;
                Range = TimeDomainSetup.RangeSetup;
                Gate = TimeDomainSetup.GateSetup;
                Range.KaiserBetaChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(Range_KaiserBetaChangedEvent);
                Range.DolphChebyshevGammaChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(Range_DolphChebyshevGammaChangedEvent);
                // Runs after the handlers are attached, so the fields are reloaded from Range each
                // time the dialog is shown.
                updateBaseLocalVariables();
            }
            else if (Range != null)
            {
                // A new delegate for the same method and instance compares equal, so this removes
                // the handler added when subscribing.
                Range.KaiserBetaChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(Range_KaiserBetaChangedEvent);
                Range.DolphChebyshevGammaChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(Range_DolphChebyshevGammaChangedEvent);
            }
        }
        /// <summary>
        /// Recieves gamma event for update.
        /// </summary>
        void Range_DolphChebyshevGammaChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // Goes through the setter, so the text box follows gamma changes made elsewhere while
            // the dialog is visible.
            Gamma = e.ParamValue;
        }
        /// <summary>
        /// Recieves beta event for update.
        /// </summary>
        void Range_KaiserBetaChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            Beta = e.ParamValue;
        }
        /// <summary>
        /// Exit button.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Updates the status label.
        /// </summary>
        private void UpdateStatusLabel()
        {
            Enabled = true;
            Invalidate();
        }
        /// <summary>
        /// Retrieves the window shape select for apply.
        /// </summary>
        /// <returns>Window shape selected.</returns>
        private TDWindowShapeEnum GetWindowShapeSelection()
        {
            // Anything other than a checked Dolph-Chebyshev button yields KaiserBessel, so None is
            // never returned.
            TDWindowShapeEnum windowSelect = TDWindowShapeEnum.None;
            if (dolphChebyshevRadioBtn.Checked)
                windowSelect = TDWindowShapeEnum.DolphChebyShev;
            else
                windowSelect = TDWindowShapeEnum.KaiserBessel;
            return windowSelect;
        }
        /// <summary>
        /// Handles the shape selection check changed.
        /// </summary>
        private void shapeSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (dolphChebyshevRadioBtn.Checked)
            {
                gammaGrpBox.Enabled = true;
                betaGrpBox.Enabled = false;

            }
            else if (kaiserBesselRadioBtn.Checked)
            {
                betaGrpBox.Enabled = true;
                gammaGrpBox.Enabled = false;
            }
            else
            {
                gammaGrpBox.Enabled = false;
                betaGrpBox.Enabled = false;
            }
        }
        /// <summary>
        /// Applys the shape selection.
        /// </summary>
        private void applySelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both parameters are written whatever shape is selected. The designer limits
                // gamma to 0 to 200 and beta to 0 to 8,000,000, with two decimal places each.
                Range.DolphChebyShevGamma = Convert.ToDouble(gammaPE.Value);
                Range.KaiserBesselBeta = Convert.ToDouble(betaPE.Value);
                // The shape is written last. If a parameter write throws, Range.Shape and
                // lastWindowShape stay unchanged.
                Range.Shape = GetWindowShapeSelection();
                // Read back from Range rather than taken from the selection, so it holds whatever
                // Range kept.
                lastWindowShape = Range.Shape;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in applySelBtn_Click of TDAdvancedWindowSetupDlg.", ex);
            }
            finally
            {
                // Runs whether or not the writes above succeeded.
                SendCommit = true;
            }
        }
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }
    }
}
