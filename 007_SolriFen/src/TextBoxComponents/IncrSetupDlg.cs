/*
 * Lets the user choose one step value and, on Apply, writes it as both the small and the large
 * increment of the owning TextWRepeatSpinButton. The constructor seeds the numeric box from its
 * designer limits and copies the owner's prefix, type and label. The spin and leave handlers clear
 * the type and label, force whole-number display, then put both back. Cancel closes without
 * writing anything.
 */
using System;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TextBoxComponents
{
    public partial class IncrSetupDlg : BaseDialogControl
    {
        /// <summary>
        /// Set only by the one-argument constructor; SaveData writes the chosen step back through
        /// it.
        /// </summary>
        private TextWRepeatSpinButton parentRef;

        public IncrSetupDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the box at 1 with the designer range of 1 to 10000 and the owner's prefix. TMType
        /// and ParamLabel are copied from the owner after SetInitialValues, so the box shows the
        /// owner's units.
        /// </summary>
        public IncrSetupDlg(TextWRepeatSpinButton ParentRef)
        {
            InitializeComponent();
            parentRef = ParentRef;
            NumericTextBoxArgs ncArgs = new NumericTextBoxArgs();
            ncArgs.LargeIncrement = 1;
            ncArgs.SmallIncrement = 1;
            ncArgs.Minimum = largeIncrement.Minimum;
            ncArgs.Maximum = largeIncrement.Maximum;
            ncArgs.DecimalPlaces = largeIncrement.DecimalPlaces;
            ncArgs.NumericValue = 1;
            ncArgs.TerminatorPrefix = parentRef.upDownCtrl.TerminatorPrefix;
            ncArgs.TerminatorType = Terminator.TerminatorType.TM_NONE;
            ncArgs.IncrementUnits = Terminator.TerminatorPrefix.TP_Exa;
            largeIncrement.SetInitialValues(ncArgs);
            largeIncrement.TMType = parentRef.upDownCtrl.TMType;
            largeIncrement.ParamLabel = parentRef.upDownCtrl.ParamLabel;
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ApplyBtn_Click(object sender, EventArgs e)
        {
            SaveData();
            this.Close();
        }

        private void SaveData()
        {
            try
            {
                // Both increments get the same number, so entering 5 makes the owner step by 5 on
                // small and large clicks alike.
                parentRef.SmallIncrement = largeIncrement.Value;
                parentRef.LargeIncrement = largeIncrement.Value;
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Matches the whole unit string, so units that share a prefix map alike: "km" and "kHz"
        /// both give TP_Kilo. Any other string, including null, falls through the switch and
        /// returns TP_NONE.
        /// </summary>
        private Terminator.TerminatorPrefix
            decodeTerminator(string terminator)
        {
            Terminator.TerminatorPrefix value =
                Terminator.TerminatorPrefix.TP_NONE;

            switch (terminator)
            {
                case "GHz":
                    value = Terminator.TerminatorPrefix.TP_Giga;
                    break;
                case "MHz":
                    value =
                        Terminator.TerminatorPrefix.TP_Mega;
                    break;
                case "kHz":
                case "km":
                    value =
                        Terminator.TerminatorPrefix.TP_Kilo;
                    break;
                case "ms":
                case "mm":
                    value =
                        Terminator.TerminatorPrefix.TP_Milli;
                    break;
                case "us":
                case "um":
                    value =
                        Terminator.TerminatorPrefix.TP_Micro;
                    break;
                case "ns":
                    value =
                        Terminator.TerminatorPrefix.TP_Nano;
                    break;
                case "ps":
                    value =
                        Terminator.TerminatorPrefix.TP_Pico;
                    break;
                case "cm":
                    value =
                        Terminator.TerminatorPrefix.TP_Centi;
                    break;
            }

            return value;
        }

        /// <summary>
        /// Wraps the step so it is made on a bare whole number. The type and label are saved and
        /// cleared, and the value is cast to int, which truncates 3.7 to 3. Decimals are set to
        /// zero before LargeButtonClick steps in the given mode. Type and label are then restored.
        /// </summary>
        private void largeSpinBtn_SpinBtnClicked(
            GUIEnum.IncrementMode mtIncrementMode)
        {
            Terminator.TerminatorType tempTMType = 
                largeIncrement.TMType;
            string tempParamLabel = largeIncrement.ParamLabel;

            largeIncrement.TMType = 
                Terminator.TerminatorType.TM_NONE;
            largeIncrement.ParamLabel = "";
            largeIncrement.Value = (int) largeIncrement.Value;
            largeIncrement.DecimalPlaces = 0;
            largeIncrement.LargeButtonClick(mtIncrementMode);

            largeIncrement.TMType = tempTMType;
            largeIncrement.ParamLabel = tempParamLabel;
        }

        /// <summary>
        /// Uses the same save, clear and restore wrapper as the spin handler. Here the prefix is
        /// reassigned and decimals are zeroed, but the value is not truncated.
        /// </summary>
        private void largeIncrement_Leave(object sender, EventArgs e)
        {
            Terminator.TerminatorType tempTMType =
                largeIncrement.TMType;
            string tempParamLabel = largeIncrement.ParamLabel;

            largeIncrement.TMType =
                Terminator.TerminatorType.TM_NONE;
            largeIncrement.ParamLabel = "";
            largeIncrement.TerminatorPrefix =
                largeIncrement.TerminatorPrefix;
            largeIncrement.DecimalPlaces = 0;

            largeIncrement.TMType = tempTMType;
            largeIncrement.ParamLabel = tempParamLabel;
        }
    }
}
