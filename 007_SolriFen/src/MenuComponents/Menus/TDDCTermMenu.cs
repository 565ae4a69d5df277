/*
 * Shows and edits the DC term settings of the active trace's time-domain range as a scrolling
 * menu. SubscribeEvents binds to ActiveTrace.TimeDomain, hooks the range's change events and pulls
 * current values through updateLocalVariables. The private property setters copy each value into
 * its menu item. Clicks on the Auto and Other radio items, and edits to the Other Value field,
 * write back to the range and set SendCommit, while the range's change events feed the same
 * setters. TimeDomainSetup must be assigned before Range is read, otherwise Range dereferences
 * null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;




#region TDDCTerm Menu
namespace SolriFen.MenuComponents.Menus
{
    public class TDDCTermMenu : BaseMenuControl
    {
        /// <summary>
        /// Backing fields for the properties below; assign through the properties so the matching
        /// menu item is updated too.
        /// </summary>
        private double reflcoefficient = 0;
        private double otherVal = 0;

        /// <summary>
        /// Writing the field directly would leave otherValPE showing a stale number.
        /// </summary>
        private double OtherVal
        {
            set
            {
                this.otherVal = value;
                otherValPE.DNumericVal = value;
            }
            get { return otherVal; }
        }

        /// <summary>
        /// Display only: refCoefficientPE is disabled, so this value only ever comes from the
        /// range.
        /// </summary>
        private double Reflcoefficient
        {
            set
            {
                this.reflcoefficient = value;
                refCoefficientPE.DNumericVal = value;
            }

            get { return reflcoefficient; }
        }

        private ITimeDomain timeDomainSetup = null;
        private MTEnum.TDExtrapolationMethodType extrapMethod = MTEnum.TDExtrapolationMethodType.PhaseOnly;
        private MTEnum.TDDCTerm dcTerm = MTEnum.TDDCTerm.Auto;
        /// <summary>
        /// Only Auto selects the auto radio item and disables the Other Value field; every other
        /// enum value selects the Other item and enables it.
        /// </summary>
        private MTEnum.TDDCTerm DcTerm
        {
            set
            {
                dcTerm = value;
                if(dcTerm == MTEnum.TDDCTerm.Auto)
                {
                    autoExtrapolateSelection.ActiveItem = true;
                    otherValPE.Enabled = false;
                }
                else
                {
                    otherSelection.ActiveItem = true;
                    otherValPE.Enabled = true;
                }
            }

            get { return dcTerm; }
        }


         /// <summary>
         /// Maps the extrapolation enum to the label shown on extrapMethodSub; a value without a
         /// case returns the empty string.
         /// </summary>
         private string GetExtrapMethodString(MTEnum.TDExtrapolationMethodType type)
         {
             string retStr = "";
             switch (type)
             {
                 case MTEnum.TDExtrapolationMethodType.LogMagAndPhase:
                     retStr = "Log Mag && Phase";
                     break;

                 case MTEnum.TDExtrapolationMethodType.PhaseOnly:
                     retStr = "Phase Only";
                     break;

                 case MTEnum.TDExtrapolationMethodType.UserDefined:
                     retStr = "User-defined";
                     break;
             }

             return retStr;
         }
         
         /// <summary>
         /// Updates the submenu's Selection text along with the field, for example PhaseOnly shows
         /// "Phase Only".
         /// </summary>
         private MTEnum.TDExtrapolationMethodType ExtrapMethod
         {
             set
             {
                 extrapMethod = value;
                 extrapMethodSub.Selection = GetExtrapMethodString(extrapMethod);
             }

             get { return extrapMethod; }
         }

         private ITimeDomain TimeDomainSetup
         {
             set
             {
                 this.timeDomainSetup = value;
             }

             get { return timeDomainSetup; }
         }

         /// <summary>
         /// Read fresh on every access from TimeDomainSetup.RangeSetup, so it follows whatever
         /// time-domain object was last assigned.
         /// </summary>
         private ITimeDomainRange Range
         {
             get { return TimeDomainSetup.RangeSetup; }
         }

        
        public TDDCTermMenu()  // Constructor
        {
            // Create the GUI
            InitializeComponent();

            // Disable a few things so they can't be changed by the user
            refCoefficientPE.Enabled = false;
            // The bias controls stay disabled for the life of the menu; updateLocalVariables also
            // forces biasToRemovePE to 0.
            biasToRemovePE.Enabled = false;
            removeBiaseTO.Enabled = false;
        }

        
    

        // Get all the values and set them
        protected override void updateLocalVariables()
        {
            // Reads every value from Range, so SubscribeEvents assigns TimeDomainSetup before
            // calling this.
            ExtrapMethod = Range.ExtrapolationMethod;
            Reflcoefficient = Range.ReflectionCoefficient;
            OtherVal = Range.OtherValue;
            

            // These controls are not currently accessible from the GUI so always set the default
            // value
            biasToRemovePE.DNumericVal = 0;
            

            DcTerm = Range.DCTerm;  // This one last because it has some enable/disable functionality
                                     // dependent on others
            base.updateLocalVariables();
        }


        // Subscribe the events
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Runs on both subscribe and unsubscribe, so removal targets the range of whichever
            // trace is active at that moment.
            TimeDomainSetup = ActiveTrace.TimeDomain;
            if (subscribe)
            {
                // Handlers are attached before the initial read, so a change raised after the read
                // still reaches the menu.
                Range.ExtrapolationMethodChangedEvent +=
                new EventHandler<ThreeParamEventArgs<MTEnum.TDExtrapolationMethodType>>(Range_ExtrapolationMethodChangedEvent);

                Range.DCTermChangedEvent +=
                new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDDCTerm>>(Range_DCTermChangedEvent);

                Range.ReflectionCoefficientChangedEvent +=
                new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(Range_ReflectionCoefficientChangedEvent);

                Range.OtherValueChangedEvent +=
                new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(Range_OtherValueChangedEvent);

                // Refreshes all items once, so the menu matches the range before any change event
                // arrives.
                updateLocalVariables();
            }
            else
            {
                // Removing with a new delegate works because delegates compare equal by target and
                // method.
                Range.ExtrapolationMethodChangedEvent -=
                new EventHandler<ThreeParamEventArgs<MTEnum.TDExtrapolationMethodType>>(Range_ExtrapolationMethodChangedEvent);

                Range.DCTermChangedEvent -=
                new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDDCTerm>>(Range_DCTermChangedEvent);

                Range.ReflectionCoefficientChangedEvent -=
                new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(Range_ReflectionCoefficientChangedEvent);

                Range.OtherValueChangedEvent -=
                new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(Range_OtherValueChangedEvent);
            }
        }

        

        // Callback functions for manually changed parameters (from GUI)
        private void otherSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // The field is enabled before the range is written, so HandleNumericClick in the
                // finally block can act on it.
                otherValPE.Enabled = true;
                otherValPE.ActiveItem = true;
                Range.DCTerm = MTEnum.TDDCTerm.Other;
            }
            catch (VNAArgumentException ex)
            {
                // The exception propagates, but the finally block still sets SendCommit and opens
                // the numeric edit.
                throw ex;
            }
            finally
            {
                SendCommit = true;
                HandleNumericClick(otherValPE);
            }
        }

        private void autoExtrapolateSelection_Click(object sender, EventArgs e)
        {
            try
            {
                otherValPE.Enabled = false;
                // Switching back to Auto disables the Other Value field before the range is
                // written.
                Range.DCTerm = MTEnum.TDDCTerm.Auto;
            }
            catch (VNAArgumentException ex)
            {
                throw ex;
            }
            finally
            {
                // Set even when the range rejects the value and the exception propagates.
                SendCommit = true;
            }
        }


        // Callback for other stutff subscribed to some events
        private void Range_ReflectionCoefficientChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            // Range change handlers go through the property setters, so the field and the menu
            // item change together.
            Reflcoefficient = e.ParamValue;
        }

        private void Range_DCTermChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDDCTerm> e)
        {
            DcTerm = e.ParamValue;
        }

        private void Range_OtherValueChangedEvent(object sender, ThreeParamEventArgs<double> e)
        {
            OtherVal = e.ParamValue;
        }

        private void Range_ExtrapolationMethodChangedEvent(object sender, ThreeParamEventArgs<MTEnum.TDExtrapolationMethodType> e)
        {
            ExtrapMethod = e.ParamValue;
        }

        private void otherValPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                // If e is not a NumericItemEvent, the cast throws and the exception is only
                // written to the console.
                NumericItemEvent ee = (NumericItemEvent)e;
                Range.OtherValue = ee.DNumericVal;
                // Skipped when the range throws on the new value.
                UpdateTextBox();
             }
            catch (Exception ex)
            {
                Console.WriteLine(
                    ex.Message);
            }
            finally
            {
               
                // Set whether or not the range accepted the value.
                SendCommit = true;
            }
        }



        #region Windows Form Designer generated code

    
            // Required designer variable.
            private System.ComponentModel.IContainer components = null;

            /// <summary>
            /// Auto and Other share the radio group "methodSelectionGrp"; Auto starts selected.
            /// </summary>
            private SubRMenuItem autoExtrapolateSelection;
            private System.Windows.Forms.ToolStripSeparator autoExtrapolateSelectionSeparator;
            /// <summary>
            /// Decimal bits with the sign flag give a range of -5000 to 5000, with 3 decimals and
            /// steps of 1 and 5.
            /// </summary>
            private NumericRMenuItem otherValPE;
            private System.Windows.Forms.ToolStripSeparator otherValPESeparator;
            private NumericRMenuItem refCoefficientPE;
            private System.Windows.Forms.ToolStripSeparator refCoefficientPESeparator;
            private GroupSeparator methodSelectionGrpSeparator;
            /// <summary>
            /// Opens the submenu named "TDExtrapMethodMenu"; its label is overwritten by the
            /// ExtrapMethod setter.
            /// </summary>
            private SelectionRMenuItem extrapMethodSub;
            private System.Windows.Forms.ToolStripSeparator extrapMethodSubSeparator;
            private ToggleRMenuItem removeBiaseTO;
            private System.Windows.Forms.ToolStripSeparator removeBiaseTOSeparator;
            private NumericRMenuItem biasToRemovePE;
            private System.Windows.Forms.ToolStripSeparator biasToRemovePESepartor;
            private SubRMenuItem otherSelection;
            private System.Windows.Forms.ToolStripSeparator otherSelectionSeparator;

            /// <summary> 
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // Only managed components are disposed here, and only when disposing is true.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            #region Component Designer generated code

            /// <summary> 
            /// Required method for Designer support - do not modify 
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.autoExtrapolateSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.otherValPESeparator = new System.Windows.Forms.ToolStripSeparator();
                this.refCoefficientPESeparator = new System.Windows.Forms.ToolStripSeparator();
                this.extrapMethodSubSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.removeBiaseTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.biasToRemovePESepartor = new System.Windows.Forms.ToolStripSeparator();
                this.otherSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.autoExtrapolateSelection = new SolriFen.MenuComponents.SubRMenuItem();
                this.otherSelection = new SolriFen.MenuComponents.SubRMenuItem();
                this.otherValPE = new SolriFen.MenuComponents.NumericRMenuItem();
                this.refCoefficientPE = new SolriFen.MenuComponents.NumericRMenuItem();
                this.methodSelectionGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
                this.extrapMethodSub = new SolriFen.MenuComponents.SelectionRMenuItem();
                this.removeBiaseTO = new SolriFen.MenuComponents.ToggleRMenuItem();
                this.biasToRemovePE = new SolriFen.MenuComponents.NumericRMenuItem();
                this.rMenuStrip.SuspendLayout();
                this.scrollablePanel1.SuspendLayout();
                this.SuspendLayout();
                // 
                // menuTitleStrip
                // 
                this.menuTitleStrip.MenuTitle = "DC Term";
                this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
                // 
                // rMenuStrip
                // 
                this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoExtrapolateSelection,
            this.autoExtrapolateSelectionSeparator,
            this.otherSelection,
            this.otherSelectionSeparator,
            this.otherValPE,
            this.otherValPESeparator,
            this.refCoefficientPE,
            this.refCoefficientPESeparator,
            this.methodSelectionGrpSeparator,
            this.extrapMethodSub,
            this.extrapMethodSubSeparator,
            this.removeBiaseTO,
            this.removeBiaseTOSeparator,
            this.biasToRemovePE,
            this.biasToRemovePESepartor});
                this.rMenuStrip.Size = new System.Drawing.Size(198, 477);
                // 
                // menuReturnStrip1
                // 
                this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
                // 
                // scrollablePanel1
                // 
                this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
                // 
                // autoExtrapolateSelectionSeparator
                // 
                this.autoExtrapolateSelectionSeparator.Name = "autoExtrapolateSelectionSeparator";
                this.autoExtrapolateSelectionSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // otherValPESeparator
                // 
                this.otherValPESeparator.Name = "otherValPESeparator";
                this.otherValPESeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // refCoefficientPESeparator
                // 
                this.refCoefficientPESeparator.Name = "refCoefficientPESeparator";
                this.refCoefficientPESeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // extrapMethodSubSeparator
                // 
                this.extrapMethodSubSeparator.Name = "extrapMethodSubSeparator";
                this.extrapMethodSubSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // removeBiaseTOSeparator
                // 
                this.removeBiaseTOSeparator.Name = "removeBiaseTOSeparator";
                this.removeBiaseTOSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // biasToRemovePESepartor
                // 
                this.biasToRemovePESepartor.Name = "biasToRemovePESepartor";
                this.biasToRemovePESepartor.Size = new System.Drawing.Size(196, 6);
                // 
                // otherSelectionSeparator
                // 
                this.otherSelectionSeparator.Name = "otherSelectionSeparator";
                this.otherSelectionSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // autoExtrapolateSelection
                // 
                this.autoExtrapolateSelection.ActiveItem = false;
                this.autoExtrapolateSelection.AutoSize = false;
                this.autoExtrapolateSelection.HasAssociatedTable = false;
                this.autoExtrapolateSelection.IsRadio = true;
                this.autoExtrapolateSelection.Name = "autoExtrapolateSelection";
                this.autoExtrapolateSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.autoExtrapolateSelection.ParamLabel = "Auto-Extrapolate";
                this.autoExtrapolateSelection.RadioGroupName = "methodSelectionGrp";
                this.autoExtrapolateSelection.RadioSelected = true;
                this.autoExtrapolateSelection.Rollover = false;
                this.autoExtrapolateSelection.ShowChecked = false;
                this.autoExtrapolateSelection.ShowHasSubMenu = false;
                this.autoExtrapolateSelection.ShowRadio = true;
                this.autoExtrapolateSelection.Size = new System.Drawing.Size(198, 58);
                this.autoExtrapolateSelection.SubMenuName = null;
                this.autoExtrapolateSelection.TableName = null;
                this.autoExtrapolateSelection.Text = "Auto-Extrapolate";
                this.autoExtrapolateSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.autoExtrapolateSelection.Click += new System.EventHandler(this.autoExtrapolateSelection_Click);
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
                this.otherSelection.RadioGroupName = "methodSelectionGrp";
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
                this.otherValPE.DecimalPlaces = 3;
                this.otherValPE.DecimalPlacesStr = "N3";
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
            5000,
            0,
            0,
            0});
                this.otherValPE.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
                this.otherValPE.Name = "otherValPE";
                this.otherValPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
                this.otherValPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.otherValPE.ParamLabel = "Other Value";
                this.otherValPE.ParamLabelVal = "";
                this.otherValPE.PreceedingString = "";
                this.otherValPE.RadioGroupName = "";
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
                this.otherValPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Milli;
                this.otherValPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Meters;
                this.otherValPE.Text = "Other Value";
                this.otherValPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.otherValPE.TrailingString = "";
                this.otherValPE.NumericValueChanged += new System.EventHandler(this.otherValPE_NumericValueChanged);
                // 
                // refCoefficientPE
                // 
                this.refCoefficientPE.ActiveItem = false;
                this.refCoefficientPE.AutoSize = false;
                this.refCoefficientPE.DecimalPlaces = 3;
                this.refCoefficientPE.DecimalPlacesStr = "N3";
                this.refCoefficientPE.DielectricVal = 1.000649;
                this.refCoefficientPE.DNumericVal = 0;
                this.refCoefficientPE.Enabled = false;
                this.refCoefficientPE.HasAssociatedTable = false;
                this.refCoefficientPE.LabelTrailingString = "";
                this.refCoefficientPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
                this.refCoefficientPE.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
                this.refCoefficientPE.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            -2147483648});
                this.refCoefficientPE.Name = "refCoefficientPE";
                this.refCoefficientPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
                this.refCoefficientPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.refCoefficientPE.ParamLabel = "Refl. Coefficient";
                this.refCoefficientPE.ParamLabelVal = "";
                this.refCoefficientPE.PreceedingString = "";
                this.refCoefficientPE.RadioGroupName = null;
                this.refCoefficientPE.RadioSelected = false;
                this.refCoefficientPE.Rollover = false;
                this.refCoefficientPE.ShowChecked = false;
                this.refCoefficientPE.ShowHasSubMenu = false;
                this.refCoefficientPE.ShowRadio = true;
                this.refCoefficientPE.Size = new System.Drawing.Size(198, 58);
                this.refCoefficientPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.refCoefficientPE.SubMenuName = null;
                this.refCoefficientPE.TableName = null;
                this.refCoefficientPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Milli;
                this.refCoefficientPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.ReflectionCoefficient;
                this.refCoefficientPE.Text = "Refl. Coefficient";
                this.refCoefficientPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.refCoefficientPE.TrailingString = "";
                // 
                // methodSelectionGrpSeparator
                // 
                this.methodSelectionGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
                this.methodSelectionGrpSeparator.Name = "methodSelectionGrpSeparator";
                this.methodSelectionGrpSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // extrapMethodSub
                // 
                this.extrapMethodSub.ActiveItem = false;
                this.extrapMethodSub.AutoSize = false;
                this.extrapMethodSub.HasAssociatedTable = false;
                this.extrapMethodSub.Name = "extrapMethodSub";
                this.extrapMethodSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.extrapMethodSub.ParamLabel = "Extrap. Method";
                this.extrapMethodSub.RadioGroupName = null;
                this.extrapMethodSub.RadioSelected = false;
                this.extrapMethodSub.Rollover = false;
                this.extrapMethodSub.Selection = "Phase-Only";
                this.extrapMethodSub.ShowChecked = false;
                this.extrapMethodSub.ShowHasSubMenu = true;
                this.extrapMethodSub.ShowRadio = true;
                this.extrapMethodSub.Size = new System.Drawing.Size(198, 58);
                this.extrapMethodSub.SubMenuName = "TDExtrapMethodMenu";
                this.extrapMethodSub.TableName = null;
                this.extrapMethodSub.Text = "Extrap. Method";
                this.extrapMethodSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                // 
                // removeBiaseTO
                // 
                this.removeBiaseTO.ActiveItem = false;
                this.removeBiaseTO.AutoSize = false;
                this.removeBiaseTO.HasAssociatedTable = false;
                this.removeBiaseTO.Name = "removeBiaseTO";
                this.removeBiaseTO.NeedRedraw = true;
                this.removeBiaseTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.removeBiaseTO.ParamLabel = "Del. Bad Bias";
                this.removeBiaseTO.RadioGroupName = null;
                this.removeBiaseTO.RadioSelected = false;
                this.removeBiaseTO.Rollover = false;
                this.removeBiaseTO.ShowChecked = false;
                this.removeBiaseTO.ShowHasSubMenu = false;
                this.removeBiaseTO.ShowRadio = true;
                this.removeBiaseTO.Size = new System.Drawing.Size(198, 58);
                this.removeBiaseTO.SubMenuName = null;
                this.removeBiaseTO.TableName = null;
                this.removeBiaseTO.Text = "Del. Bad Bias";
                this.removeBiaseTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.removeBiaseTO.ToggleSel1 = "OFF";
                this.removeBiaseTO.ToggleSel2 = "ON";
                this.removeBiaseTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.removeBiaseTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                // 
                // biasToRemovePE
                // 
                this.biasToRemovePE.ActiveItem = false;
                this.biasToRemovePE.AutoSize = false;
                this.biasToRemovePE.DecimalPlaces = 3;
                this.biasToRemovePE.DecimalPlacesStr = "N3";
                this.biasToRemovePE.DielectricVal = 1.000649;
                this.biasToRemovePE.DNumericVal = 0;
                this.biasToRemovePE.HasAssociatedTable = false;
                this.biasToRemovePE.LabelTrailingString = "";
                this.biasToRemovePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
                this.biasToRemovePE.MaximumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
                this.biasToRemovePE.MinimumVal = new decimal(new int[] {
            5000,
            0,
            0,
            0});
                this.biasToRemovePE.Name = "biasToRemovePE";
                this.biasToRemovePE.NeedRedraw = true;
                this.biasToRemovePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
                this.biasToRemovePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.biasToRemovePE.ParamLabel = "Bias To Remove";
                this.biasToRemovePE.ParamLabelVal = "";
                this.biasToRemovePE.PreceedingString = "";
                this.biasToRemovePE.RadioGroupName = null;
                this.biasToRemovePE.RadioSelected = false;
                this.biasToRemovePE.Rollover = false;
                this.biasToRemovePE.ShowChecked = false;
                this.biasToRemovePE.ShowHasSubMenu = false;
                this.biasToRemovePE.ShowRadio = true;
                this.biasToRemovePE.Size = new System.Drawing.Size(198, 58);
                this.biasToRemovePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
                this.biasToRemovePE.SubMenuName = null;
                this.biasToRemovePE.TableName = null;
                this.biasToRemovePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Milli;
                this.biasToRemovePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Meters;
                this.biasToRemovePE.Text = "Bias To Remove";
                this.biasToRemovePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.biasToRemovePE.TrailingString = "";
                // 
                // TDDCTermMenu
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.MenuName = "TDDCTermMenu";
                this.Name = "TDDCTermMenu";
                this.Size = new System.Drawing.Size(200, 638);
                this.Title = "DC Term";
                this.rMenuStrip.ResumeLayout(false);
                this.scrollablePanel1.ResumeLayout(false);
                this.scrollablePanel1.PerformLayout();
                this.ResumeLayout(false);

            }

            #endregion
        #endregion
    }
}

#endregion
