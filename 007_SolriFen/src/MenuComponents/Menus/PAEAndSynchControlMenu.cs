/*
 * Shows a menu of three ON/OFF toggles that mirror three boolean settings of the PAE-and-synch
 * control object taken from CurrentApp.PulseSetup. Values move both ways. A click reads the
 * toggle's selection and writes the matching boolean to that object. The object's change events
 * push values back through the private properties, which update the cached field and the toggle
 * display. SubscribeEvents(true) must run before the menu is used, because it fetches the setup
 * object, attaches the handlers and pulls the current values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AC_MiddleTierPublic;
using SolriFen.Globals;

namespace SolriFen.MenuComponents.Menus
{
    public class PAEAndSynchControlMenu : BaseMenuControl
    {
        #region Private Data
        private ToggleRMenuItem enabledSynchBitTO;
        private System.Windows.Forms.ToolStripSeparator enabledSynchBitTOSeparator;
        private ToggleRMenuItem a1PAEConrolTO;
        private System.Windows.Forms.ToolStripSeparator a1PAEControlTOSeparator;
        private ToggleRMenuItem a2PAEControlTO;
        private System.Windows.Forms.ToolStripSeparator a2PAEControlTOSeparator;

        private ITSPAEAndSynchControl paeAndSynchControl = null;
        private bool enabledSynchBit = false;
        private bool a1PAEControl = false;
        private bool a2PAEControl = false;
        #endregion

        #region Private Property
        /// <summary>
        /// Maps the flag onto the toggle: true shows Selection2 (labelled ON in the designer) and
        /// false shows Selection1 (OFF); it writes nothing back to Setup, so the event handlers can
        /// call it freely.
        /// </summary>
        private bool A1PAEControl
        {
            get { return a1PAEControl; }
            set
            {
                a1PAEControl = value;
                if (a1PAEControl)
                {
                    a1PAEConrolTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    a1PAEConrolTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Same mapping as A1PAEControl, applied to the A2 toggle.
        /// </summary>
        private bool A2PAEControl
        {
            get { return a2PAEControl; }
            set
            {
                a2PAEControl = value;
                if (a2PAEControl)
                {
                    a2PAEControlTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    a2PAEControlTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Same mapping as A1PAEControl, applied to the synch-bit toggle.
        /// </summary>
        private bool EnabledSynchBit
        {
            get { return enabledSynchBit; }
            set
            {
                enabledSynchBit = value;
                if (enabledSynchBit)
                {
                    enabledSynchBitTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    enabledSynchBitTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Null until SubscribeEvents assigns it, so updateLocalVariables and the click handlers
        /// depend on that call having run first.
        /// </summary>
        private ITSPAEAndSynchControl Setup
        {
            get { return paeAndSynchControl; }
            set { paeAndSynchControl = value; }
        }
        #endregion

        #region Public Methods
        public PAEAndSynchControlMenu()
        {
            InitializeComponent();
        }


        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            
            // Fetched again on each call, so both attaching and detaching act on whatever object
            // PulseSetup holds at that moment.
            Setup = CurrentApp.PulseSetup.PAEAndSynchControl;
            if (subscribe)
            {
                Setup.EnabledSynchBitChangeEvent += new EventHandler<OneParamEventArg<bool>>(Setup_EnabledSynchBitChangeEvent);
                Setup.A1PAEChangeEvent += new EventHandler<OneParamEventArg<bool>>(Setup_A1PAEChangeEvent);
                Setup.A2PAEChangeEvent += new EventHandler<OneParamEventArg<bool>>(Setup_A2PAEChangeEvent);

                // Runs after the handlers are attached, so the toggles start from the setup
                // object's current values instead of the designer default of Selection1.
                updateLocalVariables();
            }
            else
            {
                // A freshly created delegate still removes the earlier one, because C# delegates
                // compare equal by target and method.
                Setup.EnabledSynchBitChangeEvent -= new EventHandler<OneParamEventArg<bool>>(Setup_EnabledSynchBitChangeEvent);
                Setup.EnabledSynchBitChangeEvent -= new EventHandler<OneParamEventArg<bool>>(Setup_EnabledSynchBitChangeEvent);
                Setup.A1PAEChangeEvent -= new EventHandler<OneParamEventArg<bool>>(Setup_A1PAEChangeEvent);
                Setup.A2PAEChangeEvent -= new EventHandler<OneParamEventArg<bool>>(Setup_A2PAEChangeEvent);

            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Goes through the properties rather than the fields so each toggle display is updated
        /// along with its cached value.
        /// </summary>
        protected override void updateLocalVariables()
        {
            EnabledSynchBit = Setup.EnableSynchBit;
            A1PAEControl = Setup.A1PAE;
            A2PAEControl = Setup.A2PAE;

            base.updateLocalVariables();

        }

        #endregion

        #region Private Methods
        /// <summary>
        /// The three change handlers only refresh the display from e.Arg1; they never write to
        /// Setup.
        /// </summary>
        private void Setup_A2PAEChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            A2PAEControl = e.Arg1;
        }

        private void Setup_A1PAEChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            A1PAEControl = e.Arg1;
        }

        private void Setup_EnabledSynchBitChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            EnabledSynchBit = e.Arg1;
        }

        /// <summary>
        /// Any selection other than Selection1 is written as true; for example, a toggle showing
        /// Selection2 sets Setup.A1PAE to true. A failed cast or setter is only printed to the
        /// console.
        /// </summary>
        private void a1PAEControlTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tsel = ((ToggleRMenuItem)sender).ToggleValue;

                if (tsel == GUIEnum.ToggleSel.Selection1) Setup.A1PAE = false;
                else Setup.A1PAE = true;

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Runs in finally, so a commit is requested even when writing the setting threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as the A1 handler, writing Setup.A2PAE.
        /// </summary>
        private void a2PAEControlTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tsel = ((ToggleRMenuItem)sender).ToggleValue;

                if (tsel == GUIEnum.ToggleSel.Selection1) Setup.A2PAE = false;
                else Setup.A2PAE = true;

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as the A1 handler, writing Setup.EnableSynchBit.
        /// </summary>
        private void enabledSynchBitTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tsel = ((ToggleRMenuItem)sender).ToggleValue;

                if (tsel == GUIEnum.ToggleSel.Selection1) Setup.EnableSynchBit = false;
                else Setup.EnableSynchBit = true;

            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and only when disposing is true; the
            // base then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order sets the on-screen order: synch bit, then A1, then A2, each followed
        /// by its separator. Every toggle starts at Selection1 until updateLocalVariables runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.enabledSynchBitTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.enabledSynchBitTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a1PAEConrolTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.a1PAEControlTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.a2PAEControlTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.a2PAEControlTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "PAE Setup";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledSynchBitTO,
            this.enabledSynchBitTOSeparator,
            this.a1PAEConrolTO,
            this.a1PAEControlTOSeparator,
            this.a2PAEControlTO,
            this.a2PAEControlTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // enabledSynchBitTO
            // 
            this.enabledSynchBitTO.ActiveItem = false;
            this.enabledSynchBitTO.AutoSize = false;
            this.enabledSynchBitTO.HasAssociatedTable = false;
            this.enabledSynchBitTO.Name = "enabledSynchBitTO";
            this.enabledSynchBitTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.enabledSynchBitTO.ParamLabel = "Enabled Synch Bit";
            this.enabledSynchBitTO.RadioGroupName = null;
            this.enabledSynchBitTO.RadioSelected = false;
            this.enabledSynchBitTO.Rollover = false;
            this.enabledSynchBitTO.ShowChecked = false;
            this.enabledSynchBitTO.ShowHasSubMenu = false;
            this.enabledSynchBitTO.ShowRadio = true;
            this.enabledSynchBitTO.Size = new System.Drawing.Size(198, 58);
            this.enabledSynchBitTO.SubMenuName = null;
            this.enabledSynchBitTO.TableName = null;
            this.enabledSynchBitTO.Text = "Enabled Synch Bit";
            this.enabledSynchBitTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.enabledSynchBitTO.ToggleSel1 = "OFF";
            this.enabledSynchBitTO.ToggleSel2 = "ON";
            this.enabledSynchBitTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.enabledSynchBitTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.enabledSynchBitTO.Click += new System.EventHandler(this.enabledSynchBitTO_Click);
            // 
            // enabledSynchBitTOSeparator
            // 
            this.enabledSynchBitTOSeparator.Name = "enabledSynchBitTOSeparator";
            this.enabledSynchBitTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // a1PAEConrolTO
            // 
            this.a1PAEConrolTO.ActiveItem = false;
            this.a1PAEConrolTO.AutoSize = false;
            this.a1PAEConrolTO.HasAssociatedTable = false;
            this.a1PAEConrolTO.Name = "a1PAEConrolTO";
            this.a1PAEConrolTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a1PAEConrolTO.ParamLabel = "PAE - A1";
            this.a1PAEConrolTO.RadioGroupName = null;
            this.a1PAEConrolTO.RadioSelected = false;
            this.a1PAEConrolTO.Rollover = false;
            this.a1PAEConrolTO.ShowChecked = false;
            this.a1PAEConrolTO.ShowHasSubMenu = false;
            this.a1PAEConrolTO.ShowRadio = true;
            this.a1PAEConrolTO.Size = new System.Drawing.Size(198, 58);
            this.a1PAEConrolTO.SubMenuName = null;
            this.a1PAEConrolTO.TableName = null;
            this.a1PAEConrolTO.Text = "PAE - A1";
            this.a1PAEConrolTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.a1PAEConrolTO.ToggleSel1 = "OFF";
            this.a1PAEConrolTO.ToggleSel2 = "ON";
            this.a1PAEConrolTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.a1PAEConrolTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.a1PAEConrolTO.Click += new System.EventHandler(this.a1PAEControlTO_Click);
            // 
            // a1PAEControlTOSeparator
            // 
            this.a1PAEControlTOSeparator.Name = "a1PAEControlTOSeparator";
            this.a1PAEControlTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // a2PAEControlTO
            // 
            this.a2PAEControlTO.ActiveItem = false;
            this.a2PAEControlTO.AutoSize = false;
            this.a2PAEControlTO.HasAssociatedTable = false;
            this.a2PAEControlTO.Name = "a2PAEControlTO";
            this.a2PAEControlTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.a2PAEControlTO.ParamLabel = "PAE - A2";
            this.a2PAEControlTO.RadioGroupName = null;
            this.a2PAEControlTO.RadioSelected = false;
            this.a2PAEControlTO.Rollover = false;
            this.a2PAEControlTO.ShowChecked = false;
            this.a2PAEControlTO.ShowHasSubMenu = false;
            this.a2PAEControlTO.ShowRadio = true;
            this.a2PAEControlTO.Size = new System.Drawing.Size(198, 58);
            this.a2PAEControlTO.SubMenuName = null;
            this.a2PAEControlTO.TableName = null;
            this.a2PAEControlTO.Text = "PAE - A2";
            this.a2PAEControlTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.a2PAEControlTO.ToggleSel1 = "OFF";
            this.a2PAEControlTO.ToggleSel2 = "ON";
            this.a2PAEControlTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.a2PAEControlTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.a2PAEControlTO.Click += new System.EventHandler(this.a2PAEControlTO_Click);
            // 
            // a2PAEControlTOSeparator
            // 
            this.a2PAEControlTOSeparator.Name = "a2PAEControlTOSeparator";
            this.a2PAEControlTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // PAEAndSynchControlMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "PAEAndSynchControlMenu";
            this.Name = "PAEAndSynchControlMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "PAE Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
