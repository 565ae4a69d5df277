/*
 * Shows and edits the time-zoom settings of the active trace's time domain: an OFF/ON toggle for
 * the zoom mode and a numeric item for the number of impulses. SubscribeEvents binds the menu to
 * ActiveTrace.TimeDomain, attaches handlers for both change events, then copies the current values
 * into the items. User edits flow the other way: the toggle click and the numeric change handler
 * write to the time domain and ask for a commit without leaving the menu. The change-event
 * handlers only refresh what is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.MenuComponents.Menus
{
    public class TDTimeZoomMenu : BaseMenuControl
    {
        /// <summary>
        /// Local copies of the time domain's settings. These defaults hold until
        /// updateLocalVariables reads the real values.
        /// </summary>
        private int impulseNumber = 1;
        private bool timeZoomMode = false;
        private AC_MiddleTierPublic.PostProcessing.ITimeDomain timeDomainSetup = null;
        private ToggleRMenuItem timeZoomModeTO;
        private System.Windows.Forms.ToolStripSeparator timeZoomSeparator;
        private NumericRMenuItem impulseNumberPE;
        private System.Windows.Forms.ToolStripSeparator impulseNumberPESeparator;

        private AC_MiddleTierPublic.PostProcessing.ITimeDomain TimeDomainSetup
        {
            get
            {
                return timeDomainSetup;
            }
            set
            {
                timeDomainSetup = value;
            }
        }

        /// <summary>
        /// Setting this stores the value and pushes it into the numeric item's display. It does not
        /// write to the time domain.
        /// </summary>
        private int ImpulseNumber
        {
            set
            {
                impulseNumber = value;
                impulseNumberPE.DNumericVal = value;
            }
            get
            {
                return impulseNumber;
            }
        }

        private bool TimeZoomMode
        {
            set
            {
                timeZoomMode = value;

                // true maps to Selection2 and false to Selection1. InitializeComponent labels
                // these ON and OFF.
                if (value)
                    timeZoomModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                else
                    timeZoomModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
            get
            {
                return timeZoomMode;
            }
        }

        public TDTimeZoomMenu()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();           
        }

        #region BaseMenuControl Over-ridden Functions

        protected override void updateLocalVariables()
        {
            // TimeDomainSetup must already be assigned; SubscribeEvents assigns it first.
            ImpulseNumber = TimeDomainSetup.TimeZoomImpulses;
            TimeZoomMode = TimeDomainSetup.TimeZoomMode;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The time domain is read again from ActiveTrace on every call, for subscribing and
            // unsubscribing alike.
            TimeDomainSetup = ActiveTrace.TimeDomain;

            if (subscribe)
            {
                TimeDomainSetup.TimeZoomModeChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomainSetup_TimeZoomModeChangedEvent);
                TimeDomainSetup.TimeZoomImpulsesChangedEvent += new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(TimeDomainSetup_TimeZoomImpulsesChangedEvent);

                // This runs after both handlers are attached, so the items show current values
                // instead of the field defaults.
                updateLocalVariables();
            }
            else
            {
                // Removing with new delegates works because delegates compare equal by target and
                // method.
                TimeDomainSetup.TimeZoomModeChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<bool>>(TimeDomainSetup_TimeZoomModeChangedEvent);
                TimeDomainSetup.TimeZoomImpulsesChangedEvent -= new System.EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<int>>(TimeDomainSetup_TimeZoomImpulsesChangedEvent);
            }
        }

        #endregion

        #region local event handlers
        private void timeZoomModeTO_Click(object sender, EventArgs e)
        {
            try
            {
                // A sender that is not a ToggleRMenuItem throws here. The catch below logs it.
                ToggleRMenuItem item = (ToggleRMenuItem)sender;            

                // Selection1 (OFF) maps to false and any other value to true. The item's value is
                // read as it stands when Click fires.
                if (item.ToggleValue == GUIEnum.ToggleSel.Selection1)
                    TimeDomainSetup.TimeZoomMode = false;
                else
                    TimeDomainSetup.TimeZoomMode = true;
            }
            catch (Exception E)
            { System.Console.WriteLine(E.Message); }
            finally
            {
                // This runs even after a failure. Unlike a radio click in the time-definition
                // menu, it stays on this menu.
                SendCommit = true;
            }
        }

        #endregion

        #region AC_MiddleTierPublic Event Handlers
                              

        private void TimeDomainSetup_TimeZoomImpulsesChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<int> e)
        {
            // This only updates the display and does not write back to the time domain.
            ImpulseNumber = e.ParamValue;
        }

        private void TimeDomainSetup_TimeZoomModeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<bool> e)
        {
            // This only moves the toggle and does not write back to the time domain.
            TimeZoomMode = e.ParamValue;
        }
        #endregion

        private void impulseNumberPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The event args must be a NumericItemEvent. Anything else throws
                // InvalidCastException, which the catch logs.
                Events.NumericItemEvent nItem = (Events.NumericItemEvent)e;
                // The int cast truncates toward zero, so 3.9 becomes 3. The item is set up with
                // zero decimal places and a maximum of 100.
                TimeDomainSetup.TimeZoomImpulses = (int)nItem.DNumericVal;
            }
            catch (Exception E)
            {
                System.Console.WriteLine(E.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the toggle, starting OFF with Enabled set to false, and the numeric impulse item
        /// with a range from zero to 100. It also wires their Click and NumericValueChanged
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.timeZoomModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.timeZoomSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.impulseNumberPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.impulseNumberPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Time Zoom";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeZoomModeTO,
            this.timeZoomSeparator,
            this.impulseNumberPE,
            this.impulseNumberPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 136);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // timeZoomModeTO
            // 
            this.timeZoomModeTO.ActiveItem = false;
            this.timeZoomModeTO.AutoSize = false;
            this.timeZoomModeTO.Enabled = false;
            this.timeZoomModeTO.HasAssociatedTable = false;
            this.timeZoomModeTO.Name = "timeZoomModeTO";
            this.timeZoomModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.timeZoomModeTO.ParamLabel = "Time Zoom";
            this.timeZoomModeTO.RadioGroupName = null;
            this.timeZoomModeTO.RadioSelected = false;
            this.timeZoomModeTO.ShowChecked = false;
            this.timeZoomModeTO.ShowHasSubMenu = false;
            this.timeZoomModeTO.Size = new System.Drawing.Size(198, 58);
            this.timeZoomModeTO.SubMenuName = null;
            this.timeZoomModeTO.TableName = null;
            this.timeZoomModeTO.Text = "Time Zoom";
            this.timeZoomModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.timeZoomModeTO.ToggleSel1 = "OFF";
            this.timeZoomModeTO.ToggleSel2 = "ON";
            this.timeZoomModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.timeZoomModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.timeZoomModeTO.Click += new System.EventHandler(this.timeZoomModeTO_Click);
            // 
            // timeZoomSeparator
            // 
            this.timeZoomSeparator.Name = "timeZoomSeparator";
            this.timeZoomSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // impulseNumberPE
            // 
            this.impulseNumberPE.ActiveItem = false;
            this.impulseNumberPE.AutoSize = false;
            this.impulseNumberPE.DecimalPlaces = 0;
            this.impulseNumberPE.DecimalPlacesStr = "N0";
            this.impulseNumberPE.DielectricVal = 1.000649;
            this.impulseNumberPE.DNumericVal = 1;
            this.impulseNumberPE.HasAssociatedTable = false;
            this.impulseNumberPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.impulseNumberPE.MaximumVal = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.impulseNumberPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.impulseNumberPE.Name = "impulseNumberPE";
            this.impulseNumberPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.impulseNumberPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impulseNumberPE.ParamLabel = "# of Impulses";
            this.impulseNumberPE.PreceedingString = "";
            this.impulseNumberPE.RadioGroupName = null;
            this.impulseNumberPE.RadioSelected = false;
            this.impulseNumberPE.ShowChecked = false;
            this.impulseNumberPE.ShowHasSubMenu = false;
            this.impulseNumberPE.Size = new System.Drawing.Size(198, 58);
            this.impulseNumberPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.impulseNumberPE.SubMenuName = null;
            this.impulseNumberPE.TableName = null;
            this.impulseNumberPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Unknown;
            this.impulseNumberPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NonSpecific;
            this.impulseNumberPE.Text = "# of Impulses";
            this.impulseNumberPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.impulseNumberPE.TrailingString = "";
            this.impulseNumberPE.NumericValueChanged += new System.EventHandler(this.impulseNumberPE_NumericValueChanged);
            // 
            // impulseNumberPESeparator
            // 
            this.impulseNumberPESeparator.Name = "impulseNumberPESeparator";
            this.impulseNumberPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TDTimeZoomMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDTimeZoomMenu";
            this.Name = "TDTimeZoomMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Time Zoom";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        // Additional clean-up code
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
