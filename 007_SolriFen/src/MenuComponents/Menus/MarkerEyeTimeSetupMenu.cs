/*
 * Shows a scrolling menu of ON/OFF toggles that choose which eye-diagram timing statistics the
 * active trace displays: width, rise time, fall time, peak-to-peak jitter, RMS jitter and duty
 * cycle distortion. One set of six toggles serves NRZ signaling, and three labelled sets serve the
 * three PAM4 eyes. Only the set that matches the trace's signaling format stays visible. A click
 * writes the toggle's state into the active trace's eye statistics, and the model's change events
 * flow back into the toggles, through the Is... properties for NRZ or through a local per-eye
 * status list for PAM4. SubscribeEvents(true) wires those events, refreshes local state and sets
 * visibility, SubscribeEvents(false) removes the same handlers, and if the eye diagram is switched
 * off the menu hands control to "MarkerMenu".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using static SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Every toggle here uses ToggleValue Selection2 for ON and Selection1 for OFF. The three PAM4
    /// groups are told apart only by TableName: the designer gives "Eye0", "Eye1" and "Eye2" to the
    /// controls named pam4Eye1, pam4Eye2 and pam4Eye3, so table names run one lower than the
    /// control numbers.
    /// </summary>
    public class MarkerEyeTimeSetupMenu : BaseMenuControl
    {

        #region Private data

        /// <summary>
        /// NRZ toggle and separator pairs. None of their Names contain "pam4", so SetMenuItems
        /// shows them whenever the signaling format is not PAM4.
        /// </summary>
        private ToggleRMenuItem eyeWidthTO;
        /// <summary>
        /// Each separator follows its toggle in the strip and is shown or hidden with it, because
        /// visibility is decided per item by Name.
        /// </summary>
        private ToolStripSeparator eyeWidthTOSeparator;
        private ToggleRMenuItem eyeRiseTimeTO;
        private ToolStripSeparator eyeRiseTimeTOSeparator;
        private ToggleRMenuItem eyeFallTimeTO;
        private ToolStripSeparator eyeFallTimeTOSeparator;
        private ToggleRMenuItem eyePPJitterTO;
        private ToolStripSeparator eyePPJitterTOSeparator;
        private ToggleRMenuItem eyeRMSJitterTO;
        private ToolStripSeparator eyeRMSJitterTOSeparator;
        private ToggleRMenuItem eyeDutyCyclDistTO;
        private ToolStripSeparator eyeDutyCyclDistTOSeparator;

        #region PAM 4 Control Items Declaration 

        /// <summary>
        /// Heading label for the first PAM4 eye. Its Name contains "pam4", so it is shown and
        /// hidden together with the PAM4 toggles rather than with the NRZ set.
        /// </summary>
        private ToolStripLabel pam4Eye1Statistics;
        private ToolStripSeparator pam4Eye1StatisticsSeparator;
        /// <summary>
        /// The eye 1 toggles carry TableName "Eye0", which the click and change handlers turn into
        /// index 0 of both the model list and the local status list.
        /// </summary>
        private ToggleRMenuItem pam4Eye1WidthTO;
        private ToolStripSeparator pam4Eye1WidthTOSeparator;
        private ToggleRMenuItem pam4Eye1RiseTimeTO;
        private ToolStripSeparator pam4Eye1RiseTimeTOSeparator;
        private ToggleRMenuItem pam4Eye1FallTimeTO;
        private ToolStripSeparator pam4Eye1FallTimeTOSeparator;
        private ToggleRMenuItem pam4Eye1PPJitterTO;
        private ToolStripSeparator pam4Eye1PPJitterTOSeparator;
        private ToggleRMenuItem pam4Eye1RMSJitterTO;
        private ToolStripSeparator pam4Eye1RMSJitterTOSeparator;
        private ToggleRMenuItem pam4Eye1DutyCyclDistTO;
        private ToolStripSeparator pam4Eye1DutyCyclDistTOSeparator;

        /// <summary>
        /// Second PAM4 eye group, routed by TableName "Eye1" to list index 1.
        /// </summary>
        private ToolStripLabel pam4Eye2Statistics;
        private ToolStripSeparator pam4Eye2StatisticsSeparator;
        private ToggleRMenuItem pam4Eye2WidthTO;
        private ToolStripSeparator pam4Eye2WidthTOSeparator;
        private ToggleRMenuItem pam4Eye2RiseTimeTO;
        private ToolStripSeparator pam4Eye2RiseTimeTOSeparator;
        private ToggleRMenuItem pam4Eye2FallTimeTO;
        private ToolStripSeparator pam4Eye2FallTimeTOSeparator;
        private ToggleRMenuItem pam4Eye2PPJitterTO;
        private ToolStripSeparator pam4Eye2PPJitterTOSeparator;
        private ToggleRMenuItem pam4Eye2RMSJitterTO;
        private ToolStripSeparator pam4Eye2RMSJitterTOSeparator;
        private ToggleRMenuItem pam4Eye2DutyCyclDistTO;
        private ToolStripSeparator pam4Eye2DutyCyclDistTOSeparator;
        /// <summary>
        /// Third PAM4 eye group, routed by TableName "Eye2" to list index 2.
        /// </summary>
        private ToolStripLabel pam4Eye3Statistics;
        private ToolStripSeparator pam4Eye3StatisticsSeparator;
        private ToggleRMenuItem pam4Eye3WidthTO;
        private ToolStripSeparator pam4Eye3WidthTOSeparator;
        private ToggleRMenuItem pam4Eye3RiseTimeTO;
        private ToolStripSeparator pam4Eye3RiseTimeTOSeparator;
        private ToggleRMenuItem pam4Eye3FallTimeTO;
        private ToolStripSeparator pam4Eye3FallTimeTOSeparator;
        private ToggleRMenuItem pam4Eye3PPJitterTO;
        private ToolStripSeparator pam4Eye3PPJitterTOSeparator;
        private ToggleRMenuItem pam4Eye3RMSJitterTO;
        private ToolStripSeparator pam4Eye3RMSJitterTOSeparator;
        private ToggleRMenuItem pam4Eye3DutyCyclDistTO;
        private ToolStripSeparator pam4Eye3DutyCyclDistTOSeparator;

        #endregion PAM4 Control Items Declaration 

        #endregion Private data

        #region Construction, Initialization, and Disposal

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the rest. components is initialised to null, so the guard skips it unless
        /// something assigns it.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the whole menu in one layout pass. It creates every item, suspends layout on the
        /// strip, the panel and the control, and fills the strip in display order: six NRZ pairs,
        /// then for each PAM4 eye a label, its separator and six toggle pairs. It then configures
        /// each item and resumes layout. Every toggle starts at Selection2, so all of them show ON
        /// until updateLocalVariables copies the real flags. Name strings decide visibility in
        /// SetMenuItems, and TableName routes PAM4 clicks. The three PAM4 groups share one click
        /// handler per statistic.
        /// </summary>
        private void InitializeComponent()
        {
            // Miscellaneous Time params
            this.eyeWidthTO = new ToggleRMenuItem();
            this.eyeWidthTOSeparator = new ToolStripSeparator();
            this.eyeRiseTimeTO = new ToggleRMenuItem();
            this.eyeRiseTimeTOSeparator = new ToolStripSeparator();
            this.eyeFallTimeTO = new ToggleRMenuItem();
            this.eyeFallTimeTOSeparator = new ToolStripSeparator();
            this.eyePPJitterTO = new ToggleRMenuItem();
            this.eyePPJitterTOSeparator = new ToolStripSeparator();
            this.eyeRMSJitterTO = new ToggleRMenuItem();
            this.eyeRMSJitterTOSeparator = new ToolStripSeparator();
            this.eyeDutyCyclDistTO = new ToggleRMenuItem();
            this.eyeDutyCyclDistTOSeparator = new ToolStripSeparator();

            this.pam4Eye1Statistics = new ToolStripLabel { Text = @"----Eye1----" };
            this.pam4Eye1StatisticsSeparator = new ToolStripSeparator();
            this.pam4Eye1WidthTO = new ToggleRMenuItem();
            this.pam4Eye1WidthTOSeparator = new ToolStripSeparator();
            this.pam4Eye1RiseTimeTO = new ToggleRMenuItem();
            this.pam4Eye1RiseTimeTOSeparator = new ToolStripSeparator();
            this.pam4Eye1FallTimeTO = new ToggleRMenuItem();
            this.pam4Eye1FallTimeTOSeparator = new ToolStripSeparator();
            this.pam4Eye1PPJitterTO = new ToggleRMenuItem();
            this.pam4Eye1PPJitterTOSeparator = new ToolStripSeparator();
            this.pam4Eye1RMSJitterTO = new ToggleRMenuItem();
            this.pam4Eye1RMSJitterTOSeparator = new ToolStripSeparator();
            this.pam4Eye1DutyCyclDistTO = new ToggleRMenuItem();
            this.pam4Eye1DutyCyclDistTOSeparator = new ToolStripSeparator();

            this.pam4Eye2Statistics = new ToolStripLabel { Text = @"----Eye2----" };
            this.pam4Eye2StatisticsSeparator = new ToolStripSeparator();
            this.pam4Eye2WidthTO = new ToggleRMenuItem();
            this.pam4Eye2WidthTOSeparator = new ToolStripSeparator();
            this.pam4Eye2RiseTimeTO = new ToggleRMenuItem();
            this.pam4Eye2RiseTimeTOSeparator = new ToolStripSeparator();
            this.pam4Eye2FallTimeTO = new ToggleRMenuItem();
            this.pam4Eye2FallTimeTOSeparator = new ToolStripSeparator();
            this.pam4Eye2PPJitterTO = new ToggleRMenuItem();
            this.pam4Eye2PPJitterTOSeparator = new ToolStripSeparator();
            this.pam4Eye2RMSJitterTO = new ToggleRMenuItem();
            this.pam4Eye2RMSJitterTOSeparator = new ToolStripSeparator();
            this.pam4Eye2DutyCyclDistTO = new ToggleRMenuItem();
            this.pam4Eye2DutyCyclDistTOSeparator = new ToolStripSeparator();

            this.pam4Eye3Statistics = new ToolStripLabel { Text = @"----Eye3----" };
            this.pam4Eye3StatisticsSeparator = new ToolStripSeparator();
            this.pam4Eye3WidthTO = new ToggleRMenuItem();
            this.pam4Eye3WidthTOSeparator = new ToolStripSeparator();
            this.pam4Eye3RiseTimeTO = new ToggleRMenuItem();
            this.pam4Eye3RiseTimeTOSeparator = new ToolStripSeparator();
            this.pam4Eye3FallTimeTO = new ToggleRMenuItem();
            this.pam4Eye3FallTimeTOSeparator = new ToolStripSeparator();
            this.pam4Eye3PPJitterTO = new ToggleRMenuItem();
            this.pam4Eye3PPJitterTOSeparator = new ToolStripSeparator();
            this.pam4Eye3RMSJitterTO = new ToggleRMenuItem();
            this.pam4Eye3RMSJitterTOSeparator = new ToolStripSeparator();
            this.pam4Eye3DutyCyclDistTO = new ToggleRMenuItem();
            this.pam4Eye3DutyCyclDistTOSeparator = new ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Time Setup";
            this.menuTitleStrip.Size = new Size( 198, 41 );
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.eyeWidthTO,
            this.eyeWidthTOSeparator,

            this.eyeRiseTimeTO,
            this.eyeRiseTimeTOSeparator,

            this.eyeFallTimeTO,
            this.eyeFallTimeTOSeparator,

            this.eyePPJitterTO,
            this.eyePPJitterTOSeparator,

            this.eyeRMSJitterTO,
            this.eyeRMSJitterTOSeparator,

            this.eyeDutyCyclDistTO,
            this.eyeDutyCyclDistTOSeparator,

            this.pam4Eye1Statistics,
            this.pam4Eye1StatisticsSeparator,
            this.pam4Eye1WidthTO,
            this.pam4Eye1WidthTOSeparator,
            this.pam4Eye1RiseTimeTO,
            this.pam4Eye1RiseTimeTOSeparator,
            this.pam4Eye1FallTimeTO,
            this.pam4Eye1FallTimeTOSeparator,
            this.pam4Eye1PPJitterTO,
            this.pam4Eye1PPJitterTOSeparator,
            this.pam4Eye1RMSJitterTO,
            this.pam4Eye1RMSJitterTOSeparator,
            this.pam4Eye1DutyCyclDistTO,
            this.pam4Eye1DutyCyclDistTOSeparator,

            this.pam4Eye2Statistics,
            this.pam4Eye2StatisticsSeparator,
            this.pam4Eye2WidthTO,
            this.pam4Eye2WidthTOSeparator,
            this.pam4Eye2RiseTimeTO,
            this.pam4Eye2RiseTimeTOSeparator,
            this.pam4Eye2FallTimeTO,
            this.pam4Eye2FallTimeTOSeparator,
            this.pam4Eye2PPJitterTO,
            this.pam4Eye2PPJitterTOSeparator,
            this.pam4Eye2RMSJitterTO,
            this.pam4Eye2RMSJitterTOSeparator,
            this.pam4Eye2DutyCyclDistTO,
            this.pam4Eye2DutyCyclDistTOSeparator,

            this.pam4Eye3Statistics,
            this.pam4Eye3StatisticsSeparator,
            this.pam4Eye3WidthTO,
            this.pam4Eye3WidthTOSeparator,
            this.pam4Eye3RiseTimeTO,
            this.pam4Eye3RiseTimeTOSeparator,
            this.pam4Eye3FallTimeTO,
            this.pam4Eye3FallTimeTOSeparator,
            this.pam4Eye3PPJitterTO,
            this.pam4Eye3PPJitterTOSeparator,
            this.pam4Eye3RMSJitterTO,
            this.pam4Eye3RMSJitterTOSeparator,
            this.pam4Eye3DutyCyclDistTO,
            this.pam4Eye3DutyCyclDistTOSeparator});

            this.rMenuStrip.Size = new Size( 181, 679 );
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new Size( 198, 32 );
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new Size( 198, 562 );
            // 
            // eyeWidthTO
            // 
            this.eyeWidthTO.ActiveItem = false;
            this.eyeWidthTO.AutoSize = false;
            this.eyeWidthTO.HasAssociatedTable = false;
            this.eyeWidthTO.Name = "eyeWidthTO";
            this.eyeWidthTO.Overflow = ToolStripItemOverflow.Never;
            this.eyeWidthTO.ParamLabel = "Width";
            this.eyeWidthTO.RadioGroupName = null;
            this.eyeWidthTO.RadioSelected = false;
            this.eyeWidthTO.Rollover = false;
            this.eyeWidthTO.ShowChecked = false;
            this.eyeWidthTO.ShowHasSubMenu = false;
            this.eyeWidthTO.ShowRadio = true;
            this.eyeWidthTO.Size = new Size( 198, 58 );
            this.eyeWidthTO.SubMenuName = null;
            this.eyeWidthTO.TableName = null;
            this.eyeWidthTO.Text = "Width";
            this.eyeWidthTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.eyeWidthTO.ToggleSel1 = "OFF";
            this.eyeWidthTO.ToggleSel2 = "ON";
            this.eyeWidthTO.ToggleType = ToggleType.OnOff;
            this.eyeWidthTO.ToggleValue = ToggleSel.Selection2;
            this.eyeWidthTO.Click += new EventHandler( eyeWidthTO_Click );
            // 
            // eyeWidthTOSeparator
            // 
            this.eyeWidthTOSeparator.Name = "eyeWidthTOSeparator";
            this.eyeWidthTOSeparator.Size = new Size( 179, 6 );
            // 
            // eyeRiseTimeTO
            // 
            this.eyeRiseTimeTO.ActiveItem = false;
            this.eyeRiseTimeTO.AutoSize = false;
            this.eyeRiseTimeTO.HasAssociatedTable = false;
            this.eyeRiseTimeTO.Name = "eyeRiseTimeTO";
            this.eyeRiseTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.eyeRiseTimeTO.ParamLabel = "Rise Time";
            this.eyeRiseTimeTO.RadioGroupName = null;
            this.eyeRiseTimeTO.RadioSelected = false;
            this.eyeRiseTimeTO.Rollover = false;
            this.eyeRiseTimeTO.ShowChecked = false;
            this.eyeRiseTimeTO.ShowHasSubMenu = false;
            this.eyeRiseTimeTO.ShowRadio = true;
            this.eyeRiseTimeTO.Size = new Size( 198, 58 );
            this.eyeRiseTimeTO.SubMenuName = null;
            this.eyeRiseTimeTO.TableName = null;
            this.eyeRiseTimeTO.Text = "Rise Time";
            this.eyeRiseTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.eyeRiseTimeTO.ToggleSel1 = "OFF";
            this.eyeRiseTimeTO.ToggleSel2 = "ON";
            this.eyeRiseTimeTO.ToggleType = ToggleType.OnOff;
            this.eyeRiseTimeTO.ToggleValue = ToggleSel.Selection2;
            this.eyeRiseTimeTO.Click += new EventHandler( eyeRiseTimeTO_Click );
            // 
            // eyeRiseTimeTOSeparator
            // 
            this.eyeRiseTimeTOSeparator.Name = "eyeRiseTimeTOSeparator";
            this.eyeRiseTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // eyeFallTimeTO
            // 
            this.eyeFallTimeTO.ActiveItem = false;
            this.eyeFallTimeTO.AutoSize = false;
            this.eyeFallTimeTO.HasAssociatedTable = false;
            this.eyeFallTimeTO.Name = "eyeFallTimeTO";
            this.eyeFallTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.eyeFallTimeTO.ParamLabel = "Fall Time";
            this.eyeFallTimeTO.RadioGroupName = null;
            this.eyeFallTimeTO.RadioSelected = false;
            this.eyeFallTimeTO.Rollover = false;
            this.eyeFallTimeTO.ShowChecked = false;
            this.eyeFallTimeTO.ShowHasSubMenu = false;
            this.eyeFallTimeTO.ShowRadio = true;
            this.eyeFallTimeTO.Size = new Size( 198, 58 );
            this.eyeFallTimeTO.SubMenuName = null;
            this.eyeFallTimeTO.TableName = null;
            this.eyeFallTimeTO.Text = "Fall Time";
            this.eyeFallTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.eyeFallTimeTO.ToggleSel1 = "OFF";
            this.eyeFallTimeTO.ToggleSel2 = "ON";
            this.eyeFallTimeTO.ToggleType = ToggleType.OnOff;
            this.eyeFallTimeTO.ToggleValue = ToggleSel.Selection2;
            this.eyeFallTimeTO.Click += new EventHandler( eyeFallTimeTO_Click );
            // 
            // eyeFallTimeTOSeparator
            // 
            this.eyeFallTimeTOSeparator.Name = "eyeFallTimeTOSeparator";
            this.eyeFallTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // eyePPJitterTO
            // 
            this.eyePPJitterTO.ActiveItem = false;
            this.eyePPJitterTO.AutoSize = false;
            this.eyePPJitterTO.HasAssociatedTable = false;
            this.eyePPJitterTO.Name = "eyePPJitterTO";
            this.eyePPJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.eyePPJitterTO.ParamLabel = "Pk - Pk Jitter";
            this.eyePPJitterTO.RadioGroupName = null;
            this.eyePPJitterTO.RadioSelected = false;
            this.eyePPJitterTO.Rollover = false;
            this.eyePPJitterTO.ShowChecked = false;
            this.eyePPJitterTO.ShowHasSubMenu = false;
            this.eyePPJitterTO.ShowRadio = true;
            this.eyePPJitterTO.Size = new Size( 198, 58 );
            this.eyePPJitterTO.SubMenuName = null;
            this.eyePPJitterTO.TableName = null;
            this.eyePPJitterTO.Text = "Pk - Pk Jitter";
            this.eyePPJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.eyePPJitterTO.ToggleSel1 = "OFF";
            this.eyePPJitterTO.ToggleSel2 = "ON";
            this.eyePPJitterTO.ToggleType = ToggleType.OnOff;
            this.eyePPJitterTO.ToggleValue = ToggleSel.Selection2;
            this.eyePPJitterTO.Click += new EventHandler( eyePPJitterTO_Click );
            // 
            // eyePPJitterTOSeparator
            // 
            this.eyePPJitterTOSeparator.Name = "eyePPJitterTOSeparator";
            this.eyePPJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // eyeRMSJitterTO
            // 
            this.eyeRMSJitterTO.ActiveItem = false;
            this.eyeRMSJitterTO.AutoSize = false;
            this.eyeRMSJitterTO.HasAssociatedTable = false;
            this.eyeRMSJitterTO.Name = "eyeRMSJitterTO";
            this.eyeRMSJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.eyeRMSJitterTO.ParamLabel = "RMS Jitter";
            this.eyeRMSJitterTO.RadioGroupName = null;
            this.eyeRMSJitterTO.RadioSelected = false;
            this.eyeRMSJitterTO.Rollover = false;
            this.eyeRMSJitterTO.ShowChecked = false;
            this.eyeRMSJitterTO.ShowHasSubMenu = false;
            this.eyeRMSJitterTO.ShowRadio = true;
            this.eyeRMSJitterTO.Size = new Size( 198, 58 );
            this.eyeRMSJitterTO.SubMenuName = null;
            this.eyeRMSJitterTO.TableName = null;
            this.eyeRMSJitterTO.Text = "RMS Jitter";
            this.eyeRMSJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.eyeRMSJitterTO.ToggleSel1 = "OFF";
            this.eyeRMSJitterTO.ToggleSel2 = "ON";
            this.eyeRMSJitterTO.ToggleType = ToggleType.OnOff;
            this.eyeRMSJitterTO.ToggleValue = ToggleSel.Selection2;
            this.eyeRMSJitterTO.Click += new EventHandler( eyeRMSJitterTO_Click );
            // 
            // eyeRMSJitterTOSeparator
            // 
            this.eyeRMSJitterTOSeparator.Name = "eyeRMSJitterTOSeparator";
            this.eyeRMSJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // eyeDutyCyclDistTO
            // 
            this.eyeDutyCyclDistTO.ActiveItem = false;
            this.eyeDutyCyclDistTO.AutoSize = false;
            this.eyeDutyCyclDistTO.HasAssociatedTable = false;
            this.eyeDutyCyclDistTO.Name = "eyeDutyCyclDistTO";
            this.eyeDutyCyclDistTO.Overflow = ToolStripItemOverflow.Never;
            this.eyeDutyCyclDistTO.ParamLabel = "Duty Cycle Distortion";
            this.eyeDutyCyclDistTO.RadioGroupName = null;
            this.eyeDutyCyclDistTO.RadioSelected = false;
            this.eyeDutyCyclDistTO.Rollover = false;
            this.eyeDutyCyclDistTO.ShowChecked = false;
            this.eyeDutyCyclDistTO.ShowHasSubMenu = false;
            this.eyeDutyCyclDistTO.ShowRadio = true;
            this.eyeDutyCyclDistTO.Size = new Size( 198, 58 );
            this.eyeDutyCyclDistTO.SubMenuName = null;
            this.eyeDutyCyclDistTO.TableName = null;
            this.eyeDutyCyclDistTO.Text = "Duty Cycle Distortion";
            this.eyeDutyCyclDistTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.eyeDutyCyclDistTO.ToggleSel1 = "OFF";
            this.eyeDutyCyclDistTO.ToggleSel2 = "ON";
            this.eyeDutyCyclDistTO.ToggleType = ToggleType.OnOff;
            this.eyeDutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
            this.eyeDutyCyclDistTO.Click += new EventHandler( eyeDutyCyclDistTO_Click );
            // 
            // eyeDutyCyclDistTOSeparator
            // 
            this.eyeDutyCyclDistTOSeparator.Name = "eyeDutyCyclDistTOSeparator";
            this.eyeDutyCyclDistTOSeparator.Size = new Size( 179, 6 );

            #region PAM4 Eye Parameters

            #region PAM 4 Eye 1

            // 
            // pam4Eye1Statistics
            // 
            this.pam4Eye1Statistics.BackColor = SystemColors.GrayText;
            this.pam4Eye1Statistics.ForeColor = Color.Blue;
            this.pam4Eye1Statistics.Name = @"pam4Eye1StatisticsLabel";
            // 
            // pam4Eye1StatisticsSeparator
            // 
            this.pam4Eye1StatisticsSeparator.Name = @"pam4Eye1StatisticsSeparator";
            this.pam4Eye1StatisticsSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye1WidthTO
            // 
            this.pam4Eye1WidthTO.ActiveItem = false;
            this.pam4Eye1WidthTO.AutoSize = false;
            this.pam4Eye1WidthTO.HasAssociatedTable = false;
            this.pam4Eye1WidthTO.Name = @"pam4Eye1WidthTO";
            this.pam4Eye1WidthTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye1WidthTO.ParamLabel = "Width";
            this.pam4Eye1WidthTO.RadioGroupName = null;
            this.pam4Eye1WidthTO.RadioSelected = false;
            this.pam4Eye1WidthTO.Rollover = false;
            this.pam4Eye1WidthTO.ShowChecked = false;
            this.pam4Eye1WidthTO.ShowHasSubMenu = false;
            this.pam4Eye1WidthTO.ShowRadio = true;
            this.pam4Eye1WidthTO.Size = new Size( 198, 58 );
            this.pam4Eye1WidthTO.SubMenuName = null;
            this.pam4Eye1WidthTO.TableName = "Eye0";
            this.pam4Eye1WidthTO.Text = "Width";
            this.pam4Eye1WidthTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye1WidthTO.ToggleSel1 = "OFF";
            this.pam4Eye1WidthTO.ToggleSel2 = "ON";
            this.pam4Eye1WidthTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye1WidthTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye1WidthTO.Click += new EventHandler( pam4EyeWidthTO_Click );
            // 
            // pam4Eye1WidthTOSeparator
            // 
            this.pam4Eye1WidthTOSeparator.Name = @"pam4Eye1WidthTOSeparator";
            this.pam4Eye1WidthTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye1RiseTimeTO
            // 
            this.pam4Eye1RiseTimeTO.ActiveItem = false;
            this.pam4Eye1RiseTimeTO.AutoSize = false;
            this.pam4Eye1RiseTimeTO.HasAssociatedTable = false;
            this.pam4Eye1RiseTimeTO.Name = @"pam4Eye1RiseTimeTO";
            this.pam4Eye1RiseTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye1RiseTimeTO.ParamLabel = "Rise Time";
            this.pam4Eye1RiseTimeTO.RadioGroupName = null;
            this.pam4Eye1RiseTimeTO.RadioSelected = false;
            this.pam4Eye1RiseTimeTO.Rollover = false;
            this.pam4Eye1RiseTimeTO.ShowChecked = false;
            this.pam4Eye1RiseTimeTO.ShowHasSubMenu = false;
            this.pam4Eye1RiseTimeTO.ShowRadio = true;
            this.pam4Eye1RiseTimeTO.Size = new Size( 198, 58 );
            this.pam4Eye1RiseTimeTO.SubMenuName = null;
            this.pam4Eye1RiseTimeTO.TableName = "Eye0";
            this.pam4Eye1RiseTimeTO.Text = "Rise Time";
            this.pam4Eye1RiseTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye1RiseTimeTO.ToggleSel1 = "OFF";
            this.pam4Eye1RiseTimeTO.ToggleSel2 = "ON";
            this.pam4Eye1RiseTimeTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye1RiseTimeTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye1RiseTimeTO.Click += new EventHandler( pam4EyeRiseTimeTO_Click );
            // 
            // pam4Eye1RiseTimeTOSeparator
            // 
            this.pam4Eye1RiseTimeTOSeparator.Name = @"pam4Eye1RiseTimeTOSeparator";
            this.pam4Eye1RiseTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye1FallTimeTO
            // 
            this.pam4Eye1FallTimeTO.ActiveItem = false;
            this.pam4Eye1FallTimeTO.AutoSize = false;
            this.pam4Eye1FallTimeTO.HasAssociatedTable = false;
            this.pam4Eye1FallTimeTO.Name = @"pam4Eye1FallTimeTO";
            this.pam4Eye1FallTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye1FallTimeTO.ParamLabel = "Fall Time";
            this.pam4Eye1FallTimeTO.RadioGroupName = null;
            this.pam4Eye1FallTimeTO.RadioSelected = false;
            this.pam4Eye1FallTimeTO.Rollover = false;
            this.pam4Eye1FallTimeTO.ShowChecked = false;
            this.pam4Eye1FallTimeTO.ShowHasSubMenu = false;
            this.pam4Eye1FallTimeTO.ShowRadio = true;
            this.pam4Eye1FallTimeTO.Size = new Size( 198, 58 );
            this.pam4Eye1FallTimeTO.SubMenuName = null;
            this.pam4Eye1FallTimeTO.TableName = "Eye0";
            this.pam4Eye1FallTimeTO.Text = "Fall Time";
            this.pam4Eye1FallTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye1FallTimeTO.ToggleSel1 = "OFF";
            this.pam4Eye1FallTimeTO.ToggleSel2 = "ON";
            this.pam4Eye1FallTimeTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye1FallTimeTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye1FallTimeTO.Click += new EventHandler( pam4EyeFallTimeTO_Click );
            // 
            // pam4Eye1FallTimeTOSeparator
            // 
            this.pam4Eye1FallTimeTOSeparator.Name = @"pam4Eye1FallTimeTOSeparator";
            this.pam4Eye1FallTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye1PPJitterTO
            // 
            this.pam4Eye1PPJitterTO.ActiveItem = false;
            this.pam4Eye1PPJitterTO.AutoSize = false;
            this.pam4Eye1PPJitterTO.HasAssociatedTable = false;
            this.pam4Eye1PPJitterTO.Name = @"pam4Eye1PPJitterTO";
            this.pam4Eye1PPJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye1PPJitterTO.ParamLabel = "Pk - Pk Jitter";
            this.pam4Eye1PPJitterTO.RadioGroupName = null;
            this.pam4Eye1PPJitterTO.RadioSelected = false;
            this.pam4Eye1PPJitterTO.Rollover = false;
            this.pam4Eye1PPJitterTO.ShowChecked = false;
            this.pam4Eye1PPJitterTO.ShowHasSubMenu = false;
            this.pam4Eye1PPJitterTO.ShowRadio = true;
            this.pam4Eye1PPJitterTO.Size = new Size( 198, 58 );
            this.pam4Eye1PPJitterTO.SubMenuName = null;
            this.pam4Eye1PPJitterTO.TableName = "Eye0";
            this.pam4Eye1PPJitterTO.Text = "Pk - Pk Jitter";
            this.pam4Eye1PPJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye1PPJitterTO.ToggleSel1 = "OFF";
            this.pam4Eye1PPJitterTO.ToggleSel2 = "ON";
            this.pam4Eye1PPJitterTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye1PPJitterTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye1PPJitterTO.Click += new EventHandler( pam4EyePPJitterTO_Click );
            // 
            // pam4Eye1PPJitterTOSeparator
            // 
            this.pam4Eye1PPJitterTOSeparator.Name = @"pam4Eye1PPJitterTOSeparator";
            this.pam4Eye1PPJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye1RMSJitterTO
            // 
            this.pam4Eye1RMSJitterTO.ActiveItem = false;
            this.pam4Eye1RMSJitterTO.AutoSize = false;
            this.pam4Eye1RMSJitterTO.HasAssociatedTable = false;
            this.pam4Eye1RMSJitterTO.Name = @"pam4Eye1RMSJitterTO";
            this.pam4Eye1RMSJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye1RMSJitterTO.ParamLabel = "RMS Jitter";
            this.pam4Eye1RMSJitterTO.RadioGroupName = null;
            this.pam4Eye1RMSJitterTO.RadioSelected = false;
            this.pam4Eye1RMSJitterTO.Rollover = false;
            this.pam4Eye1RMSJitterTO.ShowChecked = false;
            this.pam4Eye1RMSJitterTO.ShowHasSubMenu = false;
            this.pam4Eye1RMSJitterTO.ShowRadio = true;
            this.pam4Eye1RMSJitterTO.Size = new Size( 198, 58 );
            this.pam4Eye1RMSJitterTO.SubMenuName = null;
            this.pam4Eye1RMSJitterTO.TableName = "Eye0";
            this.pam4Eye1RMSJitterTO.Text = "RMS Jitter";
            this.pam4Eye1RMSJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye1RMSJitterTO.ToggleSel1 = "OFF";
            this.pam4Eye1RMSJitterTO.ToggleSel2 = "ON";
            this.pam4Eye1RMSJitterTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye1RMSJitterTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye1RMSJitterTO.Click += new EventHandler( pam4EyeRMSJitterTO_Click );
            // 
            // pam4Eye1RMSJitterTOSeparator
            // 
            this.pam4Eye1RMSJitterTOSeparator.Name = @"pam4Eye1RMSJitterTOSeparator";
            this.pam4Eye1RMSJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye1DutyCyclDistTO
            // 
            this.pam4Eye1DutyCyclDistTO.ActiveItem = false;
            this.pam4Eye1DutyCyclDistTO.AutoSize = false;
            this.pam4Eye1DutyCyclDistTO.HasAssociatedTable = false;
            this.pam4Eye1DutyCyclDistTO.Name = @"pam4Eye1DutyCyclDistTO";
            this.pam4Eye1DutyCyclDistTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye1DutyCyclDistTO.ParamLabel = "Duty Cycle Distortion";
            this.pam4Eye1DutyCyclDistTO.RadioGroupName = null;
            this.pam4Eye1DutyCyclDistTO.RadioSelected = false;
            this.pam4Eye1DutyCyclDistTO.Rollover = false;
            this.pam4Eye1DutyCyclDistTO.ShowChecked = false;
            this.pam4Eye1DutyCyclDistTO.ShowHasSubMenu = false;
            this.pam4Eye1DutyCyclDistTO.ShowRadio = true;
            this.pam4Eye1DutyCyclDistTO.Size = new Size( 198, 58 );
            this.pam4Eye1DutyCyclDistTO.SubMenuName = null;
            this.pam4Eye1DutyCyclDistTO.TableName = "Eye0";
            this.pam4Eye1DutyCyclDistTO.Text = "Duty Cycle Distortion";
            this.pam4Eye1DutyCyclDistTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye1DutyCyclDistTO.ToggleSel1 = "OFF";
            this.pam4Eye1DutyCyclDistTO.ToggleSel2 = "ON";
            this.pam4Eye1DutyCyclDistTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye1DutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye1DutyCyclDistTO.Click += new EventHandler( pam4EyeDutyCyclDistTO_Click );
            // 
            // pam4Eye1DutyCyclDistTOSeparator
            // 
            this.pam4Eye1DutyCyclDistTOSeparator.Name = @"pam4Eye1DutyCyclDistTOSeparator";
            this.pam4Eye1DutyCyclDistTOSeparator.Size = new Size( 179, 6 );

            #endregion PAM 4 Eye 1

            #region PAM 4 Eye 2

            // 
            // pam4Eye2Statistics
            // 
            this.pam4Eye2Statistics.BackColor = SystemColors.GrayText;
            this.pam4Eye2Statistics.ForeColor = Color.Blue;
            this.pam4Eye2Statistics.Name = @"pam4Eye2StatisticsLabel";
            // 
            // pam4Eye2StatisticsSeparator
            // 
            this.pam4Eye2StatisticsSeparator.Name = @"pam4Eye2StatisticsSeparator";
            this.pam4Eye2StatisticsSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye2WidthTO
            // 
            this.pam4Eye2WidthTO.ActiveItem = false;
            this.pam4Eye2WidthTO.AutoSize = false;
            this.pam4Eye2WidthTO.HasAssociatedTable = false;
            this.pam4Eye2WidthTO.Name = @"pam4Eye2WidthTO";
            this.pam4Eye2WidthTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye2WidthTO.ParamLabel = "Width";
            this.pam4Eye2WidthTO.RadioGroupName = null;
            this.pam4Eye2WidthTO.RadioSelected = false;
            this.pam4Eye2WidthTO.Rollover = false;
            this.pam4Eye2WidthTO.ShowChecked = false;
            this.pam4Eye2WidthTO.ShowHasSubMenu = false;
            this.pam4Eye2WidthTO.ShowRadio = true;
            this.pam4Eye2WidthTO.Size = new Size( 198, 58 );
            this.pam4Eye2WidthTO.SubMenuName = null;
            this.pam4Eye2WidthTO.TableName = "Eye1";
            this.pam4Eye2WidthTO.Text = "Width";
            this.pam4Eye2WidthTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye2WidthTO.ToggleSel1 = "OFF";
            this.pam4Eye2WidthTO.ToggleSel2 = "ON";
            this.pam4Eye2WidthTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye2WidthTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye2WidthTO.Click += new EventHandler( pam4EyeWidthTO_Click );
            // 
            // pam4Eye2WidthTOSeparator
            // 
            this.pam4Eye2WidthTOSeparator.Name = @"pam4Eye2WidthTOSeparator";
            this.pam4Eye2WidthTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye2RiseTimeTO
            // 
            this.pam4Eye2RiseTimeTO.ActiveItem = false;
            this.pam4Eye2RiseTimeTO.AutoSize = false;
            this.pam4Eye2RiseTimeTO.HasAssociatedTable = false;
            this.pam4Eye2RiseTimeTO.Name = @"pam4Eye2RiseTimeTO";
            this.pam4Eye2RiseTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye2RiseTimeTO.ParamLabel = "Rise Time";
            this.pam4Eye2RiseTimeTO.RadioGroupName = null;
            this.pam4Eye2RiseTimeTO.RadioSelected = false;
            this.pam4Eye2RiseTimeTO.Rollover = false;
            this.pam4Eye2RiseTimeTO.ShowChecked = false;
            this.pam4Eye2RiseTimeTO.ShowHasSubMenu = false;
            this.pam4Eye2RiseTimeTO.ShowRadio = true;
            this.pam4Eye2RiseTimeTO.Size = new Size( 198, 58 );
            this.pam4Eye2RiseTimeTO.SubMenuName = null;
            this.pam4Eye2RiseTimeTO.TableName = "Eye1";
            this.pam4Eye2RiseTimeTO.Text = "Rise Time";
            this.pam4Eye2RiseTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye2RiseTimeTO.ToggleSel1 = "OFF";
            this.pam4Eye2RiseTimeTO.ToggleSel2 = "ON";
            this.pam4Eye2RiseTimeTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye2RiseTimeTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye2RiseTimeTO.Click += new EventHandler( pam4EyeRiseTimeTO_Click );
            // 
            // pam4Eye2RiseTimeTOSeparator
            // 
            this.pam4Eye2RiseTimeTOSeparator.Name = @"pam4Eye2RiseTimeTOSeparator";
            this.pam4Eye2RiseTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye2FallTimeTO
            // 
            this.pam4Eye2FallTimeTO.ActiveItem = false;
            this.pam4Eye2FallTimeTO.AutoSize = false;
            this.pam4Eye2FallTimeTO.HasAssociatedTable = false;
            this.pam4Eye2FallTimeTO.Name = @"pam4Eye2FallTimeTO";
            this.pam4Eye2FallTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye2FallTimeTO.ParamLabel = "Fall Time";
            this.pam4Eye2FallTimeTO.RadioGroupName = null;
            this.pam4Eye2FallTimeTO.RadioSelected = false;
            this.pam4Eye2FallTimeTO.Rollover = false;
            this.pam4Eye2FallTimeTO.ShowChecked = false;
            this.pam4Eye2FallTimeTO.ShowHasSubMenu = false;
            this.pam4Eye2FallTimeTO.ShowRadio = true;
            this.pam4Eye2FallTimeTO.Size = new Size( 198, 58 );
            this.pam4Eye2FallTimeTO.SubMenuName = null;
            this.pam4Eye2FallTimeTO.TableName = "Eye1";
            this.pam4Eye2FallTimeTO.Text = "Fall Time";
            this.pam4Eye2FallTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye2FallTimeTO.ToggleSel1 = "OFF";
            this.pam4Eye2FallTimeTO.ToggleSel2 = "ON";
            this.pam4Eye2FallTimeTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye2FallTimeTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye2FallTimeTO.Click += new EventHandler( pam4EyeFallTimeTO_Click );
            // 
            // pam4Eye2FallTimeTOSeparator
            // 
            this.pam4Eye2FallTimeTOSeparator.Name = @"pam4Eye2FallTimeTOSeparator";
            this.pam4Eye2FallTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye2PPJitterTO
            // 
            this.pam4Eye2PPJitterTO.ActiveItem = false;
            this.pam4Eye2PPJitterTO.AutoSize = false;
            this.pam4Eye2PPJitterTO.HasAssociatedTable = false;
            this.pam4Eye2PPJitterTO.Name = @"pam4Eye2PPJitterTO";
            this.pam4Eye2PPJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye2PPJitterTO.ParamLabel = "Pk - Pk Jitter";
            this.pam4Eye2PPJitterTO.RadioGroupName = null;
            this.pam4Eye2PPJitterTO.RadioSelected = false;
            this.pam4Eye2PPJitterTO.Rollover = false;
            this.pam4Eye2PPJitterTO.ShowChecked = false;
            this.pam4Eye2PPJitterTO.ShowHasSubMenu = false;
            this.pam4Eye2PPJitterTO.ShowRadio = true;
            this.pam4Eye2PPJitterTO.Size = new Size( 198, 58 );
            this.pam4Eye2PPJitterTO.SubMenuName = null;
            this.pam4Eye2PPJitterTO.TableName = "Eye1";
            this.pam4Eye2PPJitterTO.Text = "Pk - Pk Jitter";
            this.pam4Eye2PPJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye2PPJitterTO.ToggleSel1 = "OFF";
            this.pam4Eye2PPJitterTO.ToggleSel2 = "ON";
            this.pam4Eye2PPJitterTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye2PPJitterTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye2PPJitterTO.Click += new EventHandler( pam4EyePPJitterTO_Click );
            // 
            // pam4Eye2PPJitterTOSeparator
            // 
            this.pam4Eye2PPJitterTOSeparator.Name = @"pam4Eye2PPJitterTOSeparator";
            this.pam4Eye2PPJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye2RMSJitterTO
            // 
            this.pam4Eye2RMSJitterTO.ActiveItem = false;
            this.pam4Eye2RMSJitterTO.AutoSize = false;
            this.pam4Eye2RMSJitterTO.HasAssociatedTable = false;
            this.pam4Eye2RMSJitterTO.Name = @"pam4Eye2RMSJitterTO";
            this.pam4Eye2RMSJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye2RMSJitterTO.ParamLabel = "RMS Jitter";
            this.pam4Eye2RMSJitterTO.RadioGroupName = null;
            this.pam4Eye2RMSJitterTO.RadioSelected = false;
            this.pam4Eye2RMSJitterTO.Rollover = false;
            this.pam4Eye2RMSJitterTO.ShowChecked = false;
            this.pam4Eye2RMSJitterTO.ShowHasSubMenu = false;
            this.pam4Eye2RMSJitterTO.ShowRadio = true;
            this.pam4Eye2RMSJitterTO.Size = new Size( 198, 58 );
            this.pam4Eye2RMSJitterTO.SubMenuName = null;
            this.pam4Eye2RMSJitterTO.TableName = "Eye1";
            this.pam4Eye2RMSJitterTO.Text = "RMS Jitter";
            this.pam4Eye2RMSJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye2RMSJitterTO.ToggleSel1 = "OFF";
            this.pam4Eye2RMSJitterTO.ToggleSel2 = "ON";
            this.pam4Eye2RMSJitterTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye2RMSJitterTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye2RMSJitterTO.Click += new EventHandler( pam4EyeRMSJitterTO_Click );
            // 
            // pam4Eye2RMSJitterTOSeparator
            // 
            this.pam4Eye2RMSJitterTOSeparator.Name = @"pam4Eye2RMSJitterTOSeparator";
            this.pam4Eye2RMSJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye2DutyCyclDistTO
            // 
            this.pam4Eye2DutyCyclDistTO.ActiveItem = false;
            this.pam4Eye2DutyCyclDistTO.AutoSize = false;
            this.pam4Eye2DutyCyclDistTO.HasAssociatedTable = false;
            this.pam4Eye2DutyCyclDistTO.Name = @"pam4Eye2DutyCyclDistTO";
            this.pam4Eye2DutyCyclDistTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye2DutyCyclDistTO.ParamLabel = "Duty Cycle Distortion";
            this.pam4Eye2DutyCyclDistTO.RadioGroupName = null;
            this.pam4Eye2DutyCyclDistTO.RadioSelected = false;
            this.pam4Eye2DutyCyclDistTO.Rollover = false;
            this.pam4Eye2DutyCyclDistTO.ShowChecked = false;
            this.pam4Eye2DutyCyclDistTO.ShowHasSubMenu = false;
            this.pam4Eye2DutyCyclDistTO.ShowRadio = true;
            this.pam4Eye2DutyCyclDistTO.Size = new Size( 198, 58 );
            this.pam4Eye2DutyCyclDistTO.SubMenuName = null;
            this.pam4Eye2DutyCyclDistTO.TableName = "Eye1";
            this.pam4Eye2DutyCyclDistTO.Text = "Duty Cycle Distortion";
            this.pam4Eye2DutyCyclDistTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye2DutyCyclDistTO.ToggleSel1 = "OFF";
            this.pam4Eye2DutyCyclDistTO.ToggleSel2 = "ON";
            this.pam4Eye2DutyCyclDistTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye2DutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye2DutyCyclDistTO.Click += new EventHandler( pam4EyeDutyCyclDistTO_Click );
            // 
            // pam4Eye2DutyCyclDistTOSeparator
            // 
            this.pam4Eye2DutyCyclDistTOSeparator.Name = @"pam4Eye2DutyCyclDistTOSeparator";
            this.pam4Eye2DutyCyclDistTOSeparator.Size = new Size( 179, 6 );

            #endregion PAM 4 Eye 2

            #region PAM 4 Eye 3

            // 
            // pam4Eye3Statistics
            // 
            this.pam4Eye3Statistics.BackColor = SystemColors.GrayText;
            this.pam4Eye3Statistics.ForeColor = Color.Blue;
            this.pam4Eye3Statistics.Name = @"pam4Eye3StatisticsLabel";
            // 
            // pam4Eye3StatisticsSeparator
            // 
            this.pam4Eye3StatisticsSeparator.Name = @"pam4Eye3StatisticsSeparator";
            this.pam4Eye3StatisticsSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye3WidthTO
            // 
            this.pam4Eye3WidthTO.ActiveItem = false;
            this.pam4Eye3WidthTO.AutoSize = false;
            this.pam4Eye3WidthTO.HasAssociatedTable = false;
            this.pam4Eye3WidthTO.Name = @"pam4Eye3WidthTO";
            this.pam4Eye3WidthTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye3WidthTO.ParamLabel = "Width";
            this.pam4Eye3WidthTO.RadioGroupName = null;
            this.pam4Eye3WidthTO.RadioSelected = false;
            this.pam4Eye3WidthTO.Rollover = false;
            this.pam4Eye3WidthTO.ShowChecked = false;
            this.pam4Eye3WidthTO.ShowHasSubMenu = false;
            this.pam4Eye3WidthTO.ShowRadio = true;
            this.pam4Eye3WidthTO.Size = new Size( 198, 58 );
            this.pam4Eye3WidthTO.SubMenuName = null;
            this.pam4Eye3WidthTO.TableName = "Eye2";
            this.pam4Eye3WidthTO.Text = "Width";
            this.pam4Eye3WidthTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye3WidthTO.ToggleSel1 = "OFF";
            this.pam4Eye3WidthTO.ToggleSel2 = "ON";
            this.pam4Eye3WidthTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye3WidthTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye3WidthTO.Click += new EventHandler( pam4EyeWidthTO_Click );
            // 
            // pam4Eye3WidthTOSeparator
            // 
            this.pam4Eye3WidthTOSeparator.Name = @"pam4Eye3WidthTOSeparator";
            this.pam4Eye3WidthTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye3RiseTimeTO
            // 
            this.pam4Eye3RiseTimeTO.ActiveItem = false;
            this.pam4Eye3RiseTimeTO.AutoSize = false;
            this.pam4Eye3RiseTimeTO.HasAssociatedTable = false;
            this.pam4Eye3RiseTimeTO.Name = @"pam4Eye3RiseTimeTO";
            this.pam4Eye3RiseTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye3RiseTimeTO.ParamLabel = "Rise Time";
            this.pam4Eye3RiseTimeTO.RadioGroupName = null;
            this.pam4Eye3RiseTimeTO.RadioSelected = false;
            this.pam4Eye3RiseTimeTO.Rollover = false;
            this.pam4Eye3RiseTimeTO.ShowChecked = false;
            this.pam4Eye3RiseTimeTO.ShowHasSubMenu = false;
            this.pam4Eye3RiseTimeTO.ShowRadio = true;
            this.pam4Eye3RiseTimeTO.Size = new Size( 198, 58 );
            this.pam4Eye3RiseTimeTO.SubMenuName = null;
            this.pam4Eye3RiseTimeTO.TableName = "Eye2";
            this.pam4Eye3RiseTimeTO.Text = "Rise Time";
            this.pam4Eye3RiseTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye3RiseTimeTO.ToggleSel1 = "OFF";
            this.pam4Eye3RiseTimeTO.ToggleSel2 = "ON";
            this.pam4Eye3RiseTimeTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye3RiseTimeTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye3RiseTimeTO.Click += new EventHandler( pam4EyeRiseTimeTO_Click );
            // 
            // pam4Eye3RiseTimeTOSeparator
            // 
            this.pam4Eye3RiseTimeTOSeparator.Name = @"pam4Eye3RiseTimeTOSeparator";
            this.pam4Eye3RiseTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye3FallTimeTO
            // 
            this.pam4Eye3FallTimeTO.ActiveItem = false;
            this.pam4Eye3FallTimeTO.AutoSize = false;
            this.pam4Eye3FallTimeTO.HasAssociatedTable = false;
            this.pam4Eye3FallTimeTO.Name = @"pam4Eye3FallTimeTO";
            this.pam4Eye3FallTimeTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye3FallTimeTO.ParamLabel = "Fall Time";
            this.pam4Eye3FallTimeTO.RadioGroupName = null;
            this.pam4Eye3FallTimeTO.RadioSelected = false;
            this.pam4Eye3FallTimeTO.Rollover = false;
            this.pam4Eye3FallTimeTO.ShowChecked = false;
            this.pam4Eye3FallTimeTO.ShowHasSubMenu = false;
            this.pam4Eye3FallTimeTO.ShowRadio = true;
            this.pam4Eye3FallTimeTO.Size = new Size( 198, 58 );
            this.pam4Eye3FallTimeTO.SubMenuName = null;
            this.pam4Eye3FallTimeTO.TableName = "Eye2";
            this.pam4Eye3FallTimeTO.Text = "Fall Time";
            this.pam4Eye3FallTimeTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye3FallTimeTO.ToggleSel1 = "OFF";
            this.pam4Eye3FallTimeTO.ToggleSel2 = "ON";
            this.pam4Eye3FallTimeTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye3FallTimeTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye3FallTimeTO.Click += new EventHandler( pam4EyeFallTimeTO_Click );
            // 
            // pam4Eye3FallTimeTOSeparator
            // 
            this.pam4Eye3FallTimeTOSeparator.Name = @"pam4Eye3FallTimeTOSeparator";
            this.pam4Eye3FallTimeTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye3PPJitterTO
            // 
            this.pam4Eye3PPJitterTO.ActiveItem = false;
            this.pam4Eye3PPJitterTO.AutoSize = false;
            this.pam4Eye3PPJitterTO.HasAssociatedTable = false;
            this.pam4Eye3PPJitterTO.Name = @"pam4Eye3PPJitterTO";
            this.pam4Eye3PPJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye3PPJitterTO.ParamLabel = "Pk - Pk Jitter";
            this.pam4Eye3PPJitterTO.RadioGroupName = null;
            this.pam4Eye3PPJitterTO.RadioSelected = false;
            this.pam4Eye3PPJitterTO.Rollover = false;
            this.pam4Eye3PPJitterTO.ShowChecked = false;
            this.pam4Eye3PPJitterTO.ShowHasSubMenu = false;
            this.pam4Eye3PPJitterTO.ShowRadio = true;
            this.pam4Eye3PPJitterTO.Size = new Size( 198, 58 );
            this.pam4Eye3PPJitterTO.SubMenuName = null;
            this.pam4Eye3PPJitterTO.TableName = "Eye2";
            this.pam4Eye3PPJitterTO.Text = "Pk - Pk Jitter";
            this.pam4Eye3PPJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye3PPJitterTO.ToggleSel1 = "OFF";
            this.pam4Eye3PPJitterTO.ToggleSel2 = "ON";
            this.pam4Eye3PPJitterTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye3PPJitterTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye3PPJitterTO.Click += new EventHandler( pam4EyePPJitterTO_Click );
            // 
            // pam4Eye3PPJitterTOSeparator
            // 
            this.pam4Eye3PPJitterTOSeparator.Name = @"pam4Eye3PPJitterTOSeparator";
            this.pam4Eye3PPJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye3RMSJitterTO
            // 
            this.pam4Eye3RMSJitterTO.ActiveItem = false;
            this.pam4Eye3RMSJitterTO.AutoSize = false;
            this.pam4Eye3RMSJitterTO.HasAssociatedTable = false;
            this.pam4Eye3RMSJitterTO.Name = @"pam4Eye3RMSJitterTO";
            this.pam4Eye3RMSJitterTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye3RMSJitterTO.ParamLabel = "RMS Jitter";
            this.pam4Eye3RMSJitterTO.RadioGroupName = null;
            this.pam4Eye3RMSJitterTO.RadioSelected = false;
            this.pam4Eye3RMSJitterTO.Rollover = false;
            this.pam4Eye3RMSJitterTO.ShowChecked = false;
            this.pam4Eye3RMSJitterTO.ShowHasSubMenu = false;
            this.pam4Eye3RMSJitterTO.ShowRadio = true;
            this.pam4Eye3RMSJitterTO.Size = new Size( 198, 58 );
            this.pam4Eye3RMSJitterTO.SubMenuName = null;
            this.pam4Eye3RMSJitterTO.TableName = "Eye2";
            this.pam4Eye3RMSJitterTO.Text = "RMS Jitter";
            this.pam4Eye3RMSJitterTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye3RMSJitterTO.ToggleSel1 = "OFF";
            this.pam4Eye3RMSJitterTO.ToggleSel2 = "ON";
            this.pam4Eye3RMSJitterTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye3RMSJitterTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye3RMSJitterTO.Click += new EventHandler( pam4EyeRMSJitterTO_Click );
            // 
            // pam4Eye3RMSJitterTOSeparator
            // 
            this.pam4Eye3RMSJitterTOSeparator.Name = @"pam4Eye3RMSJitterTOSeparator";
            this.pam4Eye3RMSJitterTOSeparator.Size = new Size( 179, 6 );
            // 
            // pam4Eye3DutyCyclDistTO
            // 
            this.pam4Eye3DutyCyclDistTO.ActiveItem = false;
            this.pam4Eye3DutyCyclDistTO.AutoSize = false;
            this.pam4Eye3DutyCyclDistTO.HasAssociatedTable = false;
            this.pam4Eye3DutyCyclDistTO.Name = @"pam4Eye3DutyCyclDistTO";
            this.pam4Eye3DutyCyclDistTO.Overflow = ToolStripItemOverflow.Never;
            this.pam4Eye3DutyCyclDistTO.ParamLabel = "Duty Cycle Distortion";
            this.pam4Eye3DutyCyclDistTO.RadioGroupName = null;
            this.pam4Eye3DutyCyclDistTO.RadioSelected = false;
            this.pam4Eye3DutyCyclDistTO.Rollover = false;
            this.pam4Eye3DutyCyclDistTO.ShowChecked = false;
            this.pam4Eye3DutyCyclDistTO.ShowHasSubMenu = false;
            this.pam4Eye3DutyCyclDistTO.ShowRadio = true;
            this.pam4Eye3DutyCyclDistTO.Size = new Size( 198, 58 );
            this.pam4Eye3DutyCyclDistTO.SubMenuName = null;
            this.pam4Eye3DutyCyclDistTO.TableName = "Eye2";
            this.pam4Eye3DutyCyclDistTO.Text = "Duty Cycle Distortion";
            this.pam4Eye3DutyCyclDistTO.TextDirection = ToolStripTextDirection.Horizontal;
            this.pam4Eye3DutyCyclDistTO.ToggleSel1 = "OFF";
            this.pam4Eye3DutyCyclDistTO.ToggleSel2 = "ON";
            this.pam4Eye3DutyCyclDistTO.ToggleType = ToggleType.OnOff;
            this.pam4Eye3DutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
            this.pam4Eye3DutyCyclDistTO.Click += new EventHandler( pam4EyeDutyCyclDistTO_Click );
            // 
            // pam4Eye3DutyCyclDistTOSeparator
            // 
            this.pam4Eye3DutyCyclDistTOSeparator.Name = @"pam4Eye3DutyCyclDistTOSeparator";
            this.pam4Eye3DutyCyclDistTOSeparator.Size = new Size( 179, 6 );

            #endregion PAM 4 Eye 3
            #endregion

            // 
            // MarkerEyeTimeSetupMenu
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.MenuName = "MarkerEyeTimeSetupMenu";
            this.Name = "MarkerEyeTimeSetupMenu";
            this.Size = new Size( 200, 638 );
            this.Title = "Time Setup";
            this.rMenuStrip.ResumeLayout( false );
            this.scrollablePanel1.ResumeLayout( false );
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout( false );

        }
        #endregion

        #endregion Construction, Initialization, and Disposal

        #region Public properties

        /// <summary>
        /// Designer container released in Dispose. It stays null unless assigned.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Cached NRZ display flags. Each one is written through its matching property, whose
        /// setter also moves the matching NRZ toggle, so field and toggle stay in step.
        /// </summary>
        private Boolean isWidth = false;
        private Boolean isRiseTime = false;
        private Boolean isFallTime = false;
        private Boolean isPPJitter = false;
        private Boolean isRMSJitter = false;
        private Boolean isDCD = false;
        #endregion Public properties

        #region Construction and initialization

        /// <summary>
        /// Local mirror of the PAM4 per-eye flags, with three entries at index 0 to 2. It is filled
        /// from the model in updateLocalVariables and by the model's change events, and its own
        /// change events drive the PAM4 toggles.
        /// </summary>
        private readonly List<Pam4EyeTimeParamStatus> pam4EyeTimeStatisticInfoList = null;
        public MarkerEyeTimeSetupMenu()
        {
            // InitializeComponent runs first so that every toggle exists before anything can refer
            // to it. The status list is built afterwards.
            InitializeComponent();

            this.pam4EyeTimeStatisticInfoList = new List<Pam4EyeTimeParamStatus>();
            // Exactly three entries are created. Every handler that indexes this list with 0, 1 or
            // 2 depends on that count. Example: i = 1 gives an entry whose EyeName is "Eye1", the
            // same string the second eye's toggles carry as TableName.
            for (var i = 0; i < 3; i++)
            {
                var pam4EyeTimeStatisticInfo = new Pam4EyeTimeParamStatus();
                pam4EyeTimeStatisticInfo.EyeName = "Eye" + i;
                this.pam4EyeTimeStatisticInfoList.Add(pam4EyeTimeStatisticInfo);
            }
        }

        #endregion Construction and initialization

        #region Event Handling

        // Update which menu choice is highlighted
        protected override void updateLocalVariables()
        {
            // For NRZ, each property assignment also sets its toggle, so these six lines refresh
            // all NRZ toggles from the trace's current statistic flags. TopicString is set to a
            // format-specific value. A format that is neither NRZ nor PAM4 changes nothing, not
            // even TopicString.
            if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.NRZ)
            {
                this.IsWidth = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeWidthDisplay;
                this.IsRiseTime = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRiseTimeDisplay;
                this.IsFallTime = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeFallTimeDisplay;
                this.IsPPJitter = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyePPJitterDisplay;
                this.IsRMSJitter = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRMSJitterDisplay;
                this.IsDCD = ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeDutyCycDistortionDisplay;
                TopicString = @"TimeSetupMenu";
            }
            else if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
            {
                // An empty model list leaves the local flags untouched, though TopicString is
                // still set for PAM4.
                if (ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count > 0)
                {
                    // Entries pair by position. Model entry i, read through ElementAt and its
                    // Value, feeds local entry i, and local entries exist only for i from 0 to 2.
                    // Only the local list is written here. The PAM4 toggles follow through the
                    // local entries' change events, which are handled by the
                    // MarkerEyeTimeSetupMenu_ methods.
                    for (var i = 0; i < ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count; i++)
                    {
                        this.pam4EyeTimeStatisticInfoList[i].IsPam4EyeWidth = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeWidthDisplay;
                        this.pam4EyeTimeStatisticInfoList[i].IsPam4EyeRiseTime = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeRiseTimeDisplay;
                        this.pam4EyeTimeStatisticInfoList[i].IsPam4EyeFallTime = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeFallTimeDisplay;
                        this.pam4EyeTimeStatisticInfoList[i].IsPam4EyePPJitter = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyePPJitterDisplay;
                        this.pam4EyeTimeStatisticInfoList[i].IsPam4EyeRMSJitter = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeRMSJitterDisplay;
                        this.pam4EyeTimeStatisticInfoList[i].IsPam4EyeDCD = ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeDutyCycDistortionDisplay;
                    }
                }
                TopicString = @"TimeSetupMenuPAM4";
            }
        }

        /// <summary>
        /// Called with true to attach and with false to detach, and the base class's subscriptions
        /// are handled first in both cases. Every += in the true branch has a matching -= in the
        /// false branch. Removal with a new delegate instance works because delegates compare equal
        /// by target and method. The NRZ or PAM4 branch is chosen from the signaling format at the
        /// time of each call.
        /// </summary>
        protected override void SubscribeEvents(Boolean subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                // The active-trace listener is attached even when the eye option is unavailable,
                // so a trace switch can still send the menu back to "MarkerMenu".
                CurrentApp.TraceCollection.ActiveTraceChangeEvent += new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                // Without the eye option nothing else is wired, and neither the local flags nor
                // item visibility is refreshed.
                if( ActiveTrace.EyeDiagramOptionAvailable )
                {
                    // Watches the eye diagram being switched on or off, so the menu can leave when
                    // it goes off.
                    ActiveTrace.EyeDiagram.EyeDiagramIsOnChangedEvent += new EventHandler<TwoParamEventArgs<Boolean, MTEnum.TDModeEnum>>(EyeDiagram_EyeDiagramIsOnChangedEvent);
                    if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.NRZ)
                    {
                        // NRZ uses the single statistics object. Its events carry the new flag in
                        // Arg1, which the EyeStatisticInfo_ handlers store through the Is...
                        // properties.
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeWidthDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeWidthDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRiseTimeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeRiseTimeDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeFallTimeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeFallTimeDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyePPJitterDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyePPJitterDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRMSJitterDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeRMSJitterDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeDutyCycDistortionDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeDutyCycDistortionDisplayChangeEvent);
                    }
                    else if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
                    {
                        if (ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count > 0)
                        {
                            // Each model entry gets the same six handlers, which tell the eyes
                            // apart by the table name in Arg2 rather than by sender. Local entry i
                            // is wired in the same pass, so this loop expects no more model
                            // entries than the three local ones.
                            for (var i = 0; i < ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count; i++)
                            {
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeWidthDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeWidthDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeRiseTimeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeRiseTimeDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeFallTimeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeFallTimeDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyePPJitterDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyePPJitterDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeRMSJitterDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeRMSJitterDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeDutyCycDistortionDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeDutyCycDistortionDisplayChangeEvent);

                                // Local entries close the loop to the screen. Their events reach
                                // the MarkerEyeTimeSetupMenu_ handlers, which pick a toggle group
                                // by Arg2 and set its value.
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeWidthDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeWidthDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeRiseTimeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeRiseTimeDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeFallTimeDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeFallTimeDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyePPJitterDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyePPJitterDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeRMSJitterDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeRMSJitterDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeDutyCycDistortionDisplayChangeEvent += new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeDutyCycDistortionDisplayChangeEvent);
                            }
                        }
                    }

                    // The refresh runs only after every handler is attached, so the toggles start
                    // in step with the model. SetMenuItems then shows the item set for the current
                    // format.
                    updateLocalVariables();
                    SetMenuItems(CurrentApp.TraceCollection.ActiveTrace.EyeDiagram.EyeParams.SignalingFormat);
                }
            }
            else
            {
                // Detaching mirrors attaching step for step, including the eye-option check and
                // the per-format branch.
                CurrentApp.TraceCollection.ActiveTraceChangeEvent -= new EventHandler(TraceCollection_ActiveTraceChangeEvent);
                if (ActiveTrace.EyeDiagramOptionAvailable)
                {
                    ActiveTrace.EyeDiagram.EyeDiagramIsOnChangedEvent -= new EventHandler<TwoParamEventArgs<Boolean, MTEnum.TDModeEnum>>(EyeDiagram_EyeDiagramIsOnChangedEvent);
                    if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.NRZ)
                    {
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeWidthDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeWidthDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRiseTimeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeRiseTimeDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeFallTimeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeFallTimeDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyePPJitterDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyePPJitterDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRMSJitterDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeRMSJitterDisplayChangeEvent);
                        ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeDutyCycDistortionDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(EyeStatisticInfo_IsEyeDutyCycDistortionDisplayChangeEvent);
                    }
                    else if (ActiveTrace.EyeDiagram.EyeParams.SignalingFormat == MTEnum.SignalingFormat.PAM4)
                    {
                        if (ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count > 0)
                        {
                            // Same positional pairing as attaching: model entry i and local entry
                            // i lose their handlers together.
                            for (var i = 0; i < ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.Count; i++)
                            {
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeWidthDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeWidthDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeRiseTimeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeRiseTimeDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeFallTimeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeFallTimeDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyePPJitterDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyePPJitterDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeRMSJitterDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeRMSJitterDisplayChangeEvent);
                                ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(i).Value.IsEyeDutyCycDistortionDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(Pam4EyeStatisticInfo_IsEyeDutyCycDistortionDisplayChangeEvent);

                                this.pam4EyeTimeStatisticInfoList[i].IsEyeWidthDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeWidthDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeRiseTimeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeRiseTimeDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeFallTimeDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeFallTimeDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyePPJitterDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyePPJitterDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeRMSJitterDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeRMSJitterDisplayChangeEvent);
                                this.pam4EyeTimeStatisticInfoList[i].IsEyeDutyCycDistortionDisplayChangeEvent -= new EventHandler<TwoParamEventArgs<Boolean, String>>(MarkerEyeTimeSetupMenu_IsEyeDutyCycDistortionDisplayChangeEvent);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Visibility depends only on whether an item's Name contains "pam4", and the match is
        /// case-sensitive. Example: for PAM4, IsVisible is true, so "pam4Eye2RMSJitterTO" is shown
        /// and "eyeRMSJitterTO" is hidden. For NRZ or any other format the reverse holds, so the
        /// NRZ set is what appears for an unrecognised format.
        /// </summary>
        private void SetMenuItems(MTEnum.SignalingFormat SignalingFormt)
        {

            bool IsVisible = false;
            if(SignalingFormt == MTEnum.SignalingFormat.PAM4)
            {
                IsVisible = true;
            }

            // Every strip item is visited, labels and separators included, so headings and
            // separators follow their groups without special cases.
            foreach (ToolStripItem item in rMenuStrip.Items)
            {
                if (item.Name.Contains("pam4"))
                {
                    item.Visible = IsVisible;
                }
                else
                {
                    item.Visible = !IsVisible;
                }
                
            }
        }

        /// <summary>
        /// Model-to-menu path for NRZ. The new flag arrives in Arg1, and the IsDCD setter moves the
        /// toggle. Arg2 is not read, because only one NRZ statistics object is subscribed.
        /// </summary>
        private void EyeStatisticInfo_IsEyeDutyCycDistortionDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e) 
        {
            IsDCD = e.Arg1;
        }

        /// <summary>
        /// Arg1 true shows RMS Jitter as ON through the IsRMSJitter setter, and false shows it as
        /// OFF.
        /// </summary>
        private void EyeStatisticInfo_IsEyeRMSJitterDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            IsRMSJitter = e.Arg1;
        }

        /// <summary>
        /// Mirrors a peak-to-peak jitter display change onto its NRZ toggle through IsPPJitter.
        /// </summary>
        private void EyeStatisticInfo_IsEyePPJitterDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            IsPPJitter = e.Arg1;
        }

        /// <summary>
        /// Mirrors a fall time display change onto its NRZ toggle through IsFallTime.
        /// </summary>
        private void EyeStatisticInfo_IsEyeFallTimeDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            IsFallTime = e.Arg1;
        }

        /// <summary>
        /// Mirrors a rise time display change onto its NRZ toggle through IsRiseTime.
        /// </summary>
        private void EyeStatisticInfo_IsEyeRiseTimeDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            IsRiseTime = e.Arg1;
        }

        /// <summary>
        /// Mirrors a width display change onto its NRZ toggle through IsWidth.
        /// </summary>
        private void EyeStatisticInfo_IsEyeWidthDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            IsWidth = e.Arg1;
        }

        /// <summary>
        /// Arg1 false means the eye diagram was turned off, and the menu then switches to
        /// "MarkerMenu". The mode in Arg2 is not used, and turning the diagram on leaves the menu
        /// as it is.
        /// </summary>
        private void EyeDiagram_EyeDiagramIsOnChangedEvent(Object sender, TwoParamEventArgs<Boolean, MTEnum.TDModeEnum> e)
        {
            if (!e.Arg1)
            {
                sMenuCntrller.ChangeActiveMenu("MarkerMenu");
            }
        }

        /// <summary>
        /// Runs when the active trace changes. The args are cast to
        /// ThreeParamEventArgs&lt;MTEnum.TraceEnum&gt;, so any other EventArgs type throws
        /// InvalidCastException here.
        /// </summary>
        private void TraceCollection_ActiveTraceChangeEvent(Object sender, EventArgs e)
        {
            // update if the eyeDiagram is on or off
            ThreeParamEventArgs<MTEnum.TraceEnum> args = (ThreeParamEventArgs<MTEnum.TraceEnum>)e;
            // ParamValue indexes the trace collection to test the trace named in the event. If its
            // eye diagram is off, this menu no longer applies and control moves to "MarkerMenu".
            if (!CurrentApp.TraceCollection[args.ParamValue].EyeDiagramOn)
            {
                sMenuCntrller.ChangeActiveMenu("MarkerMenu");
            }
        }

        /// <summary>
        /// Stores the flag and mirrors it onto the NRZ Width toggle. The setter assigns the toggle
        /// even when the value is unchanged, so a repeated refresh simply reassigns it.
        /// </summary>
        private Boolean IsWidth
        {
            get
            {
                return this.isWidth;
            }
            set
            {
                this.isWidth = value;
                // true maps to Selection2, shown as "ON", and false maps to Selection1, shown as
                // "OFF".
                if (value == true)
                {
                    eyeWidthTO.ToggleValue = ToggleSel.Selection2;
                }
                else
                {
                    eyeWidthTO.ToggleValue = ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Menu-to-model path for NRZ Width. The handler reads the sender's value at Click time;
        /// Selection1 turns the display off and any other value turns it on. The model's change
        /// event then returns through IsWidth. Errors, including a sender that is not a
        /// ToggleRMenuItem, are logged.
        /// </summary>
        private void eyeWidthTO_Click(Object sender, EventArgs e)
        {
            try
            {
                    // NRZ
                    ToggleSel eyeParam = ((ToggleRMenuItem)sender).ToggleValue;
                    if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeWidthDisplay = false;
                    else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeWidthDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeWidthTO_Click", ex);
            }
            finally
            {
                // Set in finally, so SendCommit is raised after every click, whether the model
                // write succeeded or threw.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Same pattern as the Width click, applied to the duty cycle distortion flag on the NRZ
        /// statistics object.
        /// </summary>
        private void eyeDutyCyclDistTO_Click(Object sender, EventArgs e)
        {
            try
            {
                    ToggleSel eyeParam = ((ToggleRMenuItem)sender).ToggleValue;
                    if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeDutyCycDistortionDisplay = false;
                    else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeDutyCycDistortionDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeDutyCyclDistTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Stores the rise time flag and sets the NRZ Rise Time toggle: true gives Selection2 and
        /// false gives Selection1.
        /// </summary>
        private Boolean IsRiseTime
        {
            get
            {
                return this.isRiseTime;
            }
            set
            {
                this.isRiseTime = value;
                if (value == true)
                {
                    eyeRiseTimeTO.ToggleValue = ToggleSel.Selection2;
                }
                else
                {
                    eyeRiseTimeTO.ToggleValue = ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Writes the clicked state of the NRZ Rise Time toggle to the model. Selection1 means off
        /// and anything else means on, and errors are logged before SendCommit is set.
        /// </summary>
        private void eyeRiseTimeTO_Click(Object sender, EventArgs e)
        {
            try
            {
                    ToggleSel eyeParam = ((ToggleRMenuItem)sender).ToggleValue;
                    if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRiseTimeDisplay = false;
                    else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRiseTimeDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeRiseTimeTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Stores the fall time flag and sets the NRZ Fall Time toggle: true gives Selection2 and
        /// false gives Selection1.
        /// </summary>
        private Boolean IsFallTime
        {
            get
            {
                return this.isFallTime;
            }
            set
            {
                this.isFallTime = value;
                if (value == true)
                {
                    eyeFallTimeTO.ToggleValue = ToggleSel.Selection2;
                }
                else
                {
                    eyeFallTimeTO.ToggleValue = ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Writes the clicked state of the NRZ Fall Time toggle to the model, with the same off/on
        /// mapping, logging and commit as the other NRZ clicks.
        /// </summary>
        private void eyeFallTimeTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleSel eyeParam = ((ToggleRMenuItem)sender).ToggleValue;
                    if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeFallTimeDisplay = false;
                    else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeFallTimeDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeFallTimeTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Stores the peak-to-peak jitter flag and sets its NRZ toggle: true gives Selection2 and
        /// false gives Selection1.
        /// </summary>
        private Boolean IsPPJitter
        {
            get
            {
                return this.isPPJitter;
            }
            set
            {
                this.isPPJitter = value;
                if (value == true)
                {
                    eyePPJitterTO.ToggleValue = ToggleSel.Selection2;
                }
                else
                {
                    eyePPJitterTO.ToggleValue = ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Writes the clicked state of the NRZ peak-to-peak jitter toggle to the model, then always
        /// sets SendCommit.
        /// </summary>
        private void eyePPJitterTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleSel eyeParam = ((ToggleRMenuItem)sender).ToggleValue;
                    if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyePPJitterDisplay = false;
                    else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyePPJitterDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyePPJitterTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Stores the RMS jitter flag and sets its NRZ toggle: true gives Selection2 and false
        /// gives Selection1.
        /// </summary>
        private Boolean IsRMSJitter
        {
            get
            {
                return this.isRMSJitter;
            }
            set
            {
                this.isRMSJitter = value;
                if (value == true)
                {
                    eyeRMSJitterTO.ToggleValue = ToggleSel.Selection2;
                }
                else
                {
                    eyeRMSJitterTO.ToggleValue = ToggleSel.Selection1;
                }
            }
        }

        /// <summary>
        /// Writes the clicked state of the NRZ RMS jitter toggle to the model, then always sets
        /// SendCommit.
        /// </summary>
        private void eyeRMSJitterTO_Click(Object sender, EventArgs e)
        {
            try
            {
                    ToggleSel eyeParam = ((ToggleRMenuItem)sender).ToggleValue;
                    if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRMSJitterDisplay = false;
                    else ActiveTrace.EyeDiagram.EyeStatisticInfo.IsEyeRMSJitterDisplay = true;
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in eyeRMSJitterTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Stores the duty cycle distortion flag and sets its NRZ toggle: true gives Selection2 and
        /// false gives Selection1.
        /// </summary>
        private Boolean IsDCD
        {
            get
            {
                return this.isDCD;
            }
            set
            {
                this.isDCD = value;
                if (value == true)
                {
                    eyeDutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
                }
                else
                {
                    eyeDutyCyclDistTO.ToggleValue = ToggleSel.Selection1;
                }
            }
        }

        #region PAM4 Event handling

        /// <summary>
        /// Model-to-local path for PAM4. Arg2 names the eye table, and "Eye0", "Eye1" and "Eye2"
        /// select local entries 0, 1 and 2; any other name is ignored. Example: Arg1 false with
        /// Arg2 "Eye2" clears IsPam4EyeDCD on the third entry.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeDutyCycDistortionDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;

            switch (tableName)
            {
                case "Eye0":
                    pam4EyeTimeStatisticInfoList[0].IsPam4EyeDCD = e.Arg1;
                    break;

                case "Eye1":
                    pam4EyeTimeStatisticInfoList[1].IsPam4EyeDCD = e.Arg1;
                    break;

                case "Eye2":
                    pam4EyeTimeStatisticInfoList[2].IsPam4EyeDCD = e.Arg1;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies an RMS jitter change into the local entry chosen by table name in Arg2. Unknown
        /// names fall through to default and change nothing.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeRMSJitterDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;

            switch (tableName)
            {
                case "Eye0":
                    pam4EyeTimeStatisticInfoList[0].IsPam4EyeRMSJitter = e.Arg1; ;
                    break;

                case "Eye1":
                    pam4EyeTimeStatisticInfoList[1].IsPam4EyeRMSJitter = e.Arg1;
                    break;

                case "Eye2":
                    pam4EyeTimeStatisticInfoList[2].IsPam4EyeRMSJitter = e.Arg1;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies a peak-to-peak jitter change into the local entry chosen by Arg2, using the same
        /// "Eye0" to "Eye2" mapping to indexes 0 to 2.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyePPJitterDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;

            switch (tableName)
            {
                case "Eye0":
                    pam4EyeTimeStatisticInfoList[0].IsPam4EyePPJitter = e.Arg1; ;
                    break;

                case "Eye1":
                    pam4EyeTimeStatisticInfoList[1].IsPam4EyePPJitter = e.Arg1;
                    break;

                case "Eye2":
                    pam4EyeTimeStatisticInfoList[2].IsPam4EyePPJitter = e.Arg1;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies a fall time change into the local entry chosen by Arg2.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeFallTimeDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;

            switch (tableName)
            {
                case "Eye0":
                    pam4EyeTimeStatisticInfoList[0].IsPam4EyeFallTime = e.Arg1;
                    break;

                case "Eye1":
                    pam4EyeTimeStatisticInfoList[1].IsPam4EyeFallTime = e.Arg1;
                    break;

                case "Eye2":
                    pam4EyeTimeStatisticInfoList[2].IsPam4EyeFallTime = e.Arg1;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies a rise time change into the local entry chosen by Arg2.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeRiseTimeDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;

            switch (tableName)
            {
                case "Eye0":
                    pam4EyeTimeStatisticInfoList[0].IsPam4EyeRiseTime = e.Arg1;
                    break;

                case "Eye1":
                    pam4EyeTimeStatisticInfoList[1].IsPam4EyeRiseTime = e.Arg1;
                    break;

                case "Eye2":
                    pam4EyeTimeStatisticInfoList[2].IsPam4EyeRiseTime = e.Arg1;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Copies a width change into the local entry chosen by Arg2. Example: Arg2 "Eye1" with
        /// Arg1 true sets IsPam4EyeWidth on entry 1.
        /// </summary>
        private void Pam4EyeStatisticInfo_IsEyeWidthDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;

            switch (tableName)
            {
                case "Eye0":
                    pam4EyeTimeStatisticInfoList[0].IsPam4EyeWidth = e.Arg1;
                    break;

                case "Eye1":
                    pam4EyeTimeStatisticInfoList[1].IsPam4EyeWidth = e.Arg1;
                    break;

                case "Eye2":
                    pam4EyeTimeStatisticInfoList[2].IsPam4EyeWidth = e.Arg1;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Local-to-menu path for PAM4. Arg2 picks the group, and table names run one lower than
        /// control numbers, so "Eye0" updates pam4Eye1DutyCyclDistTO. Arg1 true sets Selection2
        /// (ON) and false sets Selection1 (OFF). Unknown names change nothing.
        /// </summary>
        private void MarkerEyeTimeSetupMenu_IsEyeDutyCycDistortionDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;

            switch (tableName)
            {
                case "Eye0":
                    if (e.Arg1)
                    {
                        this.pam4Eye1DutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye1DutyCyclDistTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye1":
                    if (e.Arg1)
                    {
                        this.pam4Eye2DutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye2DutyCyclDistTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye2":
                    if (e.Arg1)
                    {
                        this.pam4Eye3DutyCyclDistTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye3DutyCyclDistTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the RMS jitter toggle of the group named by Arg2. Example: "Eye2" with Arg1 false
        /// sets pam4Eye3RMSJitterTO to Selection1.
        /// </summary>
        private void MarkerEyeTimeSetupMenu_IsEyeRMSJitterDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;
            switch (tableName)
            {
                case "Eye0":
                    if (e.Arg1)
                    {
                        this.pam4Eye1RMSJitterTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye1RMSJitterTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye1":
                    if (e.Arg1)
                    {
                        this.pam4Eye2RMSJitterTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye2RMSJitterTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye2":
                    if (e.Arg1)
                    {
                        this.pam4Eye3RMSJitterTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye3RMSJitterTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the peak-to-peak jitter toggle of the group named by Arg2, with ON for true and OFF
        /// for false.
        /// </summary>
        private void MarkerEyeTimeSetupMenu_IsEyePPJitterDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;
            switch (tableName)
            {
                case "Eye0":
                    if (e.Arg1)
                    {
                        this.pam4Eye1PPJitterTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye1PPJitterTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye1":
                    if (e.Arg1)
                    {
                        this.pam4Eye2PPJitterTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye2PPJitterTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye2":
                    if (e.Arg1)
                    {
                        this.pam4Eye3PPJitterTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye3PPJitterTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the fall time toggle of the group named by Arg2, with ON for true and OFF for
        /// false.
        /// </summary>
        private void MarkerEyeTimeSetupMenu_IsEyeFallTimeDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;
            switch (tableName)
            {
                case "Eye0":
                    if (e.Arg1)
                    {
                        this.pam4Eye1FallTimeTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye1FallTimeTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye1":
                    if (e.Arg1)
                    {
                        this.pam4Eye2FallTimeTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye2FallTimeTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye2":
                    if (e.Arg1)
                    {
                        this.pam4Eye3FallTimeTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye3FallTimeTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the rise time toggle of the group named by Arg2, with ON for true and OFF for
        /// false.
        /// </summary>
        private void MarkerEyeTimeSetupMenu_IsEyeRiseTimeDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;
            switch (tableName)
            {
                case "Eye0":
                    if (e.Arg1)
                    {
                        this.pam4Eye1RiseTimeTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye1RiseTimeTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye1":
                    if (e.Arg1)
                    {
                        this.pam4Eye2RiseTimeTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye2RiseTimeTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye2":
                    if (e.Arg1)
                    {
                        this.pam4Eye3RiseTimeTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye3RiseTimeTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the width toggle of the group named by Arg2. Example: "Eye1" with Arg1 true sets
        /// pam4Eye2WidthTO to Selection2.
        /// </summary>
        private void MarkerEyeTimeSetupMenu_IsEyeWidthDisplayChangeEvent(Object sender, TwoParamEventArgs<Boolean, String> e)
        {
            var tableName = e.Arg2;
            switch (tableName)
            {
                case "Eye0":
                    if (e.Arg1)
                    {
                        this.pam4Eye1WidthTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye1WidthTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye1":
                    if (e.Arg1)
                    {
                        this.pam4Eye2WidthTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye2WidthTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                case "Eye2":
                    if (e.Arg1)
                    {
                        this.pam4Eye3WidthTO.ToggleValue = ToggleSel.Selection2;
                    }
                    else
                    {
                        this.pam4Eye3WidthTO.ToggleValue = ToggleSel.Selection1;
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Shared by all three PAM4 Width toggles. The sender's TableName, set in
        /// InitializeComponent, picks the model entry by position. Example: clicking
        /// pam4Eye3WidthTO gives "Eye2", so ElementAt(2) receives the flag. Selection1 writes false
        /// and anything else writes true. An unmatched table name writes nothing.
        /// </summary>
        private void pam4EyeWidthTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem)sender;
                ToggleSel eyeParam = item.ToggleValue;
                String tableName = item.TableName;
                switch (tableName)
                {
                    case "Eye0":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeWidthDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeWidthDisplay = true;
                        break;

                    case "Eye1":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeWidthDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeWidthDisplay = true;
                        break;

                    case "Eye2":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeWidthDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeWidthDisplay = true;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failed cast, or a model list too short for ElementAt, lands here and is
                // logged. SendCommit is still set below.
                WriteErrorToEventLog("Exception caught in pam4EyeWidthTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared rise time handler for the three PAM4 groups. TableName "Eye0" to "Eye2" selects
        /// model entry 0 to 2, and the toggle value decides the flag.
        /// </summary>
        private void pam4EyeRiseTimeTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem)sender;
                ToggleSel eyeParam = item.ToggleValue;
                String tableName = item.TableName;
                switch (tableName)
                {
                    case "Eye0":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeRiseTimeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeRiseTimeDisplay = true;
                        break;

                    case "Eye1":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeRiseTimeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeRiseTimeDisplay = true;
                        break;

                    case "Eye2":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeRiseTimeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeRiseTimeDisplay = true;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeRiseTimeTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared fall time handler for the three PAM4 groups, routed by the sender's TableName
        /// like the width handler.
        /// </summary>
        private void pam4EyeFallTimeTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem)sender;
                ToggleSel eyeParam = item.ToggleValue;
                String tableName = item.TableName;
                switch (tableName)
                {
                    case "Eye0":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeFallTimeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeFallTimeDisplay = true;
                        break;

                    case "Eye1":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeFallTimeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeFallTimeDisplay = true;
                        break;

                    case "Eye2":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeFallTimeDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeFallTimeDisplay = true;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeFallTimeTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared peak-to-peak jitter handler for the three PAM4 groups. Example: a pam4Eye1 click
        /// carries "Eye0" and writes to ElementAt(0).
        /// </summary>
        private void pam4EyePPJitterTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem)sender;
                ToggleSel eyeParam = item.ToggleValue;
                String tableName = item.TableName;
                switch (tableName)
                {
                    case "Eye0":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyePPJitterDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyePPJitterDisplay = true;
                        break;

                    case "Eye1":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyePPJitterDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyePPJitterDisplay = true;
                        break;

                    case "Eye2":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyePPJitterDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyePPJitterDisplay = true;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyePPJitterTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared RMS jitter handler for the three PAM4 groups. Selection1 writes false and any
        /// other value writes true to the selected entry.
        /// </summary>
        private void pam4EyeRMSJitterTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem)sender;
                ToggleSel eyeParam = item.ToggleValue;
                String tableName = item.TableName;
                switch (tableName)
                {
                    case "Eye0":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeRMSJitterDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeRMSJitterDisplay = true;
                        break;

                    case "Eye1":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeRMSJitterDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeRMSJitterDisplay = true;
                        break;

                    case "Eye2":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeRMSJitterDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeRMSJitterDisplay = true;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeRMSJitterTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Shared duty cycle distortion handler for the three PAM4 groups. As in every click
        /// handler here, SendCommit is set in finally even when nothing was written.
        /// </summary>
        private void pam4EyeDutyCyclDistTO_Click(Object sender, EventArgs e)
        {
            try
            {
                ToggleRMenuItem item = (ToggleRMenuItem)sender;
                ToggleSel eyeParam = item.ToggleValue;
                String tableName = item.TableName;
                switch (tableName)
                {
                    case "Eye0":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeDutyCycDistortionDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(0).Value.IsEyeDutyCycDistortionDisplay = true;
                        break;

                    case "Eye1":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeDutyCycDistortionDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(1).Value.IsEyeDutyCycDistortionDisplay = true;
                        break;

                    case "Eye2":
                        if (eyeParam == ToggleSel.Selection1) ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeDutyCycDistortionDisplay = false;
                        else ActiveTrace.EyeDiagram.Pam4EyeStatisticInfoList.ElementAt(2).Value.IsEyeDutyCycDistortionDisplay = true;
                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in pam4EyeDutyCyclDistTO_Click", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        #endregion

        #endregion

    }
}
