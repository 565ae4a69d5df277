/*
 * Builds a "2 Port Cal" menu listing port pairs 1-2 through 3-4 as items in one radio group, each
 * followed by a separator. The constructor lays out the items, subscribing refreshes local state
 * through the base class, and disposal releases the component container.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

using SolriFen.MenuComponents.Menus;
using SolriFen.Events;
using SolriFen.Utilities;



namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu for selecting the two port tx/tx port pair to perform cal on
    /// </summary>
    public class RFCalTwoPortTransmissionPortSelMenu : BaseMenuControl
    {
        /// <summary>
        /// Each field is named for the port pair it offers, and each item has its own separator
        /// placed after it in the strip.
        /// </summary>
        private SubRMenuItem p1p2Select;
        private ToolStripSeparator p1p2SelectSeparator;
        private SubRMenuItem p1p3Select;
        private ToolStripSeparator p1p3SelectSeparator;
        private SubRMenuItem p1p4Select;
        private ToolStripSeparator p1p4SelectSeparator;
        private SubRMenuItem p2p3Select;
        private ToolStripSeparator p2p3SelectSeparator;
        private SubRMenuItem p2p4Select;
        private ToolStripSeparator p2p4SelectSeparator;
        private SubRMenuItem p3p4Select;
        private ToolStripSeparator p3p4SelectSeparator;

        /// <summary>
        /// Stays null unless something assigns it, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// constructor
        /// </summary>
        public RFCalTwoPortTransmissionPortSelMenu()
        {
            InitializeComponent();
        }


        /// <summary>
        ///  Updates any state that this object keeps outside the static chassis object
        /// </summary>
        protected override void updateLocalVariables()
        {
            

            // This menu holds no state of its own, so only the base refresh runs.
            base.updateLocalVariables();
        }

        /// <summary>
        /// This method subscribes for the events that we want to be notified about
        /// </summary>
        /// <param name="subscribe"></param>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            // The refresh runs on subscribe so menu generation sees current values; unsubscribing
            // undoes nothing extra here.
            if (subscribe)
            {
                //Subscribe for events on initial load and selection of this menu. (we unsubscribe when user moves off this menu
                //as tey are being generated we should update the variables so we can use them in menu generartion
                updateLocalVariables();
            }
            else
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended before the items are added and resumed afterwards, so the strip lays
        /// out once. Only 1-2 starts enabled and selected; 1-3 through 3-4 are created disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.p1p2Select = new SolriFen.MenuComponents.SubRMenuItem();
            this.p1p2SelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p1p3Select = new SolriFen.MenuComponents.SubRMenuItem();
            this.p1p3SelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p1p4Select = new SolriFen.MenuComponents.SubRMenuItem();
            this.p1p4SelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p2p3Select = new SolriFen.MenuComponents.SubRMenuItem();
            this.p2p3SelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p2p4Select = new SolriFen.MenuComponents.SubRMenuItem();
            this.p2p4SelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.p3p4Select = new SolriFen.MenuComponents.SubRMenuItem();
            this.p3p4SelectSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "2 Port Cal";
            this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1p2Select,
            this.p1p2SelectSeparator,
            this.p1p3Select,
            this.p1p3SelectSeparator,
            this.p1p4Select,
            this.p1p4SelectSeparator,
            this.p2p3Select,
            this.p2p3SelectSeparator,
            this.p2p4Select,
            this.p2p4SelectSeparator,
            this.p3p4Select,
            this.p3p4SelectSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(198, 404);
            // 
            // menuReturnStrip1
            // 
            this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
            // 
            // scrollablePanel1
            // 
            this.scrollablePanel1.Size = new System.Drawing.Size(198, 590);
            // 
            // p1p2Select
            // 
            this.p1p2Select.ActiveItem = false;
            this.p1p2Select.AutoSize = false;
            this.p1p2Select.HasAssociatedTable = false;
            this.p1p2Select.IsRadio = true;
            this.p1p2Select.Name = "p1p2Select";
            this.p1p2Select.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p1p2Select.ParamLabel = "1-2";
            this.p1p2Select.RadioGroupName = "TwoPortCalGroupSelect";
            this.p1p2Select.RadioSelected = true;
            this.p1p2Select.ShowChecked = false;
            this.p1p2Select.ShowHasSubMenu = false;
            this.p1p2Select.Size = new System.Drawing.Size(198, 58);
            this.p1p2Select.SubMenuName = null;
            this.p1p2Select.TableName = null;
            this.p1p2Select.Text = "1-2";
            this.p1p2Select.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p1p2SelectSeparator
            // 
            this.p1p2SelectSeparator.Name = "p1p2SelectSeparator";
            this.p1p2SelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // p1p3Select
            // 
            this.p1p3Select.ActiveItem = false;
            this.p1p3Select.AutoSize = false;
            this.p1p3Select.Enabled = false;
            this.p1p3Select.HasAssociatedTable = false;
            this.p1p3Select.IsRadio = true;
            this.p1p3Select.Name = "p1p3Select";
            this.p1p3Select.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p1p3Select.ParamLabel = "1-3";
            this.p1p3Select.RadioGroupName = "TwoPortCalGroupSelect";
            this.p1p3Select.RadioSelected = false;
            this.p1p3Select.ShowChecked = false;
            this.p1p3Select.ShowHasSubMenu = false;
            this.p1p3Select.Size = new System.Drawing.Size(198, 58);
            this.p1p3Select.SubMenuName = null;
            this.p1p3Select.TableName = null;
            this.p1p3Select.Text = "1-3";
            this.p1p3Select.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p1p3SelectSeparator
            // 
            this.p1p3SelectSeparator.Name = "p1p3SelectSeparator";
            this.p1p3SelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // p1p4Select
            // 
            this.p1p4Select.ActiveItem = false;
            this.p1p4Select.AutoSize = false;
            this.p1p4Select.Enabled = false;
            this.p1p4Select.HasAssociatedTable = false;
            this.p1p4Select.Name = "p1p4Select";
            this.p1p4Select.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p1p4Select.ParamLabel = "1-4";
            this.p1p4Select.RadioGroupName = "TwoPortCalGroupSelect";
            this.p1p4Select.RadioSelected = false;
            this.p1p4Select.ShowChecked = false;
            this.p1p4Select.ShowHasSubMenu = false;
            this.p1p4Select.Size = new System.Drawing.Size(198, 58);
            this.p1p4Select.SubMenuName = null;
            this.p1p4Select.TableName = null;
            this.p1p4Select.Text = "1-4";
            this.p1p4Select.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p1p4SelectSeparator
            // 
            this.p1p4SelectSeparator.Name = "p1p4SelectSeparator";
            this.p1p4SelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // p2p3Select
            // 
            this.p2p3Select.ActiveItem = false;
            this.p2p3Select.AutoSize = false;
            this.p2p3Select.Enabled = false;
            this.p2p3Select.HasAssociatedTable = false;
            this.p2p3Select.IsRadio = true;
            this.p2p3Select.Name = "p2p3Select";
            this.p2p3Select.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p2p3Select.ParamLabel = "2-3";
            this.p2p3Select.RadioGroupName = "TwoPortCalGroupSelect";
            this.p2p3Select.RadioSelected = false;
            this.p2p3Select.ShowChecked = false;
            this.p2p3Select.ShowHasSubMenu = false;
            this.p2p3Select.Size = new System.Drawing.Size(198, 58);
            this.p2p3Select.SubMenuName = null;
            this.p2p3Select.TableName = null;
            this.p2p3Select.Text = "2-3";
            this.p2p3Select.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p2p3SelectSeparator
            // 
            this.p2p3SelectSeparator.Name = "p2p3SelectSeparator";
            this.p2p3SelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // p2p4Select
            // 
            this.p2p4Select.ActiveItem = false;
            this.p2p4Select.AutoSize = false;
            this.p2p4Select.Enabled = false;
            this.p2p4Select.HasAssociatedTable = false;
            this.p2p4Select.IsRadio = true;
            this.p2p4Select.Name = "p2p4Select";
            this.p2p4Select.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p2p4Select.ParamLabel = "2-4";
            this.p2p4Select.RadioGroupName = "TwoPortCalGroupSelect";
            this.p2p4Select.RadioSelected = false;
            this.p2p4Select.ShowChecked = false;
            this.p2p4Select.ShowHasSubMenu = false;
            this.p2p4Select.Size = new System.Drawing.Size(198, 58);
            this.p2p4Select.SubMenuName = null;
            this.p2p4Select.TableName = null;
            this.p2p4Select.Text = "2-4";
            this.p2p4Select.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p2p4SelectSeparator
            // 
            this.p2p4SelectSeparator.Name = "p2p4SelectSeparator";
            this.p2p4SelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // p3p4Select
            // 
            this.p3p4Select.ActiveItem = false;
            this.p3p4Select.AutoSize = false;
            this.p3p4Select.Enabled = false;
            this.p3p4Select.HasAssociatedTable = false;
            this.p3p4Select.IsRadio = true;
            this.p3p4Select.Name = "p3p4Select";
            this.p3p4Select.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.p3p4Select.ParamLabel = "3-4";
            this.p3p4Select.RadioGroupName = "TwoPortCalGroupSelect";
            this.p3p4Select.RadioSelected = false;
            this.p3p4Select.ShowChecked = false;
            this.p3p4Select.ShowHasSubMenu = false;
            this.p3p4Select.Size = new System.Drawing.Size(198, 58);
            this.p3p4Select.SubMenuName = null;
            this.p3p4Select.TableName = null;
            this.p3p4Select.Text = "3-4";
            this.p3p4Select.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // p3p4SelectSeparator
            // 
            this.p3p4SelectSeparator.Name = "p3p4SelectSeparator";
            this.p3p4SelectSeparator.Size = new System.Drawing.Size(196, 6);
            // 
            // RFCalTwoPortTransmissionPortSelMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.MenuName = "RFCalTwoPortTransmissionPortSelMenu";
            this.Name = "RFCalTwoPortTransmissionPortSelMenu";
            this.Size = new System.Drawing.Size(200, 666);
            this.Title = "2 Port Cal";
            this.TypeOfMenu = SolriFen.GUIEnum.MenuType.RFCalPerform;
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
