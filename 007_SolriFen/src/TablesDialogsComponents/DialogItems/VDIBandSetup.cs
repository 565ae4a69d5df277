/*
 * Wraps one band's setup controls and exposes their state as typed properties. A master checkbox,
 * also the group header, turns the inner panel of settings on and off. The delay and VCO
 * over-range boxes hold values in ms and MHz and are converted to MKS units when read.
 */
using System;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
    public partial class VDIBandSetup : UserControl
    {
        public VDIBandSetup()
        {
            InitializeComponent();
        }

        public string Title { get { return vdiEnabledBand.Text; } set { vdiEnabledBand.Text = value; } }
        /// <summary>
        /// Setting this raises CheckedChanged only when the value actually changes, which then
        /// updates the panel.
        /// </summary>
        public bool EnableBand { get { return vdiEnabledBand.Checked; } set { vdiEnabledBand.Checked = value; } }
         public bool CommonOffsetMode { get { return vdiEnabledCommonOffset.Checked; } set { vdiEnabledCommonOffset.Checked = value; } }
        public bool RcvrOn { get { return vdiEnabledRcvrBand.Checked; } set { vdiEnabledRcvrBand.Checked = value; } }
        public bool SrcOn { get { return vdiEnabledSrcBand.Checked; } set { vdiEnabledSrcBand.Checked = value; } }
        public bool DelayOn { get { return vdiEnabledDelayBand.Checked; } set { vdiEnabledDelayBand.Checked = value; } }
        /// <summary>
        /// DelayVal below gives the raw millisecond value instead.
        /// </summary>
        public float DelayInSec { get { return (float)UnitConversion.ConvertToMKSUnit(Convert.ToDouble(vdiDelayValPEBand.Value),
                                                    Terminator.TerminatorType.Time, Terminator.TerminatorPrefix.Milli); } }
        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for values outside 0 to 10000.
        /// </summary>
        public decimal DelayVal { get { return vdiDelayValPEBand.Value; } set { vdiDelayValPEBand.Value = value; } }
        public double VCOOverrangeInHz { get { return UnitConversion.ConvertToMKSUnit(Convert.ToDouble(VdiVCOOverangePE.Value),
                                                        Terminator.TerminatorType.Freq, Terminator.TerminatorPrefix.Mega); } }
        public decimal VCOOverangePE { get { return VdiVCOOverangePE.Value; } set { VdiVCOOverangePE.Value = value; } }
        /// <summary>
        /// The panel starts disabled in the designer, so this keeps it matching the master
        /// checkbox.
        /// </summary>
        private void modBBEnabledBand_CheckedChanged(object sender, EventArgs e)
        {
            if (vdiEnabledBand.Checked)
            {
                vdiBandPanel.Enabled = true;
            }
            else
            {
                vdiBandPanel.Enabled = false;
            }
        }
        public bool IsDisplay { get { return Visible; } set { Visible = value; } }
        /// <summary>
        /// Returns RF whenever IF is unchecked, even if neither radio is checked; setting any value
        /// other than IF selects RF.
        /// </summary>
        public SourceLeveling SourceLeveling { get { if (vdiIFBand.Checked) return SourceLeveling.IF; else return SourceLeveling.RF; } set { if (value == SourceLeveling.IF) { vdiIFBand.Checked = true; } else { vdiRFBand.Checked = true; } } }
    }
}
