/*
 * Lets the user pick a Kaiser-Bessel or Dolph-Chebyshev gate shape for the active trace's
 * time-domain gate and edit its beta and gamma values. Each time the dialog becomes visible with
 * channels present, SubscribeEvents takes the time-domain setup, range and gate from the active
 * trace, hooks the gate's beta and gamma change events, and loads the gate's values into the
 * controls through updateBaseLocalVariables. Gate change events flow through the Beta and Gamma
 * properties, which refresh the numeric boxes on the control's own thread. Apply writes both
 * values and the chosen shape back to the gate, and hiding the dialog unhooks the events.
 */
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;
using System;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs 
{
    public partial class TDAdvancedGateSetupDlg : BaseDialogControl
    {
        /// <summary>
        /// Sets the box's Text rather than Value, so the box shows the cached beta as text; it
        /// reads the field when it runs, not when it was queued.
        /// </summary>
        private void updateBetaLength()
        {
            this.betaPE.Text = Convert.ToString(beta);
        }

        private double Beta
        {
            get
            {
                return beta;
            }
            // The field is stored before the refresh is queued, so a deferred updateBetaLength
            // still sees the new value; BeginInvoke is used only when the caller is not on the
            // thread that owns the control.
            set
            {
                beta = value;
                if (this.InvokeRequired)
                    this.BeginInvoke(new MethodInvoker(updateBetaLength));
                else
                    updateBetaLength();
            }
        }

        private void updateGammaLength()
        {
            this.gammaPE.Text = Convert.ToString(gamma);
        }

        private double Gamma
        {
            get
            {
                return gamma;
            }
            // Same pattern as Beta: store the field first, then refresh gammaPE directly or
            // through BeginInvoke depending on the calling thread.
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
        /// These three references are null until SubscribeEvents runs with subscribe set to true.
        /// </summary>
        private ITimeDomain timeDomainSetup = null;
        private ITimeDomainRange range = null;
        private ITimeDomainGate gate = null;

        private TDGateShapeEnum gateShape = TDGateShapeEnum.tdgRectangle;
        /// <summary>
        /// Updated both when a shape is loaded from the gate and after Apply;
        /// GetLastWindowSelection reports it.
        /// </summary>
        private TDGateShapeEnum lastGateShape = TDGateShapeEnum.tdgRectangle;

        private double gamma = 0.0;
        private double beta = 0.0;

        private TDWindowShapeEnum windowShape = TDWindowShapeEnum.tdwRectangle;

        public TDAdvancedGateSetupDlg()
        {
            InitializeComponent();
        }

        internal TDGateShapeEnum GetLastWindowSelection()
        {
            return lastGateShape;
        }

        private TDWindowShapeEnum WindowShape
        {
            get
            {
                return windowShape;
            }
            set
            {
                windowShape = value;
            }
        }

        /// <summary>
        /// Enables both shape radio buttons for each of the listed window shapes; any other value
        /// leaves them unchanged.
        /// </summary>
        private void SetAppropriateGateSelectionBaseOnWindow(TDWindowShapeEnum windowShape)
        {
           switch (windowShape)
           {
                case TDWindowShapeEnum.tdwRectangle:
                case TDWindowShapeEnum.tdwHamming:
                case TDWindowShapeEnum.tdwHann:
                case TDWindowShapeEnum.tdwBlackman:
                case TDWindowShapeEnum.tdwChebyshev:
                case TDWindowShapeEnum.tdwKaiserBessel:
		            kaiserBesselRadioBtn.Enabled = true;
                    dolphChebyshevRadioBtn.Enabled = true;
                    break;
           }
        }

        private ITimeDomainRange Range
        {
            get
            {
                return range;
            }
            set
            {
                range = value;
            }
        }
        
        private TDGateShapeEnum GateShape
        {
            get
            {
                return gateShape;
            }
            // Setting the shape also records it as the last shape and moves the radio buttons and
            // group boxes to match.
            set
            {
                gateShape = value;
                this.lastGateShape = value;
                this.SetGateShape(value);
            }
        }

        private void SetGateShape(TDGateShapeEnum shape)
        {
            switch (shape)
            {
                case TDGateShapeEnum.tdgKaiserBessel:
                    this.kaiserBesselRadioBtn.Checked = true;
                    this.gammaGrpBox.Enabled = false;
                    this.betaGrpBox.Enabled = true;
                    this.warningLO.Enabled = true;
                    break;
                case TDGateShapeEnum.tdgDolphChebyshev:
                    this.dolphChebyshevRadioBtn.Checked = true;
                    this.gammaGrpBox.Enabled = true;
                    this.betaGrpBox.Enabled = false;
                    this.warningLO.Enabled = true;
                    break;

                // Shapes other than the two advanced ones disable both parameter groups but leave
                // whichever radio button was checked unchanged.
                default:
                    this.gammaGrpBox.Enabled = false;
                    this.betaGrpBox.Enabled = false;
                    this.warningLO.Enabled = false;
                    break;
            }
        }

       private ITimeDomainGate Gate
        {
            get
            {
                return gate;
            }
            set
            {
                gate = value;
            }
        }

        private ITimeDomain TimeDomainSetup
        {
            get
            {
                return timeDomainSetup;
            }
            set
            {
                timeDomainSetup = value;
            }
        }

        /// <summary>
        /// Showing the dialog subscribes and hiding it unsubscribes; nothing happens while Channels
        /// is null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }


        private AC_MiddleTierPublic.ITrace ActiveTrace
        {
            get
            {
                return CurrentApp.TraceCollection.ActiveTrace;
            }
        }

        protected void updateBaseLocalVariables()
        {
            // GateShape must be set before the radio check below, since its setter is what checks
            // the button for a Kaiser-Bessel or Dolph-Chebyshev gate.
            WindowShape = Range.Shape;
            GateShape = Gate.Shape;

            Gamma = Gate.DolphChebyShevGamma ;
            Beta = Gate.KaiserBesselBeta;	

            // Any state where Dolph-Chebyshev is not checked falls back to Kaiser-Bessel, so a
            // gate of another shape opens with Kaiser-Bessel selected and beta editable.
            if (dolphChebyshevRadioBtn.Checked == true)
            {
                gammaGrpBox.Enabled = true;
                betaGrpBox.Enabled = false;
                warningLO.Enabled = true;
            }
            else
            {
                kaiserBesselRadioBtn.Checked = true;
                gammaGrpBox.Enabled = false;
                betaGrpBox.Enabled = true;
                warningLO.Enabled = true;
            }
        }

        protected void SubscribeEvents(bool subscribe)
        {
            // Subscribing reads the gate again from whatever trace is active at that moment;
            // unsubscribing uses the gate that was subscribed to.
            if (subscribe == true)
            {
                // References are refreshed before the handlers are attached, so the handlers go on
                // the gate of the trace active right now.
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                this.TimeDomainSetup = ActiveTrace.TimeDomain;
                this.Range = this.TimeDomainSetup.RangeSetup;
                this.Gate = this.TimeDomainSetup.GateSetup;
                toolStripStatusLabel.Text = " ";

                Gate.KaiserBetaChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(Gate_KaiserBetaChangedEvent);
                Gate.DolphChebyshevGammaChangedEvent += new EventHandler<ThreeParamEventArgs<double>>(Gate_DolphChebyshevGammaChangedEvent);
                updateBaseLocalVariables();
            }
            else if (Gate != null)
            {
                // Removing with a new delegate works because delegates to the same method on the
                // same instance compare equal.
                Gate.KaiserBetaChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(Gate_KaiserBetaChangedEvent);
                Gate.DolphChebyshevGammaChangedEvent -= new EventHandler<ThreeParamEventArgs<double>>(Gate_DolphChebyshevGammaChangedEvent);
            }
        }

        /// <summary>
        /// Routing through the Gamma property lets a change made elsewhere on the gate show in
        /// gammaPE on the UI thread.
        /// </summary>
        void Gate_DolphChebyshevGammaChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            Gamma = e.ParamValue;
        }

        void Gate_KaiserBetaChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            Beta = e.ParamValue;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Re-enables the whole dialog and asks it to repaint; the status label text is not changed
        /// here.
        /// </summary>
        private void UpdateStatusLabel()
        {
            this.Enabled = true;
            this.Invalidate();
        }

        private TDGateShapeEnum GetGateShapeSelection()
        {
            TDGateShapeEnum gs = TDGateShapeEnum.tdgRectangle;

            // Only two outcomes: any state with Dolph-Chebyshev unchecked yields Kaiser-Bessel, so
            // the rectangle default is always overwritten.
            if (this.dolphChebyshevRadioBtn.Checked == true)
                gs = TDGateShapeEnum.tdgDolphChebyshev;
            else
                gs = TDGateShapeEnum.tdgKaiserBessel;

            return gs;
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch raises it twice, once for the
        /// button that unchecks and once for the one that checks; the last call leaves the groups
        /// matching the checked button.
        /// </summary>
        private void shapeSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (this.dolphChebyshevRadioBtn.Checked == true)
            {
                gammaGrpBox.Enabled = true;
                warningLO.Enabled = true;
                this.betaGrpBox.Enabled = false;
            }
            else if (this.kaiserBesselRadioBtn.Checked == true)
            {
                this.betaGrpBox.Enabled = true;
                warningLO.Enabled = true;
                gammaGrpBox.Enabled = false;
            }
            else
            {
                gammaGrpBox.Enabled = false;
                betaGrpBox.Enabled = false;
                warningLO.Enabled = false;
            }
        }

        private void applySelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Both parameters are written whatever shape is selected; the decimal values are
                // bounded by the boxes' maximums of 200 for gamma and 8000000 for beta, with two
                // decimal places.
                Gate.DolphChebyShevGamma = Convert.ToDouble(gammaPE.Value);

                Gate.KaiserBesselBeta = Convert.ToDouble(betaPE.Value);

                Gate.Shape = this.GetGateShapeSelection();

                // The shape is read back from the gate rather than taken from the selection, so
                // lastGateShape holds what the gate reports after the write.
                lastGateShape = Gate.Shape;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in applySelBtn_Click of TDAdvancedGateSetupDlg.", ex);
            }
            finally
            {
                // Runs even when a write throws and the error is only logged, so SendCommit is set
                // on every Apply.
                SendCommit = true;
            }
        }

        /// <summary>
        /// The Leave events of both numeric boxes are wired here, and the handler passes them
        /// straight to the base implementation.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, System.EventArgs e)
        {
                        base.numericEntries_Leave_Generic(sender, e);
        }
    }
}
