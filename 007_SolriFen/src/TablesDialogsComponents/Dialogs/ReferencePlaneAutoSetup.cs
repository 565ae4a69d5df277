/*
 * Edits the automatic reference plane settings: the constructor copies an IReferencePlaneSetup's
 * exponent, mismatch flag, reference frequency and loss into the controls, and the public
 * properties read them back after HelperClass rounding. Setters marshal onto the control's thread
 * through Invoke when needed, so they can be called from a worker thread. OK and Cancel both just
 * close the form, and only the DialogResult the designer gave each button tells them apart.
 */
using System;
using System.Windows.Forms;
using SolriFen.Globals;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ReferencePlaneAutoSetup : Form
    {
        #region Private Members
        IReferencePlaneSetup referencePlaneSetup = null;
        
        #endregion

        #region Public Properties
        IReferencePlaneSetup ReferencePlaneSetup
        {
            get { return referencePlaneSetup; }
            set { referencePlaneSetup = value; }
        }

        /// <summary>
        /// True whenever the OFF button is unchecked; the two radio buttons share a group box, so
        /// checking one clears the other.
        /// </summary>
        public bool SuppressMismatch
        {
            get { 
                    if (MismatchSuppressionOffRadioBtn.Checked)     
                        return false;
                    else
                        return true;
                }
            set 
            {
                if (value)
                    MismatchSuppressionOnRadioBtn.Checked = true;
                else
                    MismatchSuppressionOffRadioBtn.Checked = true;
            
            }
        }
        void UpdateNumericUpDownText(NumericUpDown item, double val )
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to Maximum,
            // which is -1000 to 1000 for loss and 0.01 to 10 for the exponent.
            item.Value = Convert.ToDecimal(val);
        }

        void UpdateNumericUpDownText(NumericUpDown item, float val)
        {
            item.Value = Convert.ToDecimal(val);
        }

        public double LossVal
        {   get 
            {
                HelperClass.PerformNeededRounding(FrequencyDependentLossPE);
                return Convert.ToDouble(FrequencyDependentLossPE.Value);   
            }
            set
            {
                // Invoke blocks until the UI thread has run the update, so the setter returns only
                // after the control holds the new value.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate() { UpdateNumericUpDownText(FrequencyDependentLossPE, value); }));
                else
                    UpdateNumericUpDownText(FrequencyDependentLossPE, value);

            }
        }

        public float ExponentVal
        {
            get
            {
                HelperClass.PerformNeededRounding(ExponentPE);
                return Convert.ToSingle(ExponentPE.Value); 
            }
            set
            {
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate() { UpdateNumericUpDownText(ExponentPE, value); }));
                else
                    UpdateNumericUpDownText(ExponentPE, value);
            }
        }

        void UpdateReferenceFrequencyText(NumericUpDown item, double val)
        {
            // The box shows GHz while callers use Hz, so 2.5e9 Hz is shown as 2.5 and the getter
            // multiplies back by 1e9.
            item.Value = Convert.ToDecimal(val/1e9);
        }

        public double ReferenceFrequencyInHz
        {
            get 
            {
                HelperClass.PerformNeededRounding(FrequencyDependentRefFreqPE);
                return Convert.ToDouble(FrequencyDependentRefFreqPE.Value) * 1e9;
            }
            set
            {
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(delegate() { UpdateReferenceFrequencyText(FrequencyDependentRefFreqPE, value); }));
                else
                    UpdateReferenceFrequencyText(FrequencyDependentRefFreqPE, value);
            }
        }
        #endregion

        #region Public Methods
        public ReferencePlaneAutoSetup(IReferencePlaneSetup setup, string title)
        {
            // Must run before the property setters below, which write to the controls it creates;
            // the title then replaces the designer's caption.
            InitializeComponent();
            Text = title;
            ExponentVal = setup.ExponentVal;
            SuppressMismatch = setup.SuppressMismatch;
            ReferenceFrequencyInHz = setup.FreqDependentRefFrequency;
            LossVal = setup.FreqDependentRefLoss;

        }
        
        #endregion

        #region Private Methods
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion


    }
}
