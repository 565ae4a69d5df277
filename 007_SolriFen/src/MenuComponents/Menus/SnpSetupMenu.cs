/*
 * Lets the user choose the frequency unit and the S-parameter output format for SnP files, and
 * keeps the matching radio items in step with the shared SystemControl settings. A click writes
 * the chosen mode into SystemControl and sets SendCommit. When SystemControl raises its change
 * events, the handlers pass the new value through the FreqUnits or OutputFormat setter, which
 * stores it and marks the matching item active. SubscribeEvents(true) attaches both handlers and
 * then pulls the current values through updateLocalVariables, so the menu shows live settings as
 * soon as it is subscribed.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public partial class SnpSetupMenu : BaseMenuControl 
    {
        #region "local variables"
        /// <summary>
        /// Starts at GHz, the same unit the designer marks as the selected radio item;
        /// updateLocalVariables replaces it with the SystemControl value.
        /// </summary>
        MTEnum.FreqMode freqUnits = MTEnum.FreqMode.GHz;
        /// <summary>
        /// Starts at RealImag, the output format whose item the designer marks as selected.
        /// </summary>
        MTEnum.ConvMode outputFormat = MTEnum.ConvMode.RealImag;
        #endregion

        /// <summary>
        /// Sets ActiveItem to true only on the item for the given mode and does not touch the other
        /// items.
        /// </summary>
        void SetOutputFormat(MTEnum.ConvMode mode)
        {
            switch (mode)
            {
                case MTEnum.ConvMode.RealImag:
                    this.realImagSel.ActiveItem = true;
                    break;
                case MTEnum.ConvMode.LinMagPha:
                    this.linMagPhaseSel.ActiveItem = true;
                    break;
                case MTEnum.ConvMode.LogMagPha:
                    this.logMagPhaseSel.ActiveItem = true;
                    break;
                // A ConvMode without its own item changes no item, although the OutputFormat
                // setter has already stored the value.
                default:
                    break;
            }
        }
        /// <summary>
        /// The setter stores the value before it updates the items, so the getter returns the new
        /// mode even when no item matches it.
        /// </summary>
        MTEnum.ConvMode OutputFormat
        {
            get
            {
                return this.outputFormat;
            }
            set
            {
                this.outputFormat = value;
                SetOutputFormat(value);
            }
        }
        /// <summary>
        /// Works like SetOutputFormat: each of the four frequency modes maps to one item, and the
        /// case order does not follow the menu order.
        /// </summary>
        void SetFreqUnits(MTEnum.FreqMode mode)
        {
            switch (mode)
            {
                case MTEnum.FreqMode.GHz :
                    this.gHzSel.ActiveItem = true;
                    break;
                case MTEnum.FreqMode.Hz:
                    this.hzSel.ActiveItem = true;
                    break;
                 case MTEnum.FreqMode.kHz:
                    this.kHzSel.ActiveItem = true;
                    break;
                case MTEnum.FreqMode.MHz:
                    this.mHzSel.ActiveItem = true;
                    break;
                default:
                    break;
            }
        }
        MTEnum.FreqMode FreqUnits
        {
            get
            {
                return this.freqUnits;
            }
            set
            {
                this.freqUnits = value;
                SetFreqUnits(value);
           }
        }

    //================= Constructors =========================
        public SnpSetupMenu():base()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so these two-line labels replace the single-line
            // ParamLabel values that the designer set.
            linMagPhaseSel.ParamLabel = "Linear Magnitude" + Environment.NewLine + "&& Phase";
            logMagPhaseSel.ParamLabel = "Log Magnitude " + Environment.NewLine + "&& Phase";
            realImagSel.ParamLabel = "Real" + Environment.NewLine + "&& Imaginary";
        }
    //========================= Methods ======================
        protected override void updateLocalVariables()
        {
            // Goes through the property setters rather than the fields, so the active items match
            // SystemControl before the base update runs.
            this.FreqUnits = SystemControl.FreqDispMode;
            this.OutputFormat = SystemControl.SparamConvMode;
            base.updateLocalVariables();
        }
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
           if (subscribe)
            {
                // Keeps the menu in step when another part of the program changes either setting.
                SystemControl.SparamConvModeChangedEvent += new EventHandler<OneParamEventArg<MTEnum.ConvMode>>(SystemControl_SparamConvModeChangedEvent);
                SystemControl.FreqDispmodeChangedEvent += new EventHandler<OneParamEventArg<MTEnum.FreqMode>>(SystemControl_FreqDispmodeChangedEvent);
                // Runs after the handlers are attached, so a change made after this point still
                // reaches the menu through the events.
                updateLocalVariables();
            }
            else // unsubscribe
            {
                // A new delegate instance still removes the handler, because delegates with the
                // same target and method compare equal.
                SystemControl.SparamConvModeChangedEvent -= new EventHandler<OneParamEventArg<MTEnum.ConvMode>>(SystemControl_SparamConvModeChangedEvent);
                SystemControl.FreqDispmodeChangedEvent -= new EventHandler<OneParamEventArg<MTEnum.FreqMode>>(SystemControl_FreqDispmodeChangedEvent);
            }
        }
        #region GUI event handlers
        private void SystemControl_FreqDispmodeChangedEvent(object sender, OneParamEventArg<MTEnum.FreqMode> e)
        {
            // Uses the setter rather than the field, so the matching item is marked active.
            this.FreqUnits = e.Arg1;
        }
        private void SystemControl_SparamConvModeChangedEvent(object sender, OneParamEventArg<MTEnum.ConvMode> e)
        {
            this.OutputFormat = e.Arg1;
        }
         /// <summary>
         /// If the SystemControl write throws, the exception is logged and not rethrown. SendCommit
         /// is set in finally, so it becomes true whether or not the write succeeded.
         /// </summary>
         private void gHzSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.FreqDispMode = MTEnum.FreqMode.GHz;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in freqDispMode sel click of SnpSetupMenu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Follows the same log-and-commit pattern as the GHz handler, for MHz.
        /// </summary>
        private void mHzSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.FreqDispMode = MTEnum.FreqMode.MHz;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in freqDispMode sel click of SnpSetupMenu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Follows the same pattern, for kHz.
        /// </summary>
        private void kHzSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.FreqDispMode = MTEnum.FreqMode.kHz;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in freqDispMode sel click of SnpSetupMenu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// Follows the same pattern, for Hz.
        /// </summary>
        private void hzSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.FreqDispMode = MTEnum.FreqMode.Hz;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in freqDispMode sel click of SnpSetupMenu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        /// <summary>
        /// The three output-format handlers follow the same pattern, writing SparamConvMode instead
        /// of FreqDispMode.
        /// </summary>
        private void linMagPhaseSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.SparamConvMode = MTEnum.ConvMode.LinMagPha;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in SparamConvMode sel click of SnpSetupMenu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        private void logMagPhaseSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.SparamConvMode = MTEnum.ConvMode.LogMagPha;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in SparamConvMode sel click of SnpSetupMenu.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }
        private void realImagSel_Click(object sender, EventArgs e)
        {
            try
            {
                SystemControl.SparamConvMode = MTEnum.ConvMode.RealImag;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in SparamConvMode sel click of SnpSetupMenu.", ex);
            }
            finally
            {
                // Runs after a failed write as well, so a commit is requested even when
                // SparamConvMode kept its old value.
                SendCommit = true;
            }
        }
        #endregion
    } // end class SnpSetupMenu
} // end namespace SolriFen.MenuComponents.Menus
