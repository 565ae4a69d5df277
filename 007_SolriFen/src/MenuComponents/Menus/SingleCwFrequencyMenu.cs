/*
 * Keeps two menu items in step with the CW settings of the current app's linear sweep. When the
 * menu subscribes, it first checks that a CW-mode calibration is active. If one is, it attaches
 * the sweep's CW frequency and point-count events and loads the current values; if not, it
 * switches to LinLogFrequencyMenu. Incoming events copy the new value into the matching item and
 * refresh the text. A user edit of the point count is written back to the sweep. The
 * subscribeEvent flag records whether handlers were attached, so unsubscribing removes only what
 * was added.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Frequency menu of a channel whose calibration was made in CW mode: the frequency is the
    /// calibration's CW frequency and is shown only; the number of CW points can be set. The other
    /// frequency menus open this one while such a calibration is on, and it hands back to
    /// LinLogFrequencyMenu once the calibration is off or no longer in CW mode.
    /// </summary>
    public class SingleCwFrequencyMenu : BaseMenuControl
    {
        private NumericRMenuItem cwFreqLO;
        private ToolStripSeparator cwFreqLOSeparator;
        private NumericRMenuItem dataPointPE;
        private ToolStripSeparator dataPointPESeparator;

        /// <summary>
        /// True only between a subscribe that passed the calibration check and the next
        /// unsubscribe, so a menu that redirected never detaches handlers it never attached.
        /// </summary>
        bool subscribeEvent = false;

        private System.ComponentModel.IContainer components = null;

        public SingleCwFrequencyMenu()
        {
            InitializeComponent();
            // Nothing in this class re-enables the item, so the frequency stays read-only for the
            // menu's life.
            cwFreqLO.Enabled = false;
        }

        private bool IsSingleCwCal
        {
            // The && short-circuits, so ExistingCal is read only when CalStatus is true.
            get { return TrApp.RFCalibrator.CalStatus && TrApp.RFCalibrator.ExistingCal.CwMode; }
        }

        protected override void updateLocalVariables()
        {
            cwFreqLO.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;
            dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.NumPoints;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (IsSingleCwCal)
                {
                    CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent += new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
                    CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);
                    // Values are loaded after the handlers are attached, so any later change
                    // raised by the sweep also reaches the items.
                    updateLocalVariables();
                    subscribeEvent = true;
                }
                else
                {
                    changeMenu("LinLogFrequencyMenu");
                }
            }
            else if (subscribeEvent)
            {
                // A fresh delegate still removes the earlier one, because delegate equality
                // compares target and method.
                CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent -= new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
                CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);
                subscribeEvent = false;
            }
        }

        void CwMode_CwFrequencyEvent(object sender, ThreeParamEventArgs<double> e)
        {
            cwFreqLO.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        void CwMode_CwNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
        {
            dataPointPE.DNumericVal = e.ParamValue;
            UpdateTextBox();
        }

        private void dataPointPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A failed cast, conversion or setter is caught, printed to the console and
                // swallowed, so the sweep keeps its previous point count.
                NumericItemEvent eventNumeric = (NumericItemEvent)e;
                CurrentApp.LinearFrequencySweep.CwMode.NumPoints = Convert.ToInt32(eventNumeric.NumericVal);
            }
            catch (Exception exc)
            {
                System.Console.WriteLine(exc.Message);
            }
            finally
            {
                // Runs even when the write failed, so a commit is requested after every edit
                // attempt.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.cwFreqLO = new NumericRMenuItem();
            this.cwFreqLOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dataPointPE = new NumericRMenuItem();
            this.dataPointPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Frequency";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cwFreqLO,
            this.cwFreqLOSeparator,
            this.dataPointPE,
            this.dataPointPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 140);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // cwFreqLO
            // 
            this.cwFreqLO.AutoSize = false;
            this.cwFreqLO.Name = "cwFreqLO";
            this.cwFreqLO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cwFreqLO.ParamLabel = "CW Frequency";
            this.cwFreqLO.Size = new System.Drawing.Size(198, 58);
            this.cwFreqLO.Text = "CW Frequency";
            this.cwFreqLO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.cwFreqLO.DecimalPlaces = 9;
            this.cwFreqLO.DecimalPlacesStr = "N9";
            this.cwFreqLO.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Giga;
            this.cwFreqLO.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.FreqUnit;
            // 
            // cwFreqLOSeparator
            // 
            this.cwFreqLOSeparator.Name = "cwFreqLOSeparator";
            this.cwFreqLOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // dataPointPE
            // 
            this.dataPointPE.AutoSize = false;
            this.dataPointPE.Name = "dataPointPE";
            this.dataPointPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.dataPointPE.ParamLabel = "# of Points";
            this.dataPointPE.Size = new System.Drawing.Size(198, 58);
            this.dataPointPE.Text = "# of Points";
            this.dataPointPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.dataPointPE.DecimalPlaces = 0;
            this.dataPointPE.DecimalPlacesStr = "N0";
            this.dataPointPE.MinimumVal = 1;
            this.dataPointPE.MaximumVal = 100000;
            this.dataPointPE.SmallIncrement = 1;
            this.dataPointPE.LargeIncrement = 10;
            this.dataPointPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.dataPointPE.NumericValueChanged += new System.EventHandler(this.dataPointPE_NumericValueChanged);
            // 
            // dataPointPESeparator
            // 
            this.dataPointPESeparator.Name = "dataPointPESeparator";
            this.dataPointPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // SingleCwFrequencyMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SingleCwFrequencyMenu";
            this.Name = "SingleCwFrequencyMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Frequency";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
