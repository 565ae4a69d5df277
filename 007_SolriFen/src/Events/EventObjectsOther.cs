/*
 * Provides the remaining event-argument carriers used by the GUI: a dialog name to switch to,
 * front-panel key presses and knob turns, generic close and return button payloads, numeric entry
 * values with terminator prefix and increment mode, numeric text box edits, and the current option
 * selection. Each class stores what its constructor receives and exposes it through settable
 * properties. The knob argument derives its key from the direction, and the numeric event converts
 * between decimal storage and a double view.
 */
using System;

namespace SolriFen.Events
{
    /// <summary>
    /// Carries the name of the dialog to change to. BaseDialogControl.changeDialog_Click builds one
    /// from SubDialogName.
    /// </summary>
    class DialogEventArg : EventArgs
    {
        private string dialogName;

        public string DialogName
        {
            get { return dialogName; }
            set { dialogName = value; }
        }

        public DialogEventArg(string name)
        {
            DialogName = name;
        }
    }

    public class FrontPanelKeyEventArg : EventArgs
    {
        private GUIEnum.FrontPanelKeys key;

        public GUIEnum.FrontPanelKeys Key
        {
            get { return key; }
            set { key = value; }
        }
        public FrontPanelKeyEventArg(GUIEnum.FrontPanelKeys name)
        {
            Key = name;
        }
    }

    public class FrontPanelKnobEventArg : EventArgs
    {
        private SolriFen.GUIEnum.KnobDirectionEnum direction;
        private GUIEnum.FrontPanelKeys key;
        /// <summary>
        /// Stays Speed1 when the single-argument constructor is used.
        /// </summary>
        private KnobSpeed m_eKnobSpeed = KnobSpeed.Speed1;

        public GUIEnum.FrontPanelKeys Key
        {
            get { return key; }
            set { key = value; }
        }
        public SolriFen.GUIEnum.KnobDirectionEnum Direction
        {
            get { return direction; }
            set { direction = value; }
        }
        public KnobSpeed KnobSpeedProperty
        {
            get { return m_eKnobSpeed; }
            set { m_eKnobSpeed = value; }
        }

        /// <summary>
        /// Key is derived from direction. Select means the knob itself was pressed, so Key becomes
        /// Knob; any other direction leaves Key as None.
        /// </summary>
        public FrontPanelKnobEventArg(SolriFen.GUIEnum.KnobDirectionEnum dir)
        {
            direction = dir;
            key = GUIEnum.FrontPanelKeys.None;

            if (dir == GUIEnum.KnobDirectionEnum.Select)
            {
                key = GUIEnum.FrontPanelKeys.Knob;
            }
        }

        /// <summary>
        /// Uses the same key rule as the one-argument constructor, plus an explicit knob speed.
        /// </summary>
        public FrontPanelKnobEventArg(SolriFen.GUIEnum.KnobDirectionEnum dir, KnobSpeed knobspeed)
        {
            direction = dir;
            m_eKnobSpeed = knobspeed;
            key = GUIEnum.FrontPanelKeys.None;

            if (dir == GUIEnum.KnobDirectionEnum.Select)
            {
                key = GUIEnum.FrontPanelKeys.Knob;
            }

        }

    }

    /// <summary>
    /// Holds one value of any type. ReturnBtnEventArgs below has the identical shape but is a
    /// distinct type.
    /// </summary>
    public class CloseBtnEventArgs<T> : EventArgs
    {
        private T paramArg1;
        public T Arg1
        {
            get { return paramArg1; }
            set { paramArg1 = value; }
        }
        public CloseBtnEventArgs(T arg1)
        {
            paramArg1 = arg1;
        }
    }

    public class ReturnBtnEventArgs<T> : EventArgs
    {
        private T paramArg1;
        public T Arg1
        {
            get { return paramArg1; }
            set { paramArg1 = value; }
        }
        public ReturnBtnEventArgs(T arg1)
        {
            paramArg1 = arg1;
        }
    }

    public class NumericItemEvent : EventArgs
    {
        private decimal numericVal;
        private AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix terminatorPrefix;
        /// <summary>
        /// Defaults to exact-value mode; only the last constructor changes it.
        /// </summary>
        private GUIEnum.IncrementMode meIncrementMode = GUIEnum.IncrementMode.mtExactValue;


        public AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix TerminatorPrefix
        {
            get { return terminatorPrefix; }
            set { terminatorPrefix = value; }
        }

        public decimal NumericVal
        {
            get { return numericVal; }
            set { numericVal = value; }
        }

        /// <summary>
        /// The getter formats the decimal as text and parses that back as a double. For example,
        /// 1.25m becomes "1.25" and then 1.25.
        /// </summary>
        public double DNumericVal
        {
            get { return Convert.ToDouble(numericVal.ToString()); }
            // new decimal(double) throws for NaN, infinities and magnitudes beyond the decimal
            // range. In that case the previous value is kept and only a console line records the
            // failure.
            set 
            {
                try
                {
                    numericVal = new decimal(value);
                }
                catch ( Exception )
                {
                    Console.WriteLine( "Exception in NumericItemEvent." );
                }
            }
        }

        public GUIEnum.IncrementMode IncrementMode
        {
            get { return meIncrementMode; }
            set { meIncrementMode = value; }
        }

        public NumericItemEvent(decimal numericVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorType type, AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix)
        {
            NumericVal = numericVal;
            TerminatorPrefix = prefix;
        }
        public NumericItemEvent(decimal numericVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix)
        {
            NumericVal = numericVal;
            TerminatorPrefix = prefix;
        }
        /// <summary>
        /// Goes through DNumericVal, so a double that cannot become a decimal leaves NumericVal at
        /// its default of zero.
        /// </summary>
        public NumericItemEvent(double numericVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix)
        {
            DNumericVal = numericVal;
            TerminatorPrefix = prefix;
        }
        public NumericItemEvent(decimal numericVal, AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix prefix, GUIEnum.IncrementMode eIncrementMode)
        {
            NumericVal = numericVal;
            TerminatorPrefix = prefix;
            meIncrementMode = eIncrementMode;
        }
    }

    public class NumericTxtBoxEditEventArgs : EventArgs
    {
        private GUIEnum.TextBoxEditAction editAction;
        private char editKey;

        public char EditKey
        {
            get { return editKey; }
            set { editKey = value; }
        }
        public GUIEnum.TextBoxEditAction EditAction
        {
            get { return editAction; }
            set { editAction = value; }
        }
        /// <summary>
        /// Pairs the edit action with the character key that triggered it.
        /// </summary>
        public NumericTxtBoxEditEventArgs(GUIEnum.TextBoxEditAction action, char key)
        {
            editAction = action;
            editKey = key;
        }
    }

    class OptionsEventArgs : EventArgs
    {
        /// <summary>
        /// Stays None when the parameterless constructor is used.
        /// </summary>
        private SolriFen.Options_Framework_NotUsed.Constants.Options m_OptCurrent =
        SolriFen.Options_Framework_NotUsed.Constants.Options.None;

        public OptionsEventArgs(SolriFen.Options_Framework_NotUsed.Constants.Options currentOption)
        {
            m_OptCurrent = currentOption;
        }

        public OptionsEventArgs()
        {
        }

        public SolriFen.Options_Framework_NotUsed.Constants.Options CurrentOption
        {
            get { return m_OptCurrent; }
            set { m_OptCurrent = value; }
        }
    }
}
