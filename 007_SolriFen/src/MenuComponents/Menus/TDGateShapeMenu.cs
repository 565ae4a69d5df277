/*
 * Presents the four gate shapes as a radio-style submenu. Each SubscribeEvents call refreshes the
 * time-domain setup from ActiveTrace, attaches to the gate's shape-changed event and syncs the
 * highlighted item. A click on a radio item maps its Name to a shape, writes it to the gate, sets
 * SendCommit and returns to the previous menu. Gate events mark the matching item as active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.MenuComponents.Menus
{
    using AC_MiddleTierPublic;
    using AC_MiddleTierPublic.PostProcessing;

    public class TDGateShapeMenu : BaseMenuControl
    {
        #region Menu Components

        private SubRMenuItem minimumSelection;
        private ToolStripSeparator minimumSelectionSeparator;
        private SubRMenuItem nominalSelection;
        private ToolStripSeparator nominalSelectionSeparator;
        private SubRMenuItem wideSelection;
        private ToolStripSeparator wideSelectionSeparator;
        private SubRMenuItem maximumSelection;
        private ToolStripSeparator maximumSelectionSeparator;

        #endregion

        #region Local Variables

        /// <summary>
        /// Nominal matches the designer, where nominalSelection starts with RadioSelected set to
        /// true.
        /// </summary>
        private TDGateShapeEnum gateShape = TDGateShapeEnum.Nominal;

        private TDGateShapeEnum GateShape
        {
            get { return gateShape; }
            set 
            { 
                gateShape = value;
                SetGateShape( value );
            }
        }

        /// <summary>
        /// Only sets ActiveItem on the item matching the shape; the other items are not touched
        /// here.
        /// </summary>
        private void SetGateShape( TDGateShapeEnum shape )
        {
            switch ( shape )
            {
                case TDGateShapeEnum.Maximum:
                    maximumSelection.ActiveItem = true;
                    break;
                case TDGateShapeEnum.Minimum:
                    minimumSelection.ActiveItem = true;
                    break;
                case TDGateShapeEnum.Nominal:
                    nominalSelection.ActiveItem = true;
                    break;
                case TDGateShapeEnum.Wide:
                    wideSelection.ActiveItem = true;
                    break;
            }
        }

        /// <summary>
        /// timeDomainSetup stays null until SubscribeEvents assigns it, so reading Gate before that
        /// throws a NullReferenceException.
        /// </summary>
        private ITimeDomainGate Gate
        {
            get { return TimeDomainSetup.GateSetup; }
        }

        private ITimeDomain TimeDomainSetup
        {
            get { return timeDomainSetup; }
            set { timeDomainSetup = value; }
        }
        ITimeDomain timeDomainSetup = null;

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates a new TDGateShapeMenu
        /// </summary>
        public TDGateShapeMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Updates local variables to match those of the MT setup
        /// </summary>
        protected override void updateLocalVariables()
        {
            GateShape = Gate.Shape;
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            
            // Reassigned before both subscribe and unsubscribe, so both act on the gate of
            // whichever trace is active at that moment.
            TimeDomainSetup = ActiveTrace.TimeDomain;
            
            if (subscribe)
            {
                Gate.GateShapeChangedEvent += new EventHandler<ThreeParamEventArgs<TDGateShapeEnum>>(Gate_GateShapeChangedEvent);
                updateLocalVariables();
            }
            else
            {
                Gate.GateShapeChangedEvent -= new EventHandler<ThreeParamEventArgs<TDGateShapeEnum>>(Gate_GateShapeChangedEvent);
            }
        }

        /// <summary>
        /// Only radio SubRMenuItems are handled here; any other item goes to the base class.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if ((item is SubRMenuItem) && (item.IsRadio))
            {
                string name = item.Name;
                // An unmatched Name leaves the current shape, which is still written back to the
                // gate.
                TDGateShapeEnum shape = GateShape;

                try
                {
                    // The case strings must match the Name values set in InitializeComponent.
                    switch (name)
                    {
                        case "minimumSelection":
                            shape = TDGateShapeEnum.Minimum;
                            break;
                        case "maximumSelection":
                            shape = TDGateShapeEnum.Maximum;
                            break;
                        case "nominalSelection":
                            shape = TDGateShapeEnum.Nominal;
                            break;
                        case "wideSelection":
                            shape = TDGateShapeEnum.Wide;
                            break;
                    }

                    Gate.Shape = shape;
                }
                catch (Exception ee)
                {
                    System.Console.WriteLine(ee.Message);
                }
                finally
                {
                    // Runs even if setting the shape throws, so the menu always commits and closes
                    // after a radio click.
                    SendCommit = true;
                    this.ReturnToPrevMenu();
                }
            }
            else
                base.HandleSubClick(item);
        }

        private void Gate_GateShapeChangedEvent(object sender, ThreeParamEventArgs<TDGateShapeEnum> e)
        {
            GateShape = e.ParamValue;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// All four shape items have IsRadio set to true and share one RadioGroupName, which is
        /// what HandleSubClick checks for.
        /// </summary>
        private void InitializeComponent()
        {
            this.minimumSelection = new SubRMenuItem();
            this.minimumSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nominalSelection = new SubRMenuItem();
            this.nominalSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.wideSelection = new SubRMenuItem();
            this.wideSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.maximumSelection = new SubRMenuItem();
            this.maximumSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Gate Shape";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minimumSelection,
            this.minimumSelectionSeparator,
            this.nominalSelection,
            this.nominalSelectionSeparator,
            this.wideSelection,
            this.wideSelectionSeparator,
            this.maximumSelection,
            this.maximumSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 270);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // minimumSelection
            // 
            this.minimumSelection.ActiveItem = false;
            this.minimumSelection.AutoSize = false;
            this.minimumSelection.HasAssociatedTable = false;
            this.minimumSelection.IsRadio = true;
            this.minimumSelection.Name = "minimumSelection";
            this.minimumSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.minimumSelection.ParamLabel = "Minimum";
            this.minimumSelection.RadioGroupName = "gateShapGrp";
            this.minimumSelection.RadioSelected = false;
            this.minimumSelection.ShowChecked = false;
            this.minimumSelection.ShowHasSubMenu = false;
            this.minimumSelection.Size = new System.Drawing.Size(198, 58);
            this.minimumSelection.SubMenuName = null;
            this.minimumSelection.TableName = null;
            this.minimumSelection.Text = "Minimum";
            this.minimumSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // minimumSelectionSeparator
            // 
            this.minimumSelectionSeparator.Name = "minimumSelectionSeparator";
            this.minimumSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // nominalSelection
            // 
            this.nominalSelection.ActiveItem = false;
            this.nominalSelection.AutoSize = false;
            this.nominalSelection.HasAssociatedTable = false;
            this.nominalSelection.IsRadio = true;
            this.nominalSelection.Name = "nominalSelection";
            this.nominalSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.nominalSelection.ParamLabel = "Nominal";
            this.nominalSelection.RadioGroupName = "gateShapGrp";
            this.nominalSelection.RadioSelected = true;
            this.nominalSelection.ShowChecked = false;
            this.nominalSelection.ShowHasSubMenu = false;
            this.nominalSelection.Size = new System.Drawing.Size(198, 58);
            this.nominalSelection.SubMenuName = null;
            this.nominalSelection.TableName = null;
            this.nominalSelection.Text = "Nominal";
            this.nominalSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // nominalSelectionSeparator
            // 
            this.nominalSelectionSeparator.Name = "nominalSelectionSeparator";
            this.nominalSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // wideSelection
            // 
            this.wideSelection.ActiveItem = false;
            this.wideSelection.AutoSize = false;
            this.wideSelection.HasAssociatedTable = false;
            this.wideSelection.IsRadio = true;
            this.wideSelection.Name = "wideSelection";
            this.wideSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.wideSelection.ParamLabel = "Wide";
            this.wideSelection.RadioGroupName = "gateShapGrp";
            this.wideSelection.RadioSelected = false;
            this.wideSelection.ShowChecked = false;
            this.wideSelection.ShowHasSubMenu = false;
            this.wideSelection.Size = new System.Drawing.Size(198, 58);
            this.wideSelection.SubMenuName = null;
            this.wideSelection.TableName = null;
            this.wideSelection.Text = "Wide";
            this.wideSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // wideSelectionSeparator
            // 
            this.wideSelectionSeparator.Name = "wideSelectionSeparator";
            this.wideSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // maximumSelection
            // 
            this.maximumSelection.ActiveItem = false;
            this.maximumSelection.AutoSize = false;
            this.maximumSelection.HasAssociatedTable = false;
            this.maximumSelection.IsRadio = true;
            this.maximumSelection.Name = "maximumSelection";
            this.maximumSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.maximumSelection.ParamLabel = "Maximum";
            this.maximumSelection.RadioGroupName = "gateShapGrp";
            this.maximumSelection.RadioSelected = false;
            this.maximumSelection.ShowChecked = false;
            this.maximumSelection.ShowHasSubMenu = false;
            this.maximumSelection.Size = new System.Drawing.Size(198, 58);
            this.maximumSelection.SubMenuName = null;
            this.maximumSelection.TableName = null;
            this.maximumSelection.Text = "Maximum";
            this.maximumSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // maximumSelectionSeparator
            // 
            this.maximumSelectionSeparator.Name = "maximumSelectionSeparator";
            this.maximumSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // TDGateShapeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDGateShapeMenu";
            this.Name = "TDGateShapeMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Gate Shape";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
