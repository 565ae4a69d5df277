/*
 * Keeps the dialog's entries in step with the active channel's test set and writes them back in
 * one call. When the dialog becomes visible it loads every value, decides whether editing is
 * allowed, and then subscribes to the test set's change events; when it is hidden it unsubscribes
 * from the same test set. Each change event refreshes only its own entry. Frequencies are shown in
 * GHz and turned back into Hz on OK, which calls SetAllEqns only if external sources 1 and 2 were
 * both on when the dialog was shown.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog for editing the external source frequency equations.
    /// </summary>
    public partial class ModifySourceEquationDlg : BaseDialogControl
    {
        public ModifySourceEquationDlg() : base()
        { 
            InitializeComponent();
        }

        /// <summary>
        /// Resolved on every access, so it follows whichever application is current on the active
        /// channel at that moment; the event handlers read values through it rather than from their
        /// event arguments.
        /// </summary>
        private ITestSetControl TestSetControl
        {
            get { return Channels.ActiveChannel.CurrentApplication.TestSet; }
        }

        /// <summary>
        /// Test set whose events are currently subscribed.
        /// </summary>
        private ITestSetControl subscribedTestSet;

        /// <summary>
        /// The unsubscribe branch works on the test set stored at subscribe time, so handlers come
        /// off the instance they were attached to even if the active application changed while the
        /// dialog was open; it falls back to the current test set only when none was stored.
        /// Removing with a fresh delegate works because delegates compare equal by target and
        /// method.
        /// </summary>
        void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                this.CurrentApp = Channels.ActiveChannel.CurrentApplication;
                subscribedTestSet = TestSetControl;
                // Values are loaded before the handlers are attached, and updateSourceEqnEn may
                // query the hardware, so this step has to run while the active channel is valid.
                updateLocalVariables();
                updateSourceEqnEn();

                TestSetControl.BandStartFreqChangeEvent += new EventHandler<ThreeParamEventArgs<double>>(TestSetControl_BandStartFreqChangeEvent);
                TestSetControl.BandStopFreqChangeEvent += new EventHandler<ThreeParamEventArgs<double>>(TestSetControl_BandStopFreqChangeEvent);

                TestSetControl.RFMultChangeEvent += new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_RFMultChangeEvent);
                TestSetControl.RFDivChangeEvent += new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_RFDivChangeEvent);
                TestSetControl.LOMultChangeEvent += new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_LOMultChangeEvent);
                TestSetControl.LODivChangeEvent += new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_LODivChangeEvent);

                TestSetControl.AppTypeChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(TestSetControl_AppTypeChangeEvent);
            }
            else
            {
                ITestSetControl testSet = subscribedTestSet ?? TestSetControl;
                testSet.BandStartFreqChangeEvent -= new EventHandler<ThreeParamEventArgs<double>>(TestSetControl_BandStartFreqChangeEvent);
                testSet.BandStopFreqChangeEvent -= new EventHandler<ThreeParamEventArgs<double>>(TestSetControl_BandStopFreqChangeEvent);

                testSet.RFMultChangeEvent -= new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_RFMultChangeEvent);
                testSet.RFDivChangeEvent -= new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_RFDivChangeEvent);
                testSet.LOMultChangeEvent -= new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_LOMultChangeEvent);
                testSet.LODivChangeEvent -= new EventHandler<ThreeParamEventArgs<int>>(TestSetControl_LODivChangeEvent);

                testSet.AppTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(TestSetControl_AppTypeChangeEvent);
            }
        }
        /// <summary>
        /// A change of application type only re-evaluates whether the broadband break entry is
        /// shown; its value is left as it is.
        /// </summary>
        void TestSetControl_AppTypeChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            updateBBBreakFreqEnable();
        }
        /// <summary>
        /// The event argument is ignored and the current divisor is re-read; setting Value requires
        /// it to lie within the entry's Minimum and Maximum.
        /// </summary>
        void TestSetControl_LODivChangeEvent(object sender, ThreeParamEventArgs<int> e)
        {
            LODivisorPE.Value = (Decimal)TestSetControl.LODiv;
        }
        void TestSetControl_LOMultChangeEvent(object sender, ThreeParamEventArgs<int> e)
        {
            LOMultiplierPE.Value = (Decimal)TestSetControl.LOMult;
        }
        void TestSetControl_RFDivChangeEvent(object sender, ThreeParamEventArgs<int> e)
        {
            RFDivisorPE.Value = (Decimal)TestSetControl.RFDiv;
        }
        void TestSetControl_RFMultChangeEvent(object sender, ThreeParamEventArgs<int> e)
        {
            RFMultiplierPE.Value = (Decimal)TestSetControl.RFMult;
        }

        void TestSetControl_BandStopFreqChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            updateStopF();
        }
        void TestSetControl_BandStartFreqChangeEvent(object sender, ThreeParamEventArgs<double> e)
        {
            updateStartF();
        }

        /// <summary>
        /// Showing subscribes and hiding unsubscribes, so every subscription is paired with a
        /// removal; nothing happens while Channels is still null.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// The cached IsOn flags are tried first, and the sources are re-queried only when either
        /// one reads off, so the common case needs no query. The form is enabled only if both
        /// report on after that.
        /// </summary>
        private void updateSourceEqnEn()  //update the flag formEnable when the form show.
        {
            if (SystemControl.ExternalSrcs[MTEnum.ExtSrcEnum.EXT1].IsOn &&
                SystemControl.ExternalSrcs[MTEnum.ExtSrcEnum.EXT2].IsOn)
            {
               setFormEnable(true);
            }
            else
            {
                SystemControl.ExternalSrcs.QueryExtSrc1and2(true);
                if (SystemControl.ExternalSrcs[MTEnum.ExtSrcEnum.EXT1].IsOn &&
                    SystemControl.ExternalSrcs[MTEnum.ExtSrcEnum.EXT2].IsOn)

                    setFormEnable(true);
                else
              
              setFormEnable(false);
            }
        }
        /// <summary>
        /// The broadband break entry's own Enabled state is not changed here; only its label
        /// follows, and only while the entry is visible. formEnable is what decides later whether
        /// OK writes anything.
        /// </summary>
        private void setFormEnable(bool isEnable)
        {
                startFPE.Enabled = isEnable;
                stopFPE.Enabled = isEnable;

                RFMultiplierPE.Enabled = isEnable;
                RFDivisorPE.Enabled = isEnable;
                LOMultiplierPE.Enabled = isEnable;
                LODivisorPE.Enabled = isEnable;  
        
            formEnable = isEnable;

            if (bbBreakFreqPE.Visible)
            {
                bbBreakFreqLabel.Enabled = isEnable;
            }            
        }

        /// <summary>
        /// Order matters: updateStartF fires startFPE_ValueChanged, which copies the start value
        /// into the break entry when it is visible, and updateBBBreakFreq then overwrites that copy
        /// with the stored break frequency.
        /// </summary>
        private void updateLocalVariables()
        {
          updateStartF();
          updateStopF();
          RFMultiplierPE.Value  = (Decimal)TestSetControl.RFMult;
          RFDivisorPE.Value   = (Decimal)TestSetControl.RFDiv;
          LOMultiplierPE.Value = (Decimal)TestSetControl.LOMult;
          LODivisorPE.Value   = (Decimal)TestSetControl.LODiv;
          updateBBBreakFreq();
          updateBBBreakFreqEnable();
        }
        private void updateBBBreakFreqEnable()
        {
            if(TestSetControl.IsPanorama)
            {
                bbBreakFreqLabel.Visible = true;
                bbBreakFreqPE.Visible = true;
            }
            else
            {
                bbBreakFreqLabel.Visible = false;
                bbBreakFreqPE.Visible = false;
            }
        }
        private void updateStartF()
        {
            // Hz to GHz, e.g. 2.5e9 Hz shows as 2.5; with 9 decimal places the entry resolves to 1
            // Hz.
            startFPE.Value = Convert.ToDecimal(TestSetControl.BandStartFreq / 1e9);
        }
        private void updateStopF()
        {
            stopFPE.Value = Convert.ToDecimal(TestSetControl.BandStopFreq / 1e9);
        }
        private void updateBBBreakFreq()
        {
            bbBreakFreqPE.Value = Convert.ToDecimal(TestSetControl.BBBreakFreq / 1e9);
        }
        //------------------------button listener-------------------------
        private void okButton_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // GHz back to Hz, e.g. 1.25 becomes 1.25e9. The multiplier and divisor entries
                // have no decimal places, so the Int32 conversions receive whole numbers.
                Double startF = Convert.ToDouble(startFPE.Value) * 1e9;
                Double stopF = Convert.ToDouble(stopFPE.Value) * 1e9;
                int rfMult = Convert.ToInt32(RFMultiplierPE.Value);
                int rfDiv = Convert.ToInt32(RFDivisorPE.Value);
                int loMult = Convert.ToInt32(LOMultiplierPE.Value);
                int loDiv = Convert.ToInt32(LODivisorPE.Value);

                // When the sources were not both on, the values are read but discarded, and the
                // dialog still closes.
                if (formEnable)
                {
                    TestSetControl.SetAllEqns(startF,
                                              stopF,
                                              rfMult,
                                              rfDiv,
                                              loMult,
                                              loDiv);
                    Close();
                }
                else
                {
                    Close();
                }
            }
            catch (VNAArgumentException vaEx)
            {
                // SetAllEqns threw before Close, so the dialog stays open with the user's values
                // and they can correct them; any other exception is only logged.
                System.Windows.Forms.MessageBox.Show(vaEx.Message, 
                                                     "Genrange", 
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);

            }
            catch (Exception e1)
            {
                WriteErrorToEventLog(e1.Message);
            }
            finally
            {
                // Runs on every path, whether the write succeeded, was skipped or failed.
                SendCommit = true;
            }

        }

        /// <summary>
        /// This also fires on programmatic sets such as updateStartF, so while the break entry is
        /// visible it tracks every start change; stop changes never affect it.
        /// </summary>
        private void startFPE_ValueChanged(object sender, EventArgs e)
        {
            if (bbBreakFreqPE.Visible)
            {
                bbBreakFreqPE.Value = startFPE.Value;
            }
        }

        /// <summary>
        /// Only forwards to the base handler; every numeric entry is wired to it on Leave.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            base.numericEntries_Leave_Generic(sender, e);
        }

        /// <summary>
        /// Called by the external module setup menus before the dialog is shown: the title names
        /// the selected module. The equations are read from the active channel's test set on show.
        /// </summary>
        public void Initialize(bool isExtModule, string moduleName, MTEnum.ApplicationMeasurementEnum measurementType)
        {
            // Only the title is set here, e.g. a module named "A" gives "Modify Source Equation -
            // A"; an empty name or a non-module call gives the plain title.
            this.Text = (isExtModule && !string.IsNullOrEmpty(moduleName)) ? "Modify Source Equation - " + moduleName : "Modify Source Equation";
        }
    }
}
