/*
 * A numeric up-down edit box for instrument settings. It keeps a decimal value inside [Minimum,
 * Maximum] and shows it either as text followed by a unit prefix string and a unit type string
 * from the Terminator tables, or as hexadecimal digits. Arrow buttons, the mouse wheel, Page
 * Up/Page Down and front-panel knob events all end in HandleUpButton or HandleDownButton. These
 * parse any typed text, pick a step rule by TMType and ParamLabel, and assign Value. Many step
 * rules convert to base units, step, convert back and overwrite terminatorPrefix, so the shown
 * prefix can change on a step. Value raises ValueChanged and redraws through UpdateEditText, while
 * ParseEditText reads the text back, strips the units and clamps.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;

using AC_MiddleTierPublic.Utilities;
using SolriFen.Events;
using SolriFen.Utilities;
using SolriFen.MenuComponents;
using TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix;
using TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType;

namespace SolriFen.TextBoxComponents
{
    /// <summary>
    /// Summary description for NumericUpDown.
    /// This inherits from a UpDown base class
    /// </summary>
	[DefaultProperty("Value"), DefaultEvent("ValueChanged")]
	public class NumericUpDown : System.Windows.Forms.UpDownBase, ISupportInitialize
    {
        /// <summary>
        /// The filter is kept in a static field, so every instance reads whichever filter was
        /// assigned last. Each non-null assignment subscribes this instance's knob and key handlers
        /// to that filter. Nothing here removes handlers from an earlier filter. Assigning the same
        /// filter twice therefore subscribes the handlers twice, and each event then runs twice.
        /// </summary>
        public IFrontPanelKeyBoardFilter KeyboardFilter
        {
            set{
                keyboardFilter = value;
                if (null != value)
                {
                    keyboardFilter.OnKnobEvent += new System.EventHandler<FrontPanelKnobEventArg>(keyboardFilter_OnKnobEvent);
                    keyboardFilter.OnKeyPressed +=new EventHandler<FrontPanelKeyEventArg>(keyboardFilter_OnKeyPressed);
                }
            }
            get
            {
                return keyboardFilter;
            }
        }

        void keyboardFilter_OnKeyPressed(object sender, FrontPanelKeyEventArg e)
        {
            // Only the Select key acts. UpdateEditText parses any pending typed text first when
            // UserEdit is set, so Select commits what the user typed and redraws it with units.
            if (e.Key == GUIEnum.FrontPanelKeys.Select)
                UpdateEditText();
        }

        private void HandleKnobEvent(FrontPanelKnobEventArg e, bool bTable)
        {
            // Forward and backward turns take the same spin path as the arrow buttons, so every
            // type-specific step rule applies to the knob too.
            if (e.Direction == GUIEnum.KnobDirectionEnum.Foward)
            {
                HandleUpButton(GUIEnum.IncrementMode.mtSpinUp);
            }
            else if (e.Direction == GUIEnum.KnobDirectionEnum.Backward)
            {
                HandleDownButton(GUIEnum.IncrementMode.mtSpinDown);
            }
            else if (e.Direction == GUIEnum.KnobDirectionEnum.Select)
            {
                // Select commits the text like the front-panel Select key. When the caller reports
                // the menu table as visible, it also disables the menu tool strip.
                // keyboardFilter_OnKnobEvent then ignores further knob events until the strip is
                // enabled again.
                UpdateEditText();
                if (bTable == true)
                {
                    BaseMenuControl.SetToolStripEnable(false);

                }

            }

        }

        /// <summary>
        /// Knob events are ignored while this box is hidden. When the menu table is visible, they
        /// act only while the tool strip is enabled. When the table is hidden, they act without
        /// that check. Any exception is written to the event log instead of propagating into the
        /// filter's event raise.
        /// </summary>
        private void keyboardFilter_OnKnobEvent(object sender, FrontPanelKnobEventArg e)
        {
            try
            {
                if (this.Visible == true)
                {
                    if (BaseMenuControl.GetTableVisibleStatus() == true
                        && BaseMenuControl.GetToolStripEnable() == true)
                    {
                        HandleKnobEvent(e, true);
                    }
                    else if (BaseMenuControl.GetTableVisibleStatus() == false)
                    {
                        HandleKnobEvent(e, false);
                    }    
                }
            }
            catch (Exception ex)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in the numeric input knob event handler",
                                             ex);
            }
        }
        /// <summary>
        /// The last step mode passed to HandleUpButton or HandleDownButton. OnValueChanged sends it
        /// with each NumericItemEvent, so listeners can tell a spin step from a page step or an
        /// exact entry.
        /// </summary>
        private GUIEnum.IncrementMode incrementMode = GUIEnum.IncrementMode.mtExactValue;
        /// <summary>
        /// Fraction applied to a decade bound in AdjustSpinUpandDownValues to give a step size. For
        /// example, a bound of 10000 gives 10.
        /// </summary>
        private const double POINT1_PERCENT = 0.001;
        /// <summary>
        /// Upper end of the decade scan in AdjustSpinUpandDownValues. Values above it get a step of
        /// 0 there.
        /// </summary>
        private const double MAX_FREQUENCY = 1e12;
        /// <summary>
        /// Start of the decade scan in AdjustSpinUpandDownValues. CalculatePageIncrement also
        /// compares it with freqValue / 1000 to decide whether a page-up from a leading digit of 5
        /// to 9 carries the extra difference term.
        /// </summary>
        private const double MIN_FREQUENCY = 100;
        /// <summary>
        /// After a wheel event, UpButton and DownButton count calls and act only when the count
        /// passes this value minus one. With 3, the first two calls are counted and the third one
        /// steps.
        /// </summary>
        private const int SYSTEMINFO_MOUSEWHEELSCROLLLINES = 3;
        /// <summary>
        /// Set by the MouseWheel handler. Cleared only after the counted step fires, so the
        /// counting also swallows button clicks that arrive before then.
        /// </summary>
        private bool bIsMouseWheel = false;
        /// <summary>
        /// Shared by UpButton and DownButton, so wheel calls in either direction add to the same
        /// count before a step fires.
        /// </summary>
        private int bFuncCalledCount = 0;
        
        /// <summary>
        /// Step used by GetIncrDecrOnCurdBDiv. It is changed only through ResolutionIncrementStep,
        /// which ValidateResolutionIncrementStep feeds from the parsed text.
        /// </summary>
        decimal m_decResolutionVal = 1;  //This value is used to store the resolution setting

        public NumericUpDown()
        {
		    // The default range is 0 to 1e12 with step 1. largeIncrVal, the label and the
		    // terminator type keep their field defaults (0, null and the zero enum value) until
		    // SetInitialValues or the properties set them. With a zero-valued type, a null label
		    // makes the label checks in HandleUpButton and HandleDownButton throw
		    // NullReferenceException. Those methods log it and leave Value unchanged.
		    maximumVal = 1000000000000.0m;
		    minimumVal = 0.0m;
		    incrementVal = 1m;
		    suppressValidation = 0;
		    decimalPlaces = 0;
		    isHexadecimal = false;
		    thousandsSeparator = false;
            userSetIncr = false;
            terminatorPrefix = TerminatorPrefix.UNDEFINED;
            // The wheel handler only raises the flag. The base class still routes the scroll into
            // UpButton and DownButton, where the flag turns on counting.
            this.MouseWheel += new MouseEventHandler(NumericUpDown_MouseWheel);

        }

        //
        //Add and Subtract Operations with array of int32s, use radix 2^32, low int first.
        private void wideNumberMultiplyBy10(Int32[] words)
        {
            // Multiplies, in place, a little-endian array of 32-bit words by 10. Each word is read
            // as unsigned, multiplied by 10, the carry from the word below is added, and the high
            // 32 bits carry upward. Carry out of the top word is dropped. For example, a low word
            // of 0xFFFFFFFF becomes 0xFFFFFFF6 and passes a carry of 9 to the next word.
            Int64 carry = 0;
            for (int i = 0; i < words.Length; ++i)
            {
                Int64 val = carry + (10 * (UInt32)words[i]);
                carry = val >> 32;
                words[i] = (Int32)val;
            }
        }

        private void wideNumberMultiplyBy16(Int32[] words)
        {
            // Shifts the whole multiword number left by 4 bits. Each word's top nibble is masked
            // out of the arithmetic shift and moved into the bottom nibble of the next higher
            // word. The top word's high nibble is lost.
            Int32 shift = 0;
            for (int i = 0; i < words.Length; ++i)
            {
                Int32 tmpShift = shift;
                shift = (words[i] >> 28) & 0xf;
                words[i] = (words[i] << 4) | tmpShift;
            }
        }

        private void wideNumberDivideBy16(Int32[] words)
        {
            // Walks from the highest word down, moving each word's low 4 bits into the top nibble
            // of the word below. The 0x0fffffff mask clears the sign bits copied in by the
            // arithmetic right shift of a negative Int32.
            Int32 shift = 0;
            for (int i = words.Length - 1; i >= 0; --i)
            {
                Int32 tmpShift = shift;
                shift = words[i] << 28;
                words[i] = ((words[i] >> 4) & 0x0fffffff) | tmpShift;
            }
            //this only works if the lower 4 bits of words[0] are zero 
            //or we don't care about those bits.
        }

        private bool wideNumberLessThan(Int32[] left, Int32[] right)
        {
            // Compares the words as unsigned values from the most significant end, so the first
            // unequal word decides. Equal numbers return false, which makes !wideNumberLessThan
            // mean greater-or-equal. The second array must have at least as many words as the
            // first.
            for (int i = left.Length - 1; i >= 0; --i)
            {
                UInt32 leftValue = (UInt32)left[i];
                UInt32 rightValue = (UInt32)right[i];
                if (leftValue > rightValue)
                    return false;
                if (leftValue < rightValue)
                    return true;
            }
            return false;
        }

        private void wideNumberSubtract(Int32[] subtrahend, Int32[] minuend)
        {
            // Subtracts the second array from the first, in place, word by word from the low end
            // with a borrow of -1. The first argument receives the result despite its name.
            Int64 carry = 0;

            for (int i = 0; i<subtrahend.Length; ++i)
            {
                Int64 val1 = (UInt32)subtrahend[i];
                Int64 val2 = (UInt32)minuend[i];
                Int64 val  = val1 - val2 + carry;
                if (val < 0) 
                {
                    carry = -1;
                    // Adding Int32.MinValue twice subtracts 2^32. That has the same low 32 bits as
                    // adding 2^32, so the cast below stores the borrowed word. For example, 0
                    // minus 1 stores 0xFFFFFFFF and borrows 1 from the next word. A final borrow
                    // out of the top word is dropped, so callers subtract only when the first
                    // number is not smaller.
                    val += Int32.MinValue ;
                    val += Int32.MinValue ;
                }
                else
                    carry = 0;
                subtrahend[i] = (Int32)val;
            }
        }

        /// <summary>
        /// Setting the decimal count redraws unless the user is mid-edit, so typed text is not
        /// overwritten. GetFormatString replaces this field on every render whenever TMType is not
        /// NONE (for FREQUENCY only while the field is non-negative). The setting therefore only
        /// lasts for boxes of type NONE.
        /// </summary>
        [DefaultValue(0)]
        public int DecimalPlaces
	    {
		    get { return decimalPlaces; }
		    set
		    {
			    decimalPlaces = value;
			    if ( ! UserEdit ) 
			    {
				    UpdateEditText();
			    }
		    }
	    }
	
	    /// <summary>
	    /// Also switches the key filter in OnTextBoxKeyPress to accept the letters A to F, and
	    /// makes ParseEditText read the text as base-16 digits.
	    /// </summary>
	    [ DefaultValue(false) ]
	    public bool Hexadecimal 
	    {
		    get {	return isHexadecimal; }
		    set
		    {
			    isHexadecimal = value;
			    if ( ! UserEdit ) 
			    {
				    UpdateEditText();
			    }
		    }
	    }

        private decimal GetIncrementValOnUnits()
        {
            // Rescales incrementVal by the shown prefix: GIGA divides by 1000, MEGA keeps it, KILO
            // multiplies by 1000, and UNDEFINED multiplies by 1000000. Any other prefix returns it
            // unchanged. For example, an increment of 5 with KILO gives 5000.
            decimal dVal = incrementVal;
            switch (terminatorPrefix)
            {
                case TerminatorPrefix.GIGA:
                    dVal = incrementVal / 1000;
                    break;
                case TerminatorPrefix.MEGA:
                    break;
                case TerminatorPrefix.KILO:
                    dVal = incrementVal * 1000;
                    break;
                case TerminatorPrefix.UNDEFINED:

                    dVal = incrementVal * 1000000;
                    break;

            }
            return dVal; 
        }
 
        public decimal Increment
	    {
		    get{ return incrementVal; }
		    set
		    {
                // Zero is accepted and makes the plain add/subtract branches leave the value where
                // it is. Only negatives throw.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", value, "NumericUpDown increment cannot be negative");
                }
                incrementVal = value ;
            }
	    }

        public TerminatorPrefix IncrementValueUnits
	    {
		    get{ return incrementValueUnits; }
		    set
		    {
                // Compares the enum with zero, so only enum values below zero throw.
                // SetInitialValues also assigns through this setter, so a negative IncrementUnits
                // there throws before the remaining fields are copied.
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", value, "problem with NumericUpDown increment units");
                }
                incrementValueUnits = value;
            }
	    }

	    [ RefreshProperties(RefreshProperties.All) ]
	    public decimal Maximum 
	    {
		    get { return maximumVal; }
		    set
		    {
			    // Raising the maximum never moves the value. Lowering it below the minimum drags
			    // the minimum down with it, so the range never inverts.
			    maximumVal = value;
			    if ( minimumVal > maximumVal )
				    minimumVal = maximumVal;
			    // The stored value is clamped without ValueChanged, so a caller that sets the
			    // range before the value writes nothing in between.
			    if ( this.value > maximumVal )
			    {
				    this.value = maximumVal;
				    UpdateEditText();
			    }
		    }
	    }
 
	    [ RefreshProperties(RefreshProperties.All) ]
	    public decimal Minimum 
	    {
		    get { return minimumVal; }
		    set
		    {
			    // Mirrors Maximum. Raising the minimum past the maximum lifts the maximum too, and
			    // a value below the new minimum is clamped and redrawn without ValueChanged.
			    minimumVal = value;
			    if ( maximumVal < minimumVal )
				    maximumVal = minimumVal;
			    if ( this.value < minimumVal )
			    {
				    this.value = minimumVal;
				    UpdateEditText();
			    }
		    }
	    }

        /// <summary>
        /// The label selects step rules by exact comparison ("CW Frequency", "Offset Freq (OS)",
        /// "Start Range", "Stop Range", "Resolution", "X Offset"), by a three-character prefix
        /// ("Mkr") and by a case-insensitive four-character prefix ("IFBW"). GetValidatedValue also
        /// tests it for "Span".
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public string ParamLabel
        {
            get { return strParamLabel; }
            set { strParamLabel = value; }
        }

	    /// <summary>
	    /// The displayed text is derived from Value and the unit strings, so it is hidden from the
	    /// designer, from binding and from serialization.
	    /// </summary>
	    [Bindable(false), EditorBrowsable(EditorBrowsableState.Never),
	    Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
	    public override string Text
	    {
		    get { return base.Text; }
		    set
		    {
			    base.Text = value;
			    // Written text, changed or not, leaves ChangingText clear, as the framework's UpDownBase does on
			    // Windows (Mono's keeps it set when the text stays the same: the next typed number was no edit).
			    ChangingText = false;
		    }
	    }

        /// <summary>
        /// Set resolution step value from the operator menu
        /// </summary>
        public decimal ResolutionIncrementStep
        {
            get { return m_decResolutionVal; }
            set
            {
                // Zero and negative steps are ignored silently and the previous step stays. A
                // parsed "0" in ValidateResolutionIncrementStep therefore changes nothing.
                if (value > 0)
                {
                    m_decResolutionVal = value;
                }
            }
        }
	
	    [ Localizable(true), DefaultValue(false) ]
	    public bool ThousandsSeparator 
	    {
		    get { return thousandsSeparator; }
		    set
		    {
			    // True selects the "N" format, which groups digits; false selects "F".
			    // UpdateEditText uses "," as the group separator, so ParseEditText removes commas
			    // before parsing.
			    thousandsSeparator = value;
			    if ( ! UserEdit ) 
			    {
				    UpdateEditText();
			    }
		    }
	    }

        private decimal CheckFreqMinimum(decimal value)
        {
            // Only a defined prefix changes anything. Then the result becomes 999 and the field,
            // not the property, moves one step down: GIGA to MEGA, MEGA to KILO, KILO to
            // UNDEFINED. This means 999 of the next smaller unit, with no reparse. With UNDEFINED,
            // the value is returned unchanged and the Value setter clamps it. Other prefixes get
            // 999 with the prefix kept.
            decimal decVal = value;
            if (TerminatorPrefix != TerminatorPrefix.UNDEFINED)
            {
                decVal = 999;
                //Set the terminator prefix to the next lower prefix
                switch (TerminatorPrefix)
                {
                    case TerminatorPrefix.GIGA:
                        terminatorPrefix = TerminatorPrefix.MEGA;
                        break;
                    case TerminatorPrefix.MEGA:
                        terminatorPrefix = TerminatorPrefix.KILO;
                        break;
                    case TerminatorPrefix.KILO:
                        terminatorPrefix = TerminatorPrefix.UNDEFINED;
                        break;
                }
            }
            return decVal;
        }

        private decimal CheckTimeMinimum(decimal value)
        {
            // Like CheckFreqMinimum, but it assigns through the TerminatorPrefix property. Each
            // change therefore also saves prevTerminatorPrefix and runs ValidateEditText on the
            // old text before 999 is returned. For example, NANO becomes PICO and the result is
            // 999 in picounits. FEMTO, MILLI and the other defined prefixes give 999 with the
            // prefix unchanged.
            decimal decVal = value;
            if (TerminatorPrefix != TerminatorPrefix.UNDEFINED)
            {
                decVal = 999;
                //Set the terminator prefix to the next lower prefix
                switch (TerminatorPrefix)
                {
                    case TerminatorPrefix.PICO:
                        TerminatorPrefix = TerminatorPrefix.FEMTO;
                        break;
                    case TerminatorPrefix.NANO:
                        TerminatorPrefix = TerminatorPrefix.PICO;
                        break;
                    case TerminatorPrefix.MICRO:
                        TerminatorPrefix = TerminatorPrefix.NANO;
                        break;
                }
            }
            return decVal;
        }

        private decimal CheckDistanceMinimum(decimal value)
        {
            // Uses the property setter as CheckTimeMinimum does, so each prefix change reparses
            // and redraws the current text before 999 is returned. Prefixes not listed keep their
            // value and still give 999.
            decimal decVal = value;
            if (TerminatorPrefix != TerminatorPrefix.UNDEFINED)
            {
                decVal = 999;
                //Set the terminator prefix to the next larger prefix
                switch (TerminatorPrefix)
                {
                    case TerminatorPrefix.PICO:
                        TerminatorPrefix = TerminatorPrefix.NANO;
                        break;
                    case TerminatorPrefix.NANO:
                        TerminatorPrefix = TerminatorPrefix.MICRO;
                        break;
                    case TerminatorPrefix.MICRO:
                        TerminatorPrefix = TerminatorPrefix.UNDEFINED;
                        break;
                }
            }
            return decVal;
        }

        private decimal CheckMinimum(decimal value)
        {
            // Acts only below the minimum, and only for frequency, time and distance types. Every
            // other type, and any value at or above the minimum, is returned as passed.
            decimal retValue = value;
            
            if (value < minimumVal)
            {
                switch (TMType)
                {
                    case TerminatorType.FREQUENCY:
                        retValue = CheckFreqMinimum(retValue);
                        break;
                    case TerminatorType.TIME:
                        retValue = CheckTimeMinimum(retValue);
                        break;
                    case TerminatorType.DISTANCE:
                        retValue = CheckDistanceMinimum(retValue);
                        break;

                }
            }
            return retValue;
        }


	    /// <summary>
	    /// Clamping is skipped while BeginInit calls are open. ValueChanged fires on every
	    /// assignment, even when the value is unchanged. The redraw comes after the event, so
	    /// listeners see the new Value before the text changes. Callers must parse pending typed
	    /// text first, as HandleUpButton and HandleDownButton do. Otherwise UpdateEditText would
	    /// parse it here and replace the value just set.
	    /// </summary>
	    [Bindable(true)]
	    public decimal Value 
	    {
		    get { return value; }
		    set
		    {
			    if ( suppressValidation <= 0 )
			    {
				    if ( value < minimumVal )
				    {
					    value = minimumVal;
				    }
				    if ( value > maximumVal )
					    value = maximumVal;
			    }
			    this.value = value;

			    OnValueChanged(EventArgs.Empty);

			    UpdateEditText();
		    }
	    }

 	    public void BeginInit() 
	    {
		    // Nested calls add up. While the count is above zero, Value does not clamp and
		    // UpdateEditText returns at once. Only the EndInit that brings it back to zero
		    // redraws.
		    suppressValidation++;
	    }

        void ValidateResolutionIncrementStep()
        {
            try
            {
                // Removes the prefix-plus-type unit text first, so only a bare "dB" suffix can
                // remain. For example, "2.5dB" yields a step of 2.5 and text "2.5". Text without
                // "dB" is parsed whole. A parse failure is swallowed, so the step and the text
                // stay as they were. Writing Text here leaves just the number in the box.
                string strVal = Text.Replace(Terminator.TerminatorPrefixString[(int)terminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType], "").Trim();
                string strTemp = string.Empty;

                if (strVal.Contains("dB"))
                {
                    // Assumes "dB" is the last two characters. The Substring cuts two characters
                    // from the end wherever "dB" appears.
                    strTemp = strVal.Substring(0, strVal.Length - 2);
                    ResolutionIncrementStep = decimal.Parse(strTemp, NumberStyles.Any, CultureInfo.InvariantCulture);

                    Text = strTemp;
                }
                else
                {
                    ResolutionIncrementStep = decimal.Parse(strVal, NumberStyles.Any, CultureInfo.InvariantCulture);

                    Text = strVal;
                }

            }
            catch (FormatException)
            {
            }
            catch (Exception exc)
            {
                throw exc;
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // While the box is hidden, every command key is reported as handled, so neither
                // this control nor the base sees it.
                if (this.Visible == true)
                {
                    // Keys.Next is the Page Down key and Keys.Prior is Page Up. Each acts on
                    // key-down only and returns true, so the base up-down key handling does not
                    // also step.
                    if ((msg.Msg == ((int)Declaration.WindowsMessage.WM_KEYDOWN)) && keyData == (Keys.Next))
                    {
                        HandleDownButton(GUIEnum.IncrementMode.mtPageDown);
                        return true;
                    }
                    if ((msg.Msg == ((int)Declaration.WindowsMessage.WM_KEYDOWN)) && keyData == (Keys.Prior))
                    {
                        HandleUpButton(GUIEnum.IncrementMode.mtPageUp);
                        return true;
                    }
                    if (keyData == Keys.Return)
                    {
                        // The reset goes through the TerminatorPrefix setter, which parses and
                        // redraws the text before the base class processes Return.
                        if (TMType == TerminatorType.BANDWIDTH)
                        {
                            //Set the terminator Prefix to undefined for IFBW, VBW labels. Orelse the value will be 
                            //contaminated in the other places
                            TerminatorPrefix = TerminatorPrefix.UNDEFINED;
                        }
                    }
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        void NumericUpDown_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only marks the next UpButton or DownButton calls as wheel-driven. The scroll step
            // itself is left to the base class, which calls those overrides.
            bIsMouseWheel = true;
        }
        public override void DownButton()
        {
            // Base-class down requests during wheel counting step only on the third call, then
            // reset the count and the flag. With no wheel pending, every call steps once in spin
            // mode.
            if (bIsMouseWheel == true)
            {
                bFuncCalledCount = bFuncCalledCount + 1;
                if (bFuncCalledCount > SYSTEMINFO_MOUSEWHEELSCROLLLINES - 1)
                {
                    HandleDownButton(GUIEnum.IncrementMode.mtSpinDown);
                    bFuncCalledCount = 0;
                    bIsMouseWheel = false;
                }
            }
            else
            {
                HandleDownButton(GUIEnum.IncrementMode.mtSpinDown);
            }

        }
        /// <summary>
        /// Handles the Down button
        /// </summary>
        /// <param name="eIncrementMode">The increment mode that we will use</param>
        public void HandleDownButton(GUIEnum.IncrementMode eIncrementMode)
        {
            //The value may be changed in the beginning in case if we are moved the Up Down control
            //so we need to change the value at any time
            IncrementMode = eIncrementMode;
            // IncrementMode is set before any step so that the ValueChanged raised below reports
            // how the value moved. Pending typed text is parsed first, so the step starts from
            // what the user typed rather than from the last committed value.
            decimal value = 0;
            if (UserEdit)
            {
                ParseEditText();
            }
            try
            {

                // The label-based branches apply only when the type's numeric value is 0. They are
                // tested in order, so IFBW, Mkr, CW, offset and range labels are caught before the
                // general branch that excludes them. An "X Offset" label falls through to the
                // later type tests. Each result is first floored at the minimum.
                if (userSetIncr == false)
                {
                    //This checking is used for IFBW
                    if (0 == (int)TMType && strParamLabel.Substring(0, Math.Min(strParamLabel.Length, 4)).ToUpper() == "IFBW")
                    {
                        value = Math.Max(minimumVal, GetIncrDecrForIFBW(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && strParamLabel.Substring(0, Math.Min(strParamLabel.Length, 3)) == "Mkr")
                    {
                        value = Math.Max(minimumVal, GetIncrDecrForMarker(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && strParamLabel == "CW Frequency")
                    {
                        value = Math.Max(minimumVal, GetIncrDecrForCWFrequency(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && strParamLabel == "Offset Freq (OS)")
                    {
                        value = Math.Max(minimumVal, GetIncrDecrForFreqOffsetOS(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && (strParamLabel == "Start Range" || strParamLabel == "Stop Range"))
                    {
                        // Start and stop ranges subtract the increment converted from base units
                        // to the shown prefix. This branch leaves the prefix unchanged.
                        value = Math.Max(minimumVal, this.value - UnitConversion.ConvertFromBaseToMKSFreqUnit(
                                                             terminatorPrefix, incrementVal));
                    }
                    else if (0 == (int)TMType && (strParamLabel != "CW Frequency"
                            && strParamLabel.Substring(0, Math.Min(strParamLabel.Length, 3)) != "Mkr"
                            && strParamLabel != "Offset Freq (OS)" && strParamLabel != "X Offset"))
                    {
                        value = Math.Max(minimumVal, GetIncrDecrOnCurValue(eIncrementMode, this.value));
                    }
                    else if (TerminatorType.POWER_ATTENUATION == TMType)
                    {
                        value = Math.Max(minimumVal, GetIncrDecrOnCurAtt(eIncrementMode, this.value));
                    }
                    else if (TerminatorType.POWER_DBDIV == TMType)
                    {
                        value = Math.Max(minimumVal, GetIncrDecrOnCurdBDiv(eIncrementMode, this.value));
                    }
                    else if (TerminatorType.POWER == TMType)
                    {
                        value = Math.Max(minimumVal, GetIncrDecrOnCurPowerValue(eIncrementMode, this.value));
                    }
                    else if (TMType == TerminatorType.TIME || TMType == TerminatorType.DISTANCE)
                    {
                        value = Math.Max(minimumVal, GetIncrDecrOnCurTimeValue(eIncrementMode, this.value));
                    }
                    else if (TMType == TerminatorType.INDUCTANCE || TMType == TerminatorType.CAPACITANCE)
                    {
                        // Only the "Resolution" label uses the percentage-based decrement. Other
                        // inductance or capacitance labels subtract largeIncrVal or Increment
                        // directly. largeIncrVal is 0 until SetInitialValues sets it, so Page Down
                        // before then does not move.
                        if (strParamLabel == "Resolution")
                        {
                            value = Math.Max(minimumVal, GetDecrOnHenryFaradValue(eIncrementMode, this.value));
                        }
                        else
                        {
                            if (eIncrementMode == GUIEnum.IncrementMode.mtPageDown)
                                value = Math.Max(minimumVal, this.value - largeIncrVal);
                            else
                                value = Math.Max(minimumVal, this.value - incrementVal);
                        }
                    }
                    else
                    {
                        if (eIncrementMode == GUIEnum.IncrementMode.mtPageDown)
                        {
                            value = Math.Max(minimumVal, this.value - largeIncrVal);
                        }
                        else
                        {
                            value = Math.Max(minimumVal, this.value - incrementVal);
                        }
                    }
                }
                else
                {
                    // When userSetIncr is true, every type and label ignores the special rules and
                    // subtracts the page or plain step.
                    if (eIncrementMode == GUIEnum.IncrementMode.mtPageDown)
                    {
                        value = Math.Max(minimumVal, this.value - largeIncrVal);
                    }
                    else
                    {
                        value = Math.Max(minimumVal, this.value - incrementVal);
                    }
                }

                // Adjusts the result only when it is still below the minimum. It may change the
                // prefix and return 999.
                value = CheckMinimum(value);

				// Assigning through Value clamps again, raises ValueChanged with the mode set
				// above, and redraws with whatever prefix the helpers left. Only
				// NullReferenceException is caught and logged. Any other exception reaches the
				// caller.
				Value = value;
            }
            catch(System.NullReferenceException e)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in HandleDownButton",e);
            }
        }

        public void LargeButtonClick(GUIEnum.IncrementMode mtIncrementMode)
        {
            // Only the two page modes act. Any other mode is ignored.
            if(mtIncrementMode == GUIEnum.IncrementMode.mtPageUp)
                HandleUpButton(mtIncrementMode);
            else if(mtIncrementMode == GUIEnum.IncrementMode.mtPageDown)
                HandleDownButton(mtIncrementMode);
        }

	    public void EndInit() 
	    {
		    // An unmatched call drives the counter below zero. Value then still clamps (it tests
		    // <= 0) and UpdateEditText still draws (it tests > 0), but this method redraws only on
		    // reaching exactly zero.
		    suppressValidation--;
		    if ( suppressValidation == 0 ) UpdateEditText();
	    }

	    public override string ToString() 
	    {
		    // Shows the base control's string with the value and range. For example, value 5 with
		    // range 0 to 10 appends ": value 5 in range [0, 10]".
		    return String.Format("{0}: value {1} in range [{2}, {3}]",
			    base.ToString(), value, minimumVal, maximumVal);
	    }

        public override void UpButton()
        {
            // Check if action is result of mouse wheel
            if (bIsMouseWheel == true)
            {
                bFuncCalledCount = bFuncCalledCount + 1;
                if (bFuncCalledCount > SYSTEMINFO_MOUSEWHEELSCROLLLINES - 1)
                {
                    HandleUpButton(GUIEnum.IncrementMode.mtSpinUp);
                    bFuncCalledCount = 0;
                    bIsMouseWheel = false;
                }
            }
            else
            {
                HandleUpButton(GUIEnum.IncrementMode.mtSpinUp);
            }
        }
        /// <summary>
        /// Handles the Up button
        /// </summary>
        /// <param name="eIncrementMode">The increment mode that we will use</param>
        public void HandleUpButton(GUIEnum.IncrementMode eIncrementMode)
        {
            //The increment value will be changed if it is coming from different logic (Keyboard, Knob)
            //If the request is from up button, it will not be changed
            IncrementMode = eIncrementMode;
            // As in HandleDownButton, the mode is recorded and typed text is parsed before the
            // step. Each branch assigns Value directly after capping at the maximum. Unlike the
            // down path, no minimum adjustment follows. Inductance and capacitance have no branch
            // here and take the plain add in the last else.
            if (UserEdit) ParseEditText();
            try
            {
                if (userSetIncr == false)
                {

                    if (0 == (int)TMType && strParamLabel.Substring(0, Math.Min(strParamLabel.Length, 4)).ToUpper() == "IFBW")
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrForIFBW(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && strParamLabel.Substring(0, Math.Min(strParamLabel.Length, 3)) == "Mkr")
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrForMarker(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && strParamLabel == "CW Frequency")
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrForCWFrequency(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && strParamLabel == "Offset Freq (OS)")
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrForFreqOffsetOS(eIncrementMode, this.value));
                    }
                    else if (0 == (int)TMType && (strParamLabel == "Start Range" || strParamLabel == "Stop Range"))
                    {
                        // Convert.ToDecimal of an already-decimal Increment leaves it as it is.
                        // This is the same converted step that HandleDownButton subtracts.
                        Value = Math.Min(maximumVal, this.value + UnitConversion.ConvertFromBaseToMKSFreqUnit(
                                                             terminatorPrefix, Convert.ToDecimal(Increment)));
                    }
                    else if (0 == (int)TMType && (strParamLabel != "CW Frequency"
                            && strParamLabel.Substring(0, Math.Min(strParamLabel.Length, 3)) != "Mkr"
                            && strParamLabel != "Offset Freq (OS)" && strParamLabel != "X Offset"))
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrOnCurValue(eIncrementMode, this.value));
                    }
                    else if (TerminatorType.POWER_ATTENUATION == TMType)
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrOnCurAtt(eIncrementMode, this.value));
                    }
                    else if (TerminatorType.POWER_DBDIV == TMType)
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrOnCurdBDiv(eIncrementMode, this.value));
                    }
                    else if (TerminatorType.POWER == TMType)
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrOnCurPowerValue(eIncrementMode, this.value));
                    }
                    else if (TMType == TerminatorType.TIME || TMType == TerminatorType.DISTANCE)
                    {
                        Value = Math.Min(maximumVal, GetIncrDecrOnCurTimeValue(eIncrementMode, this.value));
                    }
                    else
                    {
                        // The page step adds largeIncrVal, which is 0 until SetInitialValues sets
                        // it, and the spin step adds Increment. Both are in the shown units with
                        // no conversion.
                        if (eIncrementMode == GUIEnum.IncrementMode.mtPageUp)
                        {
                            Value = Math.Min(maximumVal, this.value + largeIncrVal);
                        }
                        else
                        {
                            Value = Math.Min(maximumVal, this.value + Increment);
                        }
                    }

                }
                else
                {

                    if (eIncrementMode == GUIEnum.IncrementMode.mtPageUp)
                    {
                        Value = Math.Min(maximumVal, this.value + largeIncrVal);
                    }
                    else
                    {
                        Value = Math.Min(maximumVal, this.value + Increment);
                    }
                }
            }
            catch(System.NullReferenceException e)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in HandleUpButton",e);
            }
        }

        /// <summary>
        /// Return commits the typed text, as the framework's up-down base does on Windows (Mono's
        /// leaves it to the control).
        /// </summary>
        protected override void OnTextBoxKeyDown(object source, KeyEventArgs e)
        {
            base.OnTextBoxKeyDown(source, e);
            // Return commits only when the user has typed. Otherwise the text already matches the
            // value and nothing more happens after the base handling.
            if (e.KeyCode == Keys.Return && UserEdit)
                ValidateEditText();
        }

        /// <summary>
        /// Handle the character after key pressed on textbox
        /// </summary>
        protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
        {
            // When hidden, the key press reaches neither the filter nor the base handler.
            if (this.Visible == true)
            {
                // Don't override existing keyboard shortcuts.
                if ((ModifierKeys & ~Keys.Shift) != 0)
                {
                    // Presses with Ctrl or Alt leave here before the base handler, so they pass to
                    // the text box unfiltered. Shift alone is still filtered.
                    return;
                }

                // Check for valid character
                string validChars = isHexadecimal ? "\b-.,0123456789ABCDEF" : "\b-.,0123456789";
                if (validChars.IndexOf(e.KeyChar) < 0)
                {
                    // Marking the event handled stops the character from entering the text box.
                    // The base handler still runs and sees it as handled.
                    e.Handled = true;
                }

                base.OnTextBoxKeyPress(source, e);
            }




        }

        private void HandleMorethanOneDigit(KeyPressEventArgs e)
        {
            // Rejects a second decimal point by checking the whole Text, unit string included. A
            // '.' anywhere already present blocks another one.
            if (Text.Contains(".") && e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }


        protected override void OnTextBoxResize(object source, System.EventArgs e)
        {
            // Collapses the first child control to zero width and stretches the second over the
            // whole client area. SetInitialValues also hides the first child.
            Controls[0].Size = new System.Drawing.Size(0, ClientSize.Height);
            Controls[1].Size = new System.Drawing.Size(ClientSize.Width, ClientSize.Height);
        }

        public void SetInitialValues(INumericTextBoxArgs args)
        {
            // A null argument leaves everything unchanged. The fields are written directly, so the
            // initial value is not clamped to the new range and no ValueChanged fires. Both the
            // current and previous prefix take the same value, so the next ParseEditText strips
            // the prefix that is actually shown.
            if (args != null)
            {
                maximumVal = args.Maximum;
                minimumVal = args.Minimum;
                largeIncrVal = args.LargeIncrement;
                IncrementValueUnits = args.IncrementUnits;
                decimalPlaces = args.DecimalPlaces;
                value = args.NumericValue;
                prevTerminatorPrefix = args.TerminatorPrefix;
                terminatorPrefix = args.TerminatorPrefix;
                type = args.TerminatorType;
                strParamLabel = args.ParamLabel;

                // Draws without the suppressValidation check and without parsing stale typed text,
                // so it works even during BeginInit.
                SetInitialText();

                Controls[0].Visible = false;

                // Focusing and selecting all the text makes the next typed digit replace the whole
                // entry.
                if (!Focused) Focus();
                Select(0, Text.Length);
            }
        }
        public void SelectText()
        {
            //Focus the text so the Fast Key event can get focus. 
            if (!Focused)
            {
                Focus();
            }
            Select(0, Text.Length);
        }
        protected virtual void OnValueChanged( EventArgs e ) 
        {
            // The args are a NumericItemEvent carrying Value, the shown prefix and the last step
            // mode. Listeners must cast EventArgs to read them.
            if ( ValueChanged != null ) 
            {
                ValueChanged(this, new NumericItemEvent(Value,TerminatorPrefix,IncrementMode));
            }
        }

        private string GetFormatString()
        {
            // Builds "N" or "F" followed by the decimal count. As a side effect it overwrites the
            // decimalPlaces field with the unit table's count for every non-NONE type. For
            // example, with thousands separators off and a count of 3 from the table, the result
            // is "F3".
            string formatString;

            // make format string for first textbox
            if (thousandsSeparator)
            {
                formatString = "N";
            }
            else
            {
                formatString = "F";
            }
            if (TMType == TerminatorType.FREQUENCY)
            {
                //Set the decimalPlaces based on the terminatorPrefix (eg) Term is "GHz" and decPlace is 2
                if (decimalPlaces >= 0)
                {
                    decimalPlaces = UnitConversion.GetCorrectFreqDecimals(TerminatorPrefix);
                }

            }
            else if (TMType != TerminatorType.NONE)
            {
                decimalPlaces = UnitConversion.GetMaxDecimalPerTerminatorType(TMType);
            }

            formatString += decimalPlaces;

            return formatString;
        }

        private bool isFrequencyType(TerminatorType type)
        {
            // True only for FREQUENCY. Every other type, NONE included, gives false.
            bool bRetVal = false;
            if (type == TerminatorType.FREQUENCY) bRetVal = true;
            return bRetVal;
        }
		private void SetInitialText() 
		{
			// Same rendering as UpdateEditText. Non-NONE types use a fixed format info with "."
			// decimals and "," groups, POWER_LIN joins the number and units without a space, and
			// NONE uses the current culture with no units. For example, 12.5 with "F2" becomes
			// "12.50" followed by a space and the two unit strings.
			if (!isHexadecimal) {
				string formatString = GetFormatString();

				ChangingText = true;
                
                NumberFormatInfo formatInfo = new NumberFormatInfo();
                formatInfo.NumberGroupSeparator = ",";
                if (TMType != TerminatorType.NONE)
                {
                    if (TMType == TerminatorType.POWER_LIN)
                    {
                        Text = value.ToString(formatString, CultureInfo.InvariantCulture).Trim() + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                    }
                    else
                    {
                        Text = value.ToString(formatString, formatInfo) + " " + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                    }
                }
                else
                    Text = value.ToString(formatString);
			}
			else {
				// Decimal.GetBits returns the 96-bit integer in the first three words and the sign
				// and scale in the fourth. Bit 31 gives the sign and bits 16 and up give the
				// power-of-ten scale.
				int[] parts = Decimal.GetBits(value);
				bool isNegative = (parts[3] < 0);
				int decimalPlaces = (parts[3] >> 16) & 0x1f;
				parts[3] = 0;    // don't want decimalPlaces included in computation
				// Set low-order part of power to 1
				int[] power = new Int32[4];
				power[0] = 1;
				// Sets power to 10^scale, so comparing the scaled integer with power times 16^k
				// measures the integer part of the value in hex digits.
				for (int i = 0; i < decimalPlaces; ++i)
					wideNumberMultiplyBy10(power);
				// Calculate number of hex place needed to show entire number
				int hexPlaces = 0;
				// Counts hex places. For example, 255 (scale 0) passes 1 and 16 but stops at 256,
				// giving 2. The value 2.5 is stored as 25 with scale 1: it passes 10 but not 160,
				// giving 1.
				while (!wideNumberLessThan(parts, power)) {
					++hexPlaces;
					wideNumberMultiplyBy16(power);
				}
                // An integer part of zero (including values such as 0.5) shows a bare "0", with no
                // minus sign and no unit text.
                if (hexPlaces == 0) // Handle zero as a special case
                {
                    ChangingText = true;
                    Text = "0";
                }
                else 
                {
                    StringBuilder sb = new StringBuilder();
                    if (isNegative)
                        sb.Append('-');
                    for (int i = 0; i < hexPlaces; ++i)
                    {
                        int digit = 0;

                        // Each pass divides power by 16 exactly (it is 10^scale times a power of
                        // 16) and counts subtractions to get the digit. The 255 example yields 15
                        // and 15, "FF". The value 2.5 yields "2", because the fractional remainder
                        // is dropped.
                        wideNumberDivideBy16(power);
                        while (!wideNumberLessThan(parts, power))
                        {
                            ++digit;
                            wideNumberSubtract(parts, power);
                        }
                        if (digit < 10)
                        {
                            sb.Append((char)('0' + digit));
                        }
                        else
                        {
                            sb.Append((char)('A' + digit - 10));
                        }
                    }
                    ChangingText = true;
                        //Attention here for all impedance
                        if (TMType != TerminatorType.NONE)
                        {
                            if (TMType == TerminatorType.POWER_LIN)
                            {
                                Text = sb.ToString().Trim() + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                            }
                            else
                            {
                                Text = sb.ToString() + " " + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                            }
                        }
                        else
                            Text = sb.ToString();
                    



                }
			}
		}


        private void SetValueWithUnits(decimal dValue, TerminatorPrefix terPrefix)
        {
            try
            {
                // Formats with "." as the group separator, so an "N" format can produce text with
                // several points. ParseEditText's fallback then joins the digits after the first
                // point.
                string formatString = GetFormatString();
                NumberFormatInfo formatInfo = new NumberFormatInfo();
                formatInfo.NumberGroupSeparator = ".";
                // A new prefix is recorded with the old one kept in prevTerminatorPrefix. The
                // current value field is written as plain number text and parsed back through
                // ValidateEditText, which clamps, raises ValueChanged and redraws with the new
                // unit. An unchanged prefix just redraws. Exceptions are only printed to the
                // console.
                if (terminatorPrefix != terPrefix)
                {
                    prevTerminatorPrefix = terminatorPrefix;
                    terminatorPrefix = terPrefix;
                    Text = value.ToString(formatString, formatInfo);
                    ValidateEditText();
                }
                else
                {
                    UpdateEditText();
                }

            }
            catch(Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
        }

        public TerminatorPrefix TerminatorPrefix
        {
            get
            {
                return terminatorPrefix;
            }
            set
            {
                // A changed prefix keeps the number's digits and swaps only the unit text.
                // ParseEditText strips the old unit, reads the number, and UpdateEditText redraws
                // it with the new prefix. For example, 5 shown with the old prefix becomes 5 with
                // the new one, with no rescaling. Setting the same prefix only redraws.
                if (terminatorPrefix != value)
                {
                    prevTerminatorPrefix = terminatorPrefix;
                    terminatorPrefix = value;
                    ValidateEditText();
                }
                else
                    UpdateEditText();
            }
        }

        public TerminatorType TMType
        {
            get
            {
                return type;
            }
            set
            {
                // Assigning a type does not redraw. The new unit text appears at the next
                // UpdateEditText, and parsing then strips the new type's string.
                type = value;
            }
        }

        public GUIEnum.IncrementMode IncrementMode
        {
            get
            {
                return incrementMode;
            }
            set
            {
                // Plain storage. HandleUpButton and HandleDownButton overwrite it on every step,
                // and OnValueChanged reports it.
                incrementMode = value;
            }
        }
        private decimal GetIncrDecrOnCurAtt(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            // Attenuation moves by a fixed 10 in both spin and page modes, so Increment and
            // largeIncrVal do not apply. For example, 20 steps up to 30. Any other mode returns
            // the value unchanged.
            decimal dValue = dCurVal;

            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    dValue += 10;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    dValue -= 10;
                    break;
                case GUIEnum.IncrementMode.mtPageUp:
                    dValue += 10;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    dValue -= 10;
                    break;

                default:
                    dValue = dCurVal;
                    break;
            }
            return dValue;
        }

        private decimal GetIncrDecrOnCurdBDiv(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            decimal dValue = dCurVal;

            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinDown:
                case GUIEnum.IncrementMode.mtPageDown:
                    // Stepping down subtracts the resolution step while the value is above it. A
                    // value equal to the step drops to the minimum, and a smaller value stays. For
                    // example, with a step of 2, 5 becomes 3 and 2 becomes the minimum.
                    if (dValue > m_decResolutionVal)
                    {
                        dValue -= m_decResolutionVal;
                    }
                    else if (dValue == m_decResolutionVal)
                    {
                        dValue = minimumVal;
                    }
                    break;

                case GUIEnum.IncrementMode.mtSpinUp:
                case GUIEnum.IncrementMode.mtPageUp:
                    // A value equal to one hundred times the minimum is reset to 0 before the step
                    // is added. Any other value simply has the resolution step added.
                    if (dValue == (minimumVal * 100))
                    {
                        dValue = 0.0M;
                    }
                    dValue += m_decResolutionVal;
                    break;

                default:
                    dValue = dCurVal;
                    break;
            }
            return dValue;
        }

        /// <summary>
        /// Get Instrument Type
        /// </summary>
        GUIEnum.InstrumentType InstrumentType
        {
            get
            {
                // Read from the application settings on every access, so a changed setting applies
                // at the next power step without restarting the control.
                return (GUIEnum.InstrumentType)(int)Properties.Settings.Default.InstrumentType;
            }
        }

        /// <summary>
        /// If we are using Vesuvius of type Vesuvius or VesuviusT, this bool is true
        /// otherwise it is false
        /// </summary>
        private bool IsVesuvius
        {
            get
            {
                bool bRetVal = false;

                // True only for the two Vesuvius instrument types in the settings. This decides
                // the extra 0.5 in the power spin steps.
                if (InstrumentType == GUIEnum.InstrumentType.Vesuvius ||
                    InstrumentType == GUIEnum.InstrumentType.VesuviusT)
                    bRetVal = true;

                return bRetVal;
            }
        }

        private decimal GetIncrDecrOnCurPowerValue(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            // Spin steps move by 0.01, or by 0.51 in total when IsVesuvius is true, and page steps
            // move by 1. For example, -10 spins up to -9.99, or to -9.49 on those instruments. Any
            // other mode returns the value unchanged.
            decimal dValue = dCurVal;

            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    dValue += 0.01M;
                    //if the instrument is Vesuvius we need to increase twice 
                    //because of the 0.5dBm worst case bias (uncorrected type source value)
                    if (IsVesuvius == true)
                    {
                        dValue += 0.5M;
                    }
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    dValue -= 0.01M;
                    //if the instrument is Vesuvius we need to increase twice 
                    //because of the 0.5dBm worst case bias (uncorrected type source value)
                    if (IsVesuvius == true)
                    {
                        dValue -= 0.5M;
                    }
                    break;
                case GUIEnum.IncrementMode.mtPageUp:
                    dValue += 1.0M;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    dValue -= 1.0M;
                    break;

                default:
                    dValue = dCurVal;
                    break;
            }
            return dValue;
        }

        private decimal GetIncrDecrOnCurTimeValue_old(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            // Moves by exactly 1 in the shown units for both spin and page modes. Any other mode
            // returns the value unchanged.
            decimal dValue = dCurVal;
            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                case GUIEnum.IncrementMode.mtPageUp:
                    dValue++;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                case GUIEnum.IncrementMode.mtPageDown:
                    dValue--;
                    break;
                default:
                    dValue = dCurVal;
                    break;
            }
            return dValue;
        }

        private decimal GetIncrDecrOnCurTimeValue(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            // Converts the shown value to base units, steps it there, and converts back.
            // ConvertToCurrentUnit picks a fitting prefix, which is written straight to the field
            // without the property setter, so no reparse happens and prevTerminatorPrefix is not
            // touched. Modes other than the four spin and page modes leave the stepped value at 0.
            double dRetVal = 0;
            double curValue = 0;
            //Split the value based on "." to take the Right value of the decimal 
            string[] dcFloat = dCurVal.ToString().Split(new char[] { '.' });
            if (dcFloat.Length > 1)
            {
                //Change the decimal value into 0.Y form to pass along with the following fun
                //Right value of "."
                curValue = Convert.ToDouble(dcFloat[1]) / Math.Pow(10, dcFloat[1].Length);
                //convert the 0.Y into MKS unit so the TimeUnitConversion will take the decimal value
                curValue = Convert.ToDouble(UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, Convert.ToDecimal(curValue), TMType));
            }
            //For Example 10MS value was taken as 10000000E-09. 
            decimal cVal = UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, dCurVal, TMType);
            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                case GUIEnum.IncrementMode.mtSpinDown:
                case GUIEnum.IncrementMode.mtPageUp:
                case GUIEnum.IncrementMode.mtPageDown:
                    dRetVal = GetTimeValForSpinAction(adjustByIncrement, Convert.ToDouble(cVal));
                    break;
            }
            TerminatorPrefix tPrefix = TerminatorPrefix.UNDEFINED;
            //Convert into the current unit with the terminatorprefix (eg) if the value is 10000000E-09
            //then the terminator prefix will be MS.
            double convertedVal = UnitConversion.ConvertToCurrentUnit(dRetVal, TMType, out tPrefix);
            //Change the terminator prefix to MS or if the value is to NS, the terminatorprefix will be different.
            terminatorPrefix = tPrefix;
            //Convert to decimal and return to the funtion user
            return Convert.ToDecimal(convertedVal);
        }

        private decimal GetIncrDecrForMarker(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            decimal returnValue = dCurVal;
            // The step is Increment converted from base units into the shown prefix. Spin steps
            // scale it by the knob listener's marker factor and page steps by largeIncrVal. For
            // example, a converted step of 0.001 with a factor of 10 moves 0.01. The prefix is not
            // changed here.
            decimal decIncrement = UnitConversion.ConvertFromBaseToMKSFreqUnit(TerminatorPrefix, Increment);

            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    returnValue = returnValue + (decIncrement * 
                        Convert.ToDecimal(FrontPanelKnobActionListener.GetIncrement(KnobOptimization.Marker)));
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    returnValue = returnValue - (decIncrement * 
                        Convert.ToDecimal(FrontPanelKnobActionListener.GetIncrement(KnobOptimization.Marker)));
                    break;
                case GUIEnum.IncrementMode.mtPageUp:
                    returnValue = returnValue + decIncrement * largeIncrVal;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    returnValue = returnValue - decIncrement * largeIncrVal;
                    break;
                default:
                    returnValue = dCurVal;
                    break;
            }

            return returnValue;
        }

        private decimal GetIncrDecrForCWFrequency(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            // Works in base units. Spin adds or subtracts Increment and page ten times Increment,
            // so with an Increment of 1 a page step moves by 10. The result is rescaled to a
            // fitting prefix, stored, and redrawn through SetValueWithUnits. The caller's Value
            // assignment then raises ValueChanged again with the same number.
            decimal dValue = UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, dCurVal, TMType);

            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    dValue = dValue + Increment;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    dValue = dValue - Increment;
                    break;
                case GUIEnum.IncrementMode.mtPageUp:
                    dValue = dValue + Increment * 10;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    dValue = dValue - Increment * 10;
                    break;
                default:
                    dValue = dCurVal;
                    break;
            }

            TerminatorPrefix terPrefix = TerminatorPrefix.UNDEFINED;
            dValue = UnitConversion.ConvertToCurrentUnit(dValue, TMType, out terPrefix);
            //Need to call the setter for Value since it is called in the function. However if we call Value = dValue
            //it will convert the dValue in to Mhz since it considers the dValue as a base unit (in our case base
            //unit is MHz).
            value = dValue;
            SetValueWithUnits(value, terPrefix);

            return dValue;
        }

        private decimal GetIncrDecrForFreqOffsetOS(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            // Same base-unit stepping as the CW frequency rule, with page steps of ten times
            // Increment. The chosen prefix goes straight into the field, and the caller's Value
            // assignment redraws the text with it.
            decimal dValue = UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, dCurVal, TMType);

            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                    dValue = dValue + Increment;
                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                    dValue = dValue - Increment;
                    break;
                case GUIEnum.IncrementMode.mtPageUp:
                    dValue = dValue + Increment * 10;
                    break;
                case GUIEnum.IncrementMode.mtPageDown:
                    dValue = dValue - Increment * 10;
                    break;
                default:
                    dValue = dCurVal;
                    break;
            }

            TerminatorPrefix terPrefix = TerminatorPrefix.UNDEFINED;
            dValue = UnitConversion.ConvertToCurrentUnit(dValue, TMType, out terPrefix);

            terminatorPrefix = terPrefix;

            return dValue;
        }

        private decimal GetIncrDecrForIFBW(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {   
            // Spin and page move alike, to the neighbouring entry of the IFBW table (+1 or -1)
            // found from the current base-unit value. The entry is then rescaled to a fitting
            // prefix, which is stored in the field.
            decimal dValue = UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, dCurVal, TMType);
            switch (adjustByIncrement)
            {
                case GUIEnum.IncrementMode.mtSpinUp:
                case GUIEnum.IncrementMode.mtPageUp:
                    dValue = GUIConstants.GetNextIFBWValueByCurValue(dValue, 1);

                    break;
                case GUIEnum.IncrementMode.mtSpinDown:
                case GUIEnum.IncrementMode.mtPageDown:
                    dValue = GUIConstants.GetNextIFBWValueByCurValue(dValue, -1);
                    break;

                default:
                    dValue = dCurVal;
                    break;
            }

            TerminatorPrefix terPrefix = TerminatorPrefix.UNDEFINED;
            //Convert into suitable units with variable terPrefix initialized
            dValue = UnitConversion.ConvertToCurrentUnit(dValue, TMType, out terPrefix);
            //Change the terminatorPrefix into terPrefix
            terminatorPrefix = terPrefix;

            return dValue;
        }

        private decimal GetDecrOnHenryFaradValue(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            double dRetVal = 0, dRtnVal = 0;
            double curValue;
            //Split the value based on "." to take the Right value of the decimal 
            string[] dcFloat = dCurVal.ToString().Split(new char[] { '.' });
            if (dcFloat.Length > 1)
            {
                //Change the decimal value into 0.Y form, pass along with the following func
                //Right value of "."
                curValue = Convert.ToDouble(dcFloat[1]) / Math.Pow(10, dcFloat[1].Length);
                //To convert into the MKS unit legal pass this function
                curValue = Convert.ToDouble(UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, Convert.ToDecimal(curValue), TMType));
            }

            // Values of 2 or more step down by exactly one shown unit before converting. For
            // example, 5 becomes 4.
            if (dCurVal >= 2)
                dRetVal = Convert.ToDouble(UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, --dCurVal, TMType));
            else
            {
                decimal dTempVal = dCurVal;

                // Below 2, a trial value is cut by 0.01% (spin) or 1% (page). If it is still above
                // 1, the result is exactly 1 shown unit, so 1.5 with a page step becomes 1.
                // Otherwise the base-unit value is cut by the same fraction.
                if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinDown)
                    dTempVal = dTempVal - (dTempVal * 0.0001M);
                else if (adjustByIncrement == GUIEnum.IncrementMode.mtPageDown)
                    dTempVal = dTempVal - (dTempVal * 0.01M);

                if (dTempVal > 1)
                    dRetVal = Convert.ToDouble(UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, 1M, TMType));

                else
                {
                    decimal dVal = UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, dCurVal, TMType);

                    if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinDown)
                        dRetVal = Convert.ToDouble(dVal - (dVal * 0.0001M));
                    else if (adjustByIncrement == GUIEnum.IncrementMode.mtPageDown)
                        dRetVal = Convert.ToDouble(dVal - (dVal * 0.01M));
                }
            }
            TerminatorPrefix tPrefix = TerminatorPrefix.UNDEFINED;
            double convertedVal = UnitConversion.ConvertToCurrentUnit(dRetVal, TMType, out tPrefix);
            // The prefix chosen for the result is written straight to the field, so the redraw
            // after the caller's Value assignment uses it.
            terminatorPrefix = tPrefix;
            return Convert.ToDecimal(convertedVal);
        }
        /// <summary>
        /// Need to get the current value from the dCurval and do the increment and decrement part
        /// At first increment or decrement factor was decided and we are adding the factor to the current 
        /// value
        /// </summary>
        /// <param name="adjustByIncrement"></param>
        /// <param name="dCurVal"></param>
        /// <returns></returns>
        private decimal GetIncrDecrOnCurValue(GUIEnum.IncrementMode adjustByIncrement, decimal dCurVal)
        {
            // The general frequency rule. Spin steps add the knob listener's frequency step in
            // base units. Page steps use CalculatePageIncrement's 1-2-3-5-10 ladder and pass along
            // the fractional digits of the shown number, converted to base units, as an
            // adjustment. For example, 12.5 passes 0.5 in shown units. The chosen prefix is stored
            // in the field.
            double dRetVal = 0;
            double curValue = 0;
            //Split the value based on "." to take the Right value of the decimal 
            string[] dcFloat = dCurVal.ToString().Split(new char[] { '.' });
            if (dcFloat.Length > 1)
            {
                //Change the decimal value into 0.Y form, pass along with the following func
                //Right value of "."
                curValue = Convert.ToDouble(dcFloat[1]) / Math.Pow(10, dcFloat[1].Length);
                //To convert into the MKS unit legal pass this function
                curValue = Convert.ToDouble(UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, Convert.ToDecimal(curValue), TMType));
            }
            decimal cVal =
                    UnitConversion.ConvertToMKSUnitRtnDec(TerminatorPrefix, dCurVal, TMType);

            if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinUp
             || adjustByIncrement == GUIEnum.IncrementMode.mtSpinDown)
            {
                dRetVal = GetFreqValForSpinAction(adjustByIncrement, Convert.ToDouble(cVal));
            }
            else
            {
                dRetVal = CalculateIncrement(Convert.ToDouble(cVal), adjustByIncrement, curValue);
            }
            TerminatorPrefix tPrefix = TerminatorPrefix.UNDEFINED;
            //Convert into the current unit with the terminatorprefix (eg) if the value is 10000000E-09
            //then the terminator prefix will be MS.
            double convertedVal = UnitConversion.ConvertToCurrentUnit(dRetVal, TMType, out tPrefix);
            //Change the terminator prefix to MS or if the value is to NS, the terminatorprefix will be different.
            terminatorPrefix = tPrefix;
            //Convert to decimal and return to the funtion user
            return Convert.ToDecimal(convertedVal);
        }

        private double GetFreqValForSpinAction(GUIEnum.IncrementMode adjustByIncrement, double dCurVal)
        {
            double dRetValue = 0;
            // The knob listener decides the frequency step size. Only the two spin modes change
            // the value, and any other mode returns 0.
            double decIncrement = FrontPanelKnobActionListener.GetIncrement(
                KnobOptimization.Frequency);

            if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinDown)
            {
                dRetValue = dCurVal - decIncrement;
            }
            else if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinUp)
            {
                dRetValue = dCurVal + decIncrement;
            }
            return dRetValue;
        }

        private double GetTimeIncrement(GUIEnum.IncrementMode incrementMode)
        {
            double dRetValue = 0;
            double tempValue = 0;

            // Step in base units by the shown prefix: FEMTO 1e-12, PICO 1e-9, NANO 1e-6, MICRO
            // 1e-3, MILLI 1e-2, and 1e-3 otherwise. Each value is formatted to its own number of
            // decimals and parsed back.
            switch (TerminatorPrefix)
            {
                case TerminatorPrefix.FEMTO:
                    tempValue = 0.000000000001;
                    dRetValue = double.Parse(tempValue.ToString("#0.000000000000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;

                case TerminatorPrefix.PICO:
                    tempValue = 0.000000001;
                    dRetValue = double.Parse(tempValue.ToString("#0.000000000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;

                case TerminatorPrefix.NANO:
                    tempValue = 0.000001;
                    dRetValue = double.Parse(tempValue.ToString("#0.000000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;

                case TerminatorPrefix.MICRO:
                    tempValue = 0.001;
                    dRetValue = double.Parse(tempValue.ToString("#0.000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
                case TerminatorPrefix.MILLI:
                    tempValue = 0.01;
                    dRetValue = double.Parse(tempValue.ToString("#0.00"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
                default:
                    tempValue = 0.001;
                    dRetValue = double.Parse(tempValue.ToString("#0.000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
            }
            return dRetValue;
        }

        public double GetCalculatedValue(double dValue)
        {
            double dRetValue = 0;

            // Rounds the value to the decimal count tied to the shown prefix: 12 for FEMTO, 9 for
            // PICO, 6 for NANO, 3 for MICRO, 2 for MILLI, and 3 otherwise. For example, 0.00001234
            // with NANO becomes 0.000012.
            switch (TerminatorPrefix)
            {
                case TerminatorPrefix.FEMTO:
                    dRetValue = double.Parse(dValue.ToString("#0.000000000000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
                case TerminatorPrefix.PICO:
                    dRetValue = double.Parse(dValue.ToString("#0.000000000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
                case TerminatorPrefix.NANO:
                    dRetValue = double.Parse(dValue.ToString("#0.000000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
                case TerminatorPrefix.MICRO:
                    dRetValue = double.Parse(dValue.ToString("#0.000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
                case TerminatorPrefix.MILLI:
                    dRetValue = double.Parse(dValue.ToString("#0.00"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;
                default:
                    dRetValue = double.Parse(dValue.ToString("#0.000"), NumberStyles.Any, CultureInfo.InvariantCulture);
                    break;

            }

            return dRetValue;
        }

        private double GetUnDefinedTerminatorPrefixIncrements(GUIEnum.IncrementMode adjustByIncrement, double dCurVal)
        {
            double dRetVal = 0;

            // Picks a step from the magnitude alone: at least 1e6 gives 1e6, at least 1000 gives
            // 1000, and at least 1 gives 1. For example, 2500 gives 1000. Anything below 1 returns
            // 0, which tells GetTimeValForSpinAction to fall back to the prefix-based step.
            if (Math.Abs(dCurVal) >= 1000000.0)
            {
                dRetVal = 1000000.0;
            }
            else if (Math.Abs(dCurVal) >= 1000.0)
            {
                dRetVal = 1000.0;
            }
            else if (Math.Abs(dCurVal) >= 1.0)
            {
                dRetVal = 1.0;
            }

            return dRetVal;
        }


        private double GetTimeValForSpinAction(GUIEnum.IncrementMode adjustByIncrement, double dCurVal)
        {
            double dRetValue = 0;
            double decIncrement = 0;
            double validatedValue = 0;

            //To take the Increment value if the user was in UNDEFINED then depends upon
            // the current value the decement value will be changed.
            //(eg) the value is 10000 then decIncrement value will be 1000

            //Case 1: This means that current prefix is UNDEFINED, for every unit of time difference
            //is far more than 1s. so Calculate the next increment using the new function
            decIncrement = GetUnDefinedTerminatorPrefixIncrements(adjustByIncrement, dCurVal);
            // A zero step means the magnitude is below 1, so the step comes from the shown prefix
            // instead.
            if (0 == decIncrement)
            {
                //Get the decIncrement based on the Terminator prefix
                decIncrement = GetTimeIncrement(adjustByIncrement);
            }
            //Increment with Big increment button value should be 5 times
            //the step size.
            if (adjustByIncrement == GUIEnum.IncrementMode.mtPageUp || adjustByIncrement == GUIEnum.IncrementMode.mtPageDown)
            {
                // Page steps become five times the step only when the magnitude exceeds five
                // steps. For example, 10 with a step of 1 moves by 5, while 4 moves by 1.
                if (Math.Abs(dCurVal) > decIncrement * 5)
                {
                    //Now for those terminator prefixes that has been changed by the code
                    //above, use the same value for Big increment as the latest component
                    decIncrement *= 5;
                }
            }

            //Here we are taking the dCurVal parameter is as a base factor and move up or down according the decIncrement factor
            //that we derived just above. Hence the value will be changed accordingly and return as the dRetValue value.
            double cVal = GetCalculatedValue(dCurVal);

            // Three cases for stepping down. If at least one step remains after subtracting, the
            // step is simply subtracted (3 minus 1 gives 2). If a partial step remains, the step
            // is subtracted from the rounded value. If the value equals the step, a fraction of
            // the step is subtracted instead.
            if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinDown ||
                adjustByIncrement == GUIEnum.IncrementMode.mtPageDown)
            {
                //Subtraction with a decrement value
                //for Eg: Suppose the decrement value is 1ms and user wants to Subtract
                // from 2ms then the value will be dCurVal - decIncrement = 1ms

                //For Condition 2: if user is decrementing a value from 0.10ns to 0.010ns 
                //then the difference between the two nos is 0.09ns, since the decrement is 1ns
                //Kludge: here we round up from 0.090ns to 0.100ns and subtract 0.010ns from 0.100ns 
                //to get a result of 0.090ns

                if (Math.Abs(dCurVal - decIncrement) >= decIncrement)
                {
                    dRetValue = dCurVal - decIncrement;
                }
                else if (Math.Abs(dCurVal - decIncrement) > 0 && Math.Abs(dCurVal - decIncrement) < decIncrement)
                {
                    dRetValue = cVal - decIncrement;
                }
                else
                {
                    //at constant boundary condition, the time can fluctuate between Ns to FS
                    if (TerminatorPrefix == TerminatorPrefix.MILLI)
                    {
                        dRetValue = cVal - (decIncrement * 0.1);
                    }
                    else if (cVal >= 1 && cVal < 1000)
                    {
                        dRetValue = cVal - (decIncrement * 0.01);
                    }
                    else
                    {
                        dRetValue = dCurVal - decIncrement * GetTimeIncrement(GUIEnum.IncrementMode.mtSpinUp);
                    }
                    // A result of zero or less is replaced by minus the sum of the value and the
                    // step.
                    if (0 >= dRetValue)
                    {
                        dRetValue = 0;
                        dRetValue -= dCurVal + decIncrement;
                    }
                }
                // A non-zero result from GetValidatedValue means a limit was hit, so the limit
                // replaces the stepped value. Zero means no limit applies.
                validatedValue = GetValidatedValue(dRetValue);
                if (0 != validatedValue)
                    return validatedValue;
                else
                    return dRetValue;
            }
            else if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinUp ||
                     adjustByIncrement == GUIEnum.IncrementMode.mtPageUp)
            {
                // Stepping up adds the step. A sum of exactly zero, reached when the value was
                // minus the step, is replaced by the value plus the step scaled by the MICRO-sized
                // step.
                dRetValue = dCurVal + decIncrement;
                if (dRetValue == 0)
                {
                    dRetValue = dCurVal + decIncrement * GetTimeIncrement(GUIEnum.IncrementMode.mtSpinUp);
                }
                validatedValue = GetValidatedValue(dRetValue);
                if (0 != validatedValue)
                    return validatedValue;
                else
                    return dRetValue;
            }
            // Reached only for modes other than the four spin and page modes, which leave the
            // value unchanged.
            return dCurVal;
        }

        private double GetValidatedValue(double dTempValue)
        {
            // Returns a limit only when one is exceeded, and 0 otherwise. Distance with MEGA is
            // held to ±3e8, or to [1e-6, 6e8] for "Span". Time with UNDEFINED is held to ±1, or to
            // [1e-13, 2] for "Span". All other type and prefix pairs return 0.
            double dRetVal = 0;

            if (TMType == TerminatorType.DISTANCE)
            {
                if ((TerminatorPrefix == TerminatorPrefix.MEGA) && (ParamLabel != "Span"))
                {
                    if (Math.Abs(dTempValue) >= 300000000)
                    {
                        if (dTempValue < 0)
                        {
                            dRetVal = -300000000;
                        }
                        else
                        {
                            dRetVal = 300000000;
                        }
                        return dRetVal;
                    }
                }
                else if ((TerminatorPrefix == TerminatorPrefix.MEGA) && (ParamLabel == "Span"))
                {
                    if (dTempValue <= 1E-06)
                    {
                        dRetVal = 1E-06;
                        return dRetVal;
                    }
                    if (dTempValue >= 600000000)
                    {
                        dRetVal = 600000000;
                        return dRetVal;
                    }
                }
            }
            else if (TMType == TerminatorType.TIME)
            {
                if ((TerminatorPrefix == TerminatorPrefix.UNDEFINED) && (ParamLabel != "Span"))
                {
                    if (Math.Abs(dTempValue) >= 1)
                    {
                        if (dTempValue < 0)
                        {
                            dRetVal = -1;
                        }
                        else
                        {
                            dRetVal = 1;
                        }
                        return dRetVal;
                    }
                }
                else if ((TerminatorPrefix == TerminatorPrefix.UNDEFINED) && (ParamLabel == "Span"))
                {
                    if (dTempValue <= 1E-13)
                    {
                        dRetVal = 1E-13;
                        return dRetVal;
                    }
                    if (dTempValue >= 2)
                    {
                        dRetVal = 2;
                        return dRetVal;
                    }
                }
            }
            return dRetVal;
        }


        private double AdjustSpinUpandDownValues(GUIEnum.IncrementMode adjustByIncrement, double dCurVal)
        {
            // Finds the first decade from 100 up to 1e12 that is at least the value and returns
            // 0.1% of it, with a floor of 1. Stepping up from exactly a decade uses the next one.
            // For example, 5000 gives 10, 1000 down gives 1, and 1000 up gives 10. Values above
            // 1e12 give 0.
            double dRetValue = 0;

            for (double dValue = MIN_FREQUENCY; dValue <= MAX_FREQUENCY; dValue *= 10)
            {
                if (dValue >= dCurVal)
                {
                    if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinUp && dValue == dCurVal)
                        continue;
                    dRetValue = dValue * POINT1_PERCENT;
                    if (dRetValue < 1) dRetValue = 1;
                    break;
                }
            }

            return dRetValue;
        }

        private double AdjustSpinUpandDownValuesforTime(GUIEnum.IncrementMode adjustByIncrement, double dCurVal)
        {
            double dRetValue = 0;
            for (double dValue = -8000000; dValue <= 8000000; dValue *= 10)
            {
                if (dValue >= dCurVal)
                {
                    if (adjustByIncrement == GUIEnum.IncrementMode.mtSpinUp && dValue == dCurVal)
                        continue;
                    dRetValue = dValue * POINT1_PERCENT;
                    if (dRetValue < 1) dRetValue = 1;
                    break;
                }
            }
            return dRetValue;
        }

        private bool IsDecrementRequired(double dCurVal, double dAdjustedValue)
        {
            // True when the quotient has no tenths digit, because the truncated quotient times ten
            // equals the truncated tenfold quotient. For example, 3000/1000 gives 30 equal to 30
            // (true), and 3500/1000 gives 30 against 35 (false).
            bool decrementRequired = false;
            uint upperBit = (uint)(dCurVal / dAdjustedValue);
            uint NValue = upperBit * 10;
            uint lastBit = (uint)((dCurVal / dAdjustedValue) * 10);
            if (NValue == lastBit)
            {
                decrementRequired = true;
            }
            return decrementRequired;
        }

        private double CalculateIncrement(double freqValue, GUIEnum.IncrementMode adjustByIncrement, double dAdjustment)
        {
            // Only the two page modes are passed on to the ladder. Spin modes return 0, since
            // GetIncrDecrOnCurValue handles them separately.
            if ((GUIEnum.IncrementMode.mtPageDown == adjustByIncrement) ||
                (GUIEnum.IncrementMode.mtPageUp == adjustByIncrement))
                return CalculatePageIncrement(freqValue, adjustByIncrement, dAdjustment);
            else 
                return 0;   
        }

        private double CalculatePageIncrement(double freqValue, GUIEnum.IncrementMode adjustByIncrement, double dAdjustment)
        {
            long significantBits;
            long temp, temp2;
            double tempValue;
            double difference = 0;
            int totalDigits = 0;

            // totalDigits becomes the power of ten of the leading digit for values of 10 or more,
            // and 0 below that. For example, 3500 gives 3, since 350, 35 and 3.5 are non-zero when
            // truncated and 0.35 is not.
            tempValue = freqValue;
            tempValue /= 10;

            while ((long)tempValue != 0)
            {
                totalDigits++;
                tempValue /= 10;
            }
                // Page down maps the leading digit down the 1-2-3-5 ladder: 3500 becomes 2000, and
                // 6 to 9 become 5. A leading 1 drops a decade to 5, so 1500 becomes 500. The
                // fractional adjustment is added after the ladder.
                if (adjustByIncrement == GUIEnum.IncrementMode.mtPageDown)
                {
                    significantBits = (long)Math.Floor(freqValue / Math.Pow(10, totalDigits));
                    temp2 = significantBits;
                    switch (temp2)
                    {
                        case 1:
                            significantBits = 5;
                            totalDigits--;
                            break;
                        case 2:
                            significantBits = 1;
                            break;
                        case 3:
                            significantBits = 2;
                            break;
                        case 4:
                        case 5:
                            significantBits = 3;
                            break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            significantBits = 5;
                            break;
                    }

                    temp = significantBits;
                    // A leading 1 with fewer than two integer digits drops to 10^-1 times 5. Since
                    // 0.5 is below 1, the ladder part becomes 0 and only the adjustment remains.
                    // For example, 1.5 goes down to 0 plus the adjustment.
                    if ((totalDigits < 0) && ((Math.Pow(10, totalDigits) * temp) < 1))
                        temp = 0;

                    freqValue = Math.Pow(10, totalDigits) * temp + dAdjustment;
                }
                else
                {
                    // Page up rounds the leading digit up with Ceiling before mapping, so 3000 and
                    // 3001 both reach 5000, and 1 becomes 2, 2 becomes 3, and 3 or 4 become 5.
                    significantBits = (long)Math.Ceiling(freqValue / Math.Pow(10, totalDigits));
                    temp2 = significantBits;
                    switch (temp2)
                    {
                        case 0:
                            significantBits = 1;
                            break;

                        case 1:
                            significantBits = 2;
                            break;

                        case 2:
                            significantBits = 3;
                            break;

                        case 3:
                        case 4:
                            significantBits = 5;
                            break;

                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            significantBits = 10;
                            // Leading digits 5 to 9 go to the next decade. When freqValue / 1000
                            // reaches MIN_FREQUENCY, the excess over 5 times the decade (minus the
                            // adjustment) is carried. For example, 600000 gives 1000000 plus
                            // 100000, which is 1100000, and 6000 gives 10000.
                            if ((freqValue /1000) >= MIN_FREQUENCY)
                                difference = freqValue - 5 * Math.Pow(10, totalDigits) - dAdjustment;
                            break;

                    }

                    freqValue = Math.Pow(10, totalDigits) * significantBits + dAdjustment + difference ;
                }
            return freqValue;
        }

	    /// <summary>
	    /// Raised by the Value setter and by ParseEditText, each time with NumericItemEvent args,
	    /// even when the number did not change.
	    /// </summary>
	    public event EventHandler ValueChanged;

        /// <summary>
        /// Validate the edit text by parsing the text and change the
        /// value into corresponding terminator prefix
        /// </summary>
        protected void ParseEditText() 
        {
            decimal decVal;
            string number2 = "";
            string decimalPart2 = "";
            string decimalPart3 = "";
            
			// UserEdit is cleared first so the UpdateEditText calls made while parsing do not come
			// back in here.
			UserEdit = false;
			try 
			{
                string units;

                string temp;
                // if TerminatorPrefix is changed then remove it using prevTerminatorPrefix
                // otherwise remove it using terminatorPrefix
                if (prevTerminatorPrefix != terminatorPrefix)
                {
                    if (TMType != TerminatorType.NONE && Terminator.TerminatorTypeString[(int)TMType] != "")
                    {
                        units = Text.Replace(Terminator.TerminatorPrefixString[(int)prevTerminatorPrefix] +
                            Terminator.TerminatorTypeString[(int)TMType], "").Trim() ;
                    }
                    else
                    {
                        units = Text;
                    }
                    prevTerminatorPrefix = terminatorPrefix;
                }
                else
                {
                    // Without a terminator type no units are appended to the value.
                    // For dB/div the text is also validated as the resolution step.
                    // A unitless type (# of Points) has no unit to strip either.
                    if (TMType != TerminatorType.NONE && TMType != TerminatorType.POWER_DBDIV && Terminator.TerminatorTypeString[(int)TMType] != "")
                    {
                        units = Text.Replace(Terminator.TerminatorPrefixString[(int)terminatorPrefix] + 
                            Terminator.TerminatorTypeString[(int)TMType], "").Trim();
                    }
                    else
                    {
                        units = Text;
                        if (TMType == TerminatorType.POWER_DBDIV)
                        {
                            ValidateResolutionIncrementStep();
                        }
                    }
                }

                // In text boxes other than frequency the '.' is not separator so done replace the '.'
                temp = units.Replace(",", "").Trim();
				if (!isHexadecimal) 
				{
					bool validDecimal = Decimal.TryParse(temp, out decVal);
					if ( validDecimal ) 
						value = Decimal.Parse(temp, NumberStyles.Any, CultureInfo.InvariantCulture);
                    else //Here the value is in "200.00001 4.0", Need to L Trim it
                    {
                        int iSpace = temp.IndexOf(' ');
                        if (iSpace > 0) temp = temp.Substring(0, iSpace);

                        //Here the value is 200.000.01
                        //Don't change the precedence order
                        int iIndex = temp.IndexOf(".");

                        // For example, "200.000.01" keeps "200.", and joining "00001" gives
                        // 200.00001. Text with no point leaves nothing before the digits and the
                        // whole text after them, so a failed parse sets the value to 0, which is
                        // then clamped to the minimum.
                        number2 = temp.Substring(0, iIndex + 1);

                        decimalPart2 = temp.Substring(iIndex + 1);

                        decimalPart3 = decimalPart2.Replace(".", "");

                        validDecimal = Decimal.TryParse(number2 + decimalPart3,
                                        NumberStyles.Any, CultureInfo.InvariantCulture, out decVal);

                        if (validDecimal) value = decVal;
                        else value = 0;
                    }
				} 
				else 
				{
					value = 0;
					// Each character is read as one base-16 digit. A character that is not a hex
					// digit, a minus sign included, throws. The catch only prints the message,
					// leaving the digits accumulated so far with no clamp and no ValueChanged.
					for (int i = 0; i < temp.Length; ++i) 
					{
						int digit = Convert.ToInt32(temp.Substring(i, 1), 16);
						value = value * 16 + digit;
					}
				}

                // The parsed number is clamped into the range and ValueChanged is raised. The text
                // is not redrawn here, which is left to UpdateEditText or ValidateEditText.
                if ( value < minimumVal ) 
				{
					value = minimumVal;
				}
				if ( value > maximumVal ) 
				{
					value = maximumVal;
				}

				OnValueChanged(EventArgs.Empty);
			} 
            catch(Exception ee) 
			{
				Console.WriteLine(ee.Message);
			}
        }
		protected override void UpdateEditText() 
        {
			// Nothing is drawn while BeginInit calls are open. EndInit draws once the count
			// returns to zero.
			if ( suppressValidation > 0 ) 
				return;
			if ( UserEdit )
				ParseEditText();

			if (!isHexadecimal) 
			{
				string formatString = GetFormatString();

				// ChangingText is set before each programmatic write of Text, and the Text
				// override clears it again afterwards.
				ChangingText = true;
                if (TMType != TerminatorType.NONE)
                {
                    if (TMType == TerminatorType.POWER_LIN)
                    {
                        Text = value.ToString(formatString, CultureInfo.InvariantCulture).Trim() + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                    }
                    else
                    {

                        NumberFormatInfo formatInfo = new NumberFormatInfo();
                        formatInfo.NumberGroupSeparator = ",";
                        Text = value.ToString(formatString, formatInfo) + " " + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                    }
                }
               else
                {
					Text = value.ToString(formatString);
                }
			}
			else 
			{
				// Same hex rendering as SetInitialText. Only the integer part is shown, and the
				// unit strings follow unless the type is NONE.
				int[] parts = Decimal.GetBits(value);
				bool isNegative = (parts[3] < 0);
				int decimalPlaces = (parts[3] >> 16) & 0x1f;
				parts[3] = 0;    // don't want decimalPlaces included in computation
				// Set low-order part of power to 1
				int[] power = new Int32[4];
				power[0] = 1;
				for (int i = 0; i < decimalPlaces; ++i)
					wideNumberMultiplyBy10(power);
				// Calculate number of hex place needed to show entire number
				int hexPlaces = 0;
				while (!wideNumberLessThan(parts, power)) {
					++hexPlaces;
					wideNumberMultiplyBy16(power);
				}
                if (hexPlaces == 0) // Handle zero as a special case
                {
                    ChangingText = true;
                    Text = "0";
                }
                else 
                {
                    StringBuilder sb = new StringBuilder();
                    if (isNegative)
                        sb.Append('-');
                    for (int i = 0; i < hexPlaces; ++i)
                    {
                        int digit = 0;

                        wideNumberDivideBy16(power);
                        while (!wideNumberLessThan(parts, power))
                        {
                            ++digit;
                            wideNumberSubtract(parts, power);
                        }
                        if (digit < 10)
                        {
                            sb.Append((char)('0' + digit));
                        }
                        else
                        {
                            sb.Append((char)('A' + digit - 10));
                        }
                    }
                    ChangingText = true;
                    if (TMType != TerminatorType.NONE)
                    {
                        if (TMType == TerminatorType.POWER_LIN)
                        {
                            Text = sb.ToString().Trim() + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                        }
                        else
                        {
                            Text = sb.ToString() + " " + Terminator.TerminatorPrefixString[(int)TerminatorPrefix] + Terminator.TerminatorTypeString[(int)TMType];
                        }
                    }
                    else
                    {
                        Text = sb.ToString();
                    }
                }
			}
		}

		protected override void ValidateEditText() 
		{
			// Always parses, even without a user edit, so the number is re-read from the text,
			// clamped and announced. ParseEditText clears UserEdit, so the following redraw does
			// not parse a second time.
			ParseEditText();
			UpdateEditText();
		}

        /// <summary>
        /// Stored through IncrementValueUnits, including from SetInitialValues.
        /// </summary>
        private TerminatorPrefix incrementValueUnits;

		/// <summary>
		/// The current value in the units of the shown prefix. The step helpers convert it to base
		/// units with terminatorPrefix before stepping.
		/// </summary>
		private decimal value;
		private decimal maximumVal;
		private decimal minimumVal;
		private decimal incrementVal;
        /// <summary>
        /// Page step for the plain, marker and userSetIncr rules. It is 0 until SetInitialValues
        /// assigns it.
        /// </summary>
        private decimal largeIncrVal;
        /// <summary>
        /// Null until set. The label tests in HandleUpButton and HandleDownButton need it when the
        /// type's value is 0.
        /// </summary>
        private string strParamLabel;
		/// <summary>
		/// Depth of open BeginInit calls. Above zero it blocks redraws, and at zero or below
		/// clamping applies.
		/// </summary>
		private int suppressValidation;
		private int decimalPlaces;
		private bool isHexadecimal;
		private bool thousandsSeparator;
		/// <summary>
		/// The prefix whose unit string is still in the text. ParseEditText strips it when it
		/// differs from terminatorPrefix and then brings it level.
		/// </summary>
		private TerminatorPrefix prevTerminatorPrefix;
        /// <summary>
        /// Written directly by the step helpers. Only the TerminatorPrefix setter and
        /// SetValueWithUnits also save the previous prefix.
        /// </summary>
        private TerminatorPrefix terminatorPrefix;
        private TerminatorType type;
        /// <summary>
        /// When true, both step directions ignore the type and label rules and use only Increment
        /// or largeIncrVal.
        /// </summary>
        public bool userSetIncr = false;
        /// <summary>
        /// Static, so one filter is shared by all instances, while each instance subscribes its own
        /// handlers when it assigns a filter.
        /// </summary>
        static IFrontPanelKeyBoardFilter keyboardFilter = null;
	}
}
