/*
 * Drives the one-port calibration steps for this instrument variant. It hides the base menu's
 * line-match, singleton, additional-thru and second LRX items, and adds a reflective device item.
 * That item's label names the first used port, and clicking it passes the selected port to the
 * reflective device menu. The title and visible items follow the cal type, and the Cal1PortPoppy
 * type switches to a different menu instead. Check marks on the reflective and thru items come
 * from the calibrator's per-port completion state.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

using SolriFen.MenuComponents.KrakatoaMenus;
using SolriFen.MenuComponents.Menus;
using AC_MiddleTierPublic.PostProcessing.Calibration;

using Sym = AC_MiddleTierPublic.MTEnum;
using SolriFen.Utilities;
using System.ComponentModel;


namespace SolriFen.MenuComponents.PoppyMenus
{
    public class RFCalPerform1PortCalSetupMenuPoppy : RFCalPerform1PortCalSetupMenu
    {
        #region Private Variables

        /// <summary>
        /// Created in InitializeComponent; HandleSubClick recognises it by its Name,
        /// "portNReflect".
        /// </summary>
        private SubRMenuItem portNReflect;
        private ToolStripSeparator portNReflectSeparator;

        #endregion

        #region Constructor.

        /// <summary>
        /// Hides items from the base menu that this calibration flow does not offer.
        /// </summary>
        public RFCalPerform1PortCalSetupMenuPoppy()
            : base()
        {
            this.lrxReflective2.Visible = false;

            this.additionalThrusSub.Visible = false;
            this.additionalThrusSubSeparator.Visible = false;

            this.lineMatchSub.Visible = false;
            this.lineMatchSub2Separator.Visible = false;

            this.lineMatchSub2.Visible = false;
            this.singletonSubSeparator.Visible = false;

            this.singletonSub.Visible = false;
            this.singletonSubSeparator.Visible = false;

        }
        #endregion

        #region ISubModesProvider
        /// <summary>
        /// Titles depend on the cal type, and the two-port types add "/s" when the external ports
        /// test set is on. Any type not listed falls back to "One Port Cal/s".
        /// </summary>
        protected override void UpdateMenuTitle()
        {
            switch (CalType)
            {
                case Sym.CalType.Cal4Port:
                    this.Title = "Four Port Cal";
                    break;

                case Sym.CalType.Cal3Port:
                    this.Title = "Three Port Cal";
                    break;

                case Sym.CalType.FwdOrRevFullTwoPortCal:
                case Sym.CalType.FwdAndRevFullTwoPortCal:
                case Sym.CalType.Cal2Port:
                case Sym.CalType.FwdAndRevFullTwoPortNoSwitchTerms:

                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        this.Title = "Two Port Cal/s";
                    }
                    else
                    {
                        this.Title = "Two Port Cal";
                    }

                    break;

                case Sym.CalType.Reflection1Port:
                case Sym.CalType.Reflection1PortReceiverLinearity:
                case Sym.CalType.ReflectionResponse1Port:
                    this.Title = "Reflection Only";
                    break;

                case Sym.CalType.ReflResp:
                case Sym.CalType.ReflRespAndIso:
                case Sym.CalType.ReflRespAndIsoDualTermAndNoSwitchTerms:
                    this.Title = "Refl.Response";
                    break;

                case Sym.CalType.ScalarNormalization:
                case Sym.CalType.ScalarNormalizationDualTerm:
                case Sym.CalType.ScalarNormalizationDualTermAndNoSwitchTerms:
                case Sym.CalType.ScalarThruOnly:
                    this.Title = "Scalar Thru Only";
                    break;

                case Sym.CalType.ReflectScalarThru:
                    this.Title = "Refl. Scalar Thru";
                    break;

                default:
                    this.Title = "One Port Cal/s";
                    break;
            }
        }

        /// <summary>
        /// For the reflective item, the reflective device menu is taken from MenuCollections and
        /// given the selected port's zero-based index, so mask 0x4 gives index 2. Names other than
        /// the three listed cause no action here. Exceptions are written to the console, and
        /// SendCommit is set in every case.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                switch (item.Name)
                {
                    case "portNReflect":
                            ((RFCalPerformReflectiveDeviceMenuKrakatoa)this.MenuCollections["RFCalPerformReflectiveDeviceMenu"])
                            .SetSelectedPort((Sym.PortNumberEnum)Math.Log(this.PortSelection.Mask, 2));
                        break;
                    case "cancelFunc":
                        AbortCal();
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;
                }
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

        /// <summary>
        /// Shows the selected port 1-based; for example, mask 0x8 gives "4".
        /// </summary>
        protected override void UpdatePortSelection()
        {
            int cp = (int)Math.Log(this.PortSelection.Mask, 2);
            this.portSelection.Selection = (cp + 1).ToString();
        }

        protected override void updatePortLabel()
        {
            updatePortXLabel();
        }

        /// <summary>
        /// Labels the reflective item with the first port marked as used. Setting port to Count
        /// ends the loop after that first match, so PortUsed of false, true and so on gives "Port
        /// 2" on one line and "Reflective Devices" on the next. If no port is used, the label keeps
        /// its previous text.
        /// </summary>
        protected override void SetReflectVisible()
        {
            this.portNReflect.Visible = true;
            this.portNReflectSeparator.Visible = true;
            this.lrxReflective.Visible = this.isLRX();

            for (int port = 0; port < PortUsed.Count; port++)
            {
                if (PortUsed[(Sym.PortNumberEnum)port])
                {
                    this.portNReflect.ParamLabel = "Port "
                        + (port + 1).ToString()
                        + Environment.NewLine
                        + "Reflective Devices";
                    port = PortUsed.Count;
                }
            }
        }

        /// <summary>
        /// True only for the cal methods listed in the condition. It controls whether the LRX
        /// reflective item is shown.
        /// </summary>
        private bool isLRX()
        {
            bool ret = false;
            if (CalMethod == Sym.CalMethod.NwaRefl
                || CalMethod == Sym.CalMethod.NwaResc
                || CalMethod == Sym.CalMethod.NwaRefl)
            {
                ret = true;
            }
            return ret;
        }


        /// <summary>
        /// Exceptions from the base completion are written to the event log and not passed on to
        /// the caller.
        /// </summary>
        protected override void SetCalComplete()
        {
            try
            {
                base.SetCalComplete();
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in SetCalComplete of RFCalPerformCalMenu.", ex);
            }
        }

        /// <summary>
        /// Overridden with an empty body, so the base behaviour does not run for this menu.
        /// </summary>
        protected override void SetupOneCalOnlyALRM(ILRXSubSet sub)
        {
        }

        /// <summary>
        /// Each group shows the setup item. Reflection and reflection-response types show port
        /// selection and the reflective item but not thru. Scalar thru types show thru but not port
        /// or reflective items. Refl. scalar thru shows all of them. Cal1PortPoppy changes to the
        /// "RFCalTRMenu" menu and leaves this menu's items unchanged, and other types change
        /// nothing.
        /// </summary>
        protected override void SetVisibleMeasurementSelection()
        {
            switch (this.CalType)
            {
                case Sym.CalType.Reflection1Port:
                case Sym.CalType.Reflection1PortReceiverLinearity:
                case Sym.CalType.ReflectionResponse1Port:
                    {
                        this.modifyCalSetupSub.Visible = true;
                        this.modifyCalSetupSubSeparator.Visible = true;

                        this.thruRecipSub.Visible = false;
                        this.thruRecipSubSeparator.Visible = false;



                        this.portSelection.Visible = true;
                        this.portSelectionSeparator.Visible = true;

                        this.SetReflectVisible();

                        break;
                    }
                case Sym.CalType.ScalarNormalization:
                case Sym.CalType.ScalarNormalizationDualTerm:
                case Sym.CalType.ScalarNormalizationDualTermAndNoSwitchTerms:
                case Sym.CalType.ScalarThruOnly:
                    {
                        this.modifyCalSetupSub.Visible = true;
                        this.modifyCalSetupSubSeparator.Visible = true;

                        this.thruRecipSub.Visible = true;
                        this.thruRecipSubSeparator.Visible = true;


                        this.portSelection.Visible = false;
                        this.portSelectionSeparator.Visible = false;

                        this.portNReflect.Visible = false;
                        this.portNReflectSeparator.Visible = false;


                        this.lrxReflective.Visible = false;
                        break;
                    }

                case Sym.CalType.ReflectScalarThru:
                    {
                        this.modifyCalSetupSub.Visible = true;
                        this.modifyCalSetupSubSeparator.Visible = true;

                        this.thruRecipSub.Visible = true;
                        this.thruRecipSubSeparator.Visible = true;

                        this.portSelection.Visible = true;
                        this.portSelectionSeparator.Visible = true;

                        this.SetReflectVisible();


                        break;
                    }
                case Sym.CalType.ReflResp:
                case Sym.CalType.ReflRespAndIso:
                case Sym.CalType.ReflRespAndIsoDualTermAndNoSwitchTerms:
                    {
                        this.modifyCalSetupSub.Visible = true;
                        this.modifyCalSetupSubSeparator.Visible = true;

                        this.thruRecipSub.Visible = false;
                        this.thruRecipSubSeparator.Visible = false;

                        this.portSelection.Visible = true;
                        this.portSelectionSeparator.Visible = true;

                        this.SetReflectVisible();
                        break;
                    }
                case Sym.CalType.Cal1PortPoppy:
                    {
                        this.changeMenu("RFCalTRMenu", false);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// The reflective check mark reflects whether the calibrator reports reflection
        /// measurements complete for the selected ports. The thru check mark is updated only while
        /// the thru item is visible.
        /// </summary>
        protected override void SetMeasureComplete()
        {
            this.portNReflect.ShowChecked =
                this.MTCalibrator.CheckIfReflectionMeasurementCompletePerPort(this.PortSelection);

            if (this.thruRecipSub.Visible)
            {
                this.thruRecipSub.ShowChecked = this.ShowThruRecipChecked();
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();

            this.portNReflect = new SubRMenuItem();
            this.portNReflectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();

            //
            // rMenuStrip
            //
            this.rMenuStrip.Items.Clear();
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.modifyCalSetupSub,
                    this.modifyCalSetupSubSeparator,
                    this.modfySetupGrpSeparator,
                    this.portSelection,
                    this.portSelectionSeparator,
                    this.portNReflect,
                    this.portNReflectSeparator,
                    this.lrxReflective,
                    this.lrxReflective2,
                    this.thruRecipSub,
                    this.lineMatchSub,
                    this.thruRecipSubSeparator,
                    this.lineMatchSub2,
                    this.lineMatchSub2Separator,
                    this.singletonSub,
                    this.singletonSubSeparator,
                    this.additionalThrusSub,
                    this.additionalThrusSubSeparator,
                    this.doneFunc,
                    this.doneFuncSeparator,
                    this.cancelFunc,
                    this.cancelFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(181, 1062);

            // 
            // portNReflect
            // 
            this.portNReflect.ActiveItem = false;
            this.portNReflect.AutoSize = false;
            this.portNReflect.HasAssociatedTable = false;
            this.portNReflect.Name = "portNReflect";
            this.portNReflect.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.portNReflect.ParamLabel = "Reflective Device PN";
            this.portNReflect.RadioGroupName = null;
            this.portNReflect.RadioSelected = false;
            this.portNReflect.Rollover = false;
            this.portNReflect.ShowChecked = false;
            this.portNReflect.ShowHasSubMenu = true;
            this.portNReflect.ShowRadio = true;
            this.portNReflect.Size = new System.Drawing.Size(198, 58);
            this.portNReflect.SubMenuName = "RFCalPerformReflectiveDeviceMenu";
            this.portNReflect.TableName = null;
            this.portNReflect.Text = "Reflective Device PN";
            this.portNReflect.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // portNReflectSeparator
            // 
            this.portNReflectSeparator.Name = "portNReflectSeparator";
            this.portNReflectSeparator.Size = new System.Drawing.Size(179, 6);


            this.MenuName = "RFCalPerform1PortCalMenuPoppy";
            this.Name = "RFCalPerform1PortCalSetupMenuPoppy";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion



    }
}
