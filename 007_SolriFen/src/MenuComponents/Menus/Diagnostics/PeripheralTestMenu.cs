/*
 * Builds the peripheral test menu of five items, each followed by a separator, and opens a modal
 * test dialog when one of three of them is chosen. Selection arrives through the HandleSubClick
 * override. That override matches the clicked item's Name string against the names assigned in
 * InitializeComponent.
 */
using System.Windows.Forms;

using SolriFen.MenuComponents;
using SolriFen.TablesDialogsComponents.Dialogs;


namespace SolriFen.MenuComponents.Menus.Diagnostics
{
    /// <summary>
    /// This class represents the Peripheral Tests Menu. It is a derived class from the BaseMenuControl, and this class represents
    /// an instance of a menu navigational object. This object consists of potential sub-menu items, and may have an owning parent
    /// menu item. This menu displays a scroll bar on the right-hand size if the menu height exceeds the max height permitted from the
    /// underlying menu container.
    /// </summary>
    public class PeripheralTestMenu : BaseMenuControl
    {
        #region Private member variables
        private System.ComponentModel.IContainer components = null;
        #endregion

        public PeripheralTestMenu()
            : base()
        {
            InitializeComponent();
        }

        #region Overridden Event Handling

        /// <summary>
        /// This method defines the action to execute when any of the submenu items are selected, and needs to be serviced by this menu.
        /// </summary>
        /// <param name="item">The sub-menu item object which has been selected, and needs to be serviced</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // Matching is by Name string, so renaming an item in InitializeComponent without
            // updating its case stops its dialog from opening. Names with no case, such as
            // lcdDisplayFunc and frontPanel, leave the switch without any action.
            switch (item.Name)
            {
                case "extKeyboardFunc":                                // external Keyboard Test Run
                    ExtKeyboardTestDlg dlgKeyboard = new ExtKeyboardTestDlg();
                    // ShowDialog is modal, so the menu waits here until the test dialog closes,
                    // and each click creates a new dialog instance.
                    dlgKeyboard.ShowDialog();
                    break;
                case "printerInterfaceFunc":                     //  Printer Interface
                    PrinterTestDlg kPrint = new PrinterTestDlg();
                    kPrint.ShowDialog();
                    break;
                case "gpibInterfaceFunc":                                // GPIB Interface Test Run
                    GPIBTestDlg gpibDlg = new GPIBTestDlg();
                    gpibDlg.ShowDialog();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Designer components are released only for an explicit dispose, while the base class
            // call still runs either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lcdDisplayFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.lcdDisplayFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.frontPanel = new SolriFen.MenuComponents.SubRMenuItem();
            this.frontPanelSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.extKeyboardFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.extKeyboardFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.printerInterfaceFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.printerInterfaceFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gpibInterfaceFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.gpibInterfaceFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            this.menuTitleStrip.MenuTitle = "Peripheral Tests";
            this.menuTitleStrip.Size = new System.Drawing.Size(186, 41);
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lcdDisplayFunc,
            this.lcdDisplayFuncSeparator,
            this.frontPanel,
            this.frontPanelSeparator,
            this.extKeyboardFunc,
            this.extKeyboardFuncSeparator,
            this.printerInterfaceFunc,
            this.printerInterfaceFuncSeparator,
            this.gpibInterfaceFunc,
            this.gpibInterfaceFuncSeparator});
            this.rMenuStrip.Size = new System.Drawing.Size(186, 337);
            this.menuReturnStrip1.Size = new System.Drawing.Size(186, 32);
            this.scrollablePanel1.Size = new System.Drawing.Size(186, 562);
            this.lcdDisplayFunc.ActiveItem = false;
            this.lcdDisplayFunc.AutoSize = false;
            this.lcdDisplayFunc.HasAssociatedTable = false;
            this.lcdDisplayFunc.Name = "lcdDisplayFunc";
            this.lcdDisplayFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lcdDisplayFunc.ParamLabel = "LCD Display";
            this.lcdDisplayFunc.RadioGroupName = null;
            this.lcdDisplayFunc.RadioSelected = false;
            this.lcdDisplayFunc.ShowChecked = false;
            this.lcdDisplayFunc.ShowHasSubMenu = false;
            this.lcdDisplayFunc.Size = new System.Drawing.Size(198, 58);
            this.lcdDisplayFunc.SubMenuName = null;
            this.lcdDisplayFunc.TableName = null;
            this.lcdDisplayFunc.Text = "LCD Display";
            this.lcdDisplayFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.lcdDisplayFuncSeparator.Name = "lcdDisplayFuncSeparator";
            this.lcdDisplayFuncSeparator.Size = new System.Drawing.Size(184, 6);
            this.frontPanel.ActiveItem = false;
            this.frontPanel.AutoSize = false;
            this.frontPanel.HasAssociatedTable = false;
            this.frontPanel.Name = "frontPanel";
            this.frontPanel.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.frontPanel.ParamLabel = "Front Panel";
            this.frontPanel.RadioGroupName = null;
            this.frontPanel.RadioSelected = false;
            this.frontPanel.ShowChecked = false;
            this.frontPanel.ShowHasSubMenu = false;
            this.frontPanel.Size = new System.Drawing.Size(198, 58);
            this.frontPanel.SubMenuName = null;
            this.frontPanel.TableName = null;
            this.frontPanel.Text = "Front Panel";
            this.frontPanel.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.frontPanelSeparator.Name = "frontPanelSeparator";
            this.frontPanelSeparator.Size = new System.Drawing.Size(184, 6);
            this.extKeyboardFunc.ActiveItem = false;
            this.extKeyboardFunc.AutoSize = false;
            this.extKeyboardFunc.HasAssociatedTable = false;
            this.extKeyboardFunc.Name = "extKeyboardFunc";
            this.extKeyboardFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.extKeyboardFunc.ParamLabel = "Ext. Keyboard";
            this.extKeyboardFunc.RadioGroupName = null;
            this.extKeyboardFunc.RadioSelected = false;
            this.extKeyboardFunc.ShowChecked = false;
            this.extKeyboardFunc.ShowHasSubMenu = false;
            this.extKeyboardFunc.Size = new System.Drawing.Size(198, 58);
            this.extKeyboardFunc.SubMenuName = null;
            this.extKeyboardFunc.TableName = null;
            this.extKeyboardFunc.Text = "Ext. Keyboard";
            this.extKeyboardFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.extKeyboardFuncSeparator.Name = "extKeyboardFuncSeparator";
            this.extKeyboardFuncSeparator.Size = new System.Drawing.Size(184, 6);
            this.printerInterfaceFunc.ActiveItem = false;
            this.printerInterfaceFunc.AutoSize = false;
            this.printerInterfaceFunc.HasAssociatedTable = false;
            this.printerInterfaceFunc.Name = "printerInterfaceFunc";
            this.printerInterfaceFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.printerInterfaceFunc.ParamLabel = "Printer Interface";
            this.printerInterfaceFunc.RadioGroupName = null;
            this.printerInterfaceFunc.RadioSelected = false;
            this.printerInterfaceFunc.ShowChecked = false;
            this.printerInterfaceFunc.ShowHasSubMenu = false;
            this.printerInterfaceFunc.Size = new System.Drawing.Size(198, 58);
            this.printerInterfaceFunc.SubMenuName = null;
            this.printerInterfaceFunc.TableName = null;
            this.printerInterfaceFunc.Text = "Printer Interface";
            this.printerInterfaceFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.printerInterfaceFuncSeparator.Name = "printerInterfaceFuncSeparator";
            this.printerInterfaceFuncSeparator.Size = new System.Drawing.Size(184, 6);
            this.gpibInterfaceFunc.ActiveItem = false;
            this.gpibInterfaceFunc.AutoSize = false;
            this.gpibInterfaceFunc.HasAssociatedTable = false;
            this.gpibInterfaceFunc.Name = "gpibInterfaceFunc";
            this.gpibInterfaceFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.gpibInterfaceFunc.ParamLabel = "GPIB Interface";
            this.gpibInterfaceFunc.RadioGroupName = null;
            this.gpibInterfaceFunc.RadioSelected = false;
            this.gpibInterfaceFunc.ShowChecked = false;
            this.gpibInterfaceFunc.ShowHasSubMenu = false;
            this.gpibInterfaceFunc.Size = new System.Drawing.Size(198, 58);
            this.gpibInterfaceFunc.SubMenuName = null;
            this.gpibInterfaceFunc.TableName = null;
            this.gpibInterfaceFunc.Text = "GPIB Interface";
            this.gpibInterfaceFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.gpibInterfaceFuncSeparator.Name = "gpibInterfaceFuncSeparator";
            this.gpibInterfaceFuncSeparator.Size = new System.Drawing.Size(184, 6);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PeripheralTestMenu";
            this.Size = new System.Drawing.Size(188, 638);
            this.Title = "Peripheral Tests";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The selectable items are SubRMenuItems whose Name values drive HandleSubClick, and the
        /// separators are plain ToolStripSeparators used only for spacing.
        /// </summary>
        private SubRMenuItem lcdDisplayFunc;
        private ToolStripSeparator lcdDisplayFuncSeparator;
        private SubRMenuItem frontPanel;
        private ToolStripSeparator frontPanelSeparator;
        private SubRMenuItem extKeyboardFunc;
        private ToolStripSeparator extKeyboardFuncSeparator;
        private SubRMenuItem printerInterfaceFunc;
        private ToolStripSeparator printerInterfaceFuncSeparator;
        private SubRMenuItem gpibInterfaceFunc;
        private ToolStripSeparator gpibInterfaceFuncSeparator;      
    }
}
