/*
 * Provides a WinForms text box for numeric entry in which the first keystroke replaces the shown
 * value instead of appending to it. While WaitingFor1stDataEntry is true, arrow and page keys
 * become increment, decrement and cursor edit events, and the first digit, sign, point or
 * backspace clears the text and leaves that mode. OnKeyPress lets only digits, one decimal point
 * and backspace reach the base control. Signs are toggled at the front of the text, while Enter,
 * the unit letters and Escape are reported through EditEvent and then discarded. Only a write to
 * the public field re-enters waiting mode.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using SolriFen.Utilities;

namespace SolriFen.MainTextBoxComponents
{
    /// <summary>
    /// Summary description for NumericTextBox.
    /// </summary>
    public class NumericTextBox : System.Windows.Forms.TextBox
    {
        #region variables
        /// <summary>
        /// Holds the last character passed to the base text box. Swallowed keys leave it unchanged.
        /// </summary>
        public char CurrentKey { get { return key; } set { key = value; } }
        /// <summary>
        /// A backspace sets this to Backspace, or to DataEntry when that backspace also ended
        /// waiting mode.
        /// </summary>
        public GUIEnum.TextBoxKeyType CurrentKeyType { get { return keyType; } set { keyType = value; } }
        private GUIEnum.TextBoxKeyType keyType;
        private char key;
        /// <summary>
        /// While true, navigation keys become edit events and the next entry key replaces the shown
        /// text.
        /// </summary>
        public bool WaitingFor1stDataEntry = true;
        #endregion

        #region Events
        public event EditEventDelegate EditEvent;
        public delegate void EditEventDelegate(object sender, NumericTxtBoxEditEventArgs e);
        #endregion //Events

        #region Event publishers
        private void RaiseEditEvent(GUIEnum.TextBoxEditAction EditAction, char EditKey)
        {
            
            // With no subscribers the edit action is simply lost.
            if (EditEvent != null)
            {
                EditEvent(this, new NumericTxtBoxEditEventArgs(EditAction, EditKey));
            }
        }
        #endregion //Event publishers

        private System.ComponentModel.Container components = null;

        public NumericTextBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Starts true, so keys outside the switch are marked handled and skip base.OnKeyDown.
            bool handled = true;
            lock (this)
            {
                switch (e.KeyCode)
                {
                    case Keys.Up: case Keys.PageUp:
                        // Only in waiting mode is Up or PageUp turned into an increment. After
                        // typing begins, these keys reach the base text box as usual.
                        if (this.WaitingFor1stDataEntry)
                        {
                            // The Keys code is sent cast to char, so Up arrives as character code
                            // 38.
                            RaiseEditEvent(GUIEnum.TextBoxEditAction.Increment, (char)e.KeyValue);
                            handled = true;
                        }
                        else
                        {
                            handled = false;
                        }
                        break;
                    case Keys.Down: case Keys.PageDown:
                        if (this.WaitingFor1stDataEntry)
                        {
                            RaiseEditEvent(GUIEnum.TextBoxEditAction.Decrement, (char)e.KeyValue);
                            handled = true;
                        }
                        else
                        {
                            handled = false;
                        }
                        break;
                    case Keys.Left:
                        if (this.WaitingFor1stDataEntry)
                        {
                            RaiseEditEvent(GUIEnum.TextBoxEditAction.CursorLeft, (char)e.KeyValue);
                            handled = true;
                        }
                        else
                        {
                            handled = false;
                        }
                        break;
                    case Keys.Right:
                        if (this.WaitingFor1stDataEntry)
                        {
                            RaiseEditEvent(GUIEnum.TextBoxEditAction.CursorRight, (char)e.KeyValue);
                            handled = true;
                        }
                        else
                        {
                            handled = false;
                        }
                        break;
                    // In waiting mode, End, Home and Delete are swallowed with no event, so the
                    // shown value cannot be edited directly.
                    case Keys.End: case Keys.Home: case Keys.Delete:
                        if (this.WaitingFor1stDataEntry)
                        {
                            handled = true;
                        }
                        else 
                        {
                            handled = false;
                        }
                        break;
                }
                if (!handled)
                {
                    base.OnKeyDown(e);
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Starts false. Only characters meant to appear in the text set it true, and anything
            // left false is marked handled and dropped.
            bool handled = false;
            lock (this)
            {
                switch (e.KeyChar)
                {
                    case '+': case '-': case '.':
                    case '0': case '1': case '2': case '3': case '4':
                    case '5': case '6': case '7': case '8': case '9':
                        handled = true;
                        // The first entry key clears the shown value and raises BeginDataEntry
                        // before the key itself is processed, so typing 5 over 10.00 leaves 5.
                        if (WaitingFor1stDataEntry)
                        {
                            Text = "";
                            WaitingFor1stDataEntry = false;
                            RaiseEditEvent(GUIEnum.TextBoxEditAction.BeginDataEntry, e.KeyChar);
                        }
                        if (e.KeyChar == '.')
                        {
                            // A second decimal point is refused. Because of the clear above, a '.'
                            // typed as the first entry key always gets through.
                            if (Text.IndexOf('.') >= 0)
                            {
                                handled = false;
                            }
                        }
                        if (e.KeyChar == '+' || e.KeyChar == '-')
                        {
                            // Signs never reach the base control, because PlusMinusKeyHandler
                            // rewrites the text itself.
                            this.PlusMinusKeyHandler(e.KeyChar);
                            handled = false;
                        }
                        break;
                    // Enter and these unit letters end entry. Subscribers get a Termination event,
                    // and the character is not inserted.
                    case '\r': case 'H': case 'h':
                    case 'G': case 'g': case 'N': case 'n':
                    case 'M': case 'm': case 'k': case 'K':
                    case 'd': case 'D': case 's': case 'S':
                    case 'U': case 'u':
                        // termination characters
                        RaiseEditEvent(GUIEnum.TextBoxEditAction.Termination, e.KeyChar);
                        handled = false;
                        break;
                    case '\x1b':
                        // escape characer
                        RaiseEditEvent(GUIEnum.TextBoxEditAction.Escape, e.KeyChar);
                        handled = false;
                        break;
                    case '\b':
                        handled = true;
                        this.CurrentKeyType = GUIEnum.TextBoxKeyType.Backspace;
                        // In waiting mode a backspace clears the whole shown value rather than one
                        // character, and is then recorded as DataEntry.
                        if (WaitingFor1stDataEntry)
                        {
                            Text = "";
                            WaitingFor1stDataEntry = false;
                            this.CurrentKeyType = GUIEnum.TextBoxKeyType.DataEntry;
                        }
                        break;
                    default:
                        handled = false;
                        break;
                }
                if (handled)
                {
                    // Set before the base call, so KeyPress subscribers can read it.
                    CurrentKey = e.KeyChar;
                    base.OnKeyPress(e);
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        private void PlusMinusKeyHandler(char input)
        {
            // With empty text the array keeps its default '\0', which matches neither sign, so the
            // sign is just prepended.
            char[] temp = new char[1];

            if (this.Text.Length > 0)
            {
                temp = this.Text.ToCharArray(0, 1);
            }

            // Pressing the same sign removes it, the other sign replaces it, and a missing sign is
            // added. For example, '-' on 12 gives -12, '-' again gives 12, and '+' on -12 gives
            // +12.
            if (input == '+')
            {
                if (temp[0] == '+')
                {
                    this.Text = this.Text.Remove(0, 1);
                }
                else if (temp[0] == '-')
                {
                    this.Text = this.Text.Remove(0, 1);
                    this.Text = '+' + this.Text;
                }
                else
                {
                    this.Text = '+' + this.Text;
                }
            }
            if (input == '-')
            {
                if (temp[0] == '+')
                {
                    this.Text = this.Text.Remove(0, 1);
                    this.Text = '-' + this.Text;
                }
                else if (temp[0] == '-')
                {
                    this.Text = this.Text.Remove(0, 1);
                }
                else
                {
                    this.Text = '-' + this.Text;
                }

            }
            // Moves the caret to the end so further digits follow the changed text.
            this.SelectionStart = this.Text.Length;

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
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    } //End Class NumericTextBox
}
