/*
 * Builds the sweep configuration menu and keeps two radio choices, Standard and Simultaneous, in
 * step with CurrentApp.AppConfigType. The constructor relabels the designer items and hides every
 * sweep-type item, leaving the two configuration items and their separators shown. Clicks go
 * through HandleSubClick, which writes the chosen type to CurrentApp. Changes made elsewhere come
 * back through SubscribeEvents, the event handlers and updateLocalVariables, which all call
 * SetSweepConfigType to mark the matching item.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.KrakatoaMenus
{
    public partial class SweepConfigMenu : BaseMenuControl
    {
        /// <summary>
        /// Set once in the constructor and read only there, to decide which items start hidden or
        /// disabled.
        /// </summary>
        MTEnum.ValleNor m_ValleNor;
        MTEnum.SweepTypeEnum sweepType;

        /// <summary>
        /// Last configuration type read from CurrentApp or received from AppDevTypeChangeEvent.
        /// </summary>
        MTEnum.AppConfigType _appConfigType;

        public SweepConfigMenu(MTEnum.ValleNor valleNor)
        {

            // Stored before InitializeComponent, though nothing reads it until the visibility
            // checks below.
            m_ValleNor = valleNor;

            InitializeComponent();

            // These labels replace the designer's ParamLabel strings, and Environment.NewLine
            // splits most of them over two lines, e.g. "Power Sweep" above "(CW Freq)".
            linearFreqSweepSel.ParamLabel = "Frequency Sweep";
            linearFreqBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + Environment.NewLine + "(Freq-based)";
            linearIndexBasedSegmentedSweepSel.ParamLabel = "Segmented Sweep" + Environment.NewLine + "(Index-based)";
            logFreqSweepSel.ParamLabel = "Frequency Sweep" + Environment.NewLine + "(Log)";
            linearPowerSweepSel.ParamLabel = "Power Sweep" + Environment.NewLine + "(CW Freq)";
            sfPowerSweepSel.ParamLabel = "Power Sweep" + Environment.NewLine + "(Swept Freq)";

            if (m_ValleNor == MTEnum.ValleNor.PXI_ModuleInChassis)
            {
                linearFreqBasedSegmentedSweepSel.Visible = false;
                linearFreqBasedSegmentedSweepSeparator.Visible = false;
                linearIndexBasedSegmentedSweepSel.Visible = false;
                linearIndexBasedSegmentedSweepSelSeparator.Visible = false;
            }

            // Both PXI values hide the CW power sweep item and disable the swept one, so
            // sfPowerSweepSel stays disabled even though it is hidden below.
            if ((m_ValleNor == MTEnum.ValleNor.PXI_ModuleAgainstChassis) ||
                (m_ValleNor == MTEnum.ValleNor.PXI_ModuleInChassis))
            {
                linearPowerSweepSel.Visible = false;
                linearPowerSweepSelSeparator.Visible = false;
                sfPowerSweepSel.Enabled = false;
            }

			sfPowerSweepSel.Visible = false;
			sfPowerSweepSelSeparator.Visible = false;


            // Every sweep-type item and its separator is hidden here whatever m_ValleNor is.
            // freqSweepTypeGroupSeparator is not touched and stays visible.
            linearFreqSweepSel.Visible = false;
			linearFreqSweepSelSeparator.Visible = false;
			linearFreqBasedSegmentedSweepSel.Visible = false;
			linearFreqBasedSegmentedSweepSeparator.Visible = false;
			linearIndexBasedSegmentedSweepSel.Visible = false;
			linearIndexBasedSegmentedSweepSelSeparator.Visible = false;
			logFreqSweepSel.Visible = false;
			logFreqSweepSelSeparator.Visible = false;
			linearPowerSweepSel.Visible = false;
			linearPowerSweepSelSeparator.Visible = false;
			sfPowerSweepSel.Visible = false;
			sfPowerSweepSelSeparator.Visible = false;

            sequentialSweepSel.ParamLabel = "Standard" + Environment.NewLine + "Sweep";
            simultaneousSweepSel.ParamLabel = "Simultaneous" + Environment.NewLine + "Sweep";
        }

        /// <summary>
        /// Standard and StandardX both mark the Standard item, and Interleaved marks the
        /// Simultaneous item. Any other value leaves both items as they are.
        /// </summary>
        private void SetSweepConfigType(MTEnum.AppConfigType type)
        {
            switch (type)
            {
                case MTEnum.AppConfigType.Standard:
                case MTEnum.AppConfigType.StandardX:
                    sequentialSweepSel.ActiveItem = true;
                    break;

                case MTEnum.AppConfigType.Interleaved:
                    simultaneousSweepSel.ActiveItem = true;
                    break;
            }
        }

        private void SetSweepType(MTEnum.SweepTypeEnum type)
        {
			
        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Defaults to Standard, so a click on an item whose name matches neither case also
                // requests Standard.
                MTEnum.AppConfigType tempAppConfigType = MTEnum.AppConfigType.Standard;

                switch (item.Name)
                {
                    case "sequentialSweepSel":
                        sequentialSweepSel.ActiveItem = true;
                        tempAppConfigType = MTEnum.AppConfigType.Standard;
                        break;
                    case "simultaneousSweepSel":
                        tempAppConfigType = MTEnum.AppConfigType.Interleaved;
                        break;
                }

                // The value is read back right after it is set. A mismatch means the setter did
                // not apply it, and only a refused switch to Interleaved gets the start-frequency
                // message.
                CurrentApp.AppConfigType = tempAppConfigType;

                if (CurrentApp.AppConfigType != tempAppConfigType)
                    if(tempAppConfigType==AC_MiddleTierPublic.MTEnum.AppConfigType.Interleaved)
                    {
                        MessageBox.Show("The start frequency must be >= 10MHz before switching to the Simultaneous sweep mode");
                    }

            }
            catch (AC_MiddleTierPublic.VNAException.VNAArgumentException e)
            {
                // Argument errors from the setter are shown to the user, while any other exception
                // is only written to the console.
                MessageBox.Show(this, e.Message, "Not Allowed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs on success and on every caught exception, so a commit is flagged after each
                // click.
                SendCommit = true;
            }
        }

        protected override void updateLocalVariables()
        {
            MTEnum.ApplicationEnum applicationEnum = ActiveChannel.ApplicationType;

            // The two segmented items are enabled only for the FrequencyConversion application.
            // The else branch does not change logFreqSweepSel, so it keeps its earlier Enabled
            // state.
            if (applicationEnum != MTEnum.ApplicationEnum.FrequencyConversion)
            {
                linearFreqBasedSegmentedSweepSel.Enabled = false;
                linearIndexBasedSegmentedSweepSel.Enabled = false;
                logFreqSweepSel.Enabled = false;
            }
            else
            {
                linearFreqBasedSegmentedSweepSel.Enabled = true;
                linearIndexBasedSegmentedSweepSel.Enabled = true;
            }

            _appConfigType = CurrentApp.AppConfigType;

            // set radio buttons for menus
            SetSweepConfigType(_appConfigType);

            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            // The base handling runs first. Subscribing then calls updateLocalVariables so the
            // radio marks match the current state right away.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                CurrentApp.SweepTypeChangeEvent += CurrentApp_SweepTypeChangeEvent;
                CurrentApp.AppDevTypeChangeEvent += CurrentApp_ReceConfigTypeChangeEvent;
                updateLocalVariables();
            }
            else
            {
                // The same method groups are removed here, which detaches the handlers added
                // above.
                CurrentApp.SweepTypeChangeEvent -= CurrentApp_SweepTypeChangeEvent;
                CurrentApp.AppDevTypeChangeEvent -= CurrentApp_ReceConfigTypeChangeEvent;
            }
        }

        void CurrentApp_SweepTypeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
        {
            sweepType = e.ParamValue;
            SetSweepType(sweepType);
        }
               
        void CurrentApp_ReceConfigTypeChangeEvent(object sender, EventArgs e)
        {
            // The direct cast throws InvalidCastException if the event is raised with any other
            // EventArgs type.
            AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.AppConfigType> typeArgs = (AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.AppConfigType>)e;
            _appConfigType = typeArgs.ParamValue;
            SetSweepConfigType(_appConfigType);
        }   
    }
}
