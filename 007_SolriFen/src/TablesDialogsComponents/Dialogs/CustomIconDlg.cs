/*
 * A WinForms dialog that binds one custom icon slot, chosen by selectedKey, to a menu item: it
 * saves a display name, renames it, or unlinks it back to default. The constructor copies the
 * caller's data and a snapshot of the toolbar item count, then RefreshView fills the list and pins
 * its selection to the slot. Save, Rename and Unlink each change the shared selectedCustomIcon,
 * hand it to the ToolBarContentProvider, reload the toolbar, raise MenuItemNameChanged and close.
 * Errors in those handlers are written to the event log and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;
using System.Collections.Generic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class CustomIconDlg : BaseDialogControl
    {
        /// <summary>
        /// Keyed by slot number; each key also serves as the icon's image index in the list view's
        /// LargeImageList.
        /// </summary>
        private readonly Dictionary<int, CustomIcon> customIconList;
        private readonly List<string> prevMenuNameList = new List<string>();
        private readonly int maxToolBarLength;
        /// <summary>
        /// Snapshot taken once in the constructor; toolbar changes made while the dialog is open
        /// are not seen by IsValidIconToToolBar.
        /// </summary>
        private readonly int currentToolBarItems;
        private readonly int selectedKey;        
        private readonly string selectedMenuItemName = string.Empty;
        private readonly string selMenuToolTipText;
        private readonly CustomIcon selectedCustomIcon;
        /// <summary>
        /// Index of the list item that matches selectedKey; the selection handler keeps forcing the
        /// selection back to it.
        /// </summary>
        private int activeItemIndex;
        private readonly ToolBarContentProvider toolBarContentProvider;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button unlinkButton;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.Button renameButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Label shortcutNameLabel;
        private System.Windows.Forms.Label displayNameLabel;
        private System.Windows.Forms.ListView customIconListView;
        private System.Windows.Forms.Label availableCustomIconLabel;

        /// <summary>
        /// Defines an event handler for when the name of a menu item changes.
        /// </summary>
        public event EventHandler<MenuItemNameChangedEventArgs> MenuItemNameChanged;

        /// <summary>
        /// Only builds the controls: no data is loaded and RefreshView is not called, so
        /// customIconList stays null.
        /// </summary>
        public CustomIconDlg()
        {
            InitializeComponent();
        }

        public CustomIconDlg(int selectedKey, Dictionary<int, CustomIcon> customIconList, ImageList largeIconImageList
            , ToolBarContentProvider toolBarContent, List<string> prevMenuNameList, string menuItemName, string menuToolTipText)
        {
            InitializeComponent();
            this.customIconList = customIconList;
            // Only the count is kept, not the items themselves.
            currentToolBarItems = toolBarContent.GetCurrentItems().Count;
            maxToolBarLength = toolBarContent.MaxToolBarLength;
            this.prevMenuNameList = prevMenuNameList;
            this.selectedMenuItemName = menuItemName;
            this.selectedKey = selectedKey;
            this.selMenuToolTipText = menuToolTipText;
            displayNameLabel.Text = "Set display name for the selected menu item." + Environment.NewLine + "Maximum of 15 characters allowed.";
            // selectedCustomIcon stays null when the key is missing or the dictionary is null.
            if (this.customIconList != null && this.customIconList.ContainsKey(this.selectedKey))
            {
                this.selectedCustomIcon = this.customIconList[this.selectedKey];
            }
            this.toolBarContentProvider = toolBarContent;
            this.customIconListView.Items.Clear();
            this.customIconListView.LargeImageList = largeIconImageList;
            RefreshView();
            // Focus starts in the name box. The title then gets selectedKey + 1 - 32 appended, so
            // key 32 shows "Custom Icon 1" and key 40 shows "Custom Icon 9".
            this.ActiveControl = this.txtDisplayName;
            //append selected menu to form title
            Text += " " + (selectedKey + 1 - 32);
        }

        private void RefreshView()
        {
            foreach (KeyValuePair<int, CustomIcon> customIcon in customIconList)
            {
                // Items.Add(text, imageIndex) uses the dictionary key as the image index, which is
                // what the ImageIndex check below matches on.
                this.customIconListView.Items.Add(customIcon.Value.CustomIconName, customIcon.Key);
            }
            foreach (ListViewItem item in customIconListView.Items)
            {
                // If no item matches, nothing is selected and activeItemIndex keeps its default of
                // 0.
                if (item.ImageIndex == selectedKey)
                {
                    item.Selected = true;
                    item.EnsureVisible();
                    activeItemIndex = item.Index;
                    break;
                }
            }
            // Rename and Unlink start disabled and are enabled only when the slot already has
            // previous menus, meaning it is linked. The current name is then preloaded for
            // editing. selectedCustomIcon is set only when selectedKey is in customIconList;
            // otherwise the buttons stay disabled.
            if (selectedCustomIcon != null && selectedCustomIcon.PrevMenus.Count > 0)
            {
                renameButton.Enabled = true;
                unlinkButton.Enabled = true;
                txtDisplayName.Text = selectedCustomIcon.CustomIconName;
            }
        }

        /// <summary>
        /// Whitespace-only names are rejected. The 15-character limit is enforced by the text box's
        /// MaxLength, not here.
        /// </summary>
        private bool IsValidCustomIconName()
        {
            if (String.IsNullOrWhiteSpace(this.txtDisplayName.Text))
            {
                MessageBox.Show(this, "Enter a name for the selected menu item.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool IsValidIconToToolBar(string operationType)
        {
            // With maxToolBarLength 10 and 10 current items, an icon not yet on the toolbar
            // triggers the warning and returns false. An icon already visible passes even when the
            // toolbar is full.
            if (currentToolBarItems >= maxToolBarLength && !selectedCustomIcon.IsVisibleOnToolBar)
            {
                MessageBox.Show(this, string.Format("Custom Icon is {0} but not added to toolbar since the toolbar display area already contains the maximum item count of {1}." +
                    "To add to toolbar please add/remove items from Utilities-->Customize Toolbar.", operationType, maxToolBarLength), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Raises the <see cref="MenuItemNameChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="MenuItemNameChangedEventArgs"/> containing the event data.</param>
        protected virtual void OnMenuItemNameChanged(MenuItemNameChangedEventArgs e)
        {
            EventHandler<MenuItemNameChangedEventArgs> handler = this.MenuItemNameChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void CustomIconListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The list is display-only. Any change to another item reselects the active one, and
            // since MultiSelect is false, that also clears the other item's selection.
            if (e.Item.Index != activeItemIndex)
            {
                customIconListView.Items[activeItemIndex].Selected = true;
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsValidCustomIconName())
                {
                    // A false result only leaves IsVisibleOnToolBar unchanged; the save itself
                    // still goes ahead.
                    if (IsValidIconToToolBar("saved"))
                        selectedCustomIcon.IsVisibleOnToolBar = true;
                    selectedCustomIcon.CustomIconName = this.txtDisplayName.Text;
                    selectedCustomIcon.MenuItemName = this.selectedMenuItemName;
                    // The caller's list instance is stored directly; it is not copied.
                    selectedCustomIcon.PrevMenus = prevMenuNameList;
                    selectedCustomIcon.CustomIconToolTipText = selMenuToolTipText;
                    // The provider is updated before the toolbar reload and before the event, so
                    // both work from the edited icon.
                    toolBarContentProvider.AddOrRemoveCustomIcon(selectedCustomIcon, selectedKey);
                    toolBarContentProvider.LoadToolBarItems();
                    OnMenuItemNameChanged(new MenuItemNameChangedEventArgs(txtDisplayName.Text));
                    // Close is reached only after every step succeeds. An invalid name or an
                    // exception leaves the dialog open.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; only its message reaches the log.
                WriteErrorToEventLog("Error in Save button click: " + ex.Message);
            }
        }

        private void RenameButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Rename changes only the display name, while Save also rewrites the menu item
                // name, previous menus and tooltip.
                if (IsValidCustomIconName())
                {
                    if (IsValidIconToToolBar("renamed"))
                        selectedCustomIcon.IsVisibleOnToolBar = true;
                    selectedCustomIcon.CustomIconName = this.txtDisplayName.Text;
                    toolBarContentProvider.AddOrRemoveCustomIcon(selectedCustomIcon, selectedKey);
                    toolBarContentProvider.LoadToolBarItems();
                    OnMenuItemNameChanged(new MenuItemNameChangedEventArgs(txtDisplayName.Text));
                    Close();
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in Rename button click: " + ex.Message);
            }
        }

        private void UnlinkButton_Click(object sender, EventArgs e)
        {
            try
            {
                // SetToDefault resets the icon for this slot. The event then carries the reset
                // name, not the text box contents.
                selectedCustomIcon.SetToDefault(selectedKey);
                toolBarContentProvider.AddOrRemoveCustomIcon(selectedCustomIcon, selectedKey);
                toolBarContentProvider.LoadToolBarItems();
                OnMenuItemNameChanged(new MenuItemNameChangedEventArgs(selectedCustomIcon.CustomIconName));
                Close();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in Unlink button click: " + ex.Message);
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rename and Unlink start disabled here, and RefreshView enables them only for a linked
        /// slot. The text box MaxLength of 15 matches the label text set in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveButton = new System.Windows.Forms.Button();
            this.unlinkButton = new System.Windows.Forms.Button();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.renameButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.shortcutNameLabel = new System.Windows.Forms.Label();
            this.displayNameLabel = new System.Windows.Forms.Label();
            this.customIconListView = new System.Windows.Forms.ListView();
            this.availableCustomIconLabel = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.saveButton);
            this.scrollablePanel.Controls.Add(this.unlinkButton);
            this.scrollablePanel.Controls.Add(this.txtDisplayName);
            this.scrollablePanel.Controls.Add(this.renameButton);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.shortcutNameLabel);
            this.scrollablePanel.Controls.Add(this.displayNameLabel);
            this.scrollablePanel.Controls.Add(this.customIconListView);
            this.scrollablePanel.Controls.Add(this.availableCustomIconLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(501, 296);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(501, 296);
            this.toolStripContainer.Size = new System.Drawing.Size(501, 296);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(156, 177);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 32);
            this.saveButton.TabIndex = 9;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // unlinkButton
            // 
            this.unlinkButton.Enabled = false;
            this.unlinkButton.Location = new System.Drawing.Point(318, 177);
            this.unlinkButton.Name = "unlinkButton";
            this.unlinkButton.Size = new System.Drawing.Size(75, 32);
            this.unlinkButton.TabIndex = 12;
            this.unlinkButton.Text = "Unlink";
            this.unlinkButton.UseVisualStyleBackColor = true;
            this.unlinkButton.Click += new System.EventHandler(this.UnlinkButton_Click);
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Location = new System.Drawing.Point(235, 102);
            this.txtDisplayName.MaxLength = 15;
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new System.Drawing.Size(193, 20);
            this.txtDisplayName.TabIndex = 7;
            // 
            // renameButton
            // 
            this.renameButton.Enabled = false;
            this.renameButton.Location = new System.Drawing.Point(237, 177);
            this.renameButton.Name = "renameButton";
            this.renameButton.Size = new System.Drawing.Size(75, 32);
            this.renameButton.TabIndex = 11;
            this.renameButton.Text = "Rename";
            this.renameButton.UseVisualStyleBackColor = true;
            this.renameButton.Click += new System.EventHandler(this.RenameButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(399, 177);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 32);
            this.closeButton.TabIndex = 14;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // shortcutNameLabel
            // 
            this.shortcutNameLabel.AutoSize = true;
            this.shortcutNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shortcutNameLabel.Location = new System.Drawing.Point(157, 102);
            this.shortcutNameLabel.Name = "shortcutNameLabel";
            this.shortcutNameLabel.Size = new System.Drawing.Size(72, 13);
            this.shortcutNameLabel.TabIndex = 13;
            this.shortcutNameLabel.Text = "Display Name";
            // 
            // displayNameLabel
            // 
            this.displayNameLabel.AutoSize = true;
            this.displayNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displayNameLabel.Location = new System.Drawing.Point(157, 49);
            this.displayNameLabel.Name = "displayNameLabel";
            this.displayNameLabel.Size = new System.Drawing.Size(0, 16);
            this.displayNameLabel.TabIndex = 10;
            // 
            // customIconListView
            // 
            this.customIconListView.HideSelection = false;
            this.customIconListView.Location = new System.Drawing.Point(22, 49);
            this.customIconListView.MultiSelect = false;
            this.customIconListView.Name = "customIconListView";
            this.customIconListView.Size = new System.Drawing.Size(117, 223);
            this.customIconListView.TabIndex = 6;
            this.customIconListView.UseCompatibleStateImageBehavior = false;
            this.customIconListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.CustomIconListView_ItemSelectionChanged);
            // 
            // availableCustomIconLabel
            // 
            this.availableCustomIconLabel.AutoSize = true;
            this.availableCustomIconLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.availableCustomIconLabel.Location = new System.Drawing.Point(23, 21);
            this.availableCustomIconLabel.Name = "availableCustomIconLabel";
            this.availableCustomIconLabel.Size = new System.Drawing.Size(74, 13);
            this.availableCustomIconLabel.TabIndex = 8;
            this.availableCustomIconLabel.Text = "Custom Icons ";
            // 
            // CustomIconDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 296);
            this.Name = "CustomIconDlg";
            this.Text = "Custom Icon";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
