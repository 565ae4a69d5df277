/*
 * Mirrors the GPIB address and remote language from SystemControl.GpibSetup into two menu items.
 * Subscribing attaches both change events and then loads the current values. Unsubscribing
 * detaches both events unconditionally. Address edits from the user are written back to GpibSetup,
 * and every edit attempt is followed by a commit request. The language is only displayed here,
 * turned into text by LanguageText; choosing it opens the submenu named in the designer.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// The remote interface page of the system menu: the instrument's GPIB address and the remote
    /// command language (set in RemoteLanguageSelectionMenu, shown here).
    /// </summary>
    public class SystemRemoteInterfaceMenu : BaseMenuControl
    {
        private NumericRMenuItem gpibAddressPE;
        private ToolStripSeparator gpibAddressPESeparator;
        private SelectionRMenuItem remoteLanguageSub;
        private ToolStripSeparator remoteLanguageSubSeparator;

        private System.ComponentModel.IContainer components = null;

        public SystemRemoteInterfaceMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any enum value other than Lightning or HP8510, including an undefined numeric value,
        /// shows as "Native".
        /// </summary>
        private static string LanguageText(MTEnum.RemoteLanguageSel language)
        {
            switch (language)
            {
                case MTEnum.RemoteLanguageSel.Lightning: return "Lightning";
                case MTEnum.RemoteLanguageSel.HP8510: return "HP8510";
                default: return "Native";
            }
        }

        protected override void updateLocalVariables()
        {
            gpibAddressPE.DNumericVal = SystemControl.GpibSetup.SystemGPIBAddress;
            remoteLanguageSub.Selection = LanguageText(SystemControl.GpibSetup.Language);
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                SystemControl.GpibSetup.SystemGPIBAddressChangeEvent += new EventHandler<OneParamEventArg<int>>(GpibSetup_SystemGPIBAddressChangeEvent);
                SystemControl.GpibSetup.RemoteLanguageSelectionChangeEvent += new EventHandler<OneParamEventArg<MTEnum.RemoteLanguageSel>>(GpibSetup_RemoteLanguageSelectionChangeEvent);
                // Loading after attaching means a change raised after this point still updates the
                // items.
                updateLocalVariables();
            }
            else
            {
                // Detaching is unconditional; removing a handler that is not attached leaves a
                // standard event unchanged.
                SystemControl.GpibSetup.SystemGPIBAddressChangeEvent -= new EventHandler<OneParamEventArg<int>>(GpibSetup_SystemGPIBAddressChangeEvent);
                SystemControl.GpibSetup.RemoteLanguageSelectionChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.RemoteLanguageSel>>(GpibSetup_RemoteLanguageSelectionChangeEvent);
            }
        }

        void GpibSetup_SystemGPIBAddressChangeEvent(object sender, OneParamEventArg<int> e)
        {
            gpibAddressPE.DNumericVal = e.Arg1;
            UpdateTextBox();
        }

        void GpibSetup_RemoteLanguageSelectionChangeEvent(object sender, OneParamEventArg<MTEnum.RemoteLanguageSel> e)
        {
            // Only the selection text changes; the address handler additionally calls
            // UpdateTextBox.
            remoteLanguageSub.Selection = LanguageText(e.Arg1);
        }

        private void gpibAddressPE_NumericValueChanged(object sender, EventArgs e)
        {
            // The cast sits outside the try, so an argument of another type throws to the caller
            // and SendCommit is not set.
            NumericItemEvent nie = (NumericItemEvent)e;
            try
            {
                // The item limits entry to 1 through 30. A conversion or setter exception is
                // printed and swallowed, leaving the stored address unchanged.
                SystemControl.GpibSetup.SystemGPIBAddress = Convert.ToInt32(nie.NumericVal);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Set whether or not the write succeeded, so every edit attempt requests a commit.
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
        private void InitializeComponent()
        {
            this.gpibAddressPE = new NumericRMenuItem();
            this.gpibAddressPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.remoteLanguageSub = new SelectionRMenuItem();
            this.remoteLanguageSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Remote Interface";
            this.menuTitleStrip.Size = new System.Drawing.Size(182, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gpibAddressPE,
            this.gpibAddressPESeparator,
            this.remoteLanguageSub,
            this.remoteLanguageSubSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(182, 140);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(182, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(182, 558);
            // 
            // gpibAddressPE
            // 
            this.gpibAddressPE.AutoSize = false;
            this.gpibAddressPE.Name = "gpibAddressPE";
            this.gpibAddressPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gpibAddressPE.ParamLabel = "GPIB Address";
            this.gpibAddressPE.Size = new System.Drawing.Size(198, 58);
            this.gpibAddressPE.Text = "GPIB Address";
            this.gpibAddressPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.gpibAddressPE.DecimalPlaces = 0;
            this.gpibAddressPE.DecimalPlacesStr = "N0";
            this.gpibAddressPE.MinimumVal = 1;
            this.gpibAddressPE.MaximumVal = 30;
            this.gpibAddressPE.SmallIncrement = 1;
            this.gpibAddressPE.LargeIncrement = 1;
            this.gpibAddressPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.None;
            this.gpibAddressPE.NumericValueChanged += new System.EventHandler(this.gpibAddressPE_NumericValueChanged);
            // 
            // gpibAddressPESeparator
            // 
            this.gpibAddressPESeparator.Name = "gpibAddressPESeparator";
            this.gpibAddressPESeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // remoteLanguageSub
            // 
            this.remoteLanguageSub.AutoSize = false;
            this.remoteLanguageSub.Name = "remoteLanguageSub";
            this.remoteLanguageSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.remoteLanguageSub.ParamLabel = "Remote Language";
            this.remoteLanguageSub.Size = new System.Drawing.Size(198, 58);
            this.remoteLanguageSub.Text = "Remote Language";
            this.remoteLanguageSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.remoteLanguageSub.ShowHasSubMenu = true;
            this.remoteLanguageSub.SubMenuName = "RemoteLanguageSelectionMenu";
            // 
            // remoteLanguageSubSeparator
            // 
            this.remoteLanguageSubSeparator.Name = "remoteLanguageSubSeparator";
            this.remoteLanguageSubSeparator.Size = new System.Drawing.Size(180, 6);
            // 
            // SystemRemoteInterfaceMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "SystemRemoteInterfaceMenu";
            this.Name = "SystemRemoteInterfaceMenu";
            this.Size = new System.Drawing.Size(184, 634);
            this.Title = "Remote Interface";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
