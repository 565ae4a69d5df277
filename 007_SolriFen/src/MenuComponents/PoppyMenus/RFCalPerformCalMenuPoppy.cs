/*
 * Provides the calibration-method menu that offers a subset of choices: reflection only, scalar
 * thru, reflection with scalar thru, and reflection response. Clicking an item sets the
 * calibrator's port selection and cal type and tells the shared "RFCalPerform1PortCalSetupMenu"
 * which topic to show, then hands off to the base click handling. Setting CalType records the
 * choice by family and aborts any running calibration first. Each time events are subscribed, the
 * previous cal method is restored if needed, then item visibility and the highlighted item are
 * rebuilt from the calibrator's current cal type.
 */
using System;
using static AC_MiddleTierPublic.MTEnum;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.PoppyMenus
{
    /// <summary>
    /// Summary description for RFCalPerformCalMenuPoppy.
    /// </summary>
    public class RFCalPerformCalMenuPoppy : SolriFen.MenuComponents.Menus.RFCalPerformCalMenu
    {
        public RFCalPerformCalMenuPoppy()
        {
        }

        /// <summary>
        /// Setting a value stores it in onePathTwoPortType or tfrType according to its family, so
        /// the last choice in each group is kept; any other type leaves both fields unchanged.
        /// </summary>
        protected override CalType CalType
        {
            get
            {
                return base.CalType;
            }
            set
            {
                // record the current types
                switch (value)
                {
                    case CalType.OnePortDualTransConnection:
                    case CalType.NPort1Path2PortCorrection:
                        onePathTwoPortType = value;
                        break;

                    case CalType.ScalarSOLT:
                    case CalType.ScalarTransmission:
                    case CalType.ScalarSSLT:
                        tfrType = value;
                        break;
                    default:
                        break;
                }
                // The running calibration is aborted before the base setter takes the new type, so
                // no measurement continues under the old type.
                MTCalibrator.AbortCal(false);
                base.CalType = value;
            }
        }

        /// <summary>
        /// Maps the clicked item name to a cal type and a setup topic. An exception is written to
        /// the console and swallowed; SendCommit is still set and BaseHandleSubClick still runs
        /// afterwards.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string itemName = item.Name;

            try
            {
                switch (itemName)
                {
                    case "fullOnePortCalSub":
                        MTCalibrator.PortSelection = ActiveChannel.SourcePortsBitField;
                        MTCalibrator.CalType = CalType.ReflOnlyVectorReflOnePort;
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "OnePortCalMenu";
                        break;

                    // Scalar thru needs a minimum IFBW that depends on the 10 MHz reference. With
                    // an external reference and an IFBW of 1000 Hz (< 10000), the user is told
                    // "10KHz" and the cal type becomes None. With the old-level reference and an
                    // IFBW of 5 (< 10), the message says "10Hz". Any other reference skips the
                    // check and selects ScalarSOLT.
                    case "transmissionResponseSub":     // scalar thru
                        string instWhenOldLeveling = "10KHz";
                        if (SystemControl.TenMHzRefConnection == TenMHzReference.TenMHzOldLevelRef)
                        {
                            instWhenOldLeveling = "10Hz";
                        }
                        if (SystemControl.TenMHzRefConnection == TenMHzReference.TenMHzExternalRef && CurrentApp.IFBWVal < 10000d ||
                            SystemControl.TenMHzRefConnection == TenMHzReference.TenMHzOldLevelRef && CurrentApp.IFBWVal < 10d)
                        {
                            MessageBox.Show("The IFBW must be >= " + instWhenOldLeveling + " before Scalar Thru Cal can be performed.");
                            MTCalibrator.CalType = CalType.None;
                        }
                        else
                        {
                            MTCalibrator.CalType = CalType.ScalarSOLT;
                        }
                        // The topic is set even when the IFBW check rejected the choice.
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "TransResponseMenu";
                        break;

                    // Applies the same IFBW rule as scalar thru, but first sets the port selection
                    // from the active channel's source ports and selects
                    // ScalarTransmissionVectorReflection when the check passes.
                    case "onePortResponseSub":	//scalar thru + refl 
                        MTCalibrator.PortSelection = ActiveChannel.SourcePortsBitField;

                        instWhenOldLeveling = "10KHz";
                        if (SystemControl.TenMHzRefConnection == TenMHzReference.TenMHzOldLevelRef)
                        {
                            instWhenOldLeveling = "10Hz";
                        }
                        if (SystemControl.TenMHzRefConnection == TenMHzReference.TenMHzExternalRef && CurrentApp.IFBWVal < 10000d ||
                            SystemControl.TenMHzRefConnection == TenMHzReference.TenMHzOldLevelRef && CurrentApp.IFBWVal < 10d)
                        {
                            MessageBox.Show("The IFBW must be >= " + instWhenOldLeveling + " before Scalar Thru Cal can be performed.");
                            MTCalibrator.CalType = CalType.None;
                        }
                        else
                        {
                            MTCalibrator.CalType = CalType.ScalarTransmissionVectorReflection;
                        }
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "OnePortCalMenu"; // trans + refl
                        break;

                    case "reflectionResponseSel":
                        MTCalibrator.PortSelection = ActiveChannel.SourcePortsBitField;
                        MTCalibrator.CalType = CalType.ScalarSSSOpenT;
                        MenuCollections["RFCalPerform1PortCalSetupMenu"].TopicString = "ReflResponseMenu";
                        break;

                    default:
                        break;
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

            BaseHandleSubClick(item);
        }

        /// <summary>
        /// Full 2-, 3- and 4-port items are always hidden. The two thru-based items appear only
        /// when some receiver port is not also a source: sources 0b0001 with receivers 0b0011 give
        /// 0b0010, which shows them, while receivers 0b0001 give 0 and hide them.
        /// </summary>
        protected override void SetItemsVisible()
        {
            // need to set all the items even if the visible ones don't change as some times all the menus are set not visible
            fullOnePortCalSub.ParamLabel = "Reflection Only";
            fullTwoPortCalSub.Visible = false;
            fullTwoPortCalSubSeparator.Visible = false;
            fullFourPortCalSub.Visible = false;
            fullFourPortCalSubSeparator.Visible = false;
            fullThreePortCalSub.Visible = false;
            fullThreePortCalSubSeparator.Visible = false;

            ushort sources = ActiveChannel.SourcePortsBitField;
            ushort receivers = ActiveChannel.ReceiverPortsBitField;
            bool showThru = (receivers & ~sources) != 0;
            transmissionResponseSub.Visible = showThru;
            transmissionResponseSubSeparator.Visible = showThru;
            transmissionResponseSub.ParamLabel = "Scalar Thru Only";

            onePortResponseSub.Visible = showThru;
            onePortResponseSubSeparator.Visible = showThru;
            onePortResponseSub.ParamLabel = "Reflection" + System.Environment.NewLine + "Scalar Thru";
            onePortResponseSub.SubMenuName = "RFCalPerform1PortCalSetupMenu";

        }


        /// <summary>
        /// Highlights the menu item matching a cal type. ScalarSOLT and ScalarSSLT both highlight
        /// the scalar-thru item. The remaining listed types, and any other type such as
        /// ScalarTransmissionVectorReflection, highlight nothing.
        /// </summary>
        private void SetCalType(CalType calType)
        {
            try
            {
                switch (calType)
                {
                    case CalType.FullFourPortCorrection:
                        fullFourPortCalSub.ActiveItem = true;
                        break;
                    case CalType.FullThreePortCorrection:
                        fullThreePortCalSub.ActiveItem = true;
                        break;
                    case CalType.FullTwoPortCorrection:
                        fullTwoPortCalSub.ActiveItem = true;
                        break;
                    case CalType.ReflOnlyVectorReflOnePort:
                        fullOnePortCalSub.ActiveItem = true;
                        break;

                    case CalType.ScalarSOLT:
                    case CalType.ScalarSSLT:
                        transmissionResponseSub.ActiveItem = true;
                        break;

                    case CalType.ScalarSSSOpenT:
                        reflectionResponseSel.ActiveItem = true;
                        break;

                    case CalType.OnePortDualTransConnection:
                        break;

                    case CalType.NPort1Path2PortCorrection:
                        break;

                    case CalType.ScalarTransmission:
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Visibility is set before the highlight, from the calibrator's current cal type.
        /// </summary>
        protected override void updateLocalVariables()
        {
            SetItemsVisible();
            SetCalType(MTCalibrator.CalType);
        }

        /// <summary>
        /// On subscribe, the base runs first. The previous cal method is then reassigned if needed,
        /// before updateLocalVariables reads MTCalibrator.CalType.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                MTCalibrator.AssignPrevCalMethodIfNeedTo();
                updateLocalVariables();
            }
        }
        /// <summary>
        /// Replaces the base strip's items with just these four choices, their separators and two
        /// group separators, in display order. Layout is suspended while the items change.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            rMenuStrip.SuspendLayout();
            scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            rMenuStrip.Items.Clear();
            rMenuStrip.Items.AddRange(new ToolStripItem[]{
                                                                 this.fullOnePortCalSub,
                                                                 this.fullOnePortCalSubSeparator,
                                                                 this.transmissionResponseSub,
                                                                 this.transmissionResponseSubSeparator,
                                                                 this.fullPortCalGrpSeparator,
                                                                 this.responseGrpSeparator,
                                                                 this.onePortResponseSub,
                                                                 this.onePortResponseSubSeparator,
                                                                 this.reflectionResponseSel,
                                                                 this.reflectionResponseSelSeparator});

            MenuName = "RFCalPerformCalMenuPoppy";
            this.Name = "RFCalPerformCalMenuPoppy";
            rMenuStrip.ResumeLayout(false);
            scrollablePanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
