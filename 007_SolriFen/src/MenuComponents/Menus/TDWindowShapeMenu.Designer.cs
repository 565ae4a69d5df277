using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
    public class TDWindowShapeMenu : BaseMenuControl
    {
        private System.Windows.Forms.ToolStripSeparator rectangularSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator nominalSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator lowSideLobeSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator minimumSideLobeSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator advancedSelectionSeparator;
        private GroupSeparator windowShapeGrpSeparator;
        private NumericRMenuItem impulseWidthLOPE;
        private System.Windows.Forms.ToolStripSeparator impulseWidthLOPESeparator;
        private SelectionRMenuItem advancedSelection;
        private SubRMenuItem rectangularSelection;
        private SubRMenuItem nominalSelection;
        private SubRMenuItem lowSideLobeSelection;
        private SubRMenuItem minimumSideLobeSelection;

        #region Properties
        private AC_MiddleTierPublic.MTEnum.TDGateShapeEnum GateShape
        {
            get
            {
                return gateShape;
            }
            set
            {
                gateShape = value;
            }
        }
        private void SetAppropriateWindowSelectionBaseOnGate(AC_MiddleTierPublic.MTEnum.TDGateShapeEnum gateShape)
        {
            switch (gateShape)
            {
                case AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.MaximumNarrow:
                case AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Minimum:
                case AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Standard:
                case AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Impulse:
                case AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Wide:
                case AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.Custom:

                    rectangularSelection.Enabled = nominalSelection.Enabled = lowSideLobeSelection.Enabled = minimumSideLobeSelection.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        internal void ListenToPresetEvent()
        {
            SystemControl.PresetStateChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PresetStateEnum>>(SystemControl_PresetStateChangeEvent);
        }

        private void SystemControl_PresetStateChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.PresetStateEnum> e)
        {
            advancedSelection.Selection = "Dolph-Chebyshev";
        }

        private AC_MiddleTierPublic.PostProcessing.ITimeDomainGate Gate
        {
            get
            {
                return gate;
            }
            set
            {
                gate = value;
            }
        }

        double impulseWidth;
        private double ImpulseWidth
        {
            get
            {
                return impulseWidth;
            }
            set
            {
                impulseWidth = value;

                impulseWidthLOPE.DNumericVal = value;
            }
        }

        private AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum UnitType
        {
            get
            {
                return unitType;
            }
            set
            {
                unitType = value;
                switch (unitType)
                {
                    case AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum.Meters:
                        impulseWidthLOPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Meters;
                        break;
                    default:
                        impulseWidthLOPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Feet;
                        break;
                }
                ImpulseWidth = TimeDomainSetup.ImpulseWidth;
            }
        }

        private AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum WindowShape
        {
            get
            {
                return windowShape;
            }
            set
            {
                windowShape = value;
                SetWindowShape(value);
            }
        }

        private void SetWindowShape(AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum shape)
        {
            switch (shape)
            {
                case AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.LowSideLobe:
                    lowSideLobeSelection.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.MinSideLobe:
                    minimumSideLobeSelection.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Nominal:
                    nominalSelection.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Rectangular:
                    rectangularSelection.ActiveItem = true;
                    break;
                case AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.DolphChebychev:
                    advancedSelection.ActiveItem = true;
                    advancedSelection.Selection = "Dolph-Chebyshev";
                    break;
                case AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.KaiserBessel:
                    advancedSelection.ActiveItem = true;
                    advancedSelection.Selection = "Kaiser-Bessel";
                    break;
                default:
                    break;
            }
        }

        private AC_MiddleTierPublic.PostProcessing.ITimeDomainRange Range
        {
            get
            {
                return range;
            }
            set
            {
                range = value;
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
        private AC_MiddleTierPublic.PostProcessing.ITimeDomain timeDomainSetup = null;
        private AC_MiddleTierPublic.PostProcessing.ITimeDomainRange range = null;
        private AC_MiddleTierPublic.PostProcessing.ITimeDomainGate gate = null;
        private AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum windowShape = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Nominal;
        private AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum unitType = AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum.Feet;
        private AC_MiddleTierPublic.MTEnum.TDGateShapeEnum gateShape = AC_MiddleTierPublic.MTEnum.TDGateShapeEnum.MaximumNarrow;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public TDWindowShapeMenu()
        {
            InitializeComponent();

            impulseWidthLOPE.Enabled = false;

        }

        protected override void updateLocalVariables()
        {
            UnitType = TimeDomainSetup.DisplayUnitType;

            WindowShape = Range.Shape;

            GateShape = Gate.Shape;

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            TimeDomainSetup = ActiveTrace.TimeDomain;
            Range = TimeDomainSetup.RangeSetup;
            Gate = TimeDomainSetup.GateSetup;

            if (subscribe)
            {
                TimeDomainSetup.DisplayUnitTypeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum>>(TimeDomainSetup_DisplayUnitTypeChangedEvent);
                Range.WindowShapeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum>>(Range_WindowShapeChangedEvent);

                TimeDomainSetup.ImpulseWidthChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<double>>(TimeDomainSetup_ImpulseWidthChangedEvent);
                Gate.GateShapeChangedEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDGateShapeEnum>>(Gate_GateShapeChangedEvent);

                updateLocalVariables();
            }
            else
            {
                TimeDomainSetup.DisplayUnitTypeChangedEvent -= TimeDomainSetup_DisplayUnitTypeChangedEvent;
                Range.WindowShapeChangedEvent -= Range_WindowShapeChangedEvent;
                TimeDomainSetup.ImpulseWidthChangedEvent -= TimeDomainSetup_ImpulseWidthChangedEvent;
                Gate.GateShapeChangedEvent -= Gate_GateShapeChangedEvent;
            }

        }

        private bool isRadio(BaseRMenuItem item)
        {
            bool tf = false;

            if (item.IsRadio && ((item is SubRMenuItem) || (item is SelectionRMenuItem)))
                tf = true;
            return tf;
        }
        protected override void HandleSubClick(BaseRMenuItem item)
        {

            if (isRadio(item))
            {
                string key = item.Name;

                AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum shape = WindowShape;
                try
                {
                    DialogResult result;
                    switch (key)
                    {

                        case "lowSideLobeSelection":
                            shape = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.LowSideLobe;
                            break;
                        case "minimumSideLobeSelection":
                            shape = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.MinSideLobe;
                            break;
                        case "nominalSelection":
                            shape = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Nominal;
                            break;
                        case "rectangularSelection":
                            shape = AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.Rectangular;
                            break;
                        case "advancedSelection":
                            result = DialogResult.None;
                            SetWindowShape(shape);

                            try
                            {

                                //////////////////////////////////////////////////////////////
                                // Shape changes to Nominal while Advanced Dialog          ///
                                // is showing.                                             ///
                                // The problem here, is that when you select Adavnced      ///
                                // The TDWindowShapeMenu and eventually                    ///
                                // TDAdvancedWindowSetupDlg (3-way effects). And           ///
                                // since the Advanced dialog takes one more step to        ///
                                // assign the right Window Shape after it is being selected.///
                                // It causes to roll back to Nominal Setting. So the only ///
                                // option, is to assign right one from               ///
                                //  Advanced SetupDlg to the Main Advance. then assign ///
                                // a value                                                 ///
                                //////////////////////////////////////////////////////////////
                                AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum shapex;
                                shapex = Range.Shape;

                                result = TableDialogController.DisplayDlgAndGetResult("TDAdvancedWindowSetupDlg");

                                TablesDialogsComponents.Dialogs.TDAdvancedWindowSetupDlg dlg = (TablesDialogsComponents.Dialogs.TDAdvancedWindowSetupDlg)TableDialogController.DialogControl.DialogCollection["TDAdvancedWindowSetupDlg"];

                                shape = dlg.GetLastWindowSelection();

                                if (Range.Shape != AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.DolphChebychev ||
                                    Range.Shape != AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum.KaiserBessel)
                                {
                                    if (shapex == Range.Shape)
                                    {

                                        this.WindowShape = Range.Shape;


                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                base.WriteErrorToEventLog("Exception occurs when trying to display Advanced Window SetupDlg.",
                                    ex);
                            }
                            finally
                            {

                            }

                            break;
                        default:
                            break;
                    }

                    Range.Shape = shape;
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
            else
                base.HandleSubClick(item);


        }

        private void TimeDomainSetup_ImpulseWidthChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<double> e)
        {
            ImpulseWidth = e.ParamValue;
        }

        private void TimeDomainSetup_DisplayUnitTypeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDDisplayUnitEnum> e)
        {
            UnitType = e.ParamValue;
        }

        private void Range_WindowShapeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDWindowShapeEnum> e)
        {
            WindowShape = e.ParamValue;
        }

        private void Gate_GateShapeChangedEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.TDGateShapeEnum> e)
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rectangularSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.rectangularSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.nominalSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.nominalSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.lowSideLobeSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.lowSideLobeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.minimumSideLobeSelection = new SolriFen.MenuComponents.SubRMenuItem();
            this.minimumSideLobeSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.windowShapeGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.advancedSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.impulseWidthLOPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.impulseWidthLOPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.advancedSelection = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Window Shape";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rectangularSelection,
            this.rectangularSelectionSeparator,
            this.nominalSelection,
            this.nominalSelectionSeparator,
            this.lowSideLobeSelection,
            this.lowSideLobeSelectionSeparator,
            this.minimumSideLobeSelection,
            this.minimumSideLobeSelectionSeparator,
            this.advancedSelection,
            this.advancedSelectionSeparator,
            this.windowShapeGrpSeparator,
            this.impulseWidthLOPE,
            this.impulseWidthLOPESeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 410);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
            // 
            // rectangularSelection
            // 
            this.rectangularSelection.ActiveItem = false;
            this.rectangularSelection.AutoSize = false;
            this.rectangularSelection.HasAssociatedTable = false;
            this.rectangularSelection.IsRadio = true;
            this.rectangularSelection.Name = "rectangularSelection";
            this.rectangularSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.rectangularSelection.ParamLabel = "Rectangular";
            this.rectangularSelection.RadioGroupName = "windowShapeGrp";
            this.rectangularSelection.RadioSelected = false;
            this.rectangularSelection.Rollover = false;
            this.rectangularSelection.ShowChecked = false;
            this.rectangularSelection.ShowHasSubMenu = false;
            this.rectangularSelection.ShowRadio = true;
            this.rectangularSelection.Size = new System.Drawing.Size(198, 58);
            this.rectangularSelection.SubMenuName = null;
            this.rectangularSelection.TableName = null;
            this.rectangularSelection.Text = "Rectangular";
            this.rectangularSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // rectangularSelectionSeparator
            // 
            this.rectangularSelectionSeparator.Name = "rectangularSelectionSeparator";
            this.rectangularSelectionSeparator.Size = new System.Drawing.Size(196, 6);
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
            this.nominalSelection.RadioGroupName = "windowShapeGrp";
            this.nominalSelection.RadioSelected = false;
            this.nominalSelection.Rollover = false;
            this.nominalSelection.ShowChecked = false;
            this.nominalSelection.ShowHasSubMenu = false;
            this.nominalSelection.ShowRadio = true;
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
            // lowSideLobeSelection
            // 
            this.lowSideLobeSelection.ActiveItem = false;
            this.lowSideLobeSelection.AutoSize = false;
            this.lowSideLobeSelection.HasAssociatedTable = false;
            this.lowSideLobeSelection.IsRadio = true;
            this.lowSideLobeSelection.Name = "lowSideLobeSelection";
            this.lowSideLobeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lowSideLobeSelection.ParamLabel = "Low Side Lobe";
            this.lowSideLobeSelection.RadioGroupName = "windowShapeGrp";
            this.lowSideLobeSelection.RadioSelected = false;
            this.lowSideLobeSelection.Rollover = false;
            this.lowSideLobeSelection.ShowChecked = false;
            this.lowSideLobeSelection.ShowHasSubMenu = false;
            this.lowSideLobeSelection.ShowRadio = true;
            this.lowSideLobeSelection.Size = new System.Drawing.Size(198, 58);
            this.lowSideLobeSelection.SubMenuName = null;
            this.lowSideLobeSelection.TableName = null;
            this.lowSideLobeSelection.Text = "Low Side Lobe";
            this.lowSideLobeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // lowSideLobeSelectionSeparator
            // 
            this.lowSideLobeSelectionSeparator.Name = "lowSideLobeSelectionSeparator";
            this.lowSideLobeSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // minimumSideLobeSelection
            // 
            this.minimumSideLobeSelection.ActiveItem = false;
            this.minimumSideLobeSelection.AutoSize = false;
            this.minimumSideLobeSelection.HasAssociatedTable = false;
            this.minimumSideLobeSelection.IsRadio = true;
            this.minimumSideLobeSelection.Name = "minimumSideLobeSelection";
            this.minimumSideLobeSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.minimumSideLobeSelection.ParamLabel = "Min Side Lobe";
            this.minimumSideLobeSelection.RadioGroupName = "windowShapeGrp";
            this.minimumSideLobeSelection.RadioSelected = false;
            this.minimumSideLobeSelection.Rollover = false;
            this.minimumSideLobeSelection.ShowChecked = false;
            this.minimumSideLobeSelection.ShowHasSubMenu = false;
            this.minimumSideLobeSelection.ShowRadio = true;
            this.minimumSideLobeSelection.Size = new System.Drawing.Size(198, 58);
            this.minimumSideLobeSelection.SubMenuName = null;
            this.minimumSideLobeSelection.TableName = null;
            this.minimumSideLobeSelection.Text = "Min Side Lobe";
            this.minimumSideLobeSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // minimumSideLobeSelectionSeparator
            // 
            this.minimumSideLobeSelectionSeparator.Name = "minimumSideLobeSelectionSeparator";
            this.minimumSideLobeSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // windowShapeGrpSeparator
            // 
            this.windowShapeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.windowShapeGrpSeparator.Name = "windowShapeGrpSeparator";
            this.windowShapeGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // advancedSelectionSeparator
            // 
            this.advancedSelectionSeparator.Name = "advancedSelectionSeparator";
            this.advancedSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // impulseWidthLOPE
            // 
            this.impulseWidthLOPE.ActiveItem = false;
            this.impulseWidthLOPE.AutoSize = false;
            this.impulseWidthLOPE.DecimalPlaces = 4;
            this.impulseWidthLOPE.DecimalPlacesStr = "N4";
            this.impulseWidthLOPE.DielectricVal = 1.000649D;
            this.impulseWidthLOPE.DNumericVal = 0D;
            this.impulseWidthLOPE.HasAssociatedTable = false;
            this.impulseWidthLOPE.LabelTrailingString = "";
            this.impulseWidthLOPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.impulseWidthLOPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
            this.impulseWidthLOPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.impulseWidthLOPE.Name = "impulseWidthLOPE";
            this.impulseWidthLOPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.impulseWidthLOPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.impulseWidthLOPE.ParamLabel = "Impulse Width[3dB]";
            this.impulseWidthLOPE.ParamLabelVal = "";
            this.impulseWidthLOPE.PreceedingString = "";
            this.impulseWidthLOPE.RadioGroupName = null;
            this.impulseWidthLOPE.RadioSelected = false;
            this.impulseWidthLOPE.Rollover = false;
            this.impulseWidthLOPE.ShowChecked = false;
            this.impulseWidthLOPE.ShowHasSubMenu = false;
            this.impulseWidthLOPE.ShowRadio = true;
            this.impulseWidthLOPE.Size = new System.Drawing.Size(198, 58);
            this.impulseWidthLOPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.impulseWidthLOPE.SubMenuName = null;
            this.impulseWidthLOPE.TableName = null;
            this.impulseWidthLOPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.milli;
            this.impulseWidthLOPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Meters;
            this.impulseWidthLOPE.Text = "Impulse Width[3dB]";
            this.impulseWidthLOPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.impulseWidthLOPE.ToolTipText = "This is based on a 3dB width.";
            this.impulseWidthLOPE.TrailingString = "";
            // 
            // impulseWidthLOPESeparator
            // 
            this.impulseWidthLOPESeparator.Name = "impulseWidthLOPESeparator";
            this.impulseWidthLOPESeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // advancedSelection
            // 
            this.advancedSelection.ActiveItem = false;
            this.advancedSelection.AutoSize = false;
            this.advancedSelection.HasAssociatedTable = false;
            this.advancedSelection.IsRadio = true;
            this.advancedSelection.Name = "advancedSelection";
            this.advancedSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.advancedSelection.ParamLabel = "Advanced Selection";
            this.advancedSelection.RadioGroupName = "windowShapeGrp";
            this.advancedSelection.RadioSelected = false;
            this.advancedSelection.Rollover = false;
            this.advancedSelection.Selection = "Kaiser-Bessel";
            this.advancedSelection.ShowChecked = false;
            this.advancedSelection.ShowHasSubMenu = false;
            this.advancedSelection.ShowRadio = true;
            this.advancedSelection.Size = new System.Drawing.Size(198, 58);
            this.advancedSelection.SubMenuName = null;
            this.advancedSelection.TableName = null;
            this.advancedSelection.Text = "Advanced Selection";
            this.advancedSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // TDWindowShapeMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "TDWindowShapeMenu";
            this.Name = "TDWindowShapeMenu";
            this.Size = new System.Drawing.Size(200, 638);
            this.Title = "Window Shape";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
