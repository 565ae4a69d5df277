/*
 * Keeps a pulse measurement mode in step with three radio buttons and shows either a single delay
 * box or a start/stop delay range to match. Checking a radio button runs
 * measurementModeSel_CheckedChanged, which assigns Mode; the Mode setter calls SetMode, and
 * SetMode can check a radio button itself, which raises CheckedChanged again. The
 * insideModCheckedChanged flag stops that nested call from acting. When a numeric box gets focus,
 * it is stored as the active box and NumericItemClicked is raised.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    public partial class PulseMeasurementSetup : UserControl
    {
        /// <summary>
        /// Has the same signature as textBoxNumeric_TextChanged, so BeginInvoke can post that
        /// handler back onto the UI thread.
        /// </summary>
        private delegate void textBoxNumericTextChangedInvoke(object sender, EventArgs e);

        /// <summary>
        /// Starts as Pulse_Profile even though no radio button is checked at construction.
        /// </summary>
        MTEnum.PulseMode mode = MTEnum.PulseMode.Pulse_Profile;
  
        /// <summary>
        /// The setter calls SetMode only when the value differs. For example, choosing Profile
        /// while mode is still its initial Pulse_Profile leaves panel visibility as the designer
        /// set it.
        /// </summary>
        private MTEnum.PulseMode Mode
        {
            set
            {
                if (!mode.Equals(value))
                {
                    mode = value;
                    SetMode(value);
                }
            }
            get
            {
                return mode;
            }
        }

        /// <summary>
        /// Set for the length of the mode handler. A radio button checked by SetMode re-enters that
        /// handler, which then returns without acting.
        /// </summary>
        bool insideModCheckedChanged = false;

        /// <summary>
        /// While true, the TextChanged handler skips its switch on the box name.
        /// </summary>
        bool doNotUpdateMT = false;

        public PulseMeasurementSetup()
        {            
            InitializeComponent();            
        }

        /// <summary>
        /// Both delay panels fill the same area, so each case makes exactly one visible.
        /// Point_In_Pulse shows the single delay box, and the other two modes show the start/stop
        /// range.
        /// </summary>
        void SetMode(MTEnum.PulseMode mode)
        {
            switch (mode)
            {
                case MTEnum.PulseMode.Pulse_Profile:
                    if (!profileSel.Checked) { profileSel.Checked = true;}
                    delayOnlyPanel.Visible = false;
                    delayRangePanel.Visible = true;
                    break;
                case MTEnum.PulseMode.Point_In_Pulse:
                    if (!pointInPulseSel.Checked) { pointInPulseSel.Checked = true; }
                    delayOnlyPanel.Visible = true;
                    delayRangePanel.Visible = false;
                    break;
                case MTEnum.PulseMode.Pulse_to_Pulse:
                    if (!pulseToPulseSel.Checked) { pulseToPulseSel.Checked = true; }
                    delayOnlyPanel.Visible = false;
                    delayRangePanel.Visible = true;
                    break;
            }
        }

        private void measurementModeSel_CheckedChanged(object sender, EventArgs e)
        {
            // Starts from the current mode, so a name that matches no case assigns the mode
            // unchanged.
            MTEnum.PulseMode m = Mode;

            if (!insideModCheckedChanged)
            {
                insideModCheckedChanged = true;
                RadioButton rb = (RadioButton)sender;
                // Unchecking the previous button also raises CheckedChanged. That call sees
                // Checked false and changes nothing.
                if (rb.Checked)
                {
                    switch (rb.Name)
                    {
                        case "pulseToPulseSel":
                            if (pulseToPulseSel.Checked) { m =MTEnum.PulseMode.Pulse_to_Pulse; }
                            break;
                        case "profileSel":
                            if (profileSel.Checked) { m =(MTEnum.PulseMode.Pulse_Profile); }
                            break;
                        case "pointInPulseSel":
                            if (pointInPulseSel.Checked) {m = MTEnum.PulseMode.Point_In_Pulse;}
                            break;
                    }
                    Mode = m;
                }
                insideModCheckedChanged = false;
            }
        }

        private void textBoxNumeric_TextChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Posts asynchronously and returns; the handler runs again on the UI thread, where
                // InvokeRequired is false.
                this.BeginInvoke(new textBoxNumericTextChangedInvoke(textBoxNumeric_TextChanged), new Object[] { sender, e });
            }
            else
            {
                decimal val = ((TextBoxNumeric)sender).DecimalVal;
                try
                {
                    if (!doNotUpdateMT)
                    {
                        switch (((TextBoxNumeric)sender).Name)                        
                        {
                            case "numberOfPointsOrPulsesPE":
                                break;
                            case "startDelayPE":
                                break;
                            case "stopDelayPE":
                                break;
                            case "delayOnlyPE":
                                break;
                            case "measurementWidthPE":
                                break;
                        }
                    }
                }
                catch (Exception) { }
                finally { }
            }
        }
        
        /// <summary>
        /// The numeric box that last received focus; null until the first Enter.
        /// </summary>
        TextBoxNumeric mActiveTextBox = null;

        public TextBoxNumeric MActiveTextBox
        {
            get { return mActiveTextBox; }
        }

        private void textBoxNumeric_Enter(object sender, EventArgs e)
        {
            try
            {
                mActiveTextBox = (TextBoxNumeric)sender;
                if (NumericItemClicked != null)
                {
                    // Passes null as EventArgs. An exception from any subscriber is caught below
                    // and dropped.
                    NumericItemClicked.Invoke(sender, null);
                }
            }
            catch (Exception) { }
        }
    
        public event EventHandler     NumericItemClicked;

        public void Subscribe(bool subscribe)

        {
            if (subscribe)
            {
            }
            else
            {
            }
        }
        
        
    }
}
