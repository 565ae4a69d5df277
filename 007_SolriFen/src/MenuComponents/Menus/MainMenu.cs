/*
 * Main menu control. Designer code fills a strip with submenu items, each pointing at another menu
 * by SubMenuName. The constructor then relabels one item and hides the channel and application
 * entries. SubscribeEvents reloads local state only when subscribing.
 */
using System;
using System.Windows.Forms;
using AC_DisplayControl;
using AC_MiddleTier;
using SolriFen.MenuComponents;
using SolriFen.MenuComponents.Menus;

namespace SolriFen.MenuComponents.Menus
{
    public partial class MainMenu : BaseMenuControl
    {
        #region Constructors
        public MainMenu()
        {
            // This must run first: the lines below change items it creates, and those fields are
            // null until it runs.
            InitializeComponent();

            //This is an exception for a menu label length.
            this.sweepSetupMenuSub.ParamLabel = "Sweep" + Environment.NewLine + "Setup";
            this.menuReturnStrip1.HomeButtonVisible = false;
            this.fileMenuSub.Enabled = true;
            // Each hidden item's separator is hidden too, so no stray divider is left in the
            // strip.
            this.channelMenuSub.Visible = false;
            this.channelMenuSubSeparator.Visible = false;

            this.applicationMenuSub.Visible = false;
            this.applicationSubSeparator.Visible = false;
        }

        #endregion Constructors

        #region Protected methods - overrides
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Local values are reloaded after the base wiring; unsubscribing does nothing extra
            // here.
            if (subscribe)
                updateLocalVariables();
            else
            {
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
        #endregion Protected methods - overrides
    }
}
