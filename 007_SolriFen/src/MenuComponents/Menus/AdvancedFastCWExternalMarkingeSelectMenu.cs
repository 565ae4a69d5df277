/*
 * Presents a menu of three radio items (OFF, External Rising, External Falling) for the external
 * marking type of the AdvancedFastCW setup and keeps it in step with
 * CurrentApp.AdvancedFastCWSetup. When the menu subscribes and the AdvancedFastCW measurement
 * applies, it copies the setup's current value into the menu and listens for later changes.
 * Picking an item writes the matching value back to the setup, then commits and returns to the
 * previous menu. A flag records whether the change handler is attached, so unsubscribing detaches
 * it only once.
 */
using System;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
	public class AdvancedFastCWExternalMarkingeSelectMenu : BaseMenuControl
    {
        /// <summary>
        /// Local copy of the setup value; assign it through ExternalMarkingType so the radio items
        /// are updated too.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType externalMarkingType = AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.OFF;
 
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripSeparator offSelectionSeparator;
        private System.Windows.Forms.ToolStripSeparator externalRisingSelectionSeparator;

        private SubRMenuItem offSelection;
        private SubRMenuItem externalRisingSelection;
        private SubRMenuItem externalFallingSelection;
        private System.Windows.Forms.ToolStripSeparator externalFallingSelectionSeparator;
        /// <summary>
        /// True only while Setup_ExternalSynchMarkingChangeEvent is attached to the setup.
        /// </summary>
        private bool subscribeEvent = false;

        public AdvancedFastCWExternalMarkingeSelectMenu()
           : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent so these two-line labels replace the single-line ones
            // set there.
            this.externalFallingSelection.ParamLabel = "External" + Environment.NewLine + "Falling";
            this.externalRisingSelection.ParamLabel = "External" + Environment.NewLine + "Rising";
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
		/// Read from CurrentApp on every access rather than cached.
		/// </summary>
		private AC_MiddleTierPublic.IAdvancedFastCWSetup Setup
		{
			get { return CurrentApp.AdvancedFastCWSetup; }
		}
        #region Initialization - dispose 

        private void InitializeComponent()
        {
			this.offSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.externalRisingSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.offSelection = new SolriFen.MenuComponents.SubRMenuItem();
			this.externalRisingSelection = new SolriFen.MenuComponents.SubRMenuItem();
			this.externalFallingSelection = new SolriFen.MenuComponents.SubRMenuItem();
			this.externalFallingSelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.rMenuStrip.SuspendLayout();
			this.scrollablePanel1.SuspendLayout();
			this.SuspendLayout();
			// 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "External Synch";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
			// rMenuStrip
			// 
			this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.offSelection,
            this.offSelectionSeparator,
            this.externalRisingSelection,
            this.externalRisingSelectionSeparator,
            this.externalFallingSelection,
			this.externalFallingSelectionSeparator});
			this.rMenuStrip.Size = new System.Drawing.Size(182, 203);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
			// 
			// offSelectionSeparator
			// 
			this.offSelectionSeparator.Name = "offSelectionSeparator";
			this.offSelectionSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// externalRisingSelectionSeparator
			// 
			this.externalRisingSelectionSeparator.Name = "externalRisingSelectionSeparator";
			this.externalRisingSelectionSeparator.Size = new System.Drawing.Size(180, 6);
            // 
			// offSelection
			// 
			this.offSelection.ActiveItem = false;
			this.offSelection.AutoSize = false;
			this.offSelection.HasAssociatedTable = false;
			this.offSelection.IsRadio = true;
			this.offSelection.Name = "offSelection";
			this.offSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.offSelection.ParamLabel = "OFF";
			this.offSelection.RadioGroupName = "TypeGroup";
			this.offSelection.RadioSelected = true;
			this.offSelection.Rollover = false;
			this.offSelection.ShowChecked = false;
			this.offSelection.ShowHasSubMenu = false;
			this.offSelection.ShowRadio = true;
			this.offSelection.Size = new System.Drawing.Size(198, 58);
			this.offSelection.SubMenuName = null;
			this.offSelection.TableName = null;
			this.offSelection.Text = "OFF";
			this.offSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// externalRisingSelection
			// 
			this.externalRisingSelection.ActiveItem = false;
			this.externalRisingSelection.AutoSize = false;
			this.externalRisingSelection.HasAssociatedTable = false;
			this.externalRisingSelection.IsRadio = true;
			this.externalRisingSelection.Name = "externalRisingSelection";
			this.externalRisingSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.externalRisingSelection.ParamLabel = "External Rising";
			this.externalRisingSelection.RadioGroupName = "TypeGroup";
			this.externalRisingSelection.RadioSelected = false;
			this.externalRisingSelection.Rollover = false;
			this.externalRisingSelection.ShowChecked = false;
			this.externalRisingSelection.ShowHasSubMenu = false;
			this.externalRisingSelection.ShowRadio = true;
			this.externalRisingSelection.Size = new System.Drawing.Size(198, 58);
			this.externalRisingSelection.SubMenuName = null;
			this.externalRisingSelection.TableName = null;
			this.externalRisingSelection.Text = "External Rising";
			this.externalRisingSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// externalFallingSelection
			// 
			this.externalFallingSelection.ActiveItem = false;
			this.externalFallingSelection.AutoSize = false;
			this.externalFallingSelection.HasAssociatedTable = false;
			this.externalFallingSelection.IsRadio = true;
			this.externalFallingSelection.Name = "externalFallingSelection";
			this.externalFallingSelection.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.externalFallingSelection.ParamLabel = "External Falling";
			this.externalFallingSelection.RadioGroupName = "TypeGroup";
			this.externalFallingSelection.RadioSelected = false;
			this.externalFallingSelection.Rollover = false;
			this.externalFallingSelection.ShowChecked = false;
			this.externalFallingSelection.ShowHasSubMenu = false;
			this.externalFallingSelection.ShowRadio = true;
			this.externalFallingSelection.Size = new System.Drawing.Size(198, 58);
			this.externalFallingSelection.SubMenuName = null;
			this.externalFallingSelection.TableName = null;
			this.externalFallingSelection.Text = "External Falling";
			this.externalFallingSelection.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// externalFallingSelectionSeparator
			// 
			this.externalFallingSelectionSeparator.Name = "externalFallingSelectionSeparator";
			this.externalFallingSelectionSeparator.Size = new System.Drawing.Size(180, 6);
			// 
			// AdvancedFastCWExternalMarkingeSelectMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.MenuName = "AdvancedFastCWExternalMarkingeSelectMenu";
			this.Name = "AdvancedFastCWExternalMarkingeSelectMenu";
			this.Size = new System.Drawing.Size(184, 634);
			this.Title = "External Synch";
			this.rMenuStrip.ResumeLayout(false);
			this.scrollablePanel1.ResumeLayout(false);
			this.scrollablePanel1.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

        private AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType ExternalMarkingType
        {
            get
            {
                return this.externalMarkingType;
            }
            set
            {
                this.externalMarkingType = value;
                // Storing the value alone would leave the menu showing the old selection.
                this.SetParam(value);
            }
        }
        /// <summary>
        /// Marks the item that matches val as active; a value outside the three known cases is
        /// shown as OFF.
        /// </summary>
        private void SetParam(AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType val)
        {
            switch (val)
            {

				case AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.OFF:
					offSelection.ActiveItem = true;
					break;

				case AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.External_Falling:
					externalFallingSelection.ActiveItem = true;
					break;

				case AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.External_Rising:
					externalRisingSelection.ActiveItem = true;
					break;
                
                default:
					offSelection.ActiveItem = true;
                    break;
            };
        }
        private bool IsMenuApplicable()
        {
            return base.IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.AdvancedFastCW);
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                // When the menu does not apply to AdvancedFastCW, nothing is attached and control
                // moves back to the application menu.
                if (IsMenuApplicable())
                {
                    // Syncing before attaching the handler means the menu shows the current value
                    // even if no change event ever fires.
                    this.updateLocalVariables();
                    this.Setup.ExternalSynchMarkingChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.AdvancedFastCWExternalMarkingType>>(Setup_ExternalSynchMarkingChangeEvent);
                    this.subscribeEvent = true;
                }
                else
                {
                    this.UnsubscribeEventAndChangeToAppMenu();
                }
            }
            else
            {
                this.UnsubscribeIfNeedTo();
            }
        }
        protected override void UnsubscribeIfNeedTo()
        {
            if (this.subscribeEvent)
            {
                // A new delegate built from the same instance method compares equal to the
                // attached one, so this removes it.
                this.Setup.ExternalSynchMarkingChangeEvent -= new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.AdvancedFastCWExternalMarkingType>>(Setup_ExternalSynchMarkingChangeEvent);
                this.subscribeEvent = false;
            }
        }
        /// <summary>
        /// The event arguments are ignored; the current value is read again from the setup.
        /// </summary>
        private void Setup_ExternalSynchMarkingChangeEvent(object sender, ThreeParamEventArgs<MTEnum.AdvancedFastCWExternalMarkingType> e)
        {
            this.ExternalMarkingType = this.Setup.ExternalMarkingType;
        }
        protected override void updateLocalVariables()
        {
            this.ExternalMarkingType = this.Setup.ExternalMarkingType;
            base.updateLocalVariables();
        }
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Any item name not matched below leaves selection at OFF, so an unexpected item
                // writes OFF to the setup.
                AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType selection = AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.OFF;
                string menuName = item.Name;

				switch (menuName)
                {

					case "offSelection":
						selection = AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.OFF;
                        break;
					case "externalFallingSelection":
						selection = AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.External_Falling;
                        break;
					case "externalRisingSelection":
						selection = AC_MiddleTierPublic.MTEnum.AdvancedFastCWExternalMarkingType.External_Rising;
                        break;
                }

				// Writing the setup may raise ExternalSynchMarkingChangeEvent, which brings the
				// menu back into step through the handler.
				this.Setup.ExternalMarkingType = selection;
            }
            catch (Exception ex)
            {
                this.WriteErrorToEventLog("Exception caught in HandleSubClick of AdvancedFastCWExternalmarkingSelectMenu.", ex);
            }
            finally
            {
                // Runs even when the write throws, so the menu always commits and goes back after
                // any click.
                this.SendCommit = true;
                this.ReturnToPrevMenu();
            }
        }
    }


	

}
