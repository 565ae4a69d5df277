/*
 * Extends the SSS waveguide dialog with a choice of one of three offset shorts. The choice is kept
 * in shortType and exposed through ShortType. InitializeThisForm shows it in the radio buttons,
 * and one shared CheckedChanged handler copies any user change back into the field.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This is the Dialogbox to define specific waveguide type parameters.
    /// </summary>
    public partial class UserDefineWaveguideMSSSDlg : UserDefineWaveguideSSSDlg
    {
        /// <summary>
        /// Defaults to short 1, so a dialog whose ShortType is never set shows Offset Short 1 once
        /// InitializeThisForm runs.
        /// </summary>
        private MTEnum.OffsetShortType shortType = MTEnum.OffsetShortType.Offset_Short_1;
        /// <summary>
        /// Constructor
        /// </summary>
        public UserDefineWaveguideMSSSDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Get and set the selected offset short type.
        /// </summary>
        public MTEnum.OffsetShortType ShortType
        {
            get
            {
                return shortType;
            }
            // Only stores the field; the radio buttons show the new value only the next time
            // InitializeThisForm runs.
            set
            {
                shortType = value;
            }
        }

        private void SelectAppropriateShortType(MTEnum.OffsetShortType value)
        {
            switch (value)
            {
                case MTEnum.OffsetShortType.Offset_Short_1:
                    OffsetShort1Sel.Checked = true;
                    break;
                case MTEnum.OffsetShortType.Offset_Short_2:
                    OffsetShort2Sel.Checked = true;
                    break;
                case MTEnum.OffsetShortType.Offset_Short_3:
                    OffsetShort3Sel.Checked = true;
                    break;
                // Any other enum value leaves the radio buttons as they are.
                default:
                    break;
            }
        }
        protected override void InitializeThisForm()
        {
            base.InitializeThisForm();
            // Checking a button raises CheckedChanged, which writes the same value back into
            // shortType.
            SelectAppropriateShortType(shortType);
        }

        private void OffsetShortSel_CheckedChanged(object sender, EventArgs e)
        {
            // Buttons are tested in order 1, 2, 3; when neither 1 nor 2 is checked the result is
            // Short_3, without reading OffsetShort3Sel.
            if (OffsetShort1Sel.Checked)
            {
                shortType = MTEnum.OffsetShortType.Offset_Short_1;
            }
            else if (OffsetShort2Sel.Checked)
            {
                shortType = MTEnum.OffsetShortType.Offset_Short_2;
            }
            else
            {
                shortType = MTEnum.OffsetShortType.Offset_Short_3;
            }
        }
    }
}
