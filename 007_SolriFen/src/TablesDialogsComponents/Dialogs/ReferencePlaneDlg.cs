/*
 * Shows and edits the reference-plane settings of the active channel's current application: the
 * line type, the coaxial dielectric, the waveguide cut-off and dielectric, and the microstrip
 * geometry with its effective dielectric. When the dialog becomes visible it resolves CurrentApp
 * from the active channel, subscribes to the reference plane's two change events and copies the
 * plane's values into the controls; hiding it unsubscribes. Handlers and property setters check
 * InvokeRequired and queue control updates with BeginInvoke, so updates can come from any thread.
 * The user edits on two full-size panels swapped by visibility, and only Apply writes the controls
 * back to the reference plane and sets SendCommit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Create the Line Type dialog box to view and change and of the reference plane parameters when required
    /// </summary>
    public class ReferencePlaneDlg : BaseDialogControl
    {
        /// <summary>
        /// Cached line type behind the LineType property; its default matches the Coaxial radio
        /// that the designer checks at start.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.LineType lineType = AC_MiddleTierPublic.MTEnum.LineType.Coaxial;
        /// <summary>
        /// Cached dielectric behind the DielectricType property; its default matches the Air radio
        /// that the designer checks at start.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DielectricEnum dielectricType = AC_MiddleTierPublic.MTEnum.DielectricEnum.Air;

        IContainer components = null;
        public ReferencePlaneDlg()
        {
            InitializeComponent();
            // Replaces the designer's "Impedance (ohms)" text with the symbol taken from
            // Terminator.
            impedanceLabel.Text = "Impedance (" + Terminator.GreekOmega + ")";
        }

        /// <summary>
        /// Re-read through CurrentApp on every access, so it follows whichever application
        /// SubscribeEvents last assigned; every parameter read and write in this dialog goes
        /// through it.
        /// </summary>
        IReferencePlane RefPlane
        {
            get { return CurrentApp.ReferencePlane; }
        }

        IMicroStripKit MicrostripParams
        {
            get { return RefPlane.MicroStripParams; }
        }

        IWaveguideModel WaveguideParams
        {
            get { return RefPlane.WaveGuideParams; }
        }

        /// <summary>
        /// Subscribes and refreshes when shown, unsubscribes when hidden, and does neither while
        /// Channels is null; the panel reset below runs in every case, so the dialog always reopens
        /// on the line-type panel.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(Visible);

            }
            microstripParamsGrpBox.Visible = false;
            linetypeGrpBox.Visible = true;


        }

        protected void SubscribeEvents(bool subscribe)
        {

            // CurrentApp must be assigned before RefPlane is touched, because RefPlane reads it;
            // re-reading it here also picks up a change of active channel between showings.
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            if (subscribe)
            {
                statusStripInfo.Text = "";
                // Line-type changes go through the LineType setter, and parameter changes trigger
                // a full refresh of all three parameter groups.
                RefPlane.LineTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
                RefPlane.WaveGuideMicrostripChangeEvent += new EventHandler(RefPlane_WaveGuideMicrostripChangeEvent);
                // Pulls the current values at once, so the controls are right without waiting for
                // an event.
                updateBaseLocalVariables();
            }
            else
            {
                RefPlane.LineTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.LineType>>(RefPlane_LineTypeChangeEvent);
                RefPlane.WaveGuideMicrostripChangeEvent -= new EventHandler(RefPlane_WaveGuideMicrostripChangeEvent);
            }
        }


        #region local updates

        /// <summary>
        /// Setting a radio's Checked also raises its CheckedChanged handler, which repeats this
        /// visibility and, for Microstrip in recommended mode, recomputes the recommended value.
        /// NonDispersive shares the coaxial dielectric panel. A value matching no case leaves the
        /// controls unchanged.
        /// </summary>
        private void updateLineType()
        {

            switch (lineType)
            {
                case MTEnum.LineType.Coaxial:
                    coaxialSelection.Checked = true;
                    coaxialNonDispGrpBox.Visible = true;
                    waveguideParamsGrpBox.Visible = false;
                    microstripParamsBtn.Visible = false;
                    break;

                case MTEnum.LineType.Microstrip:
                    microstripSelection.Checked = true;
                    coaxialNonDispGrpBox.Visible = false;
                    waveguideParamsGrpBox.Visible = false;

                    microstripParamsBtn.Visible = true;
                    break;


                case MTEnum.LineType.NonDispersive:
                    nonDispersiveSelection.Checked = true;
                    coaxialNonDispGrpBox.Visible = true;
                    waveguideParamsGrpBox.Visible = false;
                    microstripParamsBtn.Visible = false;
                    break;

                case MTEnum.LineType.Waveguide:
                    waveguideSelection.Checked = true;
                    coaxialNonDispGrpBox.Visible = false;
                    waveguideParamsGrpBox.Visible = true;
                    microstripParamsBtn.Visible = false;
                    break;
            }

        }

        /// <summary>
        /// Checking a radio raises its CheckedChanged handler, which shows the Other value box only
        /// for the other case.
        /// </summary>
        private void updateDielectricType()
        {
        switch(dielectricType)
            {
                case MTEnum.DielectricEnum.Air:
                airRadioSel.Checked = true; 
                break;

                case MTEnum.DielectricEnum.MicroTeflon:
                microTeflenRadioSel.Checked = true;
                break;

                case MTEnum.DielectricEnum.other:
                otherRadioSel.Checked = true;
                break;

                case MTEnum.DielectricEnum.Polyethylene:
                polyethyleneRadioSel.Checked = true;
                break;

                case MTEnum.DielectricEnum.Teflon:
                teflonRadioSel.Checked = true;
                break;
            }
        }

/// <summary>
/// The field is stored before the refresh, so when the refresh is queued with BeginInvoke the
/// getter already returns the new value while the radios still show the old one.
/// </summary>
AC_MiddleTierPublic.MTEnum.DielectricEnum DielectricType {

    get { return dielectricType;}

    set {
 	    dielectricType = value;

 	    if(InvokeRequired)
 		    BeginInvoke((MethodInvoker)updateDielectricType);
	    else
		    updateDielectricType();

    }
}

AC_MiddleTierPublic.MTEnum.LineType LineType
{

    get {return lineType;}

    set{
    
    lineType = value;

    if(InvokeRequired)
	    BeginInvoke((MethodInvoker)updateLineType);
    else
	    updateLineType();
	    
    }
}

        private void updateCoaxialNonDispersiveParams()
        {
			DielectricType = RefPlane.DielectricType;
			otherValTxtBox.Text = RefPlane.OtherValue.ToString();

        }

        private void updateWaveguideParams()
        {

            dielectricPE.Text = RefPlane.WaveGuideParams.Dielectric.ToString();
            // The stored cut-off is in Hz and is shown in GHz, e.g. 6.5E9 displays "6.5"; Apply
            // multiplies by 1E9 again.
            cutoffFreqPE.Text = Convert.ToString(RefPlane.WaveGuideParams.CutOffFrequency / 1E9);
        }

        private void updateMicrostripParams()
        {

            double width = MicrostripParams.StripWidth;
            double thickness = MicrostripParams.SubstrateThickness;
            double dielectric = MicrostripParams.SubstrateDielectric;
            double effectiveDielectric = MicrostripParams.EffectiveDielectric;

            impedancePE.Text = MicrostripParams.Impedance.ToString();
            // The mm boxes show the stored values times 1000, e.g. a stored 0.000635 displays
            // "0.635"; Apply multiplies by 0.001.
            stripWidthPE.Text = Convert.ToString(width * 1000);
            substrateThicknessPE.Text = Convert.ToString(thickness * 1000);
            substrateDielectricPE.Text = Convert.ToString(dielectric);
            // Picks the mode by exact equality between the stored effective dielectric and the
            // formula result rounded to four places: when they are equal, recommended mode with
            // Calculate enabled; otherwise own-value mode with the stored value in the own box and
            // the recommended box cleared.
            double calculated = calculateEffectiveDielectric(width, thickness, dielectric);
            if (calculated == effectiveDielectric)
            {
                useRecommendedDielectricRadioBtn.Checked = true;
                recommandDielectricValue.Text = Convert.ToString(effectiveDielectric);
                calculateButton.Enabled = true;
				// Clears the status strip only when microstrip is not selected, so a message from
				// the calculation stays visible while the microstrip line type is active.
				if(!microstripSelection.Checked)
                   statusStripInfo.Text = "";

                // Puts "0" in an empty own-value box so it holds a number if the user switches
                // mode.
                if (defineDielectricPE.Text == "")
                    defineDielectricPE.Text = "0";
            }
            else
            {
                defineOwnDielectricRadioButton.Checked = true;
                defineDielectricPE.Text = Convert.ToString(effectiveDielectric);
                recommandDielectricValue.Text = "";
                statusStripInfo.Text = "";
                calculateButton.Enabled = false;
            }
        }

        /// <summary>
        /// The formula uses width and thickness only as ratios, so any unit works as long as both
        /// share it; this is why callers pass either the stored values or the mm box values.
        /// Example: a substrate dielectric of 1 zeroes the second term, so the result is 1 for any
        /// geometry.
        /// </summary>
        private double calculateEffectiveDielectric(double width, double thicknesss, double dielectric)
        {
            double calcEffMicroStripDielectric = 0;

            double EnuA = 1 + 0.02040816326530612 * Math.Log((Math.Pow(width / thicknesss, 4) + Math.Pow(width / (52 * thicknesss), 2)) / (Math.Pow(width / thicknesss, 4) + 0.432)) + 0.053475935828877004 * Math.Log(1 + Math.Pow(width / (18.1 * thicknesss), 3));
            // For a dielectric between -3 and 0.9 the base is negative and Pow with a fractional
            // exponent gives NaN, e.g. 0.5 gives -0.4/3.5; the NaN branch below then returns 0.
            double EnuB = 0.564 * Math.Pow((dielectric - 0.9) / (dielectric + 3), 0.053);
            calcEffMicroStripDielectric = ((dielectric + 1) / 2) + ((dielectric - 1) / 2) * Math.Pow(1 + 10 * (thicknesss) / width, -EnuA * EnuB);
            // Rounded to four decimal places before the checks; this rounded value is what
            // updateMicrostripParams compares with the stored one.
            calcEffMicroStripDielectric = Math.Round(calcEffMicroStripDielectric, 4);

            // A NaN result returns 0 and leaves a message in the red status label; the final else
            // clears the label.
            if (Double.IsNaN(calcEffMicroStripDielectric))
            {
                calcEffMicroStripDielectric = 0;

                statusStripInfo.Text = "Calculate recommended effective dielectric value is undefined";
            }
            else if (calcEffMicroStripDielectric > double.MaxValue)
            {
                calcEffMicroStripDielectric = 999999999;
                statusStripInfo.Text = "Calculate recommended effective dielectric value is infinite";
            }
            else if (calcEffMicroStripDielectric < double.MinValue)
            {
                calcEffMicroStripDielectric = -999999999;
                statusStripInfo.Text = "Calculate recommended effective dielectric value is minus infinite";
            }
            else
                statusStripInfo.Text = "";


            return calcEffMicroStripDielectric;
        }

        /// <summary>
        /// Coaxial goes last, and it sets DielectricType, which updates the dielectric radios
        /// through the property setter.
        /// </summary>
        private void updateWaveGuideMicrostripParam()
        {
            updateWaveguideParams();
            updateMicrostripParams();
            updateCoaxialNonDispersiveParams();
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised for any parameter change; refreshes all three parameter groups on the UI thread.
        /// </summary>
        private void RefPlane_WaveGuideMicrostripChangeEvent(object sender, EventArgs e)
        {

            if (InvokeRequired)
                BeginInvoke((MethodInvoker)updateWaveGuideMicrostripParam);
            else
                updateWaveGuideMicrostripParam();

        }

        private void RefPlane_LineTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.LineType> e)
        {

            // Goes through the setter so the radio and panels are updated on the UI thread.
            LineType = e.ParamValue;
        }

        protected void updateBaseLocalVariables()
        {

            // The line type is set before the parameter refresh, so the microstrip radio state is
            // settled when updateMicrostripParams decides whether to clear the status strip.
            LineType = RefPlane.LineType;
            updateWaveGuideMicrostripParam();

        }

        private void setParamBtn_Click(object sender, EventArgs e)
        {

            try
            {
                MTEnum.LineType localLineType = MTEnum.LineType.Coaxial;
                // Takes the first checked radio; if none of the first three is checked the result
                // is Waveguide.
                if (coaxialSelection.Checked)
                    localLineType = MTEnum.LineType.Coaxial;
                else if (nonDispersiveSelection.Checked)
                    localLineType = MTEnum.LineType.NonDispersive;
                else if (microstripSelection.Checked)
                    localLineType = MTEnum.LineType.Microstrip;
                else
                    localLineType = MTEnum.LineType.Waveguide;


                MTEnum.DielectricEnum localdieltype = MTEnum.DielectricEnum.Air;
                // Stays Air if no dielectric radio is checked.
                if (airRadioSel.Checked)
                    localdieltype = MTEnum.DielectricEnum.Air;
                else if (polyethyleneRadioSel.Checked)
                    localdieltype = MTEnum.DielectricEnum.Polyethylene;
                else if (teflonRadioSel.Checked)
                    localdieltype = MTEnum.DielectricEnum.Teflon;
                else if (microTeflenRadioSel.Checked)
                    localdieltype = MTEnum.DielectricEnum.MicroTeflon;
				else if (otherRadioSel.Checked)
                    localdieltype = MTEnum.DielectricEnum.other;



                // Writes go in order, and the outer catch stops at the first throw, so values
                // written before it stay applied and later ones are skipped.
                RefPlane.LineType = localLineType;
				// OtherValue is written for every dielectric choice, not only for other.
				RefPlane.OtherValue = otherValTxtBox.Value;
				RefPlane.DielectricType = localdieltype;

                // Converts GHz back to Hz, e.g. 6.5 becomes 6.5E9.
                WaveguideParams.CutOffFrequency = cutoffFreqPE.Value * 1E9;
                WaveguideParams.Dielectric = dielectricPE.Value;

                MicrostripParams.Impedance = impedancePE.Value;
                // Only SubstrateDielectric has its own try, so a failure there is logged and the
                // remaining microstrip values are still written.
                try
                {
				    MicrostripParams.SubstrateDielectric = substrateDielectricPE.Value;
                }
                catch (Exception error) 
                {
                    WriteErrorToEventLog("Error when trying to set MT parameters for reference plane substrateDielectric.", error);
                }
                
				// Converts mm back to the stored scale, e.g. 0.635 becomes 0.000635.
				MicrostripParams.StripWidth = stripWidthPE.Value * 0.001;
				MicrostripParams.SubstrateThickness = substrateThicknessPE.Value * 0.001;
				if (useRecommendedDielectricRadioBtn.Checked)
					MicrostripParams.EffectiveDielectric = Convert.ToDouble(recommandDielectricValue.Text);
				else
					MicrostripParams.EffectiveDielectric = defineDielectricPE.Value;
			}
			catch (VNAException.VNAArgumentException error)
			{
				// Caught before the general Exception so argument errors go to the service log
				// instead of the event log.
				this.WriteErrorToServiceLog(error);
			}
			catch (Exception error)
			{
				this.WriteErrorToEventLog("Error when trying to set MT parameters for reference plane linetype.", error);
			}
			finally
			{
				// Set whether the writes succeeded or not.
				SendCommit = true;
			}

        }

		private void cancelBtn_Click(object sender, EventArgs e)
		{
			Close();
		}


        /// <summary>
        /// Replaces a substrate dielectric of zero or less with 1 before the formula runs, and
        /// passes the mm box values directly because the formula only uses ratios.
        /// </summary>
        private void calculateRecommendedDielectric_func()
        {
            recalculateRecommendedDielectricNeeded();
            double calcDielectric = calculateEffectiveDielectric(stripWidthPE.Value, substrateThicknessPE.Value, substrateDielectricPE.Value);
            recommandDielectricValue.Text = Convert.ToString(calcDielectric);
            calculateButton.Enabled = true;
        }
        private void calculateRecommendedDielectric_Click(object sender, EventArgs e)
        {
            calculateRecommendedDielectric_func();

        }

        /// <summary>
        /// OK only swaps the panels back; the microstrip values are not written until Apply.
        /// </summary>
        private void setMicrostripParamBtn_Click(object sender, EventArgs e)
        {
            microstripParamsGrpBox.Visible = false;
            linetypeGrpBox.Visible = true;
        }
        #endregion

        private void microstripParamsBtn_Click(object sender, EventArgs e)
        {
            microstripParamsGrpBox.Visible = true;
            linetypeGrpBox.Visible = false;
        }

        private void recalculateRecommendedDielectricNeeded()
        {

            if (substrateDielectricPE.Text.CompareTo("") != 0)
            {

                double substrateDielectric = Convert.ToDouble(substrateDielectricPE.Text);
                if (substrateDielectric <= 0)
                {
                    substrateDielectricPE.Text = Convert.ToString(1);

                }
            }
        }

        /// <summary>
        /// Shared by the Coaxial and NonDispersive radios; CheckedChanged is raised on unchecking
        /// too, so the guard acts only for the radio being checked.
        /// </summary>
        private void coaxialSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (coaxialSelection.Checked||nonDispersiveSelection.Checked)
            {
                coaxialNonDispGrpBox.Visible = true;
                waveguideParamsGrpBox.Visible = false;
                microstripParamsBtn.Visible = false;
                statusStripInfo.Text = "";
            }
        }

        private void microstripSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (microstripSelection.Checked)
            {
                waveguideParamsGrpBox.Visible = false;
                coaxialNonDispGrpBox.Visible = false;
                microstripParamsBtn.Visible = true;

                // In recommended mode, selecting microstrip recomputes from the boxes, which may
                // put a message in the status strip.
                if(useRecommendedDielectricRadioBtn.Checked)
                    calculateRecommendedDielectric_func();
            }
        }

        private void waveguideSelection_CheckedChanged(object sender, EventArgs e)
        {
            if (waveguideSelection.Checked)
            {
                waveguideParamsGrpBox.Visible = true;
                coaxialNonDispGrpBox.Visible = false;
                microstripParamsBtn.Visible = false;
                statusStripInfo.Text = "";
            }
        }

        /// <summary>
        /// Of the five dielectric radios, only Other shows the value box; the four others hide it
        /// when checked.
        /// </summary>
        private void airRadioSel_CheckedChanged(object sender, EventArgs e)
        {
            if (airRadioSel.Checked)
            {
				otherValTxtBox.Visible = false;
            }
        }

        private void polyethyleneRadioSel_CheckedChanged(object sender, EventArgs e)
        {
            if (polyethyleneRadioSel.Checked)
            {
                otherValTxtBox.Visible = false;

            }
        }

        private void otherRadioSel_CheckedChanged(object sender, EventArgs e)
        {
            if (otherRadioSel.Checked)
            {
                otherValTxtBox.Visible = true;
            }
        }

        private void teflonRadioSel_CheckedChanged(object sender, EventArgs e)
        {
            if (teflonRadioSel.Checked)
            {
                otherValTxtBox.Visible = false;

            }
        }

        private void microTeflenRadioSel_CheckedChanged(object sender, EventArgs e)
        {
            if (microTeflenRadioSel.Checked)
            {
                otherValTxtBox.Visible = false;

            }
        }

        /// <summary>
        /// Forwards to the base handler, which every numeric box's Leave event is wired to.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Own-value mode: Calculate is disabled and the recommended box cleared, and an empty own
        /// box gets "0" so Apply can read its Value.
        /// </summary>
        private void defineOwnDielectric_Click(object sender, EventArgs e)
        {
            calculateButton.Enabled = false;
            recommandDielectricValue.Text = "";
            statusStripInfo.Text = "";

            if (defineDielectricPE.Text == "")
                defineDielectricPE.Text = "0";

        }

        #region FormDesigner
        /// <summary>
        /// Releases the resources used by the dialog
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both main panels dock Fill in scrollablePanel with one visible at a time, and the
        /// waveguide and coaxial boxes share a location inside the line-type panel. Both
        /// effective-dielectric radios use Click, which WinForms raises only for user clicks, so
        /// the programmatic Checked changes in updateMicrostripParams do not run them.
        /// </summary>
        private void InitializeComponent()
        {
            this.setParamBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusStripInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.coaxialSelection = new System.Windows.Forms.RadioButton();
            this.nonDispersiveSelection = new System.Windows.Forms.RadioButton();
            this.microstripSelection = new System.Windows.Forms.RadioButton();
            this.waveguideSelection = new System.Windows.Forms.RadioButton();
            this.microstripParamsBtn = new System.Windows.Forms.Button();
            this.waveguideParamsGrpBox = new System.Windows.Forms.GroupBox();
            this.dielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.cutoffFreqPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.dielectricLabel = new System.Windows.Forms.Label();
            this.cutoffFrequencyLabel = new System.Windows.Forms.Label();
            this.coaxialNonDispGrpBox = new System.Windows.Forms.GroupBox();
            this.otherValTxtBox = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.otherRadioSel = new System.Windows.Forms.RadioButton();
            this.microTeflenRadioSel = new System.Windows.Forms.RadioButton();
            this.teflonRadioSel = new System.Windows.Forms.RadioButton();
            this.polyethyleneRadioSel = new System.Windows.Forms.RadioButton();
            this.airRadioSel = new System.Windows.Forms.RadioButton();
            this.linetypeGrpBox = new System.Windows.Forms.GroupBox();
            this.calculateButton = new System.Windows.Forms.Button();
            this.microstripParamsGrpBox = new System.Windows.Forms.GroupBox();
            this.setMicrostripParamBtn = new System.Windows.Forms.Button();
            this.substrateDielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.substrateThicknessPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.impedancePE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.stripWidthPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.effectiveDielectricGroupBox = new System.Windows.Forms.GroupBox();
            this.defineDielectricPE = new SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox();
            this.defineOwnDielectricRadioButton = new System.Windows.Forms.RadioButton();
            this.useRecommendedDielectricRadioBtn = new System.Windows.Forms.RadioButton();
            this.recommandDielectricValue = new System.Windows.Forms.TextBox();
            this.substrateDielectricLabel = new System.Windows.Forms.Label();
            this.substrateThicknessLabel = new System.Windows.Forms.Label();
            this.impedanceLabel = new System.Windows.Forms.Label();
            this.stripWidthLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.waveguideParamsGrpBox.SuspendLayout();
            this.coaxialNonDispGrpBox.SuspendLayout();
            this.linetypeGrpBox.SuspendLayout();
            this.microstripParamsGrpBox.SuspendLayout();
            this.effectiveDielectricGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.statusStrip);
            this.scrollablePanel.Controls.Add(this.linetypeGrpBox);
            this.scrollablePanel.Controls.Add(this.microstripParamsGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(524, 386);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(524, 386);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(524, 411);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // setParamBtn
            // 
            this.setParamBtn.Location = new System.Drawing.Point(161, 302);
            this.setParamBtn.Name = "setParamBtn";
            this.setParamBtn.Size = new System.Drawing.Size(75, 23);
            this.setParamBtn.TabIndex = 9;
            this.setParamBtn.Text = "Apply";
            this.setParamBtn.UseVisualStyleBackColor = true;
            this.setParamBtn.Click += new System.EventHandler(this.setParamBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Location = new System.Drawing.Point(270, 302);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 10;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusStripInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 360);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(520, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusStripInfo
            // 
            this.statusStripInfo.ForeColor = System.Drawing.Color.Red;
            this.statusStripInfo.Name = "statusStripInfo";
            this.statusStripInfo.Size = new System.Drawing.Size(107, 17);
            this.statusStripInfo.Text = "toolStripStatusLabel1";
            // 
            // coaxialSelection
            // 
            this.coaxialSelection.AutoSize = true;
            this.coaxialSelection.Checked = true;
            this.coaxialSelection.Location = new System.Drawing.Point(16, 20);
            this.coaxialSelection.Name = "coaxialSelection";
            this.coaxialSelection.Size = new System.Drawing.Size(59, 17);
            this.coaxialSelection.TabIndex = 1;
            this.coaxialSelection.TabStop = true;
            this.coaxialSelection.Text = "Coaxial";
            this.coaxialSelection.UseVisualStyleBackColor = true;
            this.coaxialSelection.CheckedChanged += new System.EventHandler(this.coaxialSelection_CheckedChanged);
            // 
            // nonDispersiveSelection
            // 
            this.nonDispersiveSelection.AutoSize = true;
            this.nonDispersiveSelection.Location = new System.Drawing.Point(16, 57);
            this.nonDispersiveSelection.Name = "nonDispersiveSelection";
            this.nonDispersiveSelection.Size = new System.Drawing.Size(97, 17);
            this.nonDispersiveSelection.TabIndex = 2;
            this.nonDispersiveSelection.TabStop = true;
            this.nonDispersiveSelection.Text = "Non-Dispersive";
            this.nonDispersiveSelection.UseVisualStyleBackColor = true;
            this.nonDispersiveSelection.CheckedChanged += new System.EventHandler(this.coaxialSelection_CheckedChanged);
            // 
            // microstripSelection
            // 
            this.microstripSelection.AutoSize = true;
            this.microstripSelection.Location = new System.Drawing.Point(16, 95);
            this.microstripSelection.Name = "microstripSelection";
            this.microstripSelection.Size = new System.Drawing.Size(70, 17);
            this.microstripSelection.TabIndex = 3;
            this.microstripSelection.TabStop = true;
            this.microstripSelection.Text = "Microstrip";
            this.microstripSelection.UseVisualStyleBackColor = true;
            this.microstripSelection.CheckedChanged += new System.EventHandler(this.microstripSelection_CheckedChanged);
            // 
            // waveguideSelection
            // 
            this.waveguideSelection.AutoSize = true;
            this.waveguideSelection.Location = new System.Drawing.Point(16, 139);
            this.waveguideSelection.Name = "waveguideSelection";
            this.waveguideSelection.Size = new System.Drawing.Size(80, 17);
            this.waveguideSelection.TabIndex = 4;
            this.waveguideSelection.TabStop = true;
            this.waveguideSelection.Text = "Waveguide";
            this.waveguideSelection.UseVisualStyleBackColor = true;
            this.waveguideSelection.CheckedChanged += new System.EventHandler(this.waveguideSelection_CheckedChanged);
            // 
            // microstripParamsBtn
            // 
            this.microstripParamsBtn.Location = new System.Drawing.Point(125, 95);
            this.microstripParamsBtn.Name = "microstripParamsBtn";
            this.microstripParamsBtn.Size = new System.Drawing.Size(139, 23);
            this.microstripParamsBtn.TabIndex = 5;
            this.microstripParamsBtn.Text = "Microstrip Parameters\r\n";
            this.microstripParamsBtn.UseVisualStyleBackColor = true;
            this.microstripParamsBtn.Click += new System.EventHandler(this.microstripParamsBtn_Click);
            // 
            // waveguideParamsGrpBox
            // 
            this.waveguideParamsGrpBox.Controls.Add(this.dielectricPE);
            this.waveguideParamsGrpBox.Controls.Add(this.cutoffFreqPE);
            this.waveguideParamsGrpBox.Controls.Add(this.dielectricLabel);
            this.waveguideParamsGrpBox.Controls.Add(this.cutoffFrequencyLabel);
            this.waveguideParamsGrpBox.Location = new System.Drawing.Point(16, 180);
            this.waveguideParamsGrpBox.Name = "waveguideParamsGrpBox";
            this.waveguideParamsGrpBox.Size = new System.Drawing.Size(429, 74);
            this.waveguideParamsGrpBox.TabIndex = 6;
            this.waveguideParamsGrpBox.TabStop = false;
            this.waveguideParamsGrpBox.Text = "Waveguide Parameters";
            // 
            // dielectricPE
            // 
            this.dielectricPE.AllowSpace = false;
            this.dielectricPE.Location = new System.Drawing.Point(275, 19);
            this.dielectricPE.Maximum = 10000000000D;
            this.dielectricPE.MaxLength = 9;
            this.dielectricPE.Minimum = 0D;
            this.dielectricPE.Name = "dielectricPE";
            this.dielectricPE.Size = new System.Drawing.Size(60, 20);
            this.dielectricPE.TabIndex = 8;
            this.dielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dielectricPE.ZeroNotAllowed = false;
            this.dielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // cutoffFreqPE
            // 
            this.cutoffFreqPE.AllowSpace = false;
            this.cutoffFreqPE.Location = new System.Drawing.Point(137, 19);
            this.cutoffFreqPE.Maximum = 10000000000D;
            this.cutoffFreqPE.MaxLength = 9;
            this.cutoffFreqPE.Minimum = 0D;
            this.cutoffFreqPE.Name = "cutoffFreqPE";
            this.cutoffFreqPE.Size = new System.Drawing.Size(60, 20);
            this.cutoffFreqPE.TabIndex = 7;
            this.cutoffFreqPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.cutoffFreqPE.ZeroNotAllowed = false;
            this.cutoffFreqPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // dielectricLabel
            // 
            this.dielectricLabel.AutoSize = true;
            this.dielectricLabel.Location = new System.Drawing.Point(215, 21);
            this.dielectricLabel.Name = "dielectricLabel";
            this.dielectricLabel.Size = new System.Drawing.Size(54, 13);
            this.dielectricLabel.TabIndex = 0;
            this.dielectricLabel.Text = "Dielectric ";
            // 
            // cutoffFrequencyLabel
            // 
            this.cutoffFrequencyLabel.AutoSize = true;
            this.cutoffFrequencyLabel.Location = new System.Drawing.Point(7, 21);
            this.cutoffFrequencyLabel.Name = "cutoffFrequencyLabel";
            this.cutoffFrequencyLabel.Size = new System.Drawing.Size(124, 13);
            this.cutoffFrequencyLabel.TabIndex = 0;
            this.cutoffFrequencyLabel.Text = "Cut-off Frequency (GHz) ";
            // 
            // coaxialNonDispGrpBox
            // 
            this.coaxialNonDispGrpBox.Controls.Add(this.otherValTxtBox);
            this.coaxialNonDispGrpBox.Controls.Add(this.otherRadioSel);
            this.coaxialNonDispGrpBox.Controls.Add(this.microTeflenRadioSel);
            this.coaxialNonDispGrpBox.Controls.Add(this.teflonRadioSel);
            this.coaxialNonDispGrpBox.Controls.Add(this.polyethyleneRadioSel);
            this.coaxialNonDispGrpBox.Controls.Add(this.airRadioSel);
            this.coaxialNonDispGrpBox.Location = new System.Drawing.Point(16, 180);
            this.coaxialNonDispGrpBox.Name = "coaxialNonDispGrpBox";
            this.coaxialNonDispGrpBox.Size = new System.Drawing.Size(429, 101);
            this.coaxialNonDispGrpBox.TabIndex = 6;
            this.coaxialNonDispGrpBox.TabStop = false;
            this.coaxialNonDispGrpBox.Text = "Coaxial/Non-Dispersive Params";
            this.coaxialNonDispGrpBox.Visible = false;
            // 
            // otherValTxtBox
            // 
            this.otherValTxtBox.AllowSpace = false;
            this.otherValTxtBox.Location = new System.Drawing.Point(72, 45);
            this.otherValTxtBox.Maximum = 10000000000D;
            this.otherValTxtBox.MaxLength = 9;
            this.otherValTxtBox.Minimum = 0D;
            this.otherValTxtBox.Name = "otherValTxtBox";
            this.otherValTxtBox.Size = new System.Drawing.Size(119, 20);
            this.otherValTxtBox.TabIndex = 112;
            this.otherValTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.otherValTxtBox.ZeroNotAllowed = false;
            this.otherValTxtBox.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // otherRadioSel
            // 
            this.otherRadioSel.AutoSize = true;
            this.otherRadioSel.Location = new System.Drawing.Point(15, 48);
            this.otherRadioSel.Name = "otherRadioSel";
            this.otherRadioSel.Size = new System.Drawing.Size(51, 17);
            this.otherRadioSel.TabIndex = 4;
            this.otherRadioSel.Text = "Other";
            this.otherRadioSel.UseVisualStyleBackColor = true;
            this.otherRadioSel.CheckedChanged += new System.EventHandler(this.otherRadioSel_CheckedChanged);
            // 
            // microTeflenRadioSel
            // 
            this.microTeflenRadioSel.AutoSize = true;
            this.microTeflenRadioSel.Location = new System.Drawing.Point(309, 18);
            this.microTeflenRadioSel.Name = "microTeflenRadioSel";
            this.microTeflenRadioSel.Size = new System.Drawing.Size(108, 17);
            this.microTeflenRadioSel.TabIndex = 3;
            this.microTeflenRadioSel.Text = "Micr. Teflon(1.69)";
            this.microTeflenRadioSel.UseVisualStyleBackColor = true;
            this.microTeflenRadioSel.CheckedChanged += new System.EventHandler(this.microTeflenRadioSel_CheckedChanged);
            // 
            // teflonRadioSel
            // 
            this.teflonRadioSel.AutoSize = true;
            this.teflonRadioSel.Location = new System.Drawing.Point(227, 17);
            this.teflonRadioSel.Name = "teflonRadioSel";
            this.teflonRadioSel.Size = new System.Drawing.Size(76, 17);
            this.teflonRadioSel.TabIndex = 2;
            this.teflonRadioSel.Text = "Teflon(2.1)";
            this.teflonRadioSel.UseVisualStyleBackColor = true;
            this.teflonRadioSel.CheckedChanged += new System.EventHandler(this.teflonRadioSel_CheckedChanged);
            // 
            // polyethyleneRadioSel
            // 
            this.polyethyleneRadioSel.AutoSize = true;
            this.polyethyleneRadioSel.Location = new System.Drawing.Point(109, 18);
            this.polyethyleneRadioSel.Name = "polyethyleneRadioSel";
            this.polyethyleneRadioSel.Size = new System.Drawing.Size(112, 17);
            this.polyethyleneRadioSel.TabIndex = 1;
            this.polyethyleneRadioSel.Text = "Polyethylene(2.26)";
            this.polyethyleneRadioSel.UseVisualStyleBackColor = true;
            this.polyethyleneRadioSel.CheckedChanged += new System.EventHandler(this.polyethyleneRadioSel_CheckedChanged);
            // 
            // airRadioSel
            // 
            this.airRadioSel.AutoSize = true;
            this.airRadioSel.Checked = true;
            this.airRadioSel.Location = new System.Drawing.Point(15, 18);
            this.airRadioSel.Name = "airRadioSel";
            this.airRadioSel.Size = new System.Drawing.Size(88, 17);
            this.airRadioSel.TabIndex = 0;
            this.airRadioSel.TabStop = true;
            this.airRadioSel.Text = "Air(1.000649)";
            this.airRadioSel.UseVisualStyleBackColor = true;
            this.airRadioSel.CheckedChanged += new System.EventHandler(this.airRadioSel_CheckedChanged);
            // 
            // linetypeGrpBox
            // 
            this.linetypeGrpBox.Controls.Add(this.waveguideParamsGrpBox);
            this.linetypeGrpBox.Controls.Add(this.microstripParamsBtn);
            this.linetypeGrpBox.Controls.Add(this.waveguideSelection);
            this.linetypeGrpBox.Controls.Add(this.microstripSelection);
            this.linetypeGrpBox.Controls.Add(this.nonDispersiveSelection);
            this.linetypeGrpBox.Controls.Add(this.coaxialSelection);
            this.linetypeGrpBox.Controls.Add(this.coaxialNonDispGrpBox);
            this.linetypeGrpBox.Controls.Add(this.setParamBtn);
            this.linetypeGrpBox.Controls.Add(this.cancelBtn);
            this.linetypeGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linetypeGrpBox.Location = new System.Drawing.Point(0, 0);
            this.linetypeGrpBox.Name = "linetypeGrpBox";
            this.linetypeGrpBox.Size = new System.Drawing.Size(520, 382);
            this.linetypeGrpBox.TabIndex = 1;
            this.linetypeGrpBox.TabStop = false;
            this.linetypeGrpBox.Text = "Line Type Selection";
            // 
            // calculateButton
            // 
            this.calculateButton.Enabled = false;
            this.calculateButton.Location = new System.Drawing.Point(87, 107);
            this.calculateButton.Name = "calculateButton";
            this.calculateButton.Size = new System.Drawing.Size(227, 23);
            this.calculateButton.TabIndex = 53;
            this.calculateButton.Text = "Calculate recommended effective dielectric";
            this.calculateButton.UseVisualStyleBackColor = true;
            this.calculateButton.Click += new System.EventHandler(this.calculateRecommendedDielectric_Click);
            // 
            // microstripParamsGrpBox
            // 
            this.microstripParamsGrpBox.Controls.Add(this.setMicrostripParamBtn);
            this.microstripParamsGrpBox.Controls.Add(this.substrateDielectricPE);
            this.microstripParamsGrpBox.Controls.Add(this.substrateThicknessPE);
            this.microstripParamsGrpBox.Controls.Add(this.impedancePE);
            this.microstripParamsGrpBox.Controls.Add(this.stripWidthPE);
            this.microstripParamsGrpBox.Controls.Add(this.effectiveDielectricGroupBox);
            this.microstripParamsGrpBox.Controls.Add(this.substrateDielectricLabel);
            this.microstripParamsGrpBox.Controls.Add(this.substrateThicknessLabel);
            this.microstripParamsGrpBox.Controls.Add(this.impedanceLabel);
            this.microstripParamsGrpBox.Controls.Add(this.stripWidthLabel);
            this.microstripParamsGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.microstripParamsGrpBox.Location = new System.Drawing.Point(0, 0);
            this.microstripParamsGrpBox.Name = "microstripParamsGrpBox";
            this.microstripParamsGrpBox.Size = new System.Drawing.Size(520, 382);
            this.microstripParamsGrpBox.TabIndex = 5;
            this.microstripParamsGrpBox.TabStop = false;
            this.microstripParamsGrpBox.Text = "Microstrip Parameters";
            // 
            // setMicrostripParamBtn
            // 
            this.setMicrostripParamBtn.Location = new System.Drawing.Point(189, 310);
            this.setMicrostripParamBtn.Name = "setMicrostripParamBtn";
            this.setMicrostripParamBtn.Size = new System.Drawing.Size(75, 23);
            this.setMicrostripParamBtn.TabIndex = 53;
            this.setMicrostripParamBtn.Text = "OK";
            this.setMicrostripParamBtn.UseVisualStyleBackColor = true;
            this.setMicrostripParamBtn.Click += new System.EventHandler(this.setMicrostripParamBtn_Click);
            // 
            // substrateDielectricPE
            // 
            this.substrateDielectricPE.AllowSpace = false;
            this.substrateDielectricPE.Location = new System.Drawing.Point(355, 62);
            this.substrateDielectricPE.Maximum = 10000000000D;
            this.substrateDielectricPE.MaxLength = 9;
            this.substrateDielectricPE.Minimum = 0D;
            this.substrateDielectricPE.Name = "substrateDielectricPE";
            this.substrateDielectricPE.Size = new System.Drawing.Size(95, 20);
            this.substrateDielectricPE.TabIndex = 52;
            this.substrateDielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.substrateDielectricPE.ZeroNotAllowed = false;
            this.substrateDielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // substrateThicknessPE
            // 
            this.substrateThicknessPE.AllowSpace = false;
            this.substrateThicknessPE.Location = new System.Drawing.Point(355, 30);
            this.substrateThicknessPE.Maximum = 10000000000D;
            this.substrateThicknessPE.MaxLength = 9;
            this.substrateThicknessPE.Minimum = 0D;
            this.substrateThicknessPE.Name = "substrateThicknessPE";
            this.substrateThicknessPE.Size = new System.Drawing.Size(95, 20);
            this.substrateThicknessPE.TabIndex = 51;
            this.substrateThicknessPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.substrateThicknessPE.ZeroNotAllowed = false;
            this.substrateThicknessPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // impedancePE
            // 
            this.impedancePE.AllowSpace = false;
            this.impedancePE.Location = new System.Drawing.Point(127, 62);
            this.impedancePE.Maximum = 10000000000D;
            this.impedancePE.MaxLength = 9;
            this.impedancePE.Minimum = 0D;
            this.impedancePE.Name = "impedancePE";
            this.impedancePE.Size = new System.Drawing.Size(70, 20);
            this.impedancePE.TabIndex = 50;
            this.impedancePE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.impedancePE.ZeroNotAllowed = false;
            this.impedancePE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // stripWidthPE
            // 
            this.stripWidthPE.AllowSpace = false;
            this.stripWidthPE.Location = new System.Drawing.Point(127, 30);
            this.stripWidthPE.Maximum = 10000000000D;
            this.stripWidthPE.MaxLength = 9;
            this.stripWidthPE.Minimum = 0D;
            this.stripWidthPE.Name = "stripWidthPE";
            this.stripWidthPE.Size = new System.Drawing.Size(70, 20);
            this.stripWidthPE.TabIndex = 49;
            this.stripWidthPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stripWidthPE.ZeroNotAllowed = false;
            this.stripWidthPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // effectiveDielectricGroupBox
            // 
            this.effectiveDielectricGroupBox.Controls.Add(this.calculateButton);
            this.effectiveDielectricGroupBox.Controls.Add(this.defineDielectricPE);
            this.effectiveDielectricGroupBox.Controls.Add(this.defineOwnDielectricRadioButton);
            this.effectiveDielectricGroupBox.Controls.Add(this.useRecommendedDielectricRadioBtn);
            this.effectiveDielectricGroupBox.Controls.Add(this.recommandDielectricValue);
            this.effectiveDielectricGroupBox.Location = new System.Drawing.Point(30, 123);
            this.effectiveDielectricGroupBox.Name = "effectiveDielectricGroupBox";
            this.effectiveDielectricGroupBox.Size = new System.Drawing.Size(420, 159);
            this.effectiveDielectricGroupBox.TabIndex = 48;
            this.effectiveDielectricGroupBox.TabStop = false;
            this.effectiveDielectricGroupBox.Text = "Effective Dielectric";
            // 
            // defineDielectricPE
            // 
            this.defineDielectricPE.AllowSpace = false;
            this.defineDielectricPE.Location = new System.Drawing.Point(206, 65);
            this.defineDielectricPE.Maximum = 10000000000D;
            this.defineDielectricPE.MaxLength = 9;
            this.defineDielectricPE.Minimum = 0D;
            this.defineDielectricPE.Name = "defineDielectricPE";
            this.defineDielectricPE.Size = new System.Drawing.Size(108, 20);
            this.defineDielectricPE.TabIndex = 42;
            this.defineDielectricPE.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.defineDielectricPE.ZeroNotAllowed = false;
            this.defineDielectricPE.Leave += new System.EventHandler(this.numericEntries_Leave_Generic);
            // 
            // defineOwnDielectricRadioButton
            // 
            this.defineOwnDielectricRadioButton.AutoSize = true;
            this.defineOwnDielectricRadioButton.Location = new System.Drawing.Point(23, 68);
            this.defineOwnDielectricRadioButton.Name = "defineOwnDielectricRadioButton";
            this.defineOwnDielectricRadioButton.Size = new System.Drawing.Size(108, 17);
            this.defineOwnDielectricRadioButton.TabIndex = 37;
            this.defineOwnDielectricRadioButton.Text = "Define own value";
            this.defineOwnDielectricRadioButton.UseVisualStyleBackColor = true;
            this.defineOwnDielectricRadioButton.Click += new System.EventHandler(this.defineOwnDielectric_Click);
            // 
            // useRecommendedDielectricRadioBtn
            // 
            this.useRecommendedDielectricRadioBtn.AutoSize = true;
            this.useRecommendedDielectricRadioBtn.Checked = true;
            this.useRecommendedDielectricRadioBtn.Location = new System.Drawing.Point(23, 29);
            this.useRecommendedDielectricRadioBtn.Name = "useRecommendedDielectricRadioBtn";
            this.useRecommendedDielectricRadioBtn.Size = new System.Drawing.Size(143, 17);
            this.useRecommendedDielectricRadioBtn.TabIndex = 36;
            this.useRecommendedDielectricRadioBtn.TabStop = true;
            this.useRecommendedDielectricRadioBtn.Text = "Use recommended value";
            this.useRecommendedDielectricRadioBtn.UseVisualStyleBackColor = true;
            this.useRecommendedDielectricRadioBtn.Click += new System.EventHandler(this.calculateRecommendedDielectric_Click);
            // 
            // recommandDielectricValue
            // 
            this.recommandDielectricValue.Location = new System.Drawing.Point(206, 26);
            this.recommandDielectricValue.Name = "recommandDielectricValue";
            this.recommandDielectricValue.ReadOnly = true;
            this.recommandDielectricValue.Size = new System.Drawing.Size(108, 20);
            this.recommandDielectricValue.TabIndex = 35;
            // 
            // substrateDielectricLabel
            // 
            this.substrateDielectricLabel.AutoSize = true;
            this.substrateDielectricLabel.Location = new System.Drawing.Point(224, 62);
            this.substrateDielectricLabel.Name = "substrateDielectricLabel";
            this.substrateDielectricLabel.Size = new System.Drawing.Size(102, 13);
            this.substrateDielectricLabel.TabIndex = 47;
            this.substrateDielectricLabel.Text = "Substrate Dielectric ";
            // 
            // substrateThicknessLabel
            // 
            this.substrateThicknessLabel.AutoSize = true;
            this.substrateThicknessLabel.Location = new System.Drawing.Point(224, 33);
            this.substrateThicknessLabel.Name = "substrateThicknessLabel";
            this.substrateThicknessLabel.Size = new System.Drawing.Size(129, 13);
            this.substrateThicknessLabel.TabIndex = 46;
            this.substrateThicknessLabel.Text = "Substrate Thickness (mm)";
            // 
            // impedanceLabel
            // 
            this.impedanceLabel.AutoSize = true;
            this.impedanceLabel.Location = new System.Drawing.Point(27, 65);
            this.impedanceLabel.Name = "impedanceLabel";
            this.impedanceLabel.Size = new System.Drawing.Size(94, 13);
            this.impedanceLabel.TabIndex = 45;
            this.impedanceLabel.Text = "Impedance (ohms)";
            // 
            // stripWidthLabel
            // 
            this.stripWidthLabel.AutoSize = true;
            this.stripWidthLabel.Location = new System.Drawing.Point(27, 33);
            this.stripWidthLabel.Name = "stripWidthLabel";
            this.stripWidthLabel.Size = new System.Drawing.Size(84, 13);
            this.stripWidthLabel.TabIndex = 44;
            this.stripWidthLabel.Text = "Strip Width (mm)";
            // 
            // ReferencePlaneDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 411);
            this.Name = "ReferencePlaneDlg";
            this.Text = "Line Type";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.waveguideParamsGrpBox.ResumeLayout(false);
            this.waveguideParamsGrpBox.PerformLayout();
            this.coaxialNonDispGrpBox.ResumeLayout(false);
            this.coaxialNonDispGrpBox.PerformLayout();
            this.linetypeGrpBox.ResumeLayout(false);
            this.linetypeGrpBox.PerformLayout();
            this.microstripParamsGrpBox.ResumeLayout(false);
            this.microstripParamsGrpBox.PerformLayout();
            this.effectiveDielectricGroupBox.ResumeLayout(false);
            this.effectiveDielectricGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        private Button setParamBtn;
        private Button cancelBtn;
        private StatusStrip statusStrip;
        /// <summary>
        /// Red label used for the calculation messages; several handlers clear it.
        /// </summary>
        private ToolStripStatusLabel statusStripInfo;
        private GroupBox microstripParamsGrpBox;
        private Button setMicrostripParamBtn;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox substrateDielectricPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox substrateThicknessPE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox impedancePE;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox stripWidthPE;
        private GroupBox effectiveDielectricGroupBox;
        /// <summary>
        /// Enabled only in recommended mode; own-value mode disables it.
        /// </summary>
        private Button calculateButton;
        private SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox defineDielectricPE;
        private RadioButton defineOwnDielectricRadioButton;
        private RadioButton useRecommendedDielectricRadioBtn;
        /// <summary>
        /// Read-only; its text is what Apply parses in recommended mode, so it needs a number then.
        /// </summary>
        private TextBox recommandDielectricValue;
        private Label substrateDielectricLabel;
        private Label substrateThicknessLabel;
        private Label impedanceLabel;
        private Label stripWidthLabel;
        private System.Windows.Forms.GroupBox linetypeGrpBox;
        private System.Windows.Forms.GroupBox waveguideParamsGrpBox;
        private System.Windows.Forms.GroupBox coaxialNonDispGrpBox;
        /// <summary>
        /// Visible only while Other is checked.
        /// </summary>
        protected SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox otherValTxtBox;
        private System.Windows.Forms.RadioButton otherRadioSel;
        private System.Windows.Forms.RadioButton microTeflenRadioSel;
        private System.Windows.Forms.RadioButton teflonRadioSel;
        private System.Windows.Forms.RadioButton polyethyleneRadioSel;
        private System.Windows.Forms.RadioButton airRadioSel;
        protected SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox dielectricPE;
        protected SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox cutoffFreqPE;
        protected Label dielectricLabel;
        protected Label cutoffFrequencyLabel;
        private System.Windows.Forms.Button microstripParamsBtn;
        private RadioButton waveguideSelection;
        private RadioButton microstripSelection;
        private RadioButton nonDispersiveSelection;
        private RadioButton coaxialSelection;
		#endregion
    }
}
