/*
 * Combines a numeric box, a repeat spin button and a strip of unit buttons into one control for
 * entering a number with a unit prefix such as ms or MHz. Setting UnitType rebuilds the unit strip
 * for frequency, distance or time, or shows a single Enter button for any other type. Clicking a
 * unit button or typing a unit letter changes the box's prefix. SetValue clamps a base-unit value
 * to Minimum and Maximum and lets UnitConversion pick the display number and prefix, while
 * GetValue and GetValueDec convert back. Edits are re-clamped in ValueChanged, and leaving the box
 * raises ValueFinalizedEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTier;
using SolriFen.TextBoxComponents;
using SolriFen.MenuComponents;
using static SolriFen.GUIEnum;
namespace SolriFen.TablesDialogsComponents.Dialogs.Time_Domain
{
    public partial class SpinGroup : UserControl
    {
        #region Fields

        /// <summary>
        /// These limits are checked by SetValue and the ValueChanged handler, not by the box
        /// itself; the constructor sets them to -1000000000 and 1000000000000.
        /// </summary>
        public decimal Minimum;
        public decimal Maximum;
        /// <summary>
        /// Base-unit value recorded at the end of the last ValueChanged; it starts equal to
        /// Maximum, so the first change to any other value is range-checked.
        /// </summary>
        public decimal OldValue;

        #endregion

        #region Constructor

        public SpinGroup()
        {
            InitializeComponent();

            // The box's own limits of plus or minus 1000000000, step 1 and no decimal places apply
            // to the displayed number in its current prefix; they are separate from the Minimum
            // and Maximum fields set below.
            NumericTextBoxArgs args = new NumericTextBoxArgs();
            args.LargeIncrement = 1;
            args.SmallIncrement = 1;
            args.Minimum = -1000000000;
            args.Maximum = 1000000000;
            args.IncrementUnits = Terminator.TerminatorPrefix.MTTMxx;
            args.DecimalPlaces = 0;
            numericUpDown.SetInitialValues(args);

            Minimum = -1000000000;
            Maximum = 1000000000000;
            OldValue = 1000000000000;
        }

        #endregion

        #region Properties
       
        public string UnitParamLabel
        {
            get { return numericUpDown.ParamLabel; }
            set { numericUpDown.ParamLabel = value; }
        }

        public Terminator.TerminatorType UnitType
        {
            get { return numericUpDown.TMType; }
            set
            {
                // This must come before the switch: the getter reads TMType back from the box, and
                // every unit method passes UnitType into each TerminatorBtn it creates.
                numericUpDown.TMType = value;

                switch (value)
                {
                    case Terminator.TerminatorType.Frequency:
                        AddFreqUnits();
                        break;
                    case Terminator.TerminatorType.Distance:
                        AddDistanceUnits();
                        break;
                    case Terminator.TerminatorType.Time:
                        AddTimeUnits();
                        break;
                    default:
                        // None and any type not listed above get only the Enter button; the box's
                        // prefix is left as it was.
                        AddEnter();
                        break;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Unlike the distance and time lists, this one leaves the box's current prefix and
        /// increment units unchanged.
        /// </summary>
        private void AddFreqUnits()
        {
            TerminatorBtn GHz = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMGIG);
            GHz.Text = "GHz";

            TerminatorBtn MHz = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMMEG);
            MHz.Text = "MHz";

            TerminatorBtn kHz = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMKIL);
            kHz.Text = "kHz";

            TerminatorBtn Hz = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMxx);
            Hz.Text = "Hz";

            // Clearing first makes a repeated UnitType set replace the buttons instead of
            // appending; AddCommonProp then wires Click only on the new ones.
            unitToolStrip.Items.Clear();
            unitToolStrip.Items.AddRange(new ToolStripItem[] {
                                  GHz, new ToolStripSeparator(),
                                  MHz, new ToolStripSeparator(),
                                  kHz, new ToolStripSeparator(),
                                  Hz});

            AddCommonProp();
        }

        /// <summary>
        /// Buttons run from largest to smallest: km, m, cm, mm, um. The box then starts in MTTMCEN,
        /// the cm button's prefix, and also increments in it.
        /// </summary>
        private void AddDistanceUnits()
        {
            TerminatorBtn mm = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMMIL);
            mm.Text = "mm";

            TerminatorBtn cm = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMCEN);
            cm.Text = "cm";

            TerminatorBtn m = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMxx);
            m.Text = "m";

            TerminatorBtn km = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMKIL);
            km.Text = "km";

            TerminatorBtn um = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMMIC);
            um.Text = "um";

            unitToolStrip.Items.Clear();
            unitToolStrip.Items.AddRange(new ToolStripItem[] {
                                  km, new ToolStripSeparator(),
                                  m, new ToolStripSeparator(),
                                  cm, new ToolStripSeparator(),
                                  mm, new ToolStripSeparator(),
                                  um});


            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMCEN;
            numericUpDown.IncrementValueUnits = Terminator.TerminatorPrefix.MTTMCEN;

            AddCommonProp();
        }

        /// <summary>
        /// Buttons run from s down to ps; the box starts in MTTMNAN (ns) but steps in MTTMPIC (ps).
        /// </summary>
        private void AddTimeUnits()
        {
            TerminatorBtn ps = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMPIC);
            ps.Text = "ps";

            TerminatorBtn ns = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMNAN);
            ns.Text = "ns";

            TerminatorBtn us = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMMIC);
            us.Text = "us";

            TerminatorBtn ms = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMMIL);
            ms.Text = "ms";

            TerminatorBtn s = new TerminatorBtn(UnitType, Terminator.TerminatorPrefix.MTTMxx);
            s.Text = "s";

            unitToolStrip.Items.Clear();
            unitToolStrip.Items.AddRange(new ToolStripItem[] {
                                  s, new ToolStripSeparator(),
                                  ms, new ToolStripSeparator(),
                                  us, new ToolStripSeparator(),
                                  ns, new ToolStripSeparator(),
                                  ps});

            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMNAN;
            numericUpDown.IncrementValueUnits = Terminator.TerminatorPrefix.MTTMPIC;

            AddCommonProp();
        }

        /// <summary>
        /// Must run after AddRange, since it only touches items already in the strip; it styles
        /// every unit button, hooks its Click to terminatorBtn_Click and gives each separator the
        /// Control color.
        /// </summary>
        private void AddCommonProp()
        {
            foreach (ToolStripItem item in unitToolStrip.Items)
            {
                if (item is TerminatorBtn)
                {
                    TerminatorBtn terminatorBtn = (TerminatorBtn)item;
                    terminatorBtn.Visible = true;
                    terminatorBtn.BackColor = Color.Transparent;
                    terminatorBtn.Padding = new Padding(1, 2, 1, 2);
                    terminatorBtn.Click += terminatorBtn_Click;
                }

                if (item is ToolStripSeparator)
                {
                    ToolStripSeparator toolStripSeparator = (ToolStripSeparator)item;
                    toolStripSeparator.ForeColor = SystemColors.Control;
                }

            }
        }

        /// <summary>
        /// The Enter button is built with type None whatever UnitType is, and it is wired here
        /// directly instead of through AddCommonProp, so it keeps default styling.
        /// </summary>
        private void AddEnter()
        {
            TerminatorBtn enter = new TerminatorBtn(Terminator.TerminatorType.None, Terminator.TerminatorPrefix.MTTMxx);
            enter.Text = " Enter ";
            enter.Visible = true;

            unitToolStrip.Items.Clear();
            unitToolStrip.Items.AddRange(new ToolStripItem[] { enter });

            enter.Click += enter_Click;
        }

        #endregion

        #region Public events

        /// <summary>
        /// Raised when the user is done with the value: on leaving the box, which Enter also causes.
        /// </summary>
        public event EventHandler ValueFinalizedEvent;

        /// <summary>
        /// Wired in the designer; passes the spin button's increment mode straight to the box's
        /// LargeButtonClick.
        /// </summary>
        public void repeatSpinButton_SpinBtnClicked(IncrementMode mtIncrementMode)
        {
            numericUpDown.LargeButtonClick(mtIncrementMode);
        }

        private void terminatorBtn_Click(Object sender, EventArgs e)
        {
            // The cast holds because AddCommonProp attaches this handler only to TerminatorBtn
            // items; only the prefix changes, the displayed number is not rewritten here.
            TerminatorBtn btn = (TerminatorBtn)sender;
            Terminator.TerminatorPrefix termPref = btn.TerminatorPrefix;
            numericUpDown.TerminatorPrefix = termPref;
        }

        private void enter_Click(Object sender, EventArgs e)
        {
           // Assigns the prefix its own value, so number and prefix stay as they are; any effect
           // comes from the box's TerminatorPrefix setter running. The Leave and ValueChanged
           // handlers do the same.
           numericUpDown.TerminatorPrefix = numericUpDown.TerminatorPrefix;
        }

        public void SetValue(double InVal)
        {
            // Without MKS, InVal is taken as already being in base units.
            SetValue(InVal, false);
        }

        public void SetValue(double InVal, bool MKS)
        {
            double value = InVal;

            // With MKS set, InVal is read in the currently selected prefix and converted to base
            // units before the range check. Minimum and Maximum are in base units.
            decimal tempVal = MKS ? UnitConversion.ConvertToMKSUnitRtnDec(numericUpDown.TerminatorPrefix, Convert.ToDecimal(value), UnitType) :  Convert.ToDecimal(value);
            // Only with MKS does the converted number replace the input; otherwise value stays
            // InVal unless clamped. For example, with Maximum 1000000000000 an input of
            // 3000000000000 becomes 1000000000000.
            if (MKS) value = Convert.ToDouble(tempVal);
            if (tempVal > Maximum) value = Convert.ToDouble(Maximum);
            if (tempVal < Minimum) value = Convert.ToDouble(Minimum);

            Terminator.TerminatorPrefix termPref;

            // UnitConversion returns both the display number and, through termPref, the prefix to
            // show it in; the prefix is set before Value so the number is read in that prefix.
            decimal displayVal =  Convert.ToDecimal(UnitConversion.ConvertToCurrentUnit(value, UnitType, out termPref));
            numericUpDown.TerminatorPrefix = termPref;
            // The Value assignment is bracketed by the box's ISupportInitialize calls.
            numericUpDown.BeginInit(); 
            numericUpDown.Value = displayVal;
            numericUpDown.EndInit();
        }

        /// <summary>
        /// Same steps as the double overload, but the number stays decimal up to the display
        /// conversion, and value always takes tempVal before clamping.
        /// </summary>
        public void SetValue(decimal InVal, bool MKS)
        {
            decimal value = InVal;

            decimal tempVal = MKS ? UnitConversion.ConvertToMKSUnitRtnDec(numericUpDown.TerminatorPrefix,value, UnitType) : value;
            value = tempVal;
            if (tempVal > Maximum) value = Maximum;
            if (tempVal < Minimum) value = Minimum;

            Terminator.TerminatorPrefix termPref;

            decimal displayVal = Convert.ToDecimal(UnitConversion.ConvertToCurrentUnit(value, UnitType, out termPref));
            numericUpDown.TerminatorPrefix = termPref;
            numericUpDown.BeginInit();
            numericUpDown.Value = displayVal;
            numericUpDown.EndInit();
        }

        public double GetValue()
        {
            // The box holds a number in its current prefix; this scales it back to base units for
            // UnitType and returns it as a double.
            double retVal = UnitConversion.ConvertToMKSUnit(Convert.ToDouble(numericUpDown.Value), UnitType, numericUpDown.TerminatorPrefix);

            return retVal;
        }

        public decimal GetValueDec()
        {
            // Decimal counterpart of GetValue; ValueChanged uses it for its range checks and for
            // OldValue.
            decimal retVal = UnitConversion.ConvertToMKSUnitRtnDec(numericUpDown.TerminatorPrefix, numericUpDown.Value, UnitType);

            return retVal;
        }

        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            // After refreshing the prefix, subscribers are told the value is final; the event
            // fires on every leave, changed or not.
            numericUpDown.TerminatorPrefix = numericUpDown.TerminatorPrefix;
            if (ValueFinalizedEvent != null) ValueFinalizedEvent(this, EventArgs.Empty);
        }
        
        private void numericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SendKeys queues a Tab, so focus moves to the next control and
                // numericUpDown_Leave then raises ValueFinalizedEvent.
                SendKeys.Send("{TAB}");
            }
        }

        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            numericUpDown.TerminatorPrefix = numericUpDown.TerminatorPrefix;
   
            // Range checks run only when the base-unit value differs from the last one seen.
            // Example: if the box now reads a number worth 2000000000000 base units, that exceeds
            // Maximum 1000000000000, so SetValue(1000000000000, false) rewrites the box.
            if (OldValue != GetValueDec())
            {
                // SetValue assigns the box's Value again, so this handler may run again for the
                // clamped value.
                if (GetValueDec() > Maximum) SetValue(Convert.ToDouble(Maximum), false);
                else if (GetValueDec() < Minimum) SetValue(Convert.ToDouble(Minimum), false);
            }
            // Recorded after any clamping, so OldValue holds what the box shows once this handler
            // is done.
            OldValue = GetValueDec();
        }
        
        /// <summary>
        /// Splits the width in code rather than by anchoring. Example at the designer width of 320
        /// with an 85-pixel button: the box gets 106, the button moves to x 96 and overlaps the box
        /// by 10, and the unit panel starts at 181 with width 139, ending at 320.
        /// </summary>
        private void SpinGroup_SizeChanged(object sender, EventArgs e)
        {
            int width = this.Width;

            numericUpDown.Width = width / 3;
            repeatSpinButton.Location = new Point(width / 3 - 10, repeatSpinButton.Location.Y);

            unitPanel.Width = width - width / 3 - repeatSpinButton.Width + 10;
            unitPanel.Location = new Point(repeatSpinButton.Width + width / 3 - 10, unitPanel.Location.Y);
        }

        /// <summary>
        /// Unit letters typed into the box switch its prefix for the current UnitType; e.Handled is
        /// not set, and other types ignore letters.
        /// </summary>
        private void numericUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (UnitType == Terminator.TerminatorType.Time)
            {
                switch (e.KeyChar)
                {
                    case 'S':
                    case 's':
                        {
                            // 's' picks MTTMxx, the prefix of the s button.
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMxx;
                        } break;
                    case 'M':
                    case 'm':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMMIL;
                        } break;
                    case 'U':
                    case 'u':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMMIC;
                        } break;
                    case 'N':
                    case 'n':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMNAN;
                        } break;
                    case 'P':
                    case 'p':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMPIC;
                        } break;
                    default:
                        break;
                }
            }

            else if (UnitType == Terminator.TerminatorType.Distance)
            {
                // For distance, 'm' is taken by millimetres (MTTMMIL), so 'n' selects MTTMxx, the
                // prefix of the m button.
                switch (e.KeyChar)
                {
                    case 'K':
                    case 'k':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMKIL;
                        } break;
                    case 'N':
                    case 'n':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMxx;
                        } break;
                    case 'C':
                    case 'c':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMCEN;
                        } break;
                    case 'M':
                    case 'm':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMMIL;
                        } break;
                    case 'U':
                    case 'u':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMMIC;
                        } break;
                    default:
                        break;
                }
            }

            else if (UnitType == Terminator.TerminatorType.Frequency)
            {
                switch (e.KeyChar)
                {
                    case 'K':
                    case 'k':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMKIL;
                        } break;
                    case 'M':
                    case 'm':
                        {
                            // For frequency, 'm' means MTTMMEG (MHz), not the milli prefix it
                            // selects for time and distance.
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMMEG;
                        } break;
                    case 'G':
                    case 'g':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMGIG;
                        } break;
                    case 'H':
                    case 'h':
                        {
                            numericUpDown.TerminatorPrefix = Terminator.TerminatorPrefix.MTTMxx;
                        } break;
                    default:
                        break;
                }
            }
        }

        #endregion
    }
}
