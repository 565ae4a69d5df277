/*
 * Shows and sets the trip definition of the active trace's time domain through three radio items:
 * Auto, One Way and Round-Trip. SubscribeEvents binds the menu to ActiveTrace.TimeDomain, attaches
 * a handler for its trip-definition change event and copies the current value into the menu. A
 * click on a radio item writes the chosen value to the time domain, asks for a commit and returns
 * to the previous menu. The change-event handler only refreshes which item is highlighted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public class TDTimeDefinitionMenu : BaseMenuControl
    {
        private AC_MiddleTierPublic.PostProcessing.ITimeDomain timeDomainSetup = null;
        /// <summary>
        /// Local copy of the time domain's value. It stays Auto until updateLocalVariables reads
        /// the real value.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum tripDefinintion = AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.Auto;
        private SubRMenuItem autoSelection;
        private System.Windows.Forms.ToolStripSeparator autoSelectionSeparator;
        private SubRMenuItem oneWaySelection;
        private System.Windows.Forms.ToolStripSeparator oneWaySelectionSeparator;
        private SubRMenuItem twoWaySelection;
        private System.Windows.Forms.ToolStripSeparator twoWaySelectionSeparator;        

        /// <summary>
        /// Setting this stores the value and highlights the matching item, but never writes to the
        /// time domain. It is only used to show values that came from there.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum TripDefinition
        {
            // The changed event happens elsewhere
            set {                
                tripDefinintion = value;
                SetTripDefinition(value);                
            }
            get {               
                return tripDefinintion;
            }
        }

        private void SetTripDefinition(AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum trip)
        {
            // This only sets the matching item active. An enum value outside these three cases
            // leaves every item untouched.
            switch (trip)
            {
                case (AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.Auto):
                    autoSelection.ActiveItem = true;
                    break;
                case (AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.OneWay):
                    oneWaySelection.ActiveItem = true;
                    break;
                case (AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum.RoundTrip):
                    twoWaySelection.ActiveItem = true;
                    break;
            }
        }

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

        public TDTimeDefinitionMenu()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();            
        }

        #region BaseMenuControl Over-ridden Functions

        protected override void updateLocalVariables()
        {            
            // TimeDomainSetup must already be assigned; SubscribeEvents assigns it before calling
            // here.
            TripDefinition = TimeDomainSetup.TripDefinition;            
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
                TimeDomainSetup.TripDefinitionChangedEvent += new System.EventHandler<ThreeParamEventArgs<MTEnum.TDTripDefinitionEnum>>(TimeDomainSetup_TripDefinitionChangedEvent);               

                // This runs after the handler is attached, so the menu shows the present value
                // instead of the Auto default.
                updateLocalVariables();
            }
            else
            {

                // Removing with a new delegate works because delegates compare equal by target and
                // method.
                TimeDomainSetup.TripDefinitionChangedEvent -= new System.EventHandler<ThreeParamEventArgs<MTEnum.TDTripDefinitionEnum>>(TimeDomainSetup_TripDefinitionChangedEvent);
            }
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            SubRMenuItem subItem;
            // Only radio sub-items are handled here. Every other item goes to the base handling.
            if (item is SubRMenuItem && item.IsRadio)
            {
                subItem = (SubRMenuItem)item;
                string selectedName = subItem.Name;

                // Starting from the current value means a name the switch doesn't match writes the
                // unchanged value back.
                MTEnum.TDTripDefinitionEnum trip = TripDefinition;
                try
                {
                    // These strings must match the Name values set in InitializeComponent. If an
                    // item is renamed there only, clicking it no longer changes the value.
                    switch(selectedName)
                    {
                        case "autoSelection":
                            trip = MTEnum.TDTripDefinitionEnum.Auto;
                            break;

                        case "oneWaySelection":
                            trip = MTEnum.TDTripDefinitionEnum.OneWay;
                            break;

                        case "twoWaySelection":
                            trip = MTEnum.TDTripDefinitionEnum.RoundTrip;
                            break;
                    }
                    TimeDomainSetup.TripDefinition = trip;
                }
                catch (Exception E)
                {
                    // A failure is only written to the console. The commit and return below still
                    // happen.
                    System.Console.WriteLine(E.Message);
                }
                finally
                {
                    // This runs even after an exception, so every radio click commits and leaves
                    // this menu.
                    SendCommit = true;
                    ReturnToPrevMenu();
                }
            }
            else
                base.HandleSubClick(item);
        }

        #endregion


        #region AC_MiddleTier Event Handlers

        private void TimeDomainSetup_TripDefinitionChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDTripDefinitionEnum> e)
        {
            // This only updates the display and does not write back to the time domain.
            TripDefinition = e.ParamValue;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the three radio items, each followed by a separator, in the shared group
        /// "timeDefRadioGrp" with Auto selected at first. Their Name values are the strings
        /// HandleSubClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.autoSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.autoSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.oneWaySelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.oneWaySelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.twoWaySelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.twoWaySelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Time Definition";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoSelection,
            this.autoSelectionSeparator,
            this.oneWaySelection,
            this.oneWaySelectionSeparator,
            this.twoWaySelection,
            this.twoWaySelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // autoSelection
            // 
            this.autoSelection.ActiveItem = false;
            this.autoSelection.AutoSize = false;
            this.autoSelection.HasAssociatedTable = false;
            this.autoSelection.IsRadio = true;
            this.autoSelection.Name = "autoSelection";
            this.autoSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.autoSelection.ParamLabel = "Auto";
            this.autoSelection.RadioGroupName = "timeDefRadioGrp";
            this.autoSelection.RadioSelected = true;
            this.autoSelection.ShowChecked = false;
            this.autoSelection.ShowHasSubMenu = false;
            this.autoSelection.Size = new System.Drawing.Size(198, 58);
            this.autoSelection.SubMenuName = null;
            this.autoSelection.TableName = null;
            this.autoSelection.Text = "Auto";
            this.autoSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // autoSelectionSeparator
            // 
            this.autoSelectionSeparator.Name = "autoSelectionSeparator";
            this.autoSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // oneWaySelection
            // 
            this.oneWaySelection.ActiveItem = false;
            this.oneWaySelection.AutoSize = false;
            this.oneWaySelection.HasAssociatedTable = false;
            this.oneWaySelection.IsRadio = true;
            this.oneWaySelection.Name = "oneWaySelection";
            this.oneWaySelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneWaySelection.ParamLabel = "One Way";
            this.oneWaySelection.RadioGroupName = "timeDefRadioGrp";
            this.oneWaySelection.RadioSelected = false;
            this.oneWaySelection.ShowChecked = false;
            this.oneWaySelection.ShowHasSubMenu = false;
            this.oneWaySelection.Size = new System.Drawing.Size(198, 58);
            this.oneWaySelection.SubMenuName = null;
            this.oneWaySelection.TableName = null;
            this.oneWaySelection.Text = "One Way";
            this.oneWaySelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // oneWaySelectionSeparator
            // 
            this.oneWaySelectionSeparator.Name = "oneWaySelectionSeparator";
            this.oneWaySelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // twoWaySelection
            // 
            this.twoWaySelection.ActiveItem = false;
            this.twoWaySelection.AutoSize = false;
            this.twoWaySelection.HasAssociatedTable = false;
            this.twoWaySelection.IsRadio = true;
            this.twoWaySelection.Name = "twoWaySelection";
            this.twoWaySelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.twoWaySelection.ParamLabel = "Round-Trip";
            this.twoWaySelection.RadioGroupName = "timeDefRadioGrp";
            this.twoWaySelection.RadioSelected = false;
            this.twoWaySelection.ShowChecked = false;
            this.twoWaySelection.ShowHasSubMenu = false;
            this.twoWaySelection.Size = new System.Drawing.Size(198, 58);
            this.twoWaySelection.SubMenuName = null;
            this.twoWaySelection.TableName = null;
            this.twoWaySelection.Text = "Round-Trip";
            this.twoWaySelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // twoWaySelectionSeparator
            // 
            this.twoWaySelectionSeparator.Name = "twoWaySelectionSeparator";
            this.twoWaySelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TDTimeDefinitionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDTimeDefinitionMenu";
            this.Name = "TDTimeDefinitionMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Time Definition";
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
