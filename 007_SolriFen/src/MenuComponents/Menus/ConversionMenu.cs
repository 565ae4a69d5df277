/*
 * Keeps a conversion menu in step with the active trace's conversion settings in both directions.
 * Clicks on the ON/OFF toggle or on one of five radio items are written to
 * ActiveTrace.TraceConversion, and each such write ends by setting SendCommit. Changes reported by
 * the trace come back through ConversionModeChangedEvent and ConversionTypeChangedEvent, whose
 * handlers go through the ConversionMode and ConversionType properties to update the toggle and
 * the highlighted radio item. SubscribeEvents(true) attaches both handlers and then pulls the
 * current values once through updateLocalVariables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen.MenuComponents;
using AC_MiddleTierPublic;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu for trace conversion.
    /// Switches conversion on or off and selects the conversion type.
    /// </summary>
    public class ConversionMenu : BaseMenuControl
    {

        private ToggleRMenuItem conversionTO;
        private System.Windows.Forms.ToolStripSeparator conversionTOSeparator;
        private GroupSeparator conversionTypeGrpSeparator;
        private SubRMenuItem zReflectionSelection;
        private System.Windows.Forms.ToolStripSeparator zReflectionSelectionSeparator;
        private SubRMenuItem zTransmissionSelection;
        private System.Windows.Forms.ToolStripSeparator zTransmissionSelectionSeparator;
        private SubRMenuItem yReflectionSelection;
        private System.Windows.Forms.ToolStripSeparator yReflectionSelectionSeparator;
        private SubRMenuItem yTransmissionSelection;
        private System.Windows.Forms.ToolStripSeparator yTransmissionSelectionSub;
        private SubRMenuItem oneOverSSelection;
        private System.Windows.Forms.ToolStripSeparator oneOverSSelectionSeparator;

        /// <summary>
        /// Cached copy of the trace's conversion type; it starts at OneOverS, the item the designer
        /// marks RadioSelected.
        /// </summary>
        private MTEnum.TraceConversionEnum conversionType =
            MTEnum.TraceConversionEnum.OneOverS;
        /// <summary>
        /// The setter touches the radio items only when the value differs from the cache, e.g. two
        /// events both reporting daY highlight yReflectionSelection once.
        /// </summary>
        private MTEnum.TraceConversionEnum ConversionType
        {
            set
            {
                if (conversionType != value)
                {
                    conversionType = value;
                    SetConversionType(conversionType);
                }
            }
            get
            {
                return conversionType;
            }
        }

        /// <summary>
        /// Mirror of the trace's on/off state; true shows the toggle's Selection2 (labelled ON in
        /// the designer), false shows Selection1 (OFF), which is also the designer's starting
        /// value.
        /// </summary>
        private bool conversionMode = false;
        private bool ConversionMode
        {
            set
            {
                if (conversionMode != value)
                {
                    conversionMode = value;
                    if (value)
                    {
                        conversionTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                    }
                    else
                    {
                        conversionTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                    }
                }
            }
            get
            {
                return conversionMode;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConversionMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps a conversion type to its radio item and makes it active; a value outside the five
        /// listed cases changes no item.
        /// </summary>
        private void SetConversionType(MTEnum.TraceConversionEnum type)
        {
            switch (type)
            { 
                case MTEnum.TraceConversionEnum.OneOverS:
                    oneOverSSelection.ActiveItem = true;
                    break;
                case MTEnum.TraceConversionEnum.daY:
                    yReflectionSelection.ActiveItem = true;
                    break;
                case MTEnum.TraceConversionEnum.dbY:
                    yTransmissionSelection.ActiveItem = true;
                    break;
                case MTEnum.TraceConversionEnum.daZ:
                    zReflectionSelection.ActiveItem = true;
                    break;
                case MTEnum.TraceConversionEnum.dbZ:
                    zTransmissionSelection.ActiveItem = true;
                    break;
            }
        }
        /// <summary>
        /// Acts only on radio items, so the toggle is ignored here. The item is identified by its
        /// Name, so these strings must stay equal to the Name values set in InitializeComponent.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            if (item.IsRadio)
            {
                // Starts from the cached type, so an unrecognised radio name writes the current
                // type back unchanged.
                MTEnum.TraceConversionEnum t = conversionType;

                string s = item.Name;
                try
                {
                    switch (s)
                    {
                        case "oneOverSSelection":
                            t = MTEnum.TraceConversionEnum.OneOverS;
                            oneOverSSelection.ActiveItem = true;
                            break;
                        case "yReflectionSelection":
                            t = MTEnum.TraceConversionEnum.daY;
                            yReflectionSelection.ActiveItem = true;
                            break;
                        case "yTransmissionSelection":
                            t = MTEnum.TraceConversionEnum.dbY;
                            yTransmissionSelection.ActiveItem = true;
                            break;
                        case "zReflectionSelection":
                            t = MTEnum.TraceConversionEnum.daZ;
                            zReflectionSelection.ActiveItem = true;
                            break;
                        case "zTransmissionSelection":
                            t = MTEnum.TraceConversionEnum.dbZ;
                            zTransmissionSelection.ActiveItem = true;
                            break;
                        default:
                            break;
                    }
                    // The cached conversionType is not changed here; it follows only when the
                    // trace raises ConversionTypeChangedEvent.
                    ActiveTrace.TraceConversion.ConversionType = t;
                }
                catch (VNAException.VNAArgumentException ex)
                {
                    // Every VNAArgumentException is swallowed; only the invalid-conversion-type
                    // code is also printed.
                    if (ex.ErrorCode ==
                       VNAException.ExceptionEnum.InvalidTraceConverstionType)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                catch (Exception e)
                {
                    // Other failures are printed and rethrown, with SendCommit still set by the
                    // finally block on the way out.
                    Console.Write(e.Message);
                    throw e;
                }
                finally
                {
                    SendCommit = true;
                }
            }
        }

        protected override void updateLocalVariables()
        {
            // Assigning through the properties rather than the fields is what refreshes the toggle
            // and the radio item.
            ConversionMode = ActiveTrace.TraceConversion.ConversionMode;
            ConversionType = ActiveTrace.TraceConversion.ConversionType;
            base.updateLocalVariables();
        }

 
        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscription runs first; then this menu's handlers are attached and the current
            // state is pulled once, so the menu is right even if no change event follows.
            base.SubscribeEvents(subscribe);
            if (subscribe) // event subscritions
            {
                ActiveTrace.TraceConversion.ConversionModeChangedEvent +=
                            new EventHandler(TraceConversion_ConversionModeChangedEvent);
                ActiveTrace.TraceConversion.ConversionTypeChangedEvent +=
                            new EventHandler(TraceConversion_ConversionTypeChangedEvent);
                updateLocalVariables();
            }
            else // event un-subscribe
            {
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added above.
                ActiveTrace.TraceConversion.ConversionModeChangedEvent -=
                            new EventHandler(TraceConversion_ConversionModeChangedEvent);
                ActiveTrace.TraceConversion.ConversionTypeChangedEvent -=
                            new EventHandler(TraceConversion_ConversionTypeChangedEvent);
            }
        }


        void TraceConversion_ConversionTypeChangedEvent(object sender, EventArgs e)
        {
            // The trace must send ThreeParamEventArgs of this enum type; any other args type
            // throws InvalidCastException here.
            AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.TraceConversionEnum> args =
                ((AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.TraceConversionEnum>)e);
            ConversionType = args.ParamValue;
        }

        void TraceConversion_ConversionModeChangedEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<bool> args =
                ((AC_MiddleTierPublic.ThreeParamEventArgs<bool>)e);
            ConversionMode = args.ParamValue;
        }

        private void conversionTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection1 (OFF) turns conversion off and any other value turns it on; the
                // ConversionMode cache is updated only through ConversionModeChangedEvent.
                GUIEnum.ToggleSel ts = ((ToggleRMenuItem)sender).ToggleValue;
                if (ts == GUIEnum.ToggleSel.Selection1)
                    ActiveTrace.TraceConversion.ConversionMode = false;
                else
                    ActiveTrace.TraceConversion.ConversionMode = true;
            }
            catch (Exception ex)
            {
                // Errors are printed and not rethrown, and SendCommit is still set below.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Items are added in display order: the ON/OFF toggle, a group separator, then Z
        /// reflection, Z transmission, Y reflection, Y transmission and 1/S, each followed by a
        /// separator. All five radio items share RadioGroupName ConversionTypeGroup.
        /// </summary>
        private void InitializeComponent()
        {
            this.conversionTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.conversionTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.conversionTypeGrpSeparator = new GroupSeparator();
            this.zReflectionSelection = new SubRMenuItem();
            this.zReflectionSelectionSeparator = 
                new System.Windows.Forms.ToolStripSeparator();
            this.zTransmissionSelection = new SubRMenuItem();
            this.zTransmissionSelectionSeparator = 
                new System.Windows.Forms.ToolStripSeparator();
            this.yReflectionSelection = new SubRMenuItem();
            this.yReflectionSelectionSeparator = 
                new System.Windows.Forms.ToolStripSeparator();
            this.yTransmissionSelection = new SubRMenuItem();
            this.yTransmissionSelectionSub = 
                new System.Windows.Forms.ToolStripSeparator();
            this.oneOverSSelection = new SubRMenuItem();
            this.oneOverSSelectionSeparator = 
                new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Conversion";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.conversionTO,
            this.conversionTOSeparator,
            this.conversionTypeGrpSeparator,
            this.zReflectionSelection,
            this.zReflectionSelectionSeparator,
            this.zTransmissionSelection,
            this.zTransmissionSelectionSeparator,
            this.yReflectionSelection,
            this.yReflectionSelectionSeparator,
            this.yTransmissionSelection,
            this.yTransmissionSelectionSub,
            this.oneOverSSelection,
            this.oneOverSSelectionSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 410);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 578);
            // 
            // conversionTO
            // 
            this.conversionTO.ActiveItem = false;
            this.conversionTO.AutoSize = false;
            this.conversionTO.HasAssociatedTable = false;
            this.conversionTO.Name = "conversionTO";
            this.conversionTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.conversionTO.ParamLabel = "Conversion";
            this.conversionTO.RadioGroupName = null;
            this.conversionTO.RadioSelected = false;
            this.conversionTO.ShowChecked = false;
            this.conversionTO.ShowHasSubMenu = false;
            this.conversionTO.Size = new System.Drawing.Size(198, 58);
            this.conversionTO.SubMenuName = null;
            this.conversionTO.TableName = null;
            this.conversionTO.Text = "Conversion";
            this.conversionTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.conversionTO.ToggleSel1 = "OFF";
            this.conversionTO.ToggleSel2 = "ON";
            this.conversionTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.conversionTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.conversionTO.Click += 
                new System.EventHandler(this.conversionTO_Click);
            // 
            // conversionTOSeparator
            // 
            this.conversionTOSeparator.Name = "conversionTOSeparator";
            this.conversionTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // conversionTypeGrpSeparator
            // 
            this.conversionTypeGrpSeparator.LineColor = System.Drawing.Color.MediumPurple;
            this.conversionTypeGrpSeparator.Name = "conversionTypeGrpSeparator";
            this.conversionTypeGrpSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // zReflectionSelection
            // 
            this.zReflectionSelection.ActiveItem = false;
            this.zReflectionSelection.AutoSize = false;
            this.zReflectionSelection.HasAssociatedTable = false;
            this.zReflectionSelection.IsRadio = true;
            this.zReflectionSelection.Name = "zReflectionSelection";
            this.zReflectionSelection.Overflow = 
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.zReflectionSelection.ParamLabel = "Z : Reflection";
            this.zReflectionSelection.RadioGroupName = "ConversionTypeGroup";
            this.zReflectionSelection.RadioSelected = false;
            this.zReflectionSelection.ShowChecked = false;
            this.zReflectionSelection.ShowHasSubMenu = false;
            this.zReflectionSelection.Size = new System.Drawing.Size(198, 58);
            this.zReflectionSelection.SubMenuName = null;
            this.zReflectionSelection.TableName = null;
            this.zReflectionSelection.Text = "Z : Reflection";
            this.zReflectionSelection.TextDirection = 
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // zReflectionSelectionSeparator
            // 
            this.zReflectionSelectionSeparator.Name = "zReflectionSelectionSeparator";
            this.zReflectionSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // zTransmissionSelection
            // 
            this.zTransmissionSelection.ActiveItem = false;
            this.zTransmissionSelection.AutoSize = false;
            this.zTransmissionSelection.HasAssociatedTable = false;
            this.zTransmissionSelection.IsRadio = true;
            this.zTransmissionSelection.Name = "zTransmissionSelection";
            this.zTransmissionSelection.Overflow = 
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.zTransmissionSelection.ParamLabel = "Z : Transmission";
            this.zTransmissionSelection.RadioGroupName = "ConversionTypeGroup";
            this.zTransmissionSelection.RadioSelected = false;
            this.zTransmissionSelection.ShowChecked = false;
            this.zTransmissionSelection.ShowHasSubMenu = false;
            this.zTransmissionSelection.Size = new System.Drawing.Size(198, 58);
            this.zTransmissionSelection.SubMenuName = null;
            this.zTransmissionSelection.TableName = null;
            this.zTransmissionSelection.Text = "Z : Transmission";
            this.zTransmissionSelection.TextDirection = 
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // zTransmissionSelectionSeparator
            // 
            this.zTransmissionSelectionSeparator.Name = 
                "zTransmissionSelectionSeparator";
            this.zTransmissionSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // yReflectionSelection
            // 
            this.yReflectionSelection.ActiveItem = false;
            this.yReflectionSelection.AutoSize = false;
            this.yReflectionSelection.HasAssociatedTable = false;
            this.yReflectionSelection.IsRadio = true;
            this.yReflectionSelection.Name = "yReflectionSelection";
            this.yReflectionSelection.Overflow = 
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.yReflectionSelection.ParamLabel = "Y : Reflection";
            this.yReflectionSelection.RadioGroupName = "ConversionTypeGroup";
            this.yReflectionSelection.RadioSelected = false;
            this.yReflectionSelection.ShowChecked = false;
            this.yReflectionSelection.ShowHasSubMenu = false;
            this.yReflectionSelection.Size = new System.Drawing.Size(198, 58);
            this.yReflectionSelection.SubMenuName = null;
            this.yReflectionSelection.TableName = null;
            this.yReflectionSelection.Text = "Y : Reflection";
            this.yReflectionSelection.TextDirection = 
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // yReflectionSelectionSeparator
            // 
            this.yReflectionSelectionSeparator.Name = "yReflectionSelectionSeparator";
            this.yReflectionSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // yTransmissionSelection
            // 
            this.yTransmissionSelection.ActiveItem = false;
            this.yTransmissionSelection.AutoSize = false;
            this.yTransmissionSelection.HasAssociatedTable = false;
            this.yTransmissionSelection.IsRadio = true;
            this.yTransmissionSelection.Name = "yTransmissionSelection";
            this.yTransmissionSelection.Overflow = 
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.yTransmissionSelection.ParamLabel = "Y : Transmission";
            this.yTransmissionSelection.RadioGroupName = "ConversionTypeGroup";
            this.yTransmissionSelection.RadioSelected = false;
            this.yTransmissionSelection.ShowChecked = false;
            this.yTransmissionSelection.ShowHasSubMenu = false;
            this.yTransmissionSelection.Size = new System.Drawing.Size(198, 58);
            this.yTransmissionSelection.SubMenuName = null;
            this.yTransmissionSelection.TableName = null;
            this.yTransmissionSelection.Text = "Y : Transmission";
            this.yTransmissionSelection.TextDirection = 
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // yTransmissionSelectionSub
            // 
            this.yTransmissionSelectionSub.Name = "yTransmissionSelectionSub";
            this.yTransmissionSelectionSub.Size = new System.Drawing.Size(196, 6);
            // 
            // oneOverSSelection
            // 
            this.oneOverSSelection.ActiveItem = false;
            this.oneOverSSelection.AutoSize = false;
            this.oneOverSSelection.HasAssociatedTable = false;
            this.oneOverSSelection.IsRadio = true;
            this.oneOverSSelection.Name = "oneOverSSelection";
            this.oneOverSSelection.NeedRedraw = true;
            this.oneOverSSelection.Overflow = 
                System.Windows.Forms.ToolStripItemOverflow.Never;
            this.oneOverSSelection.ParamLabel = "1/S";
            this.oneOverSSelection.RadioGroupName = "ConversionTypeGroup";
            this.oneOverSSelection.RadioSelected = true;
            this.oneOverSSelection.ShowChecked = false;
            this.oneOverSSelection.ShowHasSubMenu = false;
            this.oneOverSSelection.Size = new System.Drawing.Size(198, 58);
            this.oneOverSSelection.SubMenuName = null;
            this.oneOverSSelection.TableName = null;
            this.oneOverSSelection.Text = "1/S";
            this.oneOverSSelection.TextDirection = 
                System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // oneOverSSelectionSeparator
            // 
            this.oneOverSSelectionSeparator.Name = "oneOverSSelectionSeparator";
            this.oneOverSSelectionSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ConversionMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ConversionMenu";
            this.Name = "ConversionMenu"; 
            this.Size = new System.Drawing.Size(200, 654);
            this.Title = "Conversion";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
