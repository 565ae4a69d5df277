/*
 * Lets the user turn eight backplane trigger lines on or off with check boxes, then writes the
 * choice back into a dictionary of trigger objects supplied by the caller. Both constructors build
 * TriggerLineCheckBox, which pairs each value from TRIGLINE_LINE_0 to TRIGLINE_LINE_7 with its
 * check box. The second constructor also keeps the caller's dictionary and copies each IsEnable
 * into the matching box. Select All and De-Select All change only the boxes. Apply copies every
 * box back into IsEnable, while Cancel closes without writing, and both then drop the two
 * dictionaries.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class BackPlaneTriggerLines : Form
    {
        /// <summary>
        /// Holds the caller's own dictionary, not a copy, so writes made by Apply reach the caller
        /// through the same trigger objects. It is null when the default constructor was used.
        /// </summary>
        private IDictionary<MTEnum.BackPlaneTriggerLines, IBackPlaneTriggers> mtTriggerLines = null;
        private IDictionary<MTEnum.BackPlaneTriggerLines, CheckBox> triggerLineCheckBox;
        private IDictionary<MTEnum.BackPlaneTriggerLines, CheckBox> TriggerLineCheckBox
        {
            get { return triggerLineCheckBox; }
            set { triggerLineCheckBox = value; }
        }

        private IDictionary<MTEnum.BackPlaneTriggerLines, IBackPlaneTriggers> MtTriggerLines
        {
            get { return mtTriggerLines; }
            set { mtTriggerLines = value; }
        }

        /// <summary>
        /// A default constructor
        /// </summary>
        public BackPlaneTriggerLines()
        {
            InitializeComponent();
            // Apply and the second constructor use this mapping to go from an enum value to its
            // check box.
            TriggerLineCheckBox = new Dictionary<MTEnum.BackPlaneTriggerLines, CheckBox>();
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_0, line0);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_1, line1);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_2, line2);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_3, line3);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_4, line4);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_5, line5);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_6, line6);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_7, line7);
        }

        public BackPlaneTriggerLines(IDictionary<MTEnum.BackPlaneTriggerLines, IBackPlaneTriggers> mtBackPlaneTriggers)
        {
            InitializeComponent();
            TriggerLineCheckBox = new Dictionary<MTEnum.BackPlaneTriggerLines, CheckBox>();
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_0, line0);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_1, line1);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_2, line2);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_3, line3);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_4, line4);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_5, line5);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_6, line6);
            TriggerLineCheckBox.Add(MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_7, line7);

            // A null argument leaves all eight boxes unchecked and makes Apply write nothing.
            MtTriggerLines = mtBackPlaneTriggers;
            if (MtTriggerLines != null)
            {
                // Steps i through the enum by casting it to int. This needs the eight line values
                // to be consecutive, and each of them must be a key in the caller's dictionary, or
                // the indexer throws.
                for (MTEnum.BackPlaneTriggerLines i = MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_0; (int)i <= (int)MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_7; i++)
                {
                    TriggerLineCheckBox[i].Checked = MtTriggerLines[i].IsEnable;
                }
            }
        }

        /// <summary>
        /// Changes only the check boxes; the trigger objects are not touched until Apply.
        /// </summary>
        private void handleSelectAll(bool val)
        {
            line0.Checked = val;
            line1.Checked = val;
            line2.Checked = val;
            line3.Checked = val;
            line4.Checked = val;
            line5.Checked = val;
            line6.Checked = val;
            line7.Checked = val;
        }

        private void selectAllLines_Click(object sender, EventArgs e)
        {
            handleSelectAll(true);
        }

        private void deselectAllBtn_Click(object sender, EventArgs e)
        {
            handleSelectAll(false);
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written back, so the caller's IsEnable values stay as they were when
                // the dialog opened.
                MtTriggerLines = null;
                TriggerLineCheckBox = null;
                Close();
            }
            catch (Exception exc)
            {
            }
        }

        private void doneBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (MtTriggerLines != null)
                {
                    for (MTEnum.BackPlaneTriggerLines i = MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_0; (int)i <= (int)MTEnum.BackPlaneTriggerLines.TRIGLINE_LINE_7; i++)
                    {
                        MtTriggerLines[i].IsEnable = TriggerLineCheckBox[i].Checked;
                    }
                }
                // With both references cleared, a later Apply on this same form instance skips the
                // loop and writes nothing.
                MtTriggerLines = null;
                TriggerLineCheckBox = null;
                Close();
            }
            catch (Exception exc)
            {
            }
        }
    }
}
