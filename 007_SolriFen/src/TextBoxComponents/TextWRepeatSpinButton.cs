using System;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using SolriFen.MainTextBoxComponents;
using SolriFen.MenuComponents;

namespace SolriFen.TextBoxComponents
{
    /// <summary>
    /// Up and down buttons that repeat while held. Each step moves Value by Increment and raises
    /// SpinBtnClicked with mtPageUp or mtPageDown, the large step of the box it drives.
    /// </summary>
    public class RepeatSpinButton : UserControl
    {
        public delegate void ButtonClickedHandler(GUIEnum.IncrementMode mtIncrementMode);

        public event ButtonClickedHandler SpinBtnClicked;

        private readonly RepeatButton upButton = new RepeatButton();
        private readonly RepeatButton downButton = new RepeatButton();
        private decimal increment = 1;

        public RepeatSpinButton()
        {
            upButton.Text = "\u25B2";
            downButton.Text = "\u25BC";
            upButton.Click += delegate { Step(increment, GUIEnum.IncrementMode.mtPageUp); };
            downButton.Click += delegate { Step(-increment, GUIEnum.IncrementMode.mtPageDown); };
            upButton.Dock = DockStyle.Top;
            upButton.Height = 24;
            downButton.Dock = DockStyle.Fill;
            Controls.Add(downButton);
            Controls.Add(upButton);
            Size = new Size(24, 48);
        }

        public decimal Value { get; set; }

        public decimal Increment
        {
            get { return increment; }
            set { increment = value; }
        }

        private void Step(decimal delta, GUIEnum.IncrementMode mode)
        {
            Value += delta;
            if (SpinBtnClicked != null)
                SpinBtnClicked(mode);
        }
    }

    /// <summary>
    /// The numeric entry box of the text box tool strip: the numeric up-down control (small steps,
    /// typed values, unit prefixes) with repeat buttons for the large steps, and the on-screen
    /// keypad when it is switched on.
    /// </summary>
    public class TextWRepeatSpinButton : UserControl
    {
        public NumericUpDown upDownCtrl = new NumericUpDown();
        public RepeatSpinButton repeatSpinButton = new RepeatSpinButton();
        public KeyPadDialog keypadDlg;

        public TextWRepeatSpinButton()
        {
            repeatSpinButton.Dock = DockStyle.Right;
            upDownCtrl.Dock = DockStyle.Fill;
            repeatSpinButton.SpinBtnClicked += repeatSpinButton1_SpinBtnClicked;
            Controls.Add(upDownCtrl);
            Controls.Add(repeatSpinButton);
            Size = new Size(160, upDownCtrl.PreferredHeight);
        }

        /// <summary>
        /// The box keeps its own size in the entry strip (Mono sizes a user control by its docked
        /// children, which gave the hosted box no width).
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return Size;
        }

        /// <summary>
        /// The small step, taken by the up-down control's own buttons and the knob.
        /// </summary>
        public decimal SmallIncrement
        {
            get { return upDownCtrl.Increment; }
            set { upDownCtrl.Increment = value; }
        }

        /// <summary>
        /// The large step, taken by the repeat buttons and the keypad's page keys.
        /// </summary>
        public decimal LargeIncrement
        {
            get { return repeatSpinButton.Increment; }
            set { repeatSpinButton.Increment = value; }
        }

        public void repeatSpinButton1_SpinBtnClicked(GUIEnum.IncrementMode mtIncrementMode)
        {
            upDownCtrl.LargeButtonClick(mtIncrementMode);
        }

        /// <summary>
        /// Widens (or narrows, for a negative adjustment) the entry box.
        /// </summary>
        public void AdjustUpDownCtrl(int nWidthAdjustment)
        {
            Width += nWidthAdjustment;
        }

        /// <summary>
        /// Shows the keypad beside the box while the keypad is switched on; hides it otherwise.
        /// </summary>
        public void HandleKeyPad()
        {
            if (KeyPadDialog.DisplayKeyPad && Visible)
            {
                if (keypadDlg == null || keypadDlg.IsDisposed)
                    keypadDlg = new KeyPadDialog(this);
                keypadDlg.AddUnits(upDownCtrl.TMType);
                if (!keypadDlg.Visible)
                    keypadDlg.Show(FindForm());
            }
            else if (keypadDlg != null)
            {
                keypadDlg.Visible = false;
            }
        }

        public void SelectTextValue()
        {
            upDownCtrl.SelectText();
        }
    }

    /// <summary>
    /// Hosts the numeric entry box in the text box tool strip. The numeric menu item that is being
    /// edited (Controller) sets up the box, and gets every value the box takes.
    /// </summary>
    public class NumericUpDownToolStripHost : ToolStripControlHost
    {
        private INumericRMenuItem controller;

        public NumericUpDownToolStripHost()
            : base(new TextWRepeatSpinButton())
        {
            TextBoxCtrl.upDownCtrl.ValueChanged += upDownCtrl_ValueChanged;
        }

        public TextWRepeatSpinButton TextBoxCtrl
        {
            get { return (TextWRepeatSpinButton)Control; }
        }

        public INumericRMenuItem Controller
        {
            get { return controller; }
            set
            {
                controller = value;
                if (controller != null)
                {
                    TextBoxCtrl.upDownCtrl.SetInitialValues(controller.Settings);
                    TextBoxCtrl.LargeIncrement = controller.Settings.LargeIncrement;
                    TextBoxCtrl.SmallIncrement = controller.Settings.SmallIncrement;
                }
            }
        }

        public IFrontPanelKeyBoardFilter KeyBoardFilter
        {
            get { return TextBoxCtrl.upDownCtrl.KeyboardFilter; }
            set { TextBoxCtrl.upDownCtrl.KeyboardFilter = value; }
        }

        public Terminator.TerminatorPrefix TerminatorPrefix
        {
            get { return TextBoxCtrl.upDownCtrl.TerminatorPrefix; }
            set { TextBoxCtrl.upDownCtrl.TerminatorPrefix = value; }
        }

        public decimal NumericVal
        {
            get { return TextBoxCtrl.upDownCtrl.Value; }
            set { TextBoxCtrl.upDownCtrl.Value = value; }
        }

        public decimal Maximum
        {
            get { return TextBoxCtrl.upDownCtrl.Maximum; }
            set { TextBoxCtrl.upDownCtrl.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return TextBoxCtrl.upDownCtrl.Minimum; }
            set { TextBoxCtrl.upDownCtrl.Minimum = value; }
        }

        public string ParamLabel
        {
            get { return TextBoxCtrl.upDownCtrl.ParamLabel; }
            set { TextBoxCtrl.upDownCtrl.ParamLabel = value; }
        }

        public int DecimalPlaces
        {
            get { return TextBoxCtrl.upDownCtrl.DecimalPlaces; }
            set { TextBoxCtrl.upDownCtrl.DecimalPlaces = value; }
        }

        public decimal LargeIncrement
        {
            get { return TextBoxCtrl.LargeIncrement; }
            set { TextBoxCtrl.LargeIncrement = value; }
        }

        public decimal SmallIncrement
        {
            get { return TextBoxCtrl.SmallIncrement; }
            set { TextBoxCtrl.SmallIncrement = value; }
        }

        public void SetIncrementMode(GUIEnum.IncrementMode mode)
        {
            TextBoxCtrl.upDownCtrl.IncrementMode = mode;
        }

        private void upDownCtrl_ValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent args = e as NumericItemEvent;
            if (controller != null && args != null)
                controller.TextBoxValueChanged(args);
        }
    }
}
