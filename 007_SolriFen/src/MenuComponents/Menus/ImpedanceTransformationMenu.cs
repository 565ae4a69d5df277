/*
 * Shows and edits the impedance transformation through a side menu that reads from and writes to
 * TrApp.ImpedanceTransformation. SubscribeEvents attaches handlers for the resistive, reactive,
 * apply, allow-on and active-port events, then reloads every item through updateLocalVariables;
 * unsubscribing removes the same handlers. User actions (the toggle, the port radio items and the
 * two numeric items) write straight to the transformation object. Each of those handlers sets
 * SendCommit in a finally block, whether the write succeeded or threw. Value changes reported back
 * by the middle tier reach the numeric items only when they concern the active port.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Impedance transformation of the active channel: turns it on or off (only where the middle
    /// tier allows it), picks the port and sets that port's new impedance as a real (resistive) and
    /// an imaginary (reactive) part in ohms.
    /// </summary>
    public class ImpedanceTransformationMenu : BaseMenuControl
    {
        /// <summary>
        /// ON/OFF toggle where Selection2 (the "ON" label) means the transformation is applied and
        /// Selection1 means it is not.
        /// </summary>
        private ToggleRMenuItem impedTransformTO;
        private ToolStripSeparator impedTransformTOSeparator;
        private SubRMenuItem port1Sel;
        private ToolStripSeparator port1SelSeparator;
        private SubRMenuItem port2Sel;
        private ToolStripSeparator port2SelSeparator;
        private SubRMenuItem port3Sel;
        private ToolStripSeparator port3SelSeparator;
        private SubRMenuItem port4Sel;
        private ToolStripSeparator port4SelSeparator;
        /// <summary>
        /// These edit only the active port's real and imaginary parts, in ohms, with 3 decimals and
        /// a range of -1,000,000 to 1,000,000 as set in InitializeComponent.
        /// </summary>
        private NumericRMenuItem resistivePE;
        private ToolStripSeparator resistivePESeparator;
        private NumericRMenuItem reactivePE;
        private ToolStripSeparator reactivePESeparator;

        private System.ComponentModel.IContainer components = null;

        public ImpedanceTransformationMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read from TrApp on every access rather than cached in a field.
        /// </summary>
        private IImpedanceTransformation ImpedTransform
        {
            get { return TrApp.ImpedanceTransformation; }
        }

        /// <summary>
        /// The port whose resistive and reactive values the two numeric items show and edit.
        /// </summary>
        private MTEnum.PortNumberEnum ActivePort
        {
            get { return ImpedTransform.ImpedancePorts.ActivePort; }
        }

        protected override void updateLocalVariables()
        {
            impedTransformTO.ToggleValue = ImpedTransform.IsApply ? GUIEnum.ToggleSel.Selection2 : GUIEnum.ToggleSel.Selection1;
            // While applied, the toggle stays enabled so it can be turned off even if
            // AllowToBeTurnOn is false; while not applied, it is enabled only when AllowToBeTurnOn
            // is true.
            impedTransformTO.Enabled = ImpedTransform.IsApply || ImpedTransform.AllowToBeTurnOn;

            // One port item for each port the transformation holds.
            int count = ImpedTransform.ImpedancePorts.Count;
            // Ports 1 and 2 are always visible; for example, a count of 3 shows port 3 but hides
            // port 4 and its separator.
            port3Sel.Visible = port3SelSeparator.Visible = count > 2;
            port4Sel.Visible = port4SelSeparator.Visible = count > 3;
            // Any port value other than 2, 3 or 4 falls back to marking port 1.
            switch (ActivePort)
            {
                case MTEnum.PortNumberEnum.Port2: port2Sel.RadioSelected = true; break;
                case MTEnum.PortNumberEnum.Port3: port3Sel.RadioSelected = true; break;
                case MTEnum.PortNumberEnum.Port4: port4Sel.RadioSelected = true; break;
                default: port1Sel.RadioSelected = true; break;
            }
            // Both values come from the single port entry indexed by the active port.
            resistivePE.DNumericVal = ImpedTransform.ImpedancePorts[ActivePort].Resistive;
            reactivePE.DNumericVal = ImpedTransform.ImpedancePorts[ActivePort].Reactive;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base subscription runs first, before this menu's own handlers are attached or
            // removed.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                ImpedTransform.ResistiveChangeEvent += new EventHandler<PortRelatedParamEventArgs<double>>(ImpedTransform_ResistiveChangeEvent);
                ImpedTransform.ReactiveChangeEvent += new EventHandler<PortRelatedParamEventArgs<double>>(ImpedTransform_ReactiveChangeEvent);
                // Both state events share one handler because either can change the toggle's value
                // and whether it is enabled.
                ImpedTransform.IsApplyChangeEvent += new EventHandler<OneParamEventArg<bool>>(ImpedTransform_StateChangeEvent);
                ImpedTransform.AllowToBeTurnedOnChangeEvent += new EventHandler<OneParamEventArg<bool>>(ImpedTransform_StateChangeEvent);
                ImpedTransform.ImpedancePorts.IsActivePortChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>>(ImpedancePorts_IsActivePortChangeEvent);
                // Reload after attaching so the items match any change made while the handlers
                // were detached.
                updateLocalVariables();
            }
            else
            {
                // A new delegate can remove the earlier one because delegate equality compares the
                // target and the method.
                ImpedTransform.ResistiveChangeEvent -= new EventHandler<PortRelatedParamEventArgs<double>>(ImpedTransform_ResistiveChangeEvent);
                ImpedTransform.ReactiveChangeEvent -= new EventHandler<PortRelatedParamEventArgs<double>>(ImpedTransform_ReactiveChangeEvent);
                ImpedTransform.IsApplyChangeEvent -= new EventHandler<OneParamEventArg<bool>>(ImpedTransform_StateChangeEvent);
                ImpedTransform.AllowToBeTurnedOnChangeEvent -= new EventHandler<OneParamEventArg<bool>>(ImpedTransform_StateChangeEvent);
                ImpedTransform.ImpedancePorts.IsActivePortChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.PortNumberEnum>>(ImpedancePorts_IsActivePortChangeEvent);
            }
        }

        void ImpedTransform_ResistiveChangeEvent(object sender, PortRelatedParamEventArgs<double> e)
        {
            // Changes on other ports are ignored because the numeric items show only the active
            // port.
            if (e.PortNumber == ActivePort)
            {
                resistivePE.DNumericVal = e.ParamValue;
                UpdateTextBox();
            }
        }

        void ImpedTransform_ReactiveChangeEvent(object sender, PortRelatedParamEventArgs<double> e)
        {
            if (e.PortNumber == ActivePort)
            {
                reactivePE.DNumericVal = e.ParamValue;
                UpdateTextBox();
            }
        }

        void ImpedTransform_StateChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            updateLocalVariables();
        }

        void ImpedancePorts_IsActivePortChangeEvent(object sender, OneParamEventArg<MTEnum.PortNumberEnum> e)
        {
            // A new active port changes which values the numeric items show, so every item is
            // reloaded.
            updateLocalVariables();
            UpdateTextBox();
        }

        private void impedTransformTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection2 is the "ON" label, so that value maps to true.
                ImpedTransform.IsApply = ((ToggleRMenuItem)sender).ToggleValue == GUIEnum.ToggleSel.Selection2;
            }
            catch (Exception ex)
            {
                // Errors from the middle tier are written to the console only.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs even when setting IsApply threw.
                SendCommit = true;
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Matches on the designer Name strings; an item whose name is not listed falls
                // through and leaves the active port unchanged.
                switch (item.Name)
                {
                    case "port1Sel": ImpedTransform.ImpedancePorts.ActivePort = MTEnum.PortNumberEnum.Port1; break;
                    case "port2Sel": ImpedTransform.ImpedancePorts.ActivePort = MTEnum.PortNumberEnum.Port2; break;
                    case "port3Sel": ImpedTransform.ImpedancePorts.ActivePort = MTEnum.PortNumberEnum.Port3; break;
                    case "port4Sel": ImpedTransform.ImpedancePorts.ActivePort = MTEnum.PortNumberEnum.Port4; break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void impedancePE_NumericValueChanged(object sender, EventArgs e)
        {
            // The cast sits outside the try, so any EventArgs that is not a NumericItemEvent
            // throws here instead of being caught.
            NumericItemEvent nie = (NumericItemEvent)e;
            try
            {
                // Both numeric items share this handler; anything not named like resistivePE is
                // treated as the reactive item.
                if (((NumericRMenuItem)sender).Name == resistivePE.Name)
                    ImpedTransform.ImpedancePorts[ActivePort].Resistive = nie.DNumericVal;
                else
                    ImpedTransform.ImpedancePorts[ActivePort].Reactive = nie.DNumericVal;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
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
        /// Items are added in display order, and each port item joins radio group "impedPortGroup"
        /// with port 1 preselected.
        /// </summary>
        private void InitializeComponent()
        {
            this.impedTransformTO = new ToggleRMenuItem();
            this.impedTransformTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port1Sel = new SubRMenuItem();
            this.port1SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port2Sel = new SubRMenuItem();
            this.port2SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port3Sel = new SubRMenuItem();
            this.port3SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.port4Sel = new SubRMenuItem();
            this.port4SelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.resistivePE = new NumericRMenuItem();
            this.resistivePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.reactivePE = new NumericRMenuItem();
            this.reactivePESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Imped. Transform";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.impedTransformTO,
            this.impedTransformTOSeparator,
            this.port1Sel,
            this.port1SelSeparator,
            this.port2Sel,
            this.port2SelSeparator,
            this.port3Sel,
            this.port3SelSeparator,
            this.port4Sel,
            this.port4SelSeparator,
            this.resistivePE,
            this.resistivePESeparator,
            this.reactivePE,
            this.reactivePESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 480);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // impedTransformTO
            // 
            this.impedTransformTO.AutoSize = false;
            this.impedTransformTO.Name = "impedTransformTO";
            this.impedTransformTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impedTransformTO.ParamLabel = "Impedance Transform";
            this.impedTransformTO.Size = new System.Drawing.Size(198, 58);
            this.impedTransformTO.Text = "Impedance Transform";
            this.impedTransformTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.impedTransformTO.ToggleSel1 = "OFF";
            this.impedTransformTO.ToggleSel2 = "ON";
            this.impedTransformTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.impedTransformTO.Click += new System.EventHandler(this.impedTransformTO_Click);
            // 
            // impedTransformTOSeparator
            // 
            this.impedTransformTOSeparator.Name = "impedTransformTOSeparator";
            this.impedTransformTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port1Sel
            // 
            this.port1Sel.AutoSize = false;
            this.port1Sel.Name = "port1Sel";
            this.port1Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port1Sel.ParamLabel = "Port 1";
            this.port1Sel.Size = new System.Drawing.Size(198, 58);
            this.port1Sel.Text = "Port 1";
            this.port1Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port1Sel.IsRadio = true;
            this.port1Sel.ShowRadio = true;
            this.port1Sel.RadioGroupName = "impedPortGroup";
            this.port1Sel.RadioSelected = true;
            // 
            // port1SelSeparator
            // 
            this.port1SelSeparator.Name = "port1SelSeparator";
            this.port1SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port2Sel
            // 
            this.port2Sel.AutoSize = false;
            this.port2Sel.Name = "port2Sel";
            this.port2Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port2Sel.ParamLabel = "Port 2";
            this.port2Sel.Size = new System.Drawing.Size(198, 58);
            this.port2Sel.Text = "Port 2";
            this.port2Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port2Sel.IsRadio = true;
            this.port2Sel.ShowRadio = true;
            this.port2Sel.RadioGroupName = "impedPortGroup";
            this.port2Sel.RadioSelected = false;
            // 
            // port2SelSeparator
            // 
            this.port2SelSeparator.Name = "port2SelSeparator";
            this.port2SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port3Sel
            // 
            this.port3Sel.AutoSize = false;
            this.port3Sel.Name = "port3Sel";
            this.port3Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port3Sel.ParamLabel = "Port 3";
            this.port3Sel.Size = new System.Drawing.Size(198, 58);
            this.port3Sel.Text = "Port 3";
            this.port3Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port3Sel.IsRadio = true;
            this.port3Sel.ShowRadio = true;
            this.port3Sel.RadioGroupName = "impedPortGroup";
            this.port3Sel.RadioSelected = false;
            // 
            // port3SelSeparator
            // 
            this.port3SelSeparator.Name = "port3SelSeparator";
            this.port3SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // port4Sel
            // 
            this.port4Sel.AutoSize = false;
            this.port4Sel.Name = "port4Sel";
            this.port4Sel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.port4Sel.ParamLabel = "Port 4";
            this.port4Sel.Size = new System.Drawing.Size(198, 58);
            this.port4Sel.Text = "Port 4";
            this.port4Sel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.port4Sel.IsRadio = true;
            this.port4Sel.ShowRadio = true;
            this.port4Sel.RadioGroupName = "impedPortGroup";
            this.port4Sel.RadioSelected = false;
            // 
            // port4SelSeparator
            // 
            this.port4SelSeparator.Name = "port4SelSeparator";
            this.port4SelSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // resistivePE
            // 
            this.resistivePE.AutoSize = false;
            this.resistivePE.Name = "resistivePE";
            this.resistivePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.resistivePE.ParamLabel = "Real";
            this.resistivePE.Size = new System.Drawing.Size(198, 58);
            this.resistivePE.Text = "Real";
            this.resistivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.resistivePE.DecimalPlaces = 3;
            this.resistivePE.DecimalPlacesStr = "N3";
            this.resistivePE.MinimumVal = -1000000;
            this.resistivePE.MaximumVal = 1000000;
            this.resistivePE.SmallIncrement = 1;
            this.resistivePE.LargeIncrement = 10;
            this.resistivePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit;
            this.resistivePE.NumericValueChanged += new System.EventHandler(this.impedancePE_NumericValueChanged);
            // 
            // resistivePESeparator
            // 
            this.resistivePESeparator.Name = "resistivePESeparator";
            this.resistivePESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // reactivePE
            // 
            this.reactivePE.AutoSize = false;
            this.reactivePE.Name = "reactivePE";
            this.reactivePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.reactivePE.ParamLabel = "Imaginary";
            this.reactivePE.Size = new System.Drawing.Size(198, 58);
            this.reactivePE.Text = "Imaginary";
            this.reactivePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.reactivePE.DecimalPlaces = 3;
            this.reactivePE.DecimalPlacesStr = "N3";
            this.reactivePE.MinimumVal = -1000000;
            this.reactivePE.MaximumVal = 1000000;
            this.reactivePE.SmallIncrement = 1;
            this.reactivePE.LargeIncrement = 10;
            this.reactivePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.OhmUnit;
            this.reactivePE.NumericValueChanged += new System.EventHandler(this.impedancePE_NumericValueChanged);
            // 
            // reactivePESeparator
            // 
            this.reactivePESeparator.Name = "reactivePESeparator";
            this.reactivePESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ImpedanceTransformationMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ImpedanceTransformationMenu";
            this.Name = "ImpedanceTransformationMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Imped. Transform";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
