/*
 * Shows the CW and effective power for a mixer port in two framed panels, one for the normal range
 * and one for frequencies above a break point. SetupAnnotations reads a signal setup and the
 * owning mixer dialog, fills the label texts from the dialog's power formatting and
 * effective-power calculations, and then chooses which panels and lines stay visible. The smaller
 * show methods all start from SetVisible(true) and then hide parts, so the last one called decides
 * what is shown.
 */
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using static AC_MiddleTierPublic.Utilities.Terminator;

namespace SolriFen.TablesDialogsComponents.DialogItems {
    public partial class MixerPowerLabel : UserControl {
        public MixerPowerLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting the visibiliy of the Mixer Power Label
        /// </summary>
        ///
        public void SetVisible( bool visible )
        {
            // This hides or shows the control itself as well as every child, so a later
            // SetVisible(true) is needed before any single panel can appear. That is why the other
            // show methods begin with it.
            Visible = visible;
            PowerPanelVisible = visible;
            PowerValueVisible = visible;
            EffectivePowerValueVisible = visible;

            PowerWithoutAttenPanelVisible = visible;
            PowerValueWithoutAttenVisible = visible;
            EffectivePowerWithoutAttenValueVisible = visible;
        }

        public void SetOnlyPowerWithoutAttenPanelToVisible()
        {
            // Order matters: show everything first, then hide the normal-range panel; swapping the
            // steps would show it again.
            SetVisible( true );
            PowerPanelVisible = false;
        }

        public void SetOnlyPowerPanelToVisible()
        {
            SetVisible( true );
            PowerWithoutAttenPanelVisible = false;
        }

        /// <summary>
        /// Leaves only the normal-range panel with its CW power line; the effective-power line and
        /// the above-break-point panel are hidden.
        /// </summary>
        public void OnlyShowPowerLabel()
        {
            SetOnlyPowerPanelToVisible();
            EffectivePowerValueVisible = false; 
        }

        ///<summary>
        /// Dynamically update the text in the Power Annotation
        ///</summary>
        public void UpdatePowerWithoutAttenGroupLabel(int CondorBreakPoint)
        {
            // For a break point of 54 this produces "Power(>54 GHz)". Only the group box title
            // changes, not the value labels.
            PowerWithoutAttenGroupBox.Text = "Power(>" + CondorBreakPoint.ToString() + " GHz)";
        }

        ///
        /// Properties
        ///

        public bool PowerPanelVisible {
            // The WinForms Visible getter reports false while any parent is hidden, so this can
            // read false right after being set true if the control itself is hidden.
            get { return PowerGroupBox.Visible; }
            set { PowerGroupBox.Visible = value; }
        }

        public bool PowerWithoutAttenPanelVisible {
            get { return PowerWithoutAttenGroupBox.Visible; }
            set { PowerWithoutAttenGroupBox.Visible = value; }
        }

        public bool PowerValueVisible {
            get { return PowerLabel.Visible; }
            set { PowerLabel.Visible = value; }
        }

        public bool EffectivePowerValueVisible
        {
            get { return EffectivePwrLabel.Visible; }
            set { EffectivePwrLabel.Visible = value; }
        }

        public string PowerValue {
            get { return PowerLabel.Text; }
            set { PowerLabel.Text = value; }
        }

        public string EffectivePowerValue
        {
            get { return EffectivePwrLabel.Text; }
            set { EffectivePwrLabel.Text = value; }
        }

        public string PowerValueWithoutAtten
        {
            get { return PowerWithoutAttenLabel.Text; }
            set { PowerWithoutAttenLabel.Text = value; }
        }

        public string EffectivePowerValueWithoutAtten
        {
            get { return EffPwrWithoutAttenLabel.Text; }
            set { EffPwrWithoutAttenLabel.Text = value; }
        }

        public bool PowerValueWithoutAttenVisible {
            get { return PowerWithoutAttenLabel.Visible; }
            set { PowerWithoutAttenLabel.Visible = value; }
        }

        public bool EffectivePowerWithoutAttenValueVisible
        {
            get { return EffPwrWithoutAttenLabel.Visible; }
            set { EffPwrWithoutAttenLabel.Visible = value; }
        }

        public void SetupAnnotations(IMixerSignalSetup signal, MixerBaseDlg mixerBased)
        {
            bool isContainsModBB = false;
            // This is evaluated before the output-port check, so the dialog is queried even for
            // the output port.
            bool isRMMLO = mixerBased.IsExternalSrcPort(signal.Port);

            // The output port gets no annotation. The whole control is hidden and no text is
            // updated, so the labels keep their earlier texts.
            if (signal.Port == MixerPortSelection.OutputPort)
            {
                SetVisible(false);
                return;
            }

            SetVisible(true);
            PowerLabel.Text = mixerBased.GetPwrString(signal.CwPower, TerminatorType.Watts );
            EffectivePwrLabel.Text = "Eff. Pwr: " + mixerBased.GetPwrString(mixerBased.GetEffectivePortPowerWithoutPwrCal(signal.Port, signal.CwPower), TerminatorType.Watts);

            PowerLabel.Visible = true;
            EffectivePwrLabel.Visible = !isRMMLO;//True for none-RMM devices

            // The range call always runs because it sits left of &&. Its return value chooses the
            // branch, and its ref output isContainsModBB chooses the layout inside it. If the flag
            // is false, both panels show every line; if it is true, only the above-break-point
            // panel shows. Otherwise only the normal-range panel with its CW line shows.
            if (mixerBased.IfContainsModBB(ref isContainsModBB, signal.StartFreq, signal.StopFreq) && !isRMMLO)
            {

                // The above-break-point texts use the separate CwPowerAboveCondorBreakPoint, plus
                // the current app's sweep type and channel number for the effective value.
                PowerValueWithoutAtten = mixerBased.GetPwrString(signal.CwPowerAboveCondorBreakPoint, TerminatorType.Watts);
                EffectivePowerValueWithoutAtten = "Eff. Pwr: " + mixerBased.GetPwrString(mixerBased.GetEffectiveSinglePortPowerAbove54G(signal.Port, signal.CwPowerAboveCondorBreakPoint,mixerBased.CurrentApp.SweepType,mixerBased.CurrentApp.ChannelNumber), TerminatorType.Watts);
                if (isContainsModBB)
                {
                    SetOnlyPowerWithoutAttenPanelToVisible();
                }
                else
                {
                    SetVisible(true);
                }
            }
            else
            {
                OnlyShowPowerLabel();
            }

            
        }
    }
}
