/*
 * A tool strip that pairs a label and a hosted numeric up-down box with clickable unit buttons,
 * showing only the buttons for the unit family of the current parameter. Assigning Controller
 * copies the controller's terminator type into TerminatorType, whose setter hides the old family's
 * buttons, shows the new family's, then hides a few buttons for specific parameter labels.
 * Clicking a unit button, or pressing an accelerator key resolved through AcceleratorsHandler,
 * sets the hosted box's terminator prefix. Visibility and text changes also drive a shared
 * on-screen keypad through the menuChange and parameterChange flags, and the close button hides
 * the strip.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TextBoxComponents
{
    /// <summary>
    /// Items are laid out once in the constructor and never added or removed afterwards; switching
    /// unit families only toggles Visible on the existing buttons and separators.
    /// </summary>
    public class TextBoxToolStrip : ToolStrip 
    {
        #region Data Members
        /// <summary>
        /// Hosted numeric box that owns the value, limits, increments, terminator prefix and
        /// controller; most public properties of this strip pass straight through to it.
        /// </summary>
        private NumericUpDownToolStripHost textBoxControl;
        /// <summary>
        /// One button per unit and prefix pair; each is built with a terminator type and prefix,
        /// and a click copies that prefix into the hosted box.
        /// </summary>
        private TerminatorBtn mhzTerminatorBtn;
        private TerminatorBtn ghzTerminatorBtn;
        private TerminatorBtn khzTerminatorBtn;
        private TerminatorBtn hzTerminatorBtn;
        private TerminatorBtn dBmTerminatorBtn;
        /// <summary>
        /// Built with type mtExactValue and prefix None; it is only shown by the default branch of
        /// ShowHideTerminator, for types that have no family of their own.
        /// </summary>
        private TerminatorBtn enterTerminatorBtn;
       
        private TerminatorBtn kmTerminatorBtn;
        private TerminatorBtn mTerminatorBtn;
        private TerminatorBtn cmTerminatorBtn;
        private TerminatorBtn mmTerminatorBtn;
        private TerminatorBtn umTerminatorBtn;
        private TerminatorBtn psTerminatorBtn;
        private TerminatorBtn nsTerminatorBtn;
        private TerminatorBtn usTerminatorBtn;
        private TerminatorBtn msTerminatorBtn;
        private TerminatorBtn sTerminatorBtn;
        private TerminatorBtn dBTerminatorBtn;

        private TerminatorBtn angleTerminatorBtn;
        private TerminatorBtn nUTerminatorBtn;
        private TerminatorBtn uUTerminatorBtn;
        private TerminatorBtn mUTerminatorBtn;
        private TerminatorBtn UTerminatorBtn;

        private TerminatorBtn VTerminatorBtn;

        private TerminatorBtn OmegaTerminatorBtn,SiemensTerminatorBtn;

        private TerminatorBtn fhTerminatorBtn;
        private TerminatorBtn phTerminatorBtn;
        private TerminatorBtn nhTerminatorBtn;
        private TerminatorBtn uhTerminatorBtn;
        private TerminatorBtn mhTerminatorBtn;
        private TerminatorBtn ffTerminatorBtn;
        private TerminatorBtn pfTerminatorBtn;
        private TerminatorBtn nfTerminatorBtn;
        private TerminatorBtn ufTerminatorBtn;

        private ToolStripLabel label;
        private ToolStripLabel spacer;
        /// <summary>
        /// Always visible, dividing the text box from the unit buttons.
        /// </summary>
        private ToolStripSeparator terminatorSeparator;
        /// <summary>
        /// The numbered separators split the unit buttons into up to five slots; each family places
        /// one button per slot, so a family with five units shows all five separators and a
        /// one-unit family shows only the first.
        /// </summary>
        private ToolStripSeparator fifthTMSeparator;
        private ToolStripSeparator firstTMSeparator;
        private ToolStripSeparator secondTMSeparator;
        private ToolStripSeparator thirdTMSeparator;
        private ToolStripSeparator fourthTMSeparator;
        /// <summary>
        /// Right-aligned text button "X"; its click hides the whole strip through
        /// OnCloseBtnClicked.
        /// </summary>
        private ToolStripButton closeBtn;
        /// <summary>
        /// Mirrors closeBtn visibility so ShowCloseButton only touches the button when the value
        /// actually changes.
        /// </summary>
        private bool bShowCloseButton = true;

        // Accelerators
        private System.Collections.Hashtable _accelFreqHash = new Hashtable();
        private Hashtable _accelTimeHash = new Hashtable();
        private Hashtable _accelAbsolutePowerHash = new Hashtable();
        private Hashtable _accelPowerHash = new Hashtable();

        /// <summary>
        /// Unit family whose buttons are currently shown; the TerminatorType setter needs this old
        /// value to know which buttons to hide.
        /// </summary>
        private Terminator.TerminatorType terminatorType;
       
        /// <summary>
        /// Set by callers and read by keyPadHandleHide: a menu change hides the keypad, while a
        /// parameter change without a menu change refreshes it.
        /// </summary>
        public bool menuChange = false;
        public bool parameterChange = false;


        /// <summary>
        /// Set when HandleSpeacialTerminator has hidden a button, so the next TerminatorType
        /// assignment reruns the hide and show even for the same type and restores the hidden
        /// button.
        /// </summary>
        private bool wasSpecialTerminator = false;

        #endregion

        #region Properties

        /// <summary>
        /// This and the following value properties are pass-throughs to the hosted box, so their
        /// limits and rounding are whatever that control applies.
        /// </summary>
        public IFrontPanelKeyBoardFilter KeyBoardFilter 
        {
            get { return textBoxControl.KeyBoardFilter; }
            set { textBoxControl.KeyBoardFilter = value; }
        }

        /// <summary>
        /// Text of the leading strip label; unrelated to ParamLabel, which lives on the hosted box.
        /// </summary>
        public string Label 
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        /// <summary>
        /// Setting this is how unit buttons and accelerator keys change the scale of the entered
        /// value.
        /// </summary>
        public Terminator.TerminatorPrefix TerminatorPrefix
        {
            get { return textBoxControl.TerminatorPrefix; }
            set { textBoxControl.TerminatorPrefix = value; }
        }

        public decimal NumericVal 
        {
            get { return textBoxControl.NumericVal; }
            set { textBoxControl.NumericVal = value; }
        }

        public decimal Maximum
        {
            get { return textBoxControl.Maximum; }
            set { textBoxControl.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return textBoxControl.Minimum; }
            set { textBoxControl.Minimum = value; }
        }

        public string ParamLabel
        {
            get { return textBoxControl.ParamLabel; }
            set { textBoxControl.ParamLabel = value; }
        }

        public int DecimalPlaces 
        {
            get { return textBoxControl.DecimalPlaces; }
            set { textBoxControl.DecimalPlaces = value; }
        }

        public decimal LargeIncrement {
            get { return textBoxControl.LargeIncrement; }
            set { textBoxControl.LargeIncrement = value; }
        }

        public decimal SmallIncrement 
        {
            get { return textBoxControl.SmallIncrement; }
            set { textBoxControl.SmallIncrement = value; }
        }
        
        #region Private Helper Functions

        /// <summary>
        /// Shows or hides the four frequency buttons, one per slot; the separators are set to a
        /// fixed layout with the fifth hidden, regardless of show.
        /// </summary>
        private void ShowFreqTerminator(bool show)
        {
            ghzTerminatorBtn.Visible = show;
            mhzTerminatorBtn.Visible = show;
            khzTerminatorBtn.Visible = show;
            hzTerminatorBtn.Visible = show;
            // Because every Show method writes all five separators, and the TerminatorType setter
            // calls hide for the old type before show for the new, the separator layout left
            // behind is always the new family's.
            firstTMSeparator.Visible = true;
            secondTMSeparator.Visible = true;
            thirdTMSeparator.Visible = true;
            fourthTMSeparator.Visible = true;
            fifthTMSeparator.Visible = false;
        }

        /// <summary>
        /// Single-button families follow this pattern: one button toggled by show, the Enter button
        /// forced hidden, and only the first separator left visible after that button.
        /// </summary>
        private void ShowAbsolutePowerTerminator(bool show) 
        {
            dBmTerminatorBtn.Visible = show;
            enterTerminatorBtn.Visible = false;
            firstTMSeparator.Visible = true;
            secondTMSeparator.Visible = false;
            thirdTMSeparator.Visible = false;
            fourthTMSeparator.Visible = false;
            fifthTMSeparator.Visible = false;
        }

        private void ShowPowerTerminator(bool show)
        {
            dBTerminatorBtn.Visible = show;
            enterTerminatorBtn.Visible = false;
            firstTMSeparator.Visible = true;
            secondTMSeparator.Visible = false;
            thirdTMSeparator.Visible = false;
            fourthTMSeparator.Visible = false;
            fifthTMSeparator.Visible = false;
        }

        private void ShowVoltTerminator(bool show)
        {
            VTerminatorBtn.Visible = show;
            enterTerminatorBtn.Visible = false;
            firstTMSeparator.Visible = true;
            secondTMSeparator.Visible = false;
            thirdTMSeparator.Visible = false;
            fourthTMSeparator.Visible = false;
            fifthTMSeparator.Visible = false;
        }

        private void ShowOmegaTerminator(bool show)
        {
            OmegaTerminatorBtn.Visible = show;
            enterTerminatorBtn.Visible = false;
            firstTMSeparator.Visible = true;
            secondTMSeparator.Visible = false;
            thirdTMSeparator.Visible = false;
            fourthTMSeparator.Visible = false;
            fifthTMSeparator.Visible = false;
        }

        private void ShowSiemensTerminator(bool show)
        {
            SiemensTerminatorBtn.Visible = show;
            enterTerminatorBtn.Visible = false;
            firstTMSeparator.Visible = true;
            secondTMSeparator.Visible = false;
            thirdTMSeparator.Visible = false;
            fourthTMSeparator.Visible = false;
            fifthTMSeparator.Visible = false;

        }


        private void ShowAngleTerminator(bool show)
        {
            angleTerminatorBtn.Visible = show;
            enterTerminatorBtn.Visible = false;
            firstTMSeparator.Visible = true;
            secondTMSeparator.Visible = false;
            thirdTMSeparator.Visible = false;
            fourthTMSeparator.Visible = false;
            fifthTMSeparator.Visible = false;
        }

        /// <summary>
        /// Five distance buttons, one in each slot, so all five separators follow show as well.
        /// </summary>
        private void ShowDistanceTerminator(bool show) 
        {
            kmTerminatorBtn.Visible = show;
            mmTerminatorBtn.Visible = show;
            cmTerminatorBtn.Visible = show;
            mTerminatorBtn.Visible = show;
            umTerminatorBtn.Visible = show;
            firstTMSeparator.Visible = show;
            secondTMSeparator.Visible = show;
            thirdTMSeparator.Visible = show;
            fourthTMSeparator.Visible = show;
            fifthTMSeparator.Visible = show;
            
        }

        /// <summary>
        /// Time uses all five slots: s, ms, us, ns and ps, in that order, with every separator
        /// following show.
        /// </summary>
        private void ShowTimeTerminator(bool show)
        {
            psTerminatorBtn.Visible = show;
            nsTerminatorBtn.Visible = show;
            usTerminatorBtn.Visible = show;
            msTerminatorBtn.Visible = show;
            sTerminatorBtn.Visible = show;
            firstTMSeparator.Visible = show;
            secondTMSeparator.Visible = show;
            thirdTMSeparator.Visible = show;
            fourthTMSeparator.Visible = show;
            fifthTMSeparator.Visible = show;
        }

        /// <summary>
        /// Four unit-less buttons fill slots one to four, so the fifth separator is forced hidden.
        /// </summary>
        private void ShowUnitLessTerminator(bool show)
        {
            nUTerminatorBtn.Visible = show;
            uUTerminatorBtn.Visible = show;
            mUTerminatorBtn.Visible = show;
            UTerminatorBtn.Visible = show;
            firstTMSeparator.Visible = show;
            secondTMSeparator.Visible = show;
            thirdTMSeparator.Visible = show;
            fourthTMSeparator.Visible = show;
            fifthTMSeparator.Visible = false;
        }

        /// <summary>
        /// Fallback for types with no family, including mtExactValue: only the Enter button, which
        /// sits in the fourth slot, so only the fourth separator is shown.
        /// </summary>
        private void ShowEnterTerminator(bool show)
        {
            enterTerminatorBtn.Visible = show;
            firstTMSeparator.Visible = false;
            secondTMSeparator.Visible = false;
            thirdTMSeparator.Visible = false;
            fourthTMSeparator.Visible = true;
            fifthTMSeparator.Visible = false;
        }

        /// <summary>
        /// Henry uses all five slots: fH, pH, nH, uH and mH.
        /// </summary>
        private void ShowHenryTerminator(bool show)
        {
            fhTerminatorBtn.Visible = show;
            phTerminatorBtn.Visible = show;
            nhTerminatorBtn.Visible = show;
            uhTerminatorBtn.Visible = show;
            mhTerminatorBtn.Visible = show;
            firstTMSeparator.Visible = show;
            secondTMSeparator.Visible = show;
            thirdTMSeparator.Visible = show;
            fourthTMSeparator.Visible = show;
            fifthTMSeparator.Visible = show;
        }

        /// <summary>
        /// Farad fills four slots (fF, pF, nF, uF), so the fifth separator stays hidden.
        /// </summary>
        private void ShowFaradTerminator(bool show)
        {
            ffTerminatorBtn.Visible = show;
            pfTerminatorBtn.Visible = show;
            nfTerminatorBtn.Visible = show;
            ufTerminatorBtn.Visible = show;
            firstTMSeparator.Visible = show;
            secondTMSeparator.Visible = show;
            thirdTMSeparator.Visible = show;
            fourthTMSeparator.Visible = show;
            fifthTMSeparator.Visible = false;
        }

        /// <summary>
        /// Dispatches one unit family to its Show method; any type not listed here, such as
        /// mtExactValue, falls to the Enter-only layout.
        /// </summary>
        private void ShowHideTerminator(Terminator.TerminatorType type, bool show)
        {
            switch (type) 
            {
                case Terminator.TerminatorType.mtFreq:
                    ShowFreqTerminator(show);
                    break;
                case Terminator.TerminatorType.mtDistance:
                    ShowDistanceTerminator(show);
                    break;
                case Terminator.TerminatorType.mtAbsolutePower:
                    ShowAbsolutePowerTerminator(show);
                    break;
                case Terminator.TerminatorType.mtPower:
                    ShowPowerTerminator(show);
                    break;
                case Terminator.TerminatorType.mtTime:
                    ShowTimeTerminator(show);
                    break;
                case Terminator.TerminatorType.mtAngle:
                    ShowAngleTerminator(show);
                    break;
                case Terminator.TerminatorType.mtVolt:
                    ShowVoltTerminator(show);
                    break;
                case Terminator.TerminatorType.mtOmega:
                    ShowOmegaTerminator(show);
                    break;
                case Terminator.TerminatorType.mtSiemens:
                    ShowSiemensTerminator(show);
                    break;
                case Terminator.TerminatorType.mtUnitLess:
                    ShowUnitLessTerminator(show);
                    break;
                case Terminator.TerminatorType.mtHenry:
                    ShowHenryTerminator(show);
                    break;
                case Terminator.TerminatorType.mtFarad:
                    ShowFaradTerminator(show);
                    break;

                default:
                    ShowEnterTerminator(show);
                    break;
            }
        }
        /// <summary>
        /// Changing the shown family needs the old value first: hide the current family, show the
        /// new one, and only then store it.
        /// </summary>
        public Terminator.TerminatorType TerminatorType 
        {
            get { return terminatorType; }
            set 
            {
                // A repeat of the same type is normally skipped, but after a special-label
                // adjustment it must rerun; for example IFBW hides GHz, and the next assignment of
                // mtFreq for another parameter re-shows all frequency buttons because the flag
                // forces the rerun.
                if ((value != terminatorType) || wasSpecialTerminator) 
                {
                    if (wasSpecialTerminator)
                        wasSpecialTerminator = false;
                    ShowHideTerminator(terminatorType, false);
                    ShowHideTerminator(value, true);
                    terminatorType = value;
                }

                // Runs on every assignment, even when nothing changed above, so the label-specific
                // hiding is reapplied on top of the freshly shown family.
                HandleSpeacialTerminator();   
            }
        }

        /// <summary>
        /// Hides particular unit buttons based on the controller's parameter label, matched exactly
        /// and case-sensitively; labels not listed leave the layout as ShowHideTerminator left it.
        /// </summary>
        private void HandleSpeacialTerminator()
        {
            if ((Controller != null) && (Controller.Settings.ParamLabel != null))
            {
                switch (Controller.Settings.ParamLabel)
                {
                    // For IFBW the GHz button and the separator after its slot are hidden, leaving
                    // MHz, kHz and Hz.
                    case "IFBW":
                        ghzTerminatorBtn.Visible = false;
                        firstTMSeparator.Visible = false;
                        wasSpecialTerminator = true;
                        break;
                    case "Resolution":
                    // Both labels drop the seconds button and its following separator when the
                    // family is time, leaving ms through ps.
                    case "Reference Value":
                        if (TerminatorType == Terminator.TerminatorType.mtTime)
                        {
                            sTerminatorBtn.Visible = false;
                            firstTMSeparator.Visible = false;
                            wasSpecialTerminator = true;
                        }
                        break;
                    case "Trigger Delay":
                    // Both delay labels drop the picosecond button and the separator after it when
                    // the family is time, leaving s through ns.
                    case "Sweep Delay":
                        if (TerminatorType == Terminator.TerminatorType.mtTime)
                        {
                            psTerminatorBtn.Visible = false;
                            fifthTMSeparator.Visible = false;
                            wasSpecialTerminator = true;
                        }
                        break;

                    default:
                        break;

                }
            }

        }

        /// <summary>
        /// Only writes closeBtn when the value differs from the stored flag, which starts true.
        /// </summary>
        public bool ShowCloseButton
        {
            get { return bShowCloseButton; }
            set
            {
                if (value != bShowCloseButton)
                {
                    closeBtn.Visible = value;
                    bShowCloseButton = value;
                }
            }
        }

        #endregion

        // Event raiser
        [Category("Action"), Description("Fires when the close button is clicked.")]
        public event ButtonClickedHandler CloseBtnClicked;

        /// <summary>
        /// Hides the strip; that raises OnVisibleChanged, which calls keyPadHandleHide with Visible
        /// false and so hides any open keypad.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            this.Visible = false;
            if (CloseBtnClicked != null)
            {

            }
        }
        #endregion

        #region Constructor
        
        /// <summary>
        /// The parameterless constructor builds the strip with a fixed width adjustment and, unlike
        /// the other constructor, does not subscribe to EnabledChanged.
        /// </summary>
        public TextBoxToolStrip() 
        {
            InitailizeTextBoxToolStrip(78);
       }

        /// <summary>
        /// The width adjustment is passed only to AdjustUpDownCtrl on the hosted box.
        /// </summary>
        public TextBoxToolStrip(int nWidthAdjustment)
        {
            InitailizeTextBoxToolStrip(nWidthAdjustment);
            EnabledChanged += new EventHandler(TextBoxToolStrip_EnabledChanged);
        }
       

        /// <summary>
        /// Creates every item, adds them in slot order, then wires the click and font handlers; the
        /// creation order of the buttons does not matter, only the order passed to AddRange.
        /// </summary>
        private void InitailizeTextBoxToolStrip(int nWidthAdjustment) 
        {
           
            
            terminatorSeparator = new ToolStripSeparator();
            terminatorSeparator.Visible = true;

            ghzTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFreq,
                Terminator.TerminatorPrefix.Giga);

            dBmTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtAbsolutePower,
                Terminator.TerminatorPrefix.None);

            dBTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtPower,
                Terminator.TerminatorPrefix.None);

            kmTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtDistance,
                Terminator.TerminatorPrefix.Kilo);
            
            psTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtTime,
                Terminator.TerminatorPrefix.Pico);

            nsTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtTime,
                Terminator.TerminatorPrefix.Nano);

            umTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtDistance,
                Terminator.TerminatorPrefix.Micro);

            angleTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtAngle,
                Terminator.TerminatorPrefix.None);

            nUTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtUnitLess,
                Terminator.TerminatorPrefix.Nano);

            VTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtVolt,
                Terminator.TerminatorPrefix.None);

            OmegaTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtOmega,
                Terminator.TerminatorPrefix.None);

            SiemensTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtSiemens,
                Terminator.TerminatorPrefix.None);

            fifthTMSeparator = new ToolStripSeparator();

            firstTMSeparator = new ToolStripSeparator();
            mhzTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFreq,
                Terminator.TerminatorPrefix.Mega);

            mTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtDistance,
                Terminator.TerminatorPrefix.None);


            usTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtTime,
                Terminator.TerminatorPrefix.Micro);

            uUTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtUnitLess,
                Terminator.TerminatorPrefix.Micro);

            secondTMSeparator = new ToolStripSeparator();
            khzTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFreq,
                Terminator.TerminatorPrefix.Kilo);

            cmTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtDistance,
                Terminator.TerminatorPrefix.Centi);


            msTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtTime,
                Terminator.TerminatorPrefix.Milli);

            mUTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtUnitLess,
                Terminator.TerminatorPrefix.Milli);

            thirdTMSeparator = new ToolStripSeparator();
            hzTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFreq,
                Terminator.TerminatorPrefix.None);

            enterTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtExactValue,
                Terminator.TerminatorPrefix.None);

         


            sTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtTime,
                Terminator.TerminatorPrefix.None);

            UTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtUnitLess,
                Terminator.TerminatorPrefix.None);

            mmTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtDistance,
                Terminator.TerminatorPrefix.Milli);

            fhTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtHenry,
                Terminator.TerminatorPrefix.Femto);

            phTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtHenry,
                Terminator.TerminatorPrefix.Pico);

            nhTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtHenry,
                Terminator.TerminatorPrefix.Nano);

            uhTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtHenry,
                Terminator.TerminatorPrefix.Micro);

            mhTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtHenry,
                Terminator.TerminatorPrefix.Milli);

            ffTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFarad,
                Terminator.TerminatorPrefix.Femto);

            pfTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFarad,
                Terminator.TerminatorPrefix.Pico);

            nfTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFarad,
                Terminator.TerminatorPrefix.Nano);

            ufTerminatorBtn = new TerminatorBtn(
                Terminator.TerminatorType.mtFarad,
                Terminator.TerminatorPrefix.Micro);

           
            fourthTMSeparator = new ToolStripSeparator();
            
            closeBtn = new ToolStripButton();
            closeBtn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            closeBtn.Name = "closeButton";
            closeBtn.Text = "X";
            closeBtn.ToolTipText = "close the textbox control";
            // Right alignment places the close button at the far end of the strip, apart from the
            // unit buttons.
            closeBtn.Alignment = ToolStripItemAlignment.Right;
            

            label = new ToolStripLabel();
            label.Name = "toolStripLabel1";

            spacer = new ToolStripLabel();
            spacer.Name = "spacer";
            // Separates the leading label text from the numeric box.
            spacer.Text = ": ";

            textBoxControl = new NumericUpDownToolStripHost();
            textBoxControl.TextBoxCtrl.AdjustUpDownCtrl(nWidthAdjustment);
           
            textBoxControl.ToolTipText = "Text box control for numeric input";
            
            // Order defines the slots: each group between two numbered separators holds the first,
            // second, third, fourth or fifth unit of every family, so with one family visible its
            // units appear left to right, for example GHz | MHz | kHz | Hz.
            Items.AddRange(new ToolStripItem[] 
            {
                label,
                spacer,
                textBoxControl,
                terminatorSeparator,
                ghzTerminatorBtn, 
                dBmTerminatorBtn, 
                dBTerminatorBtn,
                angleTerminatorBtn, 
                VTerminatorBtn,
                OmegaTerminatorBtn,
                SiemensTerminatorBtn,
                sTerminatorBtn,
                kmTerminatorBtn,
                nUTerminatorBtn,
                fhTerminatorBtn,
                ffTerminatorBtn,
                firstTMSeparator,
                mhzTerminatorBtn, 
                msTerminatorBtn, 
                mTerminatorBtn,
                uUTerminatorBtn,
                phTerminatorBtn,
                pfTerminatorBtn,
                secondTMSeparator,
                khzTerminatorBtn,
                usTerminatorBtn,
                cmTerminatorBtn,
                mUTerminatorBtn,
                nhTerminatorBtn,
                nfTerminatorBtn,
                thirdTMSeparator,
                hzTerminatorBtn,
                enterTerminatorBtn, 
                nsTerminatorBtn, 
                mmTerminatorBtn,
                UTerminatorBtn,
                uhTerminatorBtn,
                ufTerminatorBtn,
                fourthTMSeparator,
                psTerminatorBtn, 
                umTerminatorBtn,
                mhTerminatorBtn,
                fifthTMSeparator,
                closeBtn
            });

            // Keeps the strip at least 35 pixels tall; Stretch makes it span its row when hosted
            // in a ToolStripPanel.
            MinimumSize = new Size(0, 35);
            Name = "textBoxToolStrip";

            Stretch = true;

            // Every unit button, including Enter, shares Terminator_Click; the close button has
            // its own handler.
            ghzTerminatorBtn.Click += new EventHandler(Terminator_Click);
            dBmTerminatorBtn.Click += new EventHandler(Terminator_Click);
            dBTerminatorBtn.Click += new EventHandler(Terminator_Click);
            kmTerminatorBtn.Click += new EventHandler(Terminator_Click);
            psTerminatorBtn.Click += new EventHandler(Terminator_Click);
            umTerminatorBtn.Click += new EventHandler(Terminator_Click);
            nsTerminatorBtn.Click += new EventHandler(Terminator_Click);
            nUTerminatorBtn.Click += new EventHandler(Terminator_Click);
            angleTerminatorBtn.Click += new EventHandler(Terminator_Click);
            VTerminatorBtn.Click += new EventHandler(Terminator_Click);
            OmegaTerminatorBtn.Click += new EventHandler(Terminator_Click);
            SiemensTerminatorBtn.Click += new EventHandler(Terminator_Click);

            mhzTerminatorBtn.Click += new EventHandler(Terminator_Click);
            mTerminatorBtn.Click += new EventHandler(Terminator_Click);
            usTerminatorBtn.Click += new EventHandler(Terminator_Click);
            uUTerminatorBtn.Click += new EventHandler(Terminator_Click);
            khzTerminatorBtn.Click += new EventHandler(Terminator_Click);
            cmTerminatorBtn.Click += new EventHandler(Terminator_Click);
            msTerminatorBtn.Click += new EventHandler(Terminator_Click);
            mUTerminatorBtn.Click += new EventHandler(Terminator_Click);

            hzTerminatorBtn.Click += new EventHandler(Terminator_Click);
            mmTerminatorBtn.Click += new EventHandler(Terminator_Click);
            sTerminatorBtn.Click += new EventHandler(Terminator_Click);
            UTerminatorBtn.Click += new EventHandler(Terminator_Click);

            fhTerminatorBtn.Click += new EventHandler(Terminator_Click);
            phTerminatorBtn.Click += new EventHandler(Terminator_Click);
            nhTerminatorBtn.Click += new EventHandler(Terminator_Click);
            uhTerminatorBtn.Click += new EventHandler(Terminator_Click);
            mhTerminatorBtn.Click += new EventHandler(Terminator_Click);

            ffTerminatorBtn.Click += new EventHandler(Terminator_Click);
            pfTerminatorBtn.Click += new EventHandler(Terminator_Click);
            nfTerminatorBtn.Click += new EventHandler(Terminator_Click);
            ufTerminatorBtn.Click += new EventHandler(Terminator_Click);

            enterTerminatorBtn.Click += new EventHandler(Terminator_Click);
           
            closeBtn.Click += new EventHandler(closeBtn_Click);
            // Keeps the hosted box's font in step with the strip's font.
            FontChanged += new EventHandler(TextBoxToolStrip_FontChanged);
			// Prepares AcceleratorsHandler, whose GetTerminatorPrefixOnType is what ProcessCmdKey
			// consults for unit keys.
			AcceleratorsHandler.CreateInstance();

        }

        
        #endregion

        #region Event Handling
        private void TextBoxToolStrip_FontChanged(object sender, EventArgs e) 
        {
            textBoxControl.Font = Font;
        }

        /// <summary>
        /// The sender must be a TerminatorBtn, which holds for every button wired to this handler;
        /// its prefix is applied, then focus returns to the box so typing can continue.
        /// </summary>
        private void Terminator_Click(object sender, EventArgs e) 
        {
            TerminatorBtn btn = (TerminatorBtn)sender;
            Terminator.TerminatorPrefix prefix = btn.TerminatorPrefix; 
            TerminatorPrefix = prefix;
            textBoxControl.Focus();
        }

        private void closeBtn_Click(object sender, EventArgs e) 
        {
            OnCloseBtnClicked();
        }

        #endregion Event Handling
        #region Public Properties

        /// <summary>
        /// A null assignment is ignored, so the previous controller and button layout stay in
        /// place.
        /// </summary>
        public INumericRMenuItem Controller 
        {
            get { return textBoxControl.Controller; }
            set 
            { 
                if (value != null)
                {
                    // The controller is stored before TerminatorType is set because
                    // HandleSpeacialTerminator reads Controller.Settings.ParamLabel and must see
                    // the new parameter's label.
                    textBoxControl.Controller = value;
                    TerminatorType = textBoxControl.Controller.Settings.TerminatorType;
                }
            }
        }

        #endregion Public Properties

        #region KeyPad

        /// <summary>
        /// Writes a shared static flag on KeyPadDialog, so it affects every strip, then lets the
        /// hosted box show or hide its keypad to match.
        /// </summary>
        public void SetDisableKeyPadFlag(bool KeyPadShow)       //KeyPad
        {
            KeyPadDialog.DisplayKeyPad = KeyPadShow;
            if (textBoxControl.TextBoxCtrl != null)
            {

                textBoxControl.TextBoxCtrl.HandleKeyPad();
            }     
        }

        /// <summary>
        /// Both checks can run in one call; for example, with menuChange false, parameterChange
        /// true and Visible false, the keypad is first refreshed and then hidden, so hiding wins.
        /// </summary>
        public void keyPadHandleHide(bool Visible)
        {
            if ((textBoxControl.TextBoxCtrl != null) && ((false == menuChange) && (true == parameterChange))) 
            {
                if(KeyPadDialog.DisplayKeyPad)
                    textBoxControl.TextBoxCtrl.HandleKeyPad();
            }
            if ((textBoxControl.TextBoxCtrl != null) && ((menuChange) || (!Visible)))   
            {
                HideKeyPad();
            }

        }

        /// <summary>
        /// Only hides a keypad dialog that already exists; nothing is created here.
        /// </summary>
        public void HideKeyPad()
        {
            if ((textBoxControl.TextBoxCtrl != null) &&  (textBoxControl.TextBoxCtrl.keypadDlg != null))  
            {
                textBoxControl.TextBoxCtrl.keypadDlg.Visible = false;
            }

        }

        /// <summary>
        /// Returns true and turns the shared flag off unless the ShowKeyPad tag is exactly "true"
        /// (so "True" also disables); if reading the tag throws, the keypad is treated as enabled.
        /// </summary>
        public bool IsConfigKeyPadDisabled()
        {
            try
            {
                if (KeyPadDialog.GetKeyPadXmlTag("ShowKeyPad") == "true")
                {
                    KeyPadDialog.DisplayKeyPad = true;
                    return false;
                }
                else
                {
                    KeyPadDialog.DisplayKeyPad = false;
                    return true;
                }
            }
            catch (Exception)
            {}

            KeyPadDialog.DisplayKeyPad = true;
            return false;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Base handling runs first so other VisibleChanged handlers fire; on becoming visible the
        /// value text is selected so it can be overtyped.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
            if (Visible == true)
            {
                if (textBoxControl.TextBoxCtrl != null)
                {
                    textBoxControl.TextBoxCtrl.SelectTextValue();
                }
            }
           
            keyPadHandleHide(Visible);
		
		}
        /// <summary>
        /// A text change reruns the same keypad logic with the current visibility.
        /// </summary>
        protected override void OnTextChanged(EventArgs e) 
        {
            base.OnTextChanged(e);
            keyPadHandleHide(Visible);
               
        }


        private void CreateAccelaratorList()
        {

            _accelTimeHash.Add(new AcceleratorKey(Keys.S), Accelerators.Sec);
            _accelTimeHash.Add(new AcceleratorKey(Keys.C), Accelerators.Centi);
            _accelTimeHash.Add(new AcceleratorKey(Keys.M), Accelerators.Milli);
            _accelTimeHash.Add(new AcceleratorKey(Keys.U), Accelerators.Micro);
            _accelTimeHash.Add(new AcceleratorKey(Keys.N), Accelerators.Nano);
            _accelTimeHash.Add(new AcceleratorKey(Keys.P), Accelerators.Pico);
            _accelTimeHash.Add(new AcceleratorKey(Keys.F), Accelerators.Femto);
            _accelTimeHash.Add(new AcceleratorKey(Keys.A), Accelerators.Atto);

            _accelAbsolutePowerHash.Add(new AcceleratorKey(Keys.D), Accelerators.dBm);
            _accelPowerHash.Add(new AcceleratorKey(Keys.D), Accelerators.dB);

        }

        /// <summary>
        /// Modifier bits are masked off, so Shift+M and M both reach the lookup as M.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
        {
            bool isHandled = false;
            
            Keys key = keyData & Keys.KeyCode;
            // Return switches the hosted box to exact-value increment mode and leaves isHandled
            // false, so the key is not reported as consumed.
            if (key == Keys.Return) 
            {
				textBoxControl.SetIncrementMode(GUIEnum.IncrementMode.mtExactValue);
            }
            else
            {
                Terminator.TerminatorPrefix prefix = Terminator.TerminatorPrefix.None;

                // The same key can map to different prefixes per family, so the current
                // TerminatorType is passed; a key that is not an accelerator for that family
                // leaves the prefix unchanged.
                isHandled = AcceleratorsHandler.GetTerminatorPrefixOnType(TerminatorType, key, out prefix);
                if (isHandled)
                    TerminatorPrefix = prefix;
            }

            // Escape is checked separately from the lookup above, so it hides an open keypad and
            // the return value is still whatever the lookup reported.
            if (key == Keys.Escape)
            {
                if ((textBoxControl.TextBoxCtrl != null) && (textBoxControl.TextBoxCtrl.keypadDlg != null))
                {
                    textBoxControl.TextBoxCtrl.keypadDlg.Visible = false;    
                }
            }

            return isHandled;
        }

        #region Accelerators

        private bool HandleAbsolutePowerAccelerators(Accelerators accel)
        {
            bool isHandled = false;

            switch (accel)
            {
                case Accelerators.dBm:
                    TerminatorPrefix = Terminator.TerminatorPrefix.None;
                    isHandled = true;
                    break;
            }

            return isHandled;
        }

        private bool HandlePowerAccelerators(Accelerators accel)
        {
            bool isHandled = false;

            switch (accel)
            {
                case Accelerators.dB:
                    TerminatorPrefix = Terminator.TerminatorPrefix.None;
                    isHandled = true;
                    break;
            }

            return isHandled;
        }


        private bool HandleFreqAccelerators(Accelerators accel)
        {
            bool isHandled = false;

            switch (accel)
            {
                case Accelerators.Giga:
                    TerminatorPrefix = Terminator.TerminatorPrefix.Giga;
                    isHandled = true;
                     break;

                case Accelerators.Mega:
                    TerminatorPrefix = Terminator.TerminatorPrefix.Mega;
                    isHandled = true;
                    break;

                case Accelerators.Kilo:
                    TerminatorPrefix = Terminator.TerminatorPrefix.Kilo;
                    isHandled = true;
                    break;

                case Accelerators.Hz:
                    TerminatorPrefix = Terminator.TerminatorPrefix.None;
                    isHandled = true;
                    break;
                    
            }

            return isHandled;
        }


        private bool HandleSweepAccelerators(Accelerators accel)
        {
            bool isHandled = false;

            switch (accel)
            {
                case Accelerators.Sec:
                    TerminatorPrefix = Terminator.TerminatorPrefix.None;
                    isHandled = true;
                    break;

                case Accelerators.Milli:
                    TerminatorPrefix = Terminator.TerminatorPrefix.Milli;
                    isHandled = true;
                    break;

                case Accelerators.Micro:
                    TerminatorPrefix = Terminator.TerminatorPrefix.Micro;
                    isHandled = true;
                    break;

                case Accelerators.Nano:
                    TerminatorPrefix = Terminator.TerminatorPrefix.Nano;
                    isHandled = true;
                    break;

                case Accelerators.Pico:
                    TerminatorPrefix = Terminator.TerminatorPrefix.Pico;
                    isHandled = true;
                    break;

             }

            return isHandled;
        }
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// Forwards the strip's enabled state to BaseMenuControl; only strips built with the
        /// width-adjusting constructor are subscribed.
        /// </summary>
        private void TextBoxToolStrip_EnabledChanged(object sender, EventArgs e)
        {
            BaseMenuControl.SetToolStripEnable(((TextBoxToolStrip)sender).Enabled);
        }
        #endregion
        #region test Harness
        private void test() 
        {
        }

        #endregion

        #region Component Designer generated code
        
        /// <summary>
        /// Releases the designer container when one was created, then lets ToolStrip dispose its
        /// items.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region Delegates/Events
        /// <summary>
        /// Parameterless signature used by CloseBtnClicked.
        /// </summary>
        public delegate void ButtonClickedHandler();
        #endregion Delegates/Events

        private System.ComponentModel.IContainer components = null;
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }


}
