/*
 * Declares mixer power-sweep controls: a power label, a mode radio button, and two sets of start,
 * stop and CW numeric boxes, the second set named Condor.
 */
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.DialogItems;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IMixerPowerSweepItems
    {
        MixerPowerLabel PowerLabel { get; set; }
        NumericUpDown StartPowerVal { get; set; }
        NumericUpDown StopPowerVal { get; set; }
        NumericUpDown CwPowerVal { get; set; }

        NumericUpDown StartPowerCondorVal { get; set; }
        NumericUpDown StopPowerCondorVal { get; set; }
        NumericUpDown CwPowerCondorVal { get; set; }
        RadioButton ModeSelection { get; set; }

        /// <summary>
        /// Both assign methods take three boxes in start, stop, CW order; the Condor variant fills
        /// the second set.
        /// </summary>
        void AssignNumericItems(NumericUpDown startVal, NumericUpDown stopVal, NumericUpDown cwVal);
        void AssignNumericItemsCondor(NumericUpDown startVal, NumericUpDown stopVal, NumericUpDown cwVal);

        void SetAllNumericValToZero();
    }
}
