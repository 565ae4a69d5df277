/*
 * Builds a noise-figure menu that lets the user load receiver calibration offset files and switch
 * each offset on or off. The menu has two layouts. With the differential option, VNA B1 and VNA B2
 * each get their own toggle and recall items. Without it, a single receiver pair is shown, and it
 * reads and writes the VNA B2 channel. Recall clicks pass through HandleSubClick and
 * GetReceiverCalOffsetData into the active noise figure's device characterization.
 * updateLocalVariables and the change event then refresh check marks, enabled states and toggle
 * values from that object through UpdateReceiverCalOffset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.Globals;
using AC_MiddleTierPublic;
using static SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
	/// <summary>
	/// Summary description for DiffNFRcvrCalOffsetMenu.
	/// </summary>
    public class DiffNFRcvrCalOffsetMenu : BaseMenuControl
    {
        private System.Windows.Forms.ToolStripSeparator RecallReceiverCalOffsetSeparator;
        private System.Windows.Forms.ToolStripSeparator ReceiverCalOffsetSeparator;
        private System.Windows.Forms.ToolStripSeparator VNAB2CalOffsetTOSeparator;
        /// <summary>
        /// ReceiverCalOffsetTO and RecallReceiverCalOffset form the single-receiver pair. They are
        /// visible only without the differential option, and both act on the VNA B2 channel.
        /// </summary>
        private ToggleRMenuItem ReceiverCalOffsetTO;
        private SubRMenuItem RecallReceiverCalOffset;
        private ToggleRMenuItem VNAB2CalOffsetTO;
        private SubRMenuItem RecallVNAB2CalOffset;
        private System.Windows.Forms.ToolStripSeparator RecallVNAB2CalOffsetSeparator;
        private ToggleRMenuItem VNAB1CalOffsetTO;
        private System.Windows.Forms.ToolStripSeparator VNAB1CalOffsetTOSeparator;
        private SubRMenuItem RecallVNAB1CalOffset;
        private System.Windows.Forms.ToolStripSeparator RecallVNAB1CalOffsetSeparator;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Adds each channel to the strip in the same order: toggle, separator, recall item,
        /// separator. Every toggle starts at Selection1, which is labelled "OFF".
        /// </summary>
        private void InitializeComponent()
        {
            this.RecallReceiverCalOffsetSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ReceiverCalOffsetSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.VNAB2CalOffsetTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ReceiverCalOffsetTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.RecallReceiverCalOffset = new SolriFen.MenuComponents.SubRMenuItem();
            this.VNAB2CalOffsetTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.RecallVNAB2CalOffset = new SolriFen.MenuComponents.SubRMenuItem();
            this.RecallVNAB2CalOffsetSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.VNAB1CalOffsetTO = new SolriFen.MenuComponents.ToggleRMenuItem();
            this.VNAB1CalOffsetTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.RecallVNAB1CalOffset = new SolriFen.MenuComponents.SubRMenuItem();
            this.RecallVNAB1CalOffsetSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "NF RcvrCal Offset";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ReceiverCalOffsetTO,
            this.ReceiverCalOffsetSeparator,
            this.RecallReceiverCalOffset,
            this.RecallReceiverCalOffsetSeparator,
            this.VNAB1CalOffsetTO,
            this.VNAB1CalOffsetTOSeparator,
            this.RecallVNAB1CalOffset,
            this.RecallVNAB1CalOffsetSeparator,
            this.VNAB2CalOffsetTO,
            this.VNAB2CalOffsetTOSeparator,
            this.RecallVNAB2CalOffset,
            this.RecallVNAB2CalOffsetSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 404);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 602);
            // 
            // RecallReceiverCalOffsetSeparator
            // 
            this.RecallReceiverCalOffsetSeparator.Name = "RecallReceiverCalOffsetSeparator";
            this.RecallReceiverCalOffsetSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ReceiverCalOffsetSeparator
            // 
            this.ReceiverCalOffsetSeparator.Name = "ReceiverCalOffsetSeparator";
            this.ReceiverCalOffsetSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // VNAB2CalOffsetTOSeparator
            // 
            this.VNAB2CalOffsetTOSeparator.Name = "VNAB2CalOffsetTOSeparator";
            this.VNAB2CalOffsetTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // ReceiverCalOffsetTO
            // 
            this.ReceiverCalOffsetTO.ActiveItem = false;
            this.ReceiverCalOffsetTO.AutoSize = false;
            this.ReceiverCalOffsetTO.HasAssociatedTable = false;
            this.ReceiverCalOffsetTO.Name = "ReceiverCalOffsetTO";
            this.ReceiverCalOffsetTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.ReceiverCalOffsetTO.ParamLabel = "Receiver Cal Offset";
            this.ReceiverCalOffsetTO.RadioGroupName = null;
            this.ReceiverCalOffsetTO.RadioSelected = false;
            this.ReceiverCalOffsetTO.Rollover = false;
            this.ReceiverCalOffsetTO.ShowChecked = false;
            this.ReceiverCalOffsetTO.ShowHasSubMenu = false;
            this.ReceiverCalOffsetTO.ShowRadio = true;
            this.ReceiverCalOffsetTO.Size = new System.Drawing.Size(198, 58);
            this.ReceiverCalOffsetTO.SubMenuName = null;
            this.ReceiverCalOffsetTO.TableName = null;
            this.ReceiverCalOffsetTO.Text = "Receiver Cal Offset";
            this.ReceiverCalOffsetTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ReceiverCalOffsetTO.ToggleSel1 = "OFF";
            this.ReceiverCalOffsetTO.ToggleSel2 = "ON";
            this.ReceiverCalOffsetTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.ReceiverCalOffsetTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.ReceiverCalOffsetTO.Click += new System.EventHandler(this.ReceiverCalOffsetTO_Click);
            // 
            // RecallReceiverCalOffset
            // 
            this.RecallReceiverCalOffset.ActiveItem = false;
            this.RecallReceiverCalOffset.AutoSize = false;
            this.RecallReceiverCalOffset.HasAssociatedTable = false;
            this.RecallReceiverCalOffset.Name = "RecallReceiverCalOffset";
            this.RecallReceiverCalOffset.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RecallReceiverCalOffset.ParamLabel = "Recall Receiver \nCal Offset";
            this.RecallReceiverCalOffset.RadioGroupName = null;
            this.RecallReceiverCalOffset.RadioSelected = false;
            this.RecallReceiverCalOffset.Rollover = false;
            this.RecallReceiverCalOffset.ShowChecked = false;
            this.RecallReceiverCalOffset.ShowHasSubMenu = false;
            this.RecallReceiverCalOffset.ShowRadio = true;
            this.RecallReceiverCalOffset.Size = new System.Drawing.Size(198, 58);
            this.RecallReceiverCalOffset.SubMenuName = null;
            this.RecallReceiverCalOffset.TableName = null;
            this.RecallReceiverCalOffset.Text = "Recall Receiver \nCal Offset";
            this.RecallReceiverCalOffset.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // VNAB2CalOffsetTO
            // 
            this.VNAB2CalOffsetTO.ActiveItem = false;
            this.VNAB2CalOffsetTO.AutoSize = false;
            this.VNAB2CalOffsetTO.HasAssociatedTable = false;
            this.VNAB2CalOffsetTO.Name = "VNAB2CalOffsetTO";
            this.VNAB2CalOffsetTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.VNAB2CalOffsetTO.ParamLabel = "VNA B2 Cal Offset";
            this.VNAB2CalOffsetTO.RadioGroupName = null;
            this.VNAB2CalOffsetTO.RadioSelected = false;
            this.VNAB2CalOffsetTO.Rollover = false;
            this.VNAB2CalOffsetTO.ShowChecked = false;
            this.VNAB2CalOffsetTO.ShowHasSubMenu = false;
            this.VNAB2CalOffsetTO.ShowRadio = true;
            this.VNAB2CalOffsetTO.Size = new System.Drawing.Size(198, 58);
            this.VNAB2CalOffsetTO.SubMenuName = null;
            this.VNAB2CalOffsetTO.TableName = null;
            this.VNAB2CalOffsetTO.Text = "VNA B2 Cal Offset";
            this.VNAB2CalOffsetTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.VNAB2CalOffsetTO.ToggleSel1 = "OFF";
            this.VNAB2CalOffsetTO.ToggleSel2 = "ON";
            this.VNAB2CalOffsetTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.VNAB2CalOffsetTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.VNAB2CalOffsetTO.Click += new System.EventHandler(this.ReceiverCalOffsetTO_Click);
            // 
            // RecallVNAB2CalOffset
            // 
            this.RecallVNAB2CalOffset.ActiveItem = false;
            this.RecallVNAB2CalOffset.AutoSize = false;
            this.RecallVNAB2CalOffset.HasAssociatedTable = false;
            this.RecallVNAB2CalOffset.Name = "RecallVNAB2CalOffset";
            this.RecallVNAB2CalOffset.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RecallVNAB2CalOffset.ParamLabel = "Recall VNA B2 \nCal Offset";
            this.RecallVNAB2CalOffset.RadioGroupName = null;
            this.RecallVNAB2CalOffset.RadioSelected = false;
            this.RecallVNAB2CalOffset.Rollover = false;
            this.RecallVNAB2CalOffset.ShowChecked = false;
            this.RecallVNAB2CalOffset.ShowHasSubMenu = false;
            this.RecallVNAB2CalOffset.ShowRadio = true;
            this.RecallVNAB2CalOffset.Size = new System.Drawing.Size(198, 58);
            this.RecallVNAB2CalOffset.SubMenuName = null;
            this.RecallVNAB2CalOffset.TableName = null;
            this.RecallVNAB2CalOffset.Text = "Recall VNA B2 \nCal Offset";
            this.RecallVNAB2CalOffset.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RecallVNAB2CalOffsetSeparator
            // 
            this.RecallVNAB2CalOffsetSeparator.Name = "RecallVNAB2CalOffsetSeparator";
            this.RecallVNAB2CalOffsetSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // VNAB1CalOffsetTO
            // 
            this.VNAB1CalOffsetTO.ActiveItem = false;
            this.VNAB1CalOffsetTO.AutoSize = false;
            this.VNAB1CalOffsetTO.HasAssociatedTable = false;
            this.VNAB1CalOffsetTO.Name = "VNAB1CalOffsetTO";
            this.VNAB1CalOffsetTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.VNAB1CalOffsetTO.ParamLabel = "VNA B1 Cal Offset";
            this.VNAB1CalOffsetTO.RadioGroupName = null;
            this.VNAB1CalOffsetTO.RadioSelected = false;
            this.VNAB1CalOffsetTO.Rollover = false;
            this.VNAB1CalOffsetTO.ShowChecked = false;
            this.VNAB1CalOffsetTO.ShowHasSubMenu = false;
            this.VNAB1CalOffsetTO.ShowRadio = true;
            this.VNAB1CalOffsetTO.Size = new System.Drawing.Size(198, 58);
            this.VNAB1CalOffsetTO.SubMenuName = null;
            this.VNAB1CalOffsetTO.TableName = null;
            this.VNAB1CalOffsetTO.Text = "VNA B1 Cal Offset";
            this.VNAB1CalOffsetTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.VNAB1CalOffsetTO.ToggleSel1 = "OFF";
            this.VNAB1CalOffsetTO.ToggleSel2 = "ON";
            this.VNAB1CalOffsetTO.ToggleType = GUIEnum.ToggleType.OnOff;
            this.VNAB1CalOffsetTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
            this.VNAB1CalOffsetTO.Click += new System.EventHandler(this.VNAB1CalOffsetTO_Click);
            // 
            // VNAB1CalOffsetTOSeparator
            // 
            this.VNAB1CalOffsetTOSeparator.Name = "VNAB1CalOffsetTOSeparator";
            this.VNAB1CalOffsetTOSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RecallVNAB1CalOffset
            // 
            this.RecallVNAB1CalOffset.ActiveItem = false;
            this.RecallVNAB1CalOffset.AutoSize = false;
            this.RecallVNAB1CalOffset.HasAssociatedTable = false;
            this.RecallVNAB1CalOffset.Name = "RecallVNAB1CalOffset";
            this.RecallVNAB1CalOffset.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.RecallVNAB1CalOffset.ParamLabel = "Recall VNA B2 \nCal Offset";
            this.RecallVNAB1CalOffset.RadioGroupName = null;
            this.RecallVNAB1CalOffset.RadioSelected = false;
            this.RecallVNAB1CalOffset.Rollover = false;
            this.RecallVNAB1CalOffset.ShowChecked = false;
            this.RecallVNAB1CalOffset.ShowHasSubMenu = false;
            this.RecallVNAB1CalOffset.ShowRadio = true;
            this.RecallVNAB1CalOffset.Size = new System.Drawing.Size(198, 58);
            this.RecallVNAB1CalOffset.SubMenuName = null;
            this.RecallVNAB1CalOffset.TableName = null;
            this.RecallVNAB1CalOffset.Text = "Recall VNA B2 \nCal Offset";
            this.RecallVNAB1CalOffset.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // RecallVNAB1CalOffsetSeparator
            // 
            this.RecallVNAB1CalOffsetSeparator.Name = "RecallVNAB1CalOffsetSeparator";
            this.RecallVNAB1CalOffsetSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // DiffNFRcvrCalOffsetMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "DiffNFRcvrCalOffsetMenu";
            this.Name = "DiffNFRcvrCalOffsetMenu";
            this.Size = new System.Drawing.Size(200, 678);
            this.Title = "NF RcvrCal Offset";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private readonly OpenFileDialog getReceiverCalOffsetFileDialog;
        private static string lastDirectory = null;

        public DiffNFRcvrCalOffsetMenu() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The toggle stays disabled until UpdateReceiverCalOffset sees loaded offset data for
            // its channel.
            this.ReceiverCalOffsetTO.Enabled = false;
            this.getReceiverCalOffsetFileDialog = new OpenFileDialog();
            // Rebuilds the two recall labels with Environment.NewLine. This replaces the "\n"
            // labels set during initialization, including the B1 item's label, which was
            // initialized with the B2 text.
            this.RecallVNAB1CalOffset.ParamLabel = "Recall VNA B1" +
                Environment.NewLine + "Cal Offset";
            this.RecallVNAB2CalOffset.ParamLabel = "Recall VNA B2" +
                Environment.NewLine + "Cal Offset";

        }
        /// <summary>
        /// Decides which layout updateLocalVariables shows and which items VNA_B2 updates go to.
        /// </summary>
        private bool IsDifferentialNoiseFigure
        {
            get
            {
                return SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048;
            }
        }
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // The single-receiver recall and the VNA B2 recall both load into VNA_B2. A given item
            // matches at most one of the two checks.
            if (item == this.RecallReceiverCalOffset ||
                item == this.RecallVNAB2CalOffset )
                  GetReceiverCalOffsetData(MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B2);
            if (item == this.RecallVNAB1CalOffset)
                GetReceiverCalOffsetData(MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B1);
        }

        /// <summary>
        /// Refreshes both channels' item states first and only then sets visibility. Any exception
        /// is logged and swallowed, so the menu can be left partly updated.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            this.Title = "NF RcvrCal Offset";
            try
            {
                if (IsDifferentialNoiseFigure)
                {
                    this.UpdateReceiverCalOffset(MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B1);
                    this.UpdateReceiverCalOffset(MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B2);
                    this.SetNonDifferentialItemsVisible(false);
                    // In differential mode, the device characterization's ReceiverChannel picks
                    // which channel's items are shown.
                    this.SetDifferentialItemsVisible(
                        TrApp.NoiseFigureCollection.ActiveNoiseFigure.
                        GetDeviceCharacterization().ReceiverChannel);
                }
                else
                {
                    this.UpdateReceiverCalOffset(MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B2);
                    this.SetNonDifferentialItemsVisible(true);
                    this.SetDifferentialItemsVisible(false);
                }
            }
            catch (Exception e)
            {
                this.WriteErrorToEventLog("Exception caught in updateLocalVariables of DiffNoiseFigureRcvrCalOffsetMenu.", e);
            }

        }
        private void SetDifferentialItemsVisible(MTEnum.DiffNoiseFigureRcvrChannelEnum  rcvrChan)
        {
            // BOTH, and any value not listed, shows both channels' items.
            switch (rcvrChan)
            {
                case MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B1:
                    this.SetDifferentialVNAB1ItemsVisible(true);
                    this.SetDifferentialVNAB2ItemsVisible(false);
                    break;
                case MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B2:
                    this.SetDifferentialVNAB1ItemsVisible(false);
                    this.SetDifferentialVNAB2ItemsVisible(true);
                    break;
                case MTEnum.DiffNoiseFigureRcvrChannelEnum.BOTH:
                default:
                    this.SetDifferentialVNAB1ItemsVisible(true);
                    this.SetDifferentialVNAB2ItemsVisible(true);
                    break;
            }
        }
        private void SetNonDifferentialItemsVisible(bool visible)
        {
            this.RecallReceiverCalOffset.Visible = visible;
            this.RecallReceiverCalOffsetSeparator.Visible = visible;
            this.ReceiverCalOffsetTO.Visible = visible;
            this.ReceiverCalOffsetSeparator.Visible = visible;
        }
        private void SetDifferentialItemsVisible(bool visible)
        {
            this.SetDifferentialVNAB1ItemsVisible(visible);
            this.SetDifferentialVNAB2ItemsVisible(visible);
        }
        private void SetDifferentialVNAB1ItemsVisible(bool visible)
        {
            this.RecallVNAB1CalOffset.Visible = visible;
            this.RecallVNAB1CalOffsetSeparator.Visible = visible;
            this.VNAB1CalOffsetTO.Visible = visible;
            this.VNAB1CalOffsetTOSeparator.Visible = visible;
        }
        private void SetDifferentialVNAB2ItemsVisible(bool visible)
        {
            this.RecallVNAB2CalOffset.Visible = visible;
            this.RecallVNAB2CalOffsetSeparator.Visible = visible;
            this.VNAB2CalOffsetTO.Visible = visible;
            this.VNAB2CalOffsetTOSeparator.Visible = visible;
        }
        /// <summary>
        /// Subscribes only when the noise figure application applies. It then refreshes at once so
        /// the items match the device state before any change event arrives.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                if (IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.NOISE_FIGURE))
                {
                    TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().
                       IsRcvrCalOffsetOnChangeEvent += DiffNFRcvrCalOffsetMenu_IsRcvrCalOffsetOnChangeEvent;
                    updateLocalVariables();
                }
                else
                    UnsubscribeEventAndChangeToAppMenu();
            }
            else
            {
                // Reads the active noise figure again, so the handler is removed from whichever
                // device characterization is active at this point.
                TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().
                   IsRcvrCalOffsetOnChangeEvent -= DiffNFRcvrCalOffsetMenu_IsRcvrCalOffsetOnChangeEvent;
            }
        }

        /// <summary>
        /// Only the channel in Arg2 is used. UpdateReceiverCalOffset rereads both the loaded flag
        /// and the on flag from the device characterization, so the bool in Arg1 is not needed.
        /// </summary>
        private void DiffNFRcvrCalOffsetMenu_IsRcvrCalOffsetOnChangeEvent(object sender, TwoParamEventArgs<bool, MTEnum.DiffNoiseFigureRcvrChannelEnum> e)
        {
            UpdateReceiverCalOffset(e.Arg2);
        }


        private string DataPath
        {
            // Starting folder for the recall file prompt: the default data path followed by
            // "\Data".
            get { return SystemControl.SystemPath.DefaultData + @"\Data"; }
        }

        /// <summary>
        /// Data is loaded only when the path prompt returns true. The finally block always sets
        /// SendCommit and refreshes, even after a cancel or a failed load, so the check marks show
        /// whatever state the load left behind.
        /// </summary>
        private void GetReceiverCalOffsetData(MTEnum.DiffNoiseFigureRcvrChannelEnum rcvrType)
        {
            try
            {
                string pathName = "";
                bool b = false;
                b = HelperClass.GetRecallPathName("Receiver Calibration Offset Data",
                    "(Receiver Cal Offset Files)(*.txt)|*.txt", ref pathName, DataPath, "DiffNFRcvrCalOffsetMenu");

                if (b)
                {
                    TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization().LoadRcvrCalOffsetData(pathName, rcvrType); 
                }
            }
            catch (Exception e)
            {
                // A failed load both shows a message to the user and writes to the event log.
                HelperClass.ShowUnsuccessfulRecall("Recall Unsuccessful.");
                this.WriteErrorToEventLog("Error in obtaining data file in GetReceiverCalOffsetData.", e);
            }
            finally
            {
                this.SendCommit = true;
                this.updateLocalVariables();
            }
        }


        private void ShowUnsuccesfullRecall(string infoStr)
        {
            MessageBox.Show(this, infoStr, "Recall Unsuccessful!",
                                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
   
        /// <summary>
        /// Resolved again on every access, so it follows whichever noise figure is currently
        /// active.
        /// </summary>
        private IAbstractNoiseFigureDeviceChar DeviceCharacterization
        {
            get
            {
                return TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization();
            }
        }

        /// <summary>
        /// Handles clicks from both ReceiverCalOffsetTO and VNAB2CalOffsetTO, so either item sets
        /// the VNA B2 flag. Selection1 ("OFF") clears the flag and any other value sets it.
        /// SendCommit is set even if setting the flag throws.
        /// </summary>
        private void ReceiverCalOffsetTO_Click(object sender, EventArgs e)
        {
            ToggleSel scopeToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (scopeToggleSel == ToggleSel.Selection1)
                {
                    this.DeviceCharacterization.IsRcvrCalOffsetVNAB2On = false;
                }
                else
                {
                    this.DeviceCharacterization.IsRcvrCalOffsetVNAB2On = true;
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }
        /// <summary>
        /// Same pattern as ReceiverCalOffsetTO_Click, but it drives the VNA B1 flag from
        /// VNAB1CalOffsetTO.
        /// </summary>
        private void VNAB1CalOffsetTO_Click(object sender, EventArgs e)
        {
            ToggleSel scopeToggleSel = ((ToggleRMenuItem)sender).ToggleValue;
            try
            {
                if (scopeToggleSel == ToggleSel.Selection1)
                {
                    this.DeviceCharacterization.IsRcvrCalOffsetVNAB1On = false;
                }
                else
                {
                    this.DeviceCharacterization.IsRcvrCalOffsetVNAB1On = true;
                }
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                this.SendCommit = true;
            }
        }

        private void UpdateReceiverCalOffset(MTEnum.DiffNoiseFigureRcvrChannelEnum type)
        {
            bool isRecalled;
            bool isOn;
            SubRMenuItem recallItem;
            ToggleRMenuItem toggleItem;

            // VNA_B2 maps to the B2 items or the single-receiver items, depending on the
            // differential option. Any other value, BOTH included, reads the B1 state and updates
            // the B1 items.
            if (type ==
                MTEnum.DiffNoiseFigureRcvrChannelEnum.VNA_B2)
            {
                isRecalled = this.DeviceCharacterization.RcvrCalOffsetDataVNAB2IsLoaded;
                isOn = this.DeviceCharacterization.IsRcvrCalOffsetVNAB2On;
                if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048)
                {
                    recallItem = this.RecallVNAB2CalOffset;
                    toggleItem = this.VNAB2CalOffsetTO;
                }
                else
                {
                    recallItem = this.RecallReceiverCalOffset;
                    toggleItem = this.ReceiverCalOffsetTO;
                }
            }
            else
            {
                isRecalled = this.DeviceCharacterization.RcvrCalOffsetVNAB1DataIsLoaded;
                isOn = this.DeviceCharacterization.IsRcvrCalOffsetVNAB1On;
                recallItem = this.RecallVNAB1CalOffset;
                toggleItem = this.VNAB1CalOffsetTO;
            }
            // Loaded data checks the recall item and enables its toggle, and missing data does the
            // reverse. For example, loaded data that is switched off gives a checked recall item
            // and an enabled toggle showing "OFF".
            if (isRecalled)
            {
                recallItem.ShowChecked = true;
                toggleItem.Enabled = true;
            }
            else
            {
                recallItem.ShowChecked = false;
                toggleItem.Enabled = false;
            }
            // The toggle mirrors the device flag: on gives Selection2 ("ON") and off gives
            // Selection1 ("OFF"). This happens whether or not the toggle is enabled.
            if (isOn)
            {
                toggleItem.ToggleValue = ToggleSel.Selection2;
            }
            else
            {
                toggleItem.ToggleValue = ToggleSel.Selection1;

            }

        }
    }
}
