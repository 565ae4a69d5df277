/*
 * Shows start power, stop power and a flatness calibration toggle for up to four external sources
 * of the active channel, and hides the rows of sources the channel does not report. UpdateItems
 * reads each source from ActiveChannel.ExternalSrcControl and finds its menu items by name, so the
 * pattern "src" + digit + part (+ "Separator") ties the designer items to that loop and to
 * SourceOf. Edits go back through two shared handlers. Each writes to the source picked by the
 * digit in the item's name and then sets SendCommit. Subscribing refreshes the items and hooks the
 * flatness-mode event so outside changes redraw the menu.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// External source power of the active channel, opened from the power menus: start and stop
    /// power of each external source present, and its flatness calibration on or off (where one
    /// exists).
    /// </summary>
    public class ExternalSrcSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// The names given to these items in InitializeComponent are the keys Item and SourceOf
        /// rely on, so renaming one breaks the lookup.
        /// </summary>
        private NumericRMenuItem src1StartPwrPE;
        private ToolStripSeparator src1StartPwrPESeparator;
        private NumericRMenuItem src1StopPwrPE;
        private ToolStripSeparator src1StopPwrPESeparator;
        private ToggleRMenuItem src1FlatnessTO;
        private ToolStripSeparator src1FlatnessTOSeparator;
        private NumericRMenuItem src2StartPwrPE;
        private ToolStripSeparator src2StartPwrPESeparator;
        private NumericRMenuItem src2StopPwrPE;
        private ToolStripSeparator src2StopPwrPESeparator;
        private ToggleRMenuItem src2FlatnessTO;
        private ToolStripSeparator src2FlatnessTOSeparator;
        private NumericRMenuItem src3StartPwrPE;
        private ToolStripSeparator src3StartPwrPESeparator;
        private NumericRMenuItem src3StopPwrPE;
        private ToolStripSeparator src3StopPwrPESeparator;
        private ToggleRMenuItem src3FlatnessTO;
        private ToolStripSeparator src3FlatnessTOSeparator;
        private NumericRMenuItem src4StartPwrPE;
        private ToolStripSeparator src4StartPwrPESeparator;
        private NumericRMenuItem src4StopPwrPE;
        private ToolStripSeparator src4StopPwrPESeparator;
        private ToggleRMenuItem src4FlatnessTO;
        private ToolStripSeparator src4FlatnessTOSeparator;

        private System.ComponentModel.IContainer components = null;

        public ExternalSrcSetupMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ToolStripItemCollection string indexer returns null for an unknown name, so a
        /// misspelt name fails at the first member access, not here. A wrong T throws
        /// InvalidCastException.
        /// </summary>
        private T Item<T>(string name) where T : ToolStripItem
        {
            return (T)rMenuStrip.Items[name];
        }

        private void UpdateItems()
        {
            // With count 2, sources 1 and 2 are shown and filled, while 3 and 4 are hidden and
            // skipped. Counts above 4 show only four.
            int count = ActiveChannel.ExternalSrcControl.Count;
            for (int s = 1; s <= 4; s++)
            {
                foreach (string part in new string[] { "StartPwrPE", "StopPwrPE", "FlatnessTO" })
                {
                    Item<ToolStripItem>("src" + s + part).Visible = s <= count;
                    Item<ToolStripItem>("src" + s + part + "Separator").Visible = s <= count;
                }
                if (s > count)
                    continue;
                // Source numbers start at 1 and enum values at 0, so source s maps to s - 1.
                IExternalSrcChanConfig src = ActiveChannel.ExternalSrcControl[(MTEnum.ExtSrcEnum)(s - 1)];
                Item<NumericRMenuItem>("src" + s + "StartPwrPE").DNumericVal = src.StartPwr;
                Item<NumericRMenuItem>("src" + s + "StopPwrPE").DNumericVal = src.StopPwr;
                ToggleRMenuItem flatness = Item<ToggleRMenuItem>("src" + s + "FlatnessTO");
                // Selection2 is the "ON" choice set in the designer, so true shows ON.
                flatness.ToggleValue = src.FlatnessCalActive ? GUIEnum.ToggleSel.Selection2 : GUIEnum.ToggleSel.Selection1;
                // The toggle still shows the current state when no flatness calibration exists; it
                // just cannot be changed.
                flatness.Enabled = src.SrcFlatCalExist;
            }
        }

        protected override void updateLocalVariables()
        {
            UpdateItems();
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // Refreshes before hooking the event so the menu shows current values as soon as
                // it is subscribed.
                updateLocalVariables();
                ActiveChannel.ExternalSrcControl.FlatnessCalActiveModeChangedEvent += new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_FlatnessCalActiveModeChangedEvent);
            }
            else
            {
                // Removal works with a new delegate because delegates compare equal by target and
                // method.
                ActiveChannel.ExternalSrcControl.FlatnessCalActiveModeChangedEvent -= new EventHandler<ExternalSrcEventArg<bool>>(ExternalSrcControl_FlatnessCalActiveModeChangedEvent);
            }
        }

        private void ExternalSrcControl_FlatnessCalActiveModeChangedEvent(object sender, ExternalSrcEventArg<bool> e)
        {
            UpdateItems();
        }

        /// <summary>
        /// The source of an item named "src" + source number + ....
        /// </summary>
        private IExternalSrcChanConfig SourceOf(ToolStripItem item)
        {
            // Index 3 is the character after "src", so "src3StopPwrPE" gives '3' - '1' = 2. This
            // only holds for single-digit source numbers.
            return ActiveChannel.ExternalSrcControl[(MTEnum.ExtSrcEnum)(item.Name[3] - '1')];
        }

        private void powerPE_NumericValueChanged(object sender, EventArgs e)
        {
            NumericItemEvent nie = (NumericItemEvent)e;
            NumericRMenuItem item = (NumericRMenuItem)sender;
            try
            {
                // All four start and stop editors share this handler, so the name suffix picks the
                // property.
                if (item.Name.EndsWith("StartPwrPE"))
                    SourceOf(item).StartPwr = (float)nie.DNumericVal;
                else
                    SourceOf(item).StopPwr = (float)nie.DNumericVal;
            }
            catch (Exception ex)
            {
                // A failed write is only printed to the console and is not passed on.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Being in finally, SendCommit is set even when the write threw.
                SendCommit = true;
            }
        }

        private void flatnessTO_Click(object sender, EventArgs e)
        {
            ToggleRMenuItem item = (ToggleRMenuItem)sender;
            try
            {
                // ON (Selection2) maps to true, OFF to false.
                SourceOf(item).FlatnessCalActive = item.ToggleValue == GUIEnum.ToggleSel.Selection2;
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

        /// <summary>
        /// Clean up any resources being used.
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
        /// Every power editor allows -100 to 100 with two decimals and steps of 1 and 10. Editors
        /// and toggles are wired to shared handlers that dispatch by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.src1StartPwrPE = new NumericRMenuItem();
            this.src1StartPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src1StopPwrPE = new NumericRMenuItem();
            this.src1StopPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src1FlatnessTO = new ToggleRMenuItem();
            this.src1FlatnessTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src2StartPwrPE = new NumericRMenuItem();
            this.src2StartPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src2StopPwrPE = new NumericRMenuItem();
            this.src2StopPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src2FlatnessTO = new ToggleRMenuItem();
            this.src2FlatnessTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src3StartPwrPE = new NumericRMenuItem();
            this.src3StartPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src3StopPwrPE = new NumericRMenuItem();
            this.src3StopPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src3FlatnessTO = new ToggleRMenuItem();
            this.src3FlatnessTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src4StartPwrPE = new NumericRMenuItem();
            this.src4StartPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src4StopPwrPE = new NumericRMenuItem();
            this.src4StopPwrPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.src4FlatnessTO = new ToggleRMenuItem();
            this.src4FlatnessTOSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Ext. Src Power";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.src1StartPwrPE,
            this.src1StartPwrPESeparator,
            this.src1StopPwrPE,
            this.src1StopPwrPESeparator,
            this.src1FlatnessTO,
            this.src1FlatnessTOSeparator,
            this.src2StartPwrPE,
            this.src2StartPwrPESeparator,
            this.src2StopPwrPE,
            this.src2StopPwrPESeparator,
            this.src2FlatnessTO,
            this.src2FlatnessTOSeparator,
            this.src3StartPwrPE,
            this.src3StartPwrPESeparator,
            this.src3StopPwrPE,
            this.src3StopPwrPESeparator,
            this.src3FlatnessTO,
            this.src3FlatnessTOSeparator,
            this.src4StartPwrPE,
            this.src4StartPwrPESeparator,
            this.src4StopPwrPE,
            this.src4StopPwrPESeparator,
            this.src4FlatnessTO,
            this.src4FlatnessTOSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 820);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // src1StartPwrPE
            // 
            this.src1StartPwrPE.AutoSize = false;
            this.src1StartPwrPE.Name = "src1StartPwrPE";
            this.src1StartPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src1StartPwrPE.ParamLabel = "Src 1 Start Power";
            this.src1StartPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src1StartPwrPE.Text = "Src 1 Start Power";
            this.src1StartPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src1StartPwrPE.DecimalPlaces = 2;
            this.src1StartPwrPE.DecimalPlacesStr = "N2";
            this.src1StartPwrPE.MinimumVal = -100;
            this.src1StartPwrPE.MaximumVal = 100;
            this.src1StartPwrPE.SmallIncrement = 1;
            this.src1StartPwrPE.LargeIncrement = 10;
            this.src1StartPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src1StartPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src1StartPwrPESeparator
            // 
            this.src1StartPwrPESeparator.Name = "src1StartPwrPESeparator";
            this.src1StartPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src1StopPwrPE
            // 
            this.src1StopPwrPE.AutoSize = false;
            this.src1StopPwrPE.Name = "src1StopPwrPE";
            this.src1StopPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src1StopPwrPE.ParamLabel = "Src 1 Stop Power";
            this.src1StopPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src1StopPwrPE.Text = "Src 1 Stop Power";
            this.src1StopPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src1StopPwrPE.DecimalPlaces = 2;
            this.src1StopPwrPE.DecimalPlacesStr = "N2";
            this.src1StopPwrPE.MinimumVal = -100;
            this.src1StopPwrPE.MaximumVal = 100;
            this.src1StopPwrPE.SmallIncrement = 1;
            this.src1StopPwrPE.LargeIncrement = 10;
            this.src1StopPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src1StopPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src1StopPwrPESeparator
            // 
            this.src1StopPwrPESeparator.Name = "src1StopPwrPESeparator";
            this.src1StopPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src1FlatnessTO
            // 
            this.src1FlatnessTO.AutoSize = false;
            this.src1FlatnessTO.Name = "src1FlatnessTO";
            this.src1FlatnessTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src1FlatnessTO.ParamLabel = "Src 1 Flatness Cal";
            this.src1FlatnessTO.Size = new System.Drawing.Size(198, 58);
            this.src1FlatnessTO.Text = "Src 1 Flatness Cal";
            this.src1FlatnessTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src1FlatnessTO.ToggleSel1 = "OFF";
            this.src1FlatnessTO.ToggleSel2 = "ON";
            this.src1FlatnessTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.src1FlatnessTO.Click += new System.EventHandler(this.flatnessTO_Click);
            // 
            // src1FlatnessTOSeparator
            // 
            this.src1FlatnessTOSeparator.Name = "src1FlatnessTOSeparator";
            this.src1FlatnessTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src2StartPwrPE
            // 
            this.src2StartPwrPE.AutoSize = false;
            this.src2StartPwrPE.Name = "src2StartPwrPE";
            this.src2StartPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src2StartPwrPE.ParamLabel = "Src 2 Start Power";
            this.src2StartPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src2StartPwrPE.Text = "Src 2 Start Power";
            this.src2StartPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src2StartPwrPE.DecimalPlaces = 2;
            this.src2StartPwrPE.DecimalPlacesStr = "N2";
            this.src2StartPwrPE.MinimumVal = -100;
            this.src2StartPwrPE.MaximumVal = 100;
            this.src2StartPwrPE.SmallIncrement = 1;
            this.src2StartPwrPE.LargeIncrement = 10;
            this.src2StartPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src2StartPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src2StartPwrPESeparator
            // 
            this.src2StartPwrPESeparator.Name = "src2StartPwrPESeparator";
            this.src2StartPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src2StopPwrPE
            // 
            this.src2StopPwrPE.AutoSize = false;
            this.src2StopPwrPE.Name = "src2StopPwrPE";
            this.src2StopPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src2StopPwrPE.ParamLabel = "Src 2 Stop Power";
            this.src2StopPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src2StopPwrPE.Text = "Src 2 Stop Power";
            this.src2StopPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src2StopPwrPE.DecimalPlaces = 2;
            this.src2StopPwrPE.DecimalPlacesStr = "N2";
            this.src2StopPwrPE.MinimumVal = -100;
            this.src2StopPwrPE.MaximumVal = 100;
            this.src2StopPwrPE.SmallIncrement = 1;
            this.src2StopPwrPE.LargeIncrement = 10;
            this.src2StopPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src2StopPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src2StopPwrPESeparator
            // 
            this.src2StopPwrPESeparator.Name = "src2StopPwrPESeparator";
            this.src2StopPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src2FlatnessTO
            // 
            this.src2FlatnessTO.AutoSize = false;
            this.src2FlatnessTO.Name = "src2FlatnessTO";
            this.src2FlatnessTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src2FlatnessTO.ParamLabel = "Src 2 Flatness Cal";
            this.src2FlatnessTO.Size = new System.Drawing.Size(198, 58);
            this.src2FlatnessTO.Text = "Src 2 Flatness Cal";
            this.src2FlatnessTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src2FlatnessTO.ToggleSel1 = "OFF";
            this.src2FlatnessTO.ToggleSel2 = "ON";
            this.src2FlatnessTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.src2FlatnessTO.Click += new System.EventHandler(this.flatnessTO_Click);
            // 
            // src2FlatnessTOSeparator
            // 
            this.src2FlatnessTOSeparator.Name = "src2FlatnessTOSeparator";
            this.src2FlatnessTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src3StartPwrPE
            // 
            this.src3StartPwrPE.AutoSize = false;
            this.src3StartPwrPE.Name = "src3StartPwrPE";
            this.src3StartPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src3StartPwrPE.ParamLabel = "Src 3 Start Power";
            this.src3StartPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src3StartPwrPE.Text = "Src 3 Start Power";
            this.src3StartPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src3StartPwrPE.DecimalPlaces = 2;
            this.src3StartPwrPE.DecimalPlacesStr = "N2";
            this.src3StartPwrPE.MinimumVal = -100;
            this.src3StartPwrPE.MaximumVal = 100;
            this.src3StartPwrPE.SmallIncrement = 1;
            this.src3StartPwrPE.LargeIncrement = 10;
            this.src3StartPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src3StartPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src3StartPwrPESeparator
            // 
            this.src3StartPwrPESeparator.Name = "src3StartPwrPESeparator";
            this.src3StartPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src3StopPwrPE
            // 
            this.src3StopPwrPE.AutoSize = false;
            this.src3StopPwrPE.Name = "src3StopPwrPE";
            this.src3StopPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src3StopPwrPE.ParamLabel = "Src 3 Stop Power";
            this.src3StopPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src3StopPwrPE.Text = "Src 3 Stop Power";
            this.src3StopPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src3StopPwrPE.DecimalPlaces = 2;
            this.src3StopPwrPE.DecimalPlacesStr = "N2";
            this.src3StopPwrPE.MinimumVal = -100;
            this.src3StopPwrPE.MaximumVal = 100;
            this.src3StopPwrPE.SmallIncrement = 1;
            this.src3StopPwrPE.LargeIncrement = 10;
            this.src3StopPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src3StopPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src3StopPwrPESeparator
            // 
            this.src3StopPwrPESeparator.Name = "src3StopPwrPESeparator";
            this.src3StopPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src3FlatnessTO
            // 
            this.src3FlatnessTO.AutoSize = false;
            this.src3FlatnessTO.Name = "src3FlatnessTO";
            this.src3FlatnessTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src3FlatnessTO.ParamLabel = "Src 3 Flatness Cal";
            this.src3FlatnessTO.Size = new System.Drawing.Size(198, 58);
            this.src3FlatnessTO.Text = "Src 3 Flatness Cal";
            this.src3FlatnessTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src3FlatnessTO.ToggleSel1 = "OFF";
            this.src3FlatnessTO.ToggleSel2 = "ON";
            this.src3FlatnessTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.src3FlatnessTO.Click += new System.EventHandler(this.flatnessTO_Click);
            // 
            // src3FlatnessTOSeparator
            // 
            this.src3FlatnessTOSeparator.Name = "src3FlatnessTOSeparator";
            this.src3FlatnessTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src4StartPwrPE
            // 
            this.src4StartPwrPE.AutoSize = false;
            this.src4StartPwrPE.Name = "src4StartPwrPE";
            this.src4StartPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src4StartPwrPE.ParamLabel = "Src 4 Start Power";
            this.src4StartPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src4StartPwrPE.Text = "Src 4 Start Power";
            this.src4StartPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src4StartPwrPE.DecimalPlaces = 2;
            this.src4StartPwrPE.DecimalPlacesStr = "N2";
            this.src4StartPwrPE.MinimumVal = -100;
            this.src4StartPwrPE.MaximumVal = 100;
            this.src4StartPwrPE.SmallIncrement = 1;
            this.src4StartPwrPE.LargeIncrement = 10;
            this.src4StartPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src4StartPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src4StartPwrPESeparator
            // 
            this.src4StartPwrPESeparator.Name = "src4StartPwrPESeparator";
            this.src4StartPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src4StopPwrPE
            // 
            this.src4StopPwrPE.AutoSize = false;
            this.src4StopPwrPE.Name = "src4StopPwrPE";
            this.src4StopPwrPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src4StopPwrPE.ParamLabel = "Src 4 Stop Power";
            this.src4StopPwrPE.Size = new System.Drawing.Size(198, 58);
            this.src4StopPwrPE.Text = "Src 4 Stop Power";
            this.src4StopPwrPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src4StopPwrPE.DecimalPlaces = 2;
            this.src4StopPwrPE.DecimalPlacesStr = "N2";
            this.src4StopPwrPE.MinimumVal = -100;
            this.src4StopPwrPE.MaximumVal = 100;
            this.src4StopPwrPE.SmallIncrement = 1;
            this.src4StopPwrPE.LargeIncrement = 10;
            this.src4StopPwrPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.AbsolutePowerUnit;
            this.src4StopPwrPE.NumericValueChanged += new System.EventHandler(this.powerPE_NumericValueChanged);
            // 
            // src4StopPwrPESeparator
            // 
            this.src4StopPwrPESeparator.Name = "src4StopPwrPESeparator";
            this.src4StopPwrPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // src4FlatnessTO
            // 
            this.src4FlatnessTO.AutoSize = false;
            this.src4FlatnessTO.Name = "src4FlatnessTO";
            this.src4FlatnessTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.src4FlatnessTO.ParamLabel = "Src 4 Flatness Cal";
            this.src4FlatnessTO.Size = new System.Drawing.Size(198, 58);
            this.src4FlatnessTO.Text = "Src 4 Flatness Cal";
            this.src4FlatnessTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.src4FlatnessTO.ToggleSel1 = "OFF";
            this.src4FlatnessTO.ToggleSel2 = "ON";
            this.src4FlatnessTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.src4FlatnessTO.Click += new System.EventHandler(this.flatnessTO_Click);
            // 
            // src4FlatnessTOSeparator
            // 
            this.src4FlatnessTOSeparator.Name = "src4FlatnessTOSeparator";
            this.src4FlatnessTOSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // ExternalSrcSetupMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "ExternalSrcSetupMenu";
            this.Name = "ExternalSrcSetupMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Ext. Src Power";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
