/*
 * Builds the AutoCal setup menu for this instrument variant. It reads the calibrator's cal type,
 * port selection and AutoCal parameters into local state in updateLocalVariables. From that state
 * it fills the port, cal type and orientation selections and decides which items are visible. For
 * a one-port reflection cal it shows one orientation item for the selected port. For other cal
 * types it shows a single module orientation item. It also supplies the prompt and status text
 * used while the calibration runs, and it replaces the base menu strip with a shorter item list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using AC_MiddleTierPublic;

using SolriFen.MenuComponents.KrakatoaMenus;
using SolriFen.MenuComponents;
using SolriFen;
using SolriFen.TablesDialogsComponents;


using Sym = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.MenuComponents.PoppyMenus
{
    public class RFCalAutoCalMenuPoppy : RFCalAutoCalMenuKrakatoa
    {

        public RFCalAutoCalMenuPoppy()
            : base()
        {
        }

        /// <summary>
        /// Only acts for the Multical method when the AutoCal parameters do not request four ports.
        /// The active source port is then checked against AutoCal port 1. Math.Log base 2 of a
        /// single-bit source mask gives its zero-based port index: 0x4 gives index 2, which is VNA
        /// port 3.
        /// </summary>
        protected override void Verify2PSmartCalMapping(Sym.CalXConfig config)
        {
            if (this.MTCalibrator.CalMethod == Sym.CalMethod.Multical && MTCalibrator.ACParams.useAutobotNumPorts != 4)
            {
                Sym.PortNumberEnum cp = (Sym.PortNumberEnum)Math.Log((UInt16)ActiveChannel.SourcePortsBitField, 2);
                this.Verify2PSmartCalMapping(config, cp, Sym.AUTO_CAL_PORT.PORT1);
            }
        }

        /// <summary>
        /// Looks up the parameter set for the given config and maps the VNA port to defaultACPort
        /// only when it is unswitched or unmapped. An existing mapping is left alone. Any exception
        /// from the lookup or the mapping calls is absorbed, and the method returns silently.
        /// </summary>
        protected override void Verify2PSmartCalMapping(Sym.CalXConfig config, Sym.PortNumberEnum vnaPort, Sym.AUTO_CAL_PORT defaultACPort)
        {
            try
            {
                IAutoCalParams autocalParams = this.AutocalConfig[config];
                Sym.AUTO_CAL_PORT acPort = autocalParams.GetACPortMapping(vnaPort);
                if (acPort == Sym.AUTO_CAL_PORT.UNSWITCHED || acPort == Sym.AUTO_CAL_PORT.UNMAPPED)
                {
                    autocalParams.SetACPortMapping(vnaPort, defaultACPort);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a module switch request into text naming the port or port pair to switch to.
        /// Values not listed fall back to a generic phrase, so the result is never null.
        /// </summary>
        protected override string HandleModuleChangeRequest(Sym.ACEnum eACEnum)
        {
            string strPortStatus = null;

            switch (eACEnum)
            {
                case Sym.ACEnum.SWITCH_PORT1:
                    strPortStatus = "Port1";
                    break;
                case Sym.ACEnum.SWITCH_PORT2:
                    strPortStatus = "Port2";
                    break;
                case Sym.ACEnum.SWITCH_PORT3:
                    strPortStatus = "Port3";
                    break;
                case Sym.ACEnum.SWITCH_PORT4:
                    strPortStatus = "Port4";
                    break;
                case Sym.ACEnum.SWITCH_PORT_PAIR12:
                    strPortStatus = "Ports 1 & 2";
                    break;
                case Sym.ACEnum.SWITCH_PORT_PAIR13:
                    strPortStatus = "Ports 1 & 3";
                    break;
                case Sym.ACEnum.SWITCH_PORT_PAIR14:
                    strPortStatus = "Ports 1 & 4";
                    break;
                case Sym.ACEnum.SWITCH_PORT_PAIR23:
                    strPortStatus = "Ports 2 & 3";
                    break;
                case Sym.ACEnum.SWITCH_PORT_PAIR24:
                    strPortStatus = "Ports 2 & 4";
                    break;
                case Sym.ACEnum.SWITCH_PORT_PAIR34:
                    strPortStatus = "Ports 3 & 4";
                    break;
                default:
                    strPortStatus = "the next port(pair)";
                    break;
            }

            return strPortStatus;
        }

        /// <summary>
        /// The selected port comes from the single-bit PortSelection mask: 0x2 gives index 1,
        /// labelled "Port 2 Orientation". The auto sense status runs first so the orientation
        /// selection text is current before the item is shown or hidden.
        /// </summary>
        protected override void SetOrientationVisibleItems()
        {
            Sym.PortNumberEnum portSel = (Sym.PortNumberEnum)Math.Log((UInt16)this.PortSelection, 2);

            updateAutoSenseStatus();

            // For a one-port reflection cal, the orientation item appears only if the selected
            // port is marked as used.
            if (this.CalType == Sym.CalType.Reflection1Port)
            {
                this.port1Orientation.ParamLabel = "Port " + ((int)portSel + 1).ToString() + " Orientation";

                if (this.PortUsed[portSel])
                {
                    this.port1Orientation.Visible = true;
                    this.port1OrientationSeparator.Visible = true;
                }
                else
                {
                    this.port1Orientation.Visible = false;
                    this.port1OrientationSeparator.Visible = false;
                }
            }
            else
            {
                // Every other cal type shares one module orientation item, and the per-port items
                // for ports 2 to 4 are hidden.
                this.port1Orientation.ParamLabel = "Module Orientation";
                this.port1Orientation.Visible = true;
                this.port1OrientationSeparator.Visible = false;

                this.port2Orientation.Visible = false;
                this.port2OrientationSeparator.Visible = false;

                this.port3Orientation.Visible = false;
                this.port3OrientationSeparator.Visible = false;

                this.port4Orientation.Visible = false;
                this.port4OrientationSeparator.Visible = false;
            }
        }


        /// <summary>
        /// The auto-detect and both thru-type items are always hidden in this menu. Orientation
        /// visibility is then settled by SetOrientationVisibleItems.
        /// </summary>
        protected override void SetVisibleItems()
        {
            this.autoDetectFunc.Visible = false;
            this.autoDetectFuncSeparator.Visible = false;

            this.thruTypeSel.Visible = false;
            this.thruTypeSelSeparator.Visible = false;

            this.thruTypeSelB.Visible = false;
            this.thruTypeSelBSeparator.Visible = false;

            SetOrientationVisibleItems();

        }


        /// <summary>
        /// The order matters here. Cal type and port selection must be copied from the calibrator
        /// before the auto sense, cal type, thru and adapter updates read them. Visibility is set
        /// last because it depends on all of these.
        /// </summary>
        protected override void updateLocalVariables()
        {
            this.updateBaseLocalVariables();

            this.CalType = MTCalibrator.CalType;
            this.PortSelection = (Sym.CalPortBit)(this.MTCalibrator).PortSelection.Mask;

            UpdateACBoxBackwards();

            // Auto sense is allowed only for the Multical method or the FwdOrRevFullTwoPortCal
            // type. Otherwise it is cleared both locally and in the calibrator's AutoCal
            // parameters, so the two stay in step.
            if (MTCalibrator.CalMethod != Sym.CalMethod.Multical && CalType != Sym.CalType.FwdOrRevFullTwoPortCal)
            {
                UseAutoSense = false;
                MTCalibrator.ACParams.useAutoSense = false;
            }
            else
            {
                UseAutoSense = MTCalibrator.ACParams.useAutoSense;
            }


            updateCalType();
            updateThruType();
            updateAdapterPosition();
            SetVisibleItems();
        }

        /// <summary>
        /// Builds a 1-based, comma-separated list of the set bits among the low 16 bits of
        /// PortSelection. For example, mask 0x5 gives "1,3". If no bit is set, the text stays as
        /// the 1-based active source port.
        /// </summary>
        protected override void UpdatePortSelection()
        {
            uint numRfPorts = (uint)Math.Log((UInt16)ActiveChannel.SourcePortsBitField, 2);

            string selection = (numRfPorts + 1).ToString();

            int selectionCount = 0;

            for (int i = 0; i < 16; i++)
            {
                ushort portBit = (ushort)(1 << i);
                if ((this.PortSelection & (Sym.CalPortBit)portBit) != 0)
                {
                    string tempIndex = (i + 1).ToString();
                    if (selectionCount == 0)
                    {
                        selection = tempIndex;
                    }
                    else
                    {
                        selection += "," + tempIndex;
                    }
                    selectionCount++;
                }
            }

            this.calPortSelection.Selection = selection;
        }

        /// <summary>
        /// For any cal type other than one-port reflection, the adapter removal flag is first
        /// refreshed from the TrueOneTier config. When the flag is set, it overrides the cal type
        /// text. Otherwise the text follows the local CalType copy, and unlisted types show as "One
        /// Port Cal/s".
        /// </summary>
        protected override void updateCalType()
        {
            if (MTCalibrator.CalType != Sym.CalType.Reflection1Port)
            {
                MTCalibrator.ACParams.isAdapterRemoval = this.AutocalConfig[Sym.CalXConfig.TrueOneTier].IsAdapterRemovalMode;
            }

            if (MTCalibrator.ACParams.isAdapterRemoval && MTCalibrator.CalType != Sym.CalType.Reflection1Port)
            {
                this.calTypeSel.Selection = "Adapter Removal";
            }
            else
            {
                switch (this.CalType)
                {
                    case Sym.CalType.Reflection1Port:
                    case Sym.CalType.Reflection1PortReceiverLinearity:
                    case Sym.CalType.ReflectionResponse1Port:
                        this.calTypeSel.Selection = "Reflection Cal";
                        break;
                    case Sym.CalType.ReflectScalarThru:
                        this.calTypeSel.Selection = "Scalar Thru Only Cal";
                        break;
                    case Sym.CalType.AutoDetect:
                    default:
                        this.calTypeSel.Selection = "One Port Cal/s";
                        break;
                }
            }
        }


        /// <summary>
        /// Converts the zero-based port enum to a short label: index 2 gives "P3".
        /// </summary>
        protected override string GetAppropPort(Sym.PortNumberEnum p)
        {
            string option = "P" + ((int)p + 1).ToString();

            return option;

        }

        /// <summary>
        /// The port argument is not used, and port1Orientation is returned for every port.
        /// </summary>
        protected override SelectionRMenuItem GetAppropOrientationItem(Sym.PortNumberEnum p)
        {
            SelectionRMenuItem orientationItem = port1Orientation;
            // no orientation item for ports 2, 3, 4 in Module Orientation selected items.
            return orientationItem;
        }

        /// <summary>
        /// With auto sense on, the orientation is fixed to "Auto Sense" and locked. Otherwise the
        /// item is enabled and shows one of two things: for Multical, the AutoCal port mapped to
        /// the selected VNA port in the TrueOneTier config; for other methods, a direction derived
        /// from the backwards flag stored for the current port selection.
        /// </summary>
        protected override void updateOnePortAutoSense()
        {
            if (UseAutoSense)
            {
                this.port1Orientation.Selection = "Auto Sense";
                this.port1Orientation.Enabled = false;
            }
            else
            {
                bool backWards = false;
                Sym.PortNumberEnum portSel = (Sym.PortNumberEnum)Math.Log((UInt16)this.PortSelection, 2);
                IAutoCalParams autocalParams = this.AutocalConfig[Sym.CalXConfig.TrueOneTier];

                if (this.MTCalibrator.CalMethod == Sym.CalMethod.Multical)
                {
                    this.port1Orientation.Selection = GetAutoCalPortStr(autocalParams.GetACPortMapping(portSel));
                }
                else
                {
                    backWards = autocalParams.GetACBoxBackwards(this.PortSelection);
                    this.port1Orientation.Selection = GetAppropriateDirection(backWards);
                }

                this.port1Orientation.Enabled = true;
            }
        }

        /// <summary>
        /// Only the one-port reflection cal has an orientation that depends on auto sense, so other
        /// cal types leave the item untouched.
        /// </summary>
        protected override void updateAutoSenseStatus()
        {
            if (CalType == Sym.CalType.Reflection1Port)
            {
                updateOnePortAutoSense();
            }
        }

        /// <summary>
        /// Returns the same dialog name for every cal type.
        /// </summary>
        protected override string getAppropriateModifySetupDialog()
        {
            string strAppDlg = "AutoCalOnePortDlgPoppy";
            switch (this.MTCalibrator.CalType)
            {
                case Sym.CalType.Reflection1Port:
                case Sym.CalType.ReflectionResponse1Port:
                    strAppDlg = "AutoCalOnePortDlgPoppy";
                    break;
                default:
                    strAppDlg = "AutoCalOnePortDlgPoppy";
                    break;
            }
            return strAppDlg;
        }


        /// <summary>
        /// Builds the connection prompt, calling the module SmartCal for Multical and AutoCal
        /// otherwise. Only a one-port reflection cal names a port. That port comes from the active
        /// channel's source mask, not from PortSelection: source mask 0x2 gives "Port 2".
        /// </summary>
        protected override string GetAppropropriatePortForCalA()
        {

            uint numRfPorts = (uint)Math.Log((UInt16)ActiveChannel.SourcePortsBitField, 2);
            string calType = this.MTCalibrator.CalMethod == Sym.CalMethod.Multical ? "SmartCal" : "AutoCal";

            string portsMsg = string.Format("Please connect the {0} to ", calType);


            string vnaPortN = (numRfPorts + 1).ToString();
            switch (this.MTCalibrator.CalType)
            {
                case Sym.CalType.Reflection1Port:
                    {
                        portsMsg += "Port " + vnaPortN + " and click OK to proceed.";
                        break;
                    }
                default:
                    {
                        portsMsg += "the appropriate port and click OK to proceed.";
                        break;
                    }
            }
            return portsMsg;
        }



        /// <summary>
        /// After the base setup, the strip's item list is cleared and refilled with this menu's own
        /// order. Items that are not re-added, such as the port 2 to 4 orientation and thru-type
        /// items, no longer appear in the strip.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "AutoCal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.Clear();
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modifyCalSetupFunc,
            this.modifyCalSetupFuncSeparator,
            this.modifyCalSetupGroupSeparator,
            this.calPortSelection,
            this.calPortSelectionSeparator,
            this.calTypeSel,
            this.calTypeSelSeparator,
            this.adaptorPositionSel,
            this.adaptorPositionSelSeparator,
            this.moduleOrientSel,
            this.moduleOrientSelSeparator,
            this.port1Orientation,
            this.port1OrientationSeparator,
            this.calGroupSeparator,
            this.beginCalFunc,
            this.beginCalFuncSeparator,
            this.autoDetectFunc,
            this.autoDetectFuncSeparator});
            // 
            // RFCalAutoCalMenuPoppy
            // 
            this.Name = "RFCalAutoCalMenuPoppy";
            this.Title = "AutoCal Setup";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
