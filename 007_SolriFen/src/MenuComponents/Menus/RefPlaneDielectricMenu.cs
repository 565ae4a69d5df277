/*
 * Shows a menu for choosing the reference-plane dielectric: four fixed materials plus a
 * user-defined value that is entered in a numeric item. State flows both ways between the menu and
 * CurrentApp.ReferencePlane. Clicks and numeric edits write DielectricType or OtherValue to the
 * reference plane. The reference plane's change events, and a full refresh when events are
 * subscribed, pass through SetDielectric and the OtherVal property to redraw the radio items. The
 * numeric entry and its separator are visible only while the user-defined dielectric is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static AC_MiddleTierPublic.MTEnum;

using SolriFen.Events;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// The five selection items share the radio group "DielectricGroup", so marking one item active
    /// is expected to clear the others; this class never clears them itself.
    /// </summary>
    public class RefPlaneDielectricMenu : BaseMenuControl
    {
        #region Private Vars

        /// <summary>
        /// Holds the last value passed to SetDielectric, whether it came from a click, a refresh or
        /// a change event.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.DielectricEnum dielectric = DielectricEnum.Air;
        /// <summary>
        /// Backing store for OtherVal; write through the property so the numeric item and text box
        /// stay in step.
        /// </summary>
        private double otherVal = 0;
        private System.Windows.Forms.ToolStripSeparator airSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator polyEthyleneSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator teflonSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator microporousSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator otherSelectionSeparator;
        private SubRMenuItem airSelection;
        private SubRMenuItem polyEthyleneSelection;
        private SubRMenuItem teflonSelection;
        private SubRMenuItem microporousSelection;
        private SubRMenuItem otherSelection;
        private NumericRMenuItem otherValPE;
        private System.Windows.Forms.ToolStripSeparator otherValPESeparator;

        #endregion

        #region PrivateProperties

        /// <summary>
        /// The setter mirrors the value into otherValPE and then calls UpdateTextBox, so a model
        /// change shows at once. The getter only returns the cached field and reads nothing from
        /// the reference plane.
        /// </summary>
        private double OtherVal
        {
            get { return otherVal; }
            set
            {
                otherVal = value;
                otherValPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        #endregion

        #region Constructor

        public RefPlaneDielectricMenu()
        {
            InitializeComponent();

            // These replace the single-line labels set in InitializeComponent with two-line
            // labels: the material name, then its constant in parentheses, formatted by ToString
            // under the current culture.
            airSelection.ParamLabel = "Air" + System.Environment.NewLine + "(" + 1.000649.ToString() + ")";
            polyEthyleneSelection.ParamLabel = "Polyethylene" + System.Environment.NewLine + "(" + 2.26.ToString() + ")";
            teflonSelection.ParamLabel = "Teflon (PTFE)" + System.Environment.NewLine + "(" + 2.1.ToString() + ")";
            microporousSelection.ParamLabel = "Microporous Teflon" + System.Environment.NewLine + "(" + 1.69.ToString() + ")";
            otherSelection.ParamLabel = "User Defined";
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Redraws the selection from a dielectric value without writing it back to the reference
        /// plane. For the user-defined case, otherSelection gets RadioSelected while otherValPE
        /// gets ActiveItem. An enum value not listed in the switch marks no item, but it is still
        /// stored and hides the numeric entry.
        /// </summary>
        private void SetDielectric(AC_MiddleTierPublic.MTEnum.DielectricEnum val)
        {
            switch (val)
            {
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Air:
                    airSelection.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.MicroporousTeflon:
                    microporousSelection.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.OtherDielectric:
                    otherSelection.RadioSelected = true;
                    otherValPE.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon:
                    teflonSelection.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyethylene:
                    polyEthyleneSelection.ActiveItem = true;
                    break;
            }
            dielectric = val;
            if (val == AC_MiddleTierPublic.MTEnum.DielectricEnum.OtherDielectric)
            {
                otherValPE.Visible = true;
                otherValPESeparator.Visible = true;
            }
            else
            {
                otherValPESeparator.Visible = false;
                otherValPE.Visible = false;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Sets the dielectric before the value, so the numeric entry's visibility is settled
        /// before OtherVal pushes a number into it.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetDielectric(CurrentApp.ReferencePlane.DielectricType);
            OtherVal = CurrentApp.ReferencePlane.OtherValue;
            base.updateLocalVariables();
        }

        /// <summary>
        /// Refreshes before hooking the handlers, so the menu starts from the model's current
        /// state. Removing a handler with a fresh delegate works because delegates compare equal by
        /// target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
                CurrentApp.ReferencePlane.OtherValChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(ReferencePlane_OtherValChangeEvent);
                CurrentApp.ReferencePlane.DielectricChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.DielectricEnum>>(ReferencePlane_DielectricChangeEvent);
            }
            else
            {
                CurrentApp.ReferencePlane.OtherValChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(ReferencePlane_OtherValChangeEvent);
                CurrentApp.ReferencePlane.DielectricChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.DielectricEnum>>(ReferencePlane_DielectricChangeEvent);
            }
        }

        #endregion

        #region Events

        void ReferencePlane_DielectricChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.DielectricEnum> e)
        {
            SetDielectric(e.ParamValue);
        }

        /// <summary>
        /// Goes through the OtherVal property, not the field, so otherValPE and the text box are
        /// updated too.
        /// </summary>
        void ReferencePlane_OtherValChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            OtherVal = e.ParamValue;
        }

        #region User Entered

        /// <summary>
        /// Pushes a user-entered number to the reference plane. If the event args are not a
        /// NumericItemEvent, or the assignment throws, the message goes to the console and the
        /// value is not applied. SendCommit is set in every case.
        /// </summary>
        private void otherValPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent eMenuP = (NumericItemEvent)e;
                CurrentApp.ReferencePlane.OtherValue = eMenuP.DNumericVal;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion
        
        #region RadioSelections

        /// <summary>
        /// Each fixed-material handler follows the same order: hide the numeric entry, mark its own
        /// item active, then write the enum to the reference plane. An argument exception from the
        /// model propagates, but SendCommit is still set.
        /// </summary>
        private void airSelection_Click(object sender, EventArgs e)
        {
            try
            {
                otherValPE.Visible = false;
                otherValPESeparator.Visible = false;
                airSelection.ActiveItem = true;

                CurrentApp.ReferencePlane.DielectricType = AC_MiddleTierPublic.MTEnum.DielectricEnum.Air;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vex)
            {
                throw vex;
            }
            finally
            {
                SendCommit = true;
            }

        }

        private void polyEthyleneSelection_Click(object sender, EventArgs e)
        {
            try
            {
                otherValPE.Visible = false;
                otherValPESeparator.Visible = false;
                polyEthyleneSelection.ActiveItem = true;

                CurrentApp.ReferencePlane.DielectricType = AC_MiddleTierPublic.MTEnum.DielectricEnum.Polyethylene;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vex)
            {
                throw vex;
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shows and activates the numeric entry before switching the model to the user-defined
        /// dielectric. HandleNumericClick sits in the finally block, so it runs after SendCommit
        /// even when the assignment throws.
        /// </summary>
        private void otherSelection_Click(object sender, EventArgs e)
        {
            try
            {
                otherValPE.Visible = true;
                otherValPESeparator.Visible = true;
                otherValPE.ActiveItem = true;

                CurrentApp.ReferencePlane.DielectricType = AC_MiddleTierPublic.MTEnum.DielectricEnum.OtherDielectric;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vex)
            {
                throw vex;
            }
            finally
            {
                SendCommit = true;
                HandleNumericClick(otherValPE);
            }
        }

        private void teflonSelection_Click(object sender, EventArgs e)
        {
            try
            {
                otherValPE.Visible = false;
                otherValPESeparator.Visible = false;
                teflonSelection.ActiveItem = true;

                CurrentApp.ReferencePlane.DielectricType = AC_MiddleTierPublic.MTEnum.DielectricEnum.Teflon;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vex)
            {
                throw vex;
            }
            finally
            {
                SendCommit = true;
            }
        }

        private void microporousSelection_Click(object sender, EventArgs e)
        {
            try
            {
                otherValPE.Visible = false;
                otherValPESeparator.Visible = false;
                microporousSelection.ActiveItem = true;

                CurrentApp.ReferencePlane.DielectricType = AC_MiddleTierPublic.MTEnum.DielectricEnum.MicroporousTeflon;
            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException vex)
            {
                throw vex;
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion

        #endregion

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base
        /// control.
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
        /// The order of the rMenuStrip item array is the on-screen order, with each selection
        /// followed by its separator. The numeric item is bounded by MinimumVal and MaximumVal and
        /// shows six decimal places.
        /// </summary>
        private void InitializeComponent()
        {
            this.airSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.polyEthyleneSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.teflonSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.microporousSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.otherSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.airSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.polyEthyleneSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.teflonSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.microporousSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.otherSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.otherValPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.otherValPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Dielectric";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.airSelection,
            this.airSelectionSeparator,
            this.polyEthyleneSelection,
            this.polyEthyleneSelectionSeparator,
            this.teflonSelection,
            this.teflonSelectionSeparator,
            this.microporousSelection,
            this.microporousSelectionSeparator,
            this.otherSelection,
            this.otherSelectionSeparator,
            this.otherValPE,
            this.otherValPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 404);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // airSelectionSeparator
            // 
            this.airSelectionSeparator.Name = "airSelectionSeparator";
            this.airSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // polyEthyleneSelectionSeparator
            // 
            this.polyEthyleneSelectionSeparator.Name = "polyEthyleneSelectionSeparator";
            this.polyEthyleneSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // teflonSelectionSeparator
            // 
            this.teflonSelectionSeparator.Name = "teflonSelectionSeparator";
            this.teflonSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // microporousSelectionSeparator
            // 
            this.microporousSelectionSeparator.Name = "microporousSelectionSeparator";
            this.microporousSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // otherSelectionSeparator
            // 
            this.otherSelectionSeparator.Name = "otherSelectionSeparator";
            this.otherSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // airSelection
            // 
            this.airSelection.ActiveItem = false;
            this.airSelection.AutoSize = false;
            this.airSelection.HasAssociatedTable = false;
            this.airSelection.IsRadio = true;
            this.airSelection.Name = "airSelection";
            this.airSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.airSelection.ParamLabel = "Air (1.000649)";
            this.airSelection.RadioGroupName = "DielectricGroup";
            this.airSelection.RadioSelected = true;
            this.airSelection.Rollover = false;
            this.airSelection.ShowChecked = false;
            this.airSelection.ShowHasSubMenu = false;
            this.airSelection.ShowRadio = true;
            this.airSelection.Size = new System.Drawing.Size(198, 58);
            this.airSelection.SubMenuName = null;
            this.airSelection.TableName = null;
            this.airSelection.Text = "Air (1.000649)";
            this.airSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.airSelection.Click += new System.EventHandler(this.airSelection_Click);
            // 
            // polyEthyleneSelection
            // 
            this.polyEthyleneSelection.ActiveItem = false;
            this.polyEthyleneSelection.AutoSize = false;
            this.polyEthyleneSelection.HasAssociatedTable = false;
            this.polyEthyleneSelection.IsRadio = true;
            this.polyEthyleneSelection.Name = "polyEthyleneSelection";
            this.polyEthyleneSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.polyEthyleneSelection.ParamLabel = "Polyethylene (2.26)";
            this.polyEthyleneSelection.RadioGroupName = "DielectricGroup";
            this.polyEthyleneSelection.RadioSelected = false;
            this.polyEthyleneSelection.Rollover = false;
            this.polyEthyleneSelection.ShowChecked = false;
            this.polyEthyleneSelection.ShowHasSubMenu = false;
            this.polyEthyleneSelection.ShowRadio = true;
            this.polyEthyleneSelection.Size = new System.Drawing.Size(198, 58);
            this.polyEthyleneSelection.SubMenuName = null;
            this.polyEthyleneSelection.TableName = null;
            this.polyEthyleneSelection.Text = "Polyethylene (2.26)";
            this.polyEthyleneSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.polyEthyleneSelection.Click += new System.EventHandler(this.polyEthyleneSelection_Click);
            // 
            // teflonSelection
            // 
            this.teflonSelection.ActiveItem = false;
            this.teflonSelection.AutoSize = false;
            this.teflonSelection.HasAssociatedTable = false;
            this.teflonSelection.IsRadio = true;
            this.teflonSelection.Name = "teflonSelection";
            this.teflonSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.teflonSelection.ParamLabel = "Teflon (2.1)";
            this.teflonSelection.RadioGroupName = "DielectricGroup";
            this.teflonSelection.RadioSelected = false;
            this.teflonSelection.Rollover = false;
            this.teflonSelection.ShowChecked = false;
            this.teflonSelection.ShowHasSubMenu = false;
            this.teflonSelection.ShowRadio = true;
            this.teflonSelection.Size = new System.Drawing.Size(198, 58);
            this.teflonSelection.SubMenuName = null;
            this.teflonSelection.TableName = null;
            this.teflonSelection.Text = "Teflon (2.1)";
            this.teflonSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.teflonSelection.Click += new System.EventHandler(this.teflonSelection_Click);
            // 
            // microporousSelection
            // 
            this.microporousSelection.ActiveItem = false;
            this.microporousSelection.AutoSize = false;
            this.microporousSelection.HasAssociatedTable = false;
            this.microporousSelection.IsRadio = true;
            this.microporousSelection.Name = "microporousSelection";
            this.microporousSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.microporousSelection.ParamLabel = "Microporous (1.69)";
            this.microporousSelection.RadioGroupName = "DielectricGroup";
            this.microporousSelection.RadioSelected = false;
            this.microporousSelection.Rollover = false;
            this.microporousSelection.ShowChecked = false;
            this.microporousSelection.ShowHasSubMenu = false;
            this.microporousSelection.ShowRadio = true;
            this.microporousSelection.Size = new System.Drawing.Size(198, 58);
            this.microporousSelection.SubMenuName = null;
            this.microporousSelection.TableName = null;
            this.microporousSelection.Text = "Microporous (1.69)";
            this.microporousSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.microporousSelection.Click += new System.EventHandler(this.microporousSelection_Click);
            // 
            // otherSelection
            // 
            this.otherSelection.ActiveItem = false;
            this.otherSelection.AutoSize = false;
            this.otherSelection.HasAssociatedTable = false;
            this.otherSelection.IsRadio = true;
            this.otherSelection.Name = "otherSelection";
            this.otherSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.otherSelection.ParamLabel = "Other";
            this.otherSelection.RadioGroupName = "DielectricGroup";
            this.otherSelection.RadioSelected = false;
            this.otherSelection.Rollover = false;
            this.otherSelection.ShowChecked = false;
            this.otherSelection.ShowHasSubMenu = false;
            this.otherSelection.ShowRadio = true;
            this.otherSelection.Size = new System.Drawing.Size(198, 58);
            this.otherSelection.SubMenuName = null;
            this.otherSelection.TableName = null;
            this.otherSelection.Text = "Other";
            this.otherSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.otherSelection.Click += new System.EventHandler(this.otherSelection_Click);
            // 
            // otherValPE
            // 
            this.otherValPE.ActiveItem = false;
            this.otherValPE.AutoSize = false;
            this.otherValPE.DecimalPlaces = ((int)(6u));
            this.otherValPE.DecimalPlacesStr = "N6";
            this.otherValPE.DielectricVal = 1.000649;
            this.otherValPE.DNumericVal = 0;
            this.otherValPE.HasAssociatedTable = false;
            this.otherValPE.LabelTrailingString = "";
            this.otherValPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.otherValPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.otherValPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.otherValPE.Name = "otherValPE";
            this.otherValPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.otherValPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.otherValPE.ParamLabel = "Value";
            this.otherValPE.ParamLabelVal = "";
            this.otherValPE.PreceedingString = "";
            this.otherValPE.RadioGroupName = null;
            this.otherValPE.RadioSelected = false;
            this.otherValPE.Rollover = false;
            this.otherValPE.ShowChecked = false;
            this.otherValPE.ShowHasSubMenu = false;
            this.otherValPE.ShowRadio = true;
            this.otherValPE.Size = new System.Drawing.Size(198, 58);
            this.otherValPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.otherValPE.SubMenuName = null;
            this.otherValPE.TableName = null;
            this.otherValPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NONE;
            this.otherValPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
            this.otherValPE.Text = "Value";
            this.otherValPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.otherValPE.TrailingString = "";
            this.otherValPE.NumericValueChanged += new System.EventHandler(this.otherValPE_NumericValueChanged);
            // 
            // otherValPESeparator
            // 
            this.otherValPESeparator.Name = "otherValPESeparator";
            this.otherValPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RefPlaneDielectricMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RefPlaneDielectricMenu";
            this.Name = "RefPlaneDielectricMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "Dielectric";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

    }
}
