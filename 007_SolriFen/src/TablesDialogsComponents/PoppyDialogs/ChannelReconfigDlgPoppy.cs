/*
 * Lists ports from ChannelReconfig.PortTable, lets the user edit each listed port's channel count
 * in place, and then starts a channel reconfiguration. When the dialog becomes visible,
 * OnVisibleChanged subscribes to the end event and rebuilds the rows; hiding it unsubscribes. A
 * mouse-up on the third column moves a hidden text box over that cell and stores selectedPort and
 * selectedItem. Pressing Enter in the text box reads those two fields and writes the value through
 * SetChannelData. The Start button disables the front panel and buttons, then calls Worker.
 * EndChannelReconfigEvent reports the outcome and re-enables everything on the UI thread.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;

using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using SolriFen.Properties;
using SolriFen.TablesDialogsComponents.Dialogs;
using SolriFen.TablesDialogsComponents.Tables;
using System.Threading;
using SolriFen.TablesDialogsComponents.DialogItems;
using System.Collections;
using System.Runtime.CompilerServices;

#endregion

namespace SolriFen.TablesDialogsComponents.PoppyDialogs
{
    public class ChannelReconfigDlgPoppy : BaseDialogControl
    {
        #region Declarations

        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.GroupBox configGrpBox;
        private FixColumnListView reconfigListView;
        private System.Windows.Forms.TextBox reconfigTextBox;
        private System.Windows.Forms.ColumnHeader portCol;
        private System.Windows.Forms.ColumnHeader deviceCol;
        private System.Windows.Forms.ColumnHeader channelNumCol;

        /// <summary>
        /// Read from SystemControl on every access rather than cached, so it follows whatever
        /// collection is current.
        /// </summary>
        public IChannelReconfig ChannelReconfig => SystemControl.ChannelCollection.ChannelReconfig;
        /// <summary>
        /// Set from the end event's argument and read by UpdateFinalTestStatus to choose the
        /// message.
        /// </summary>
        private bool testResult = true;
        /// <summary>
        /// Set when an edit opens and cleared when it closes; the Enter handler ignores input while
        /// it is null.
        /// </summary>
        private ListViewItem selectedItem = null;
        private PortNumberEnum selectedPort = PortNumberEnum.eNotDefined;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        public ChannelReconfigDlgPoppy()
        {
            InitializeComponent();
        }
        #endregion

        #region Dialog Methods
        // selecting a table item to be edited - and editing it
        private void EditSelectedChannelItem(ref ListViewItem item, ref ListViewItem.ListViewSubItem subItem)
        {
            // make sure we are editing the num of channnels
            if (item.SubItems.IndexOf(subItem).Equals(2))
            {
                string[] portNumArr = item.Text.Split(new char[] { '-' });
                try
                {
                    // The row label is "Port-N", so N-1 gives the enum value that UpdateListView
                    // added 1 to. For example, "Port-3" splits into {"Port","3"} and gives enum
                    // value 2. A label with no '-' or no number throws and falls back to
                    // eNotDefined.
                    selectedPort = (PortNumberEnum)(Convert.ToUInt32(portNumArr[1]) - 1);
                }
                catch (Exception)
                {
                    selectedPort = PortNumberEnum.eNotDefined;
                }

                if (!selectedPort.Equals(PortNumberEnum.eNotDefined))
                {
                    // Sub-item bounds are relative to the list view, and both controls sit in
                    // configGrpBox. Adding the list view's Left and Top places the text box over
                    // the cell in the group box's coordinates.
                    int leftEdge = subItem.Bounds.Left + 2; // 2 pixels from edge for just text
                    int width = subItem.Bounds.Width;

                    reconfigTextBox.SetBounds(leftEdge + reconfigListView.Left,
                             subItem.Bounds.Top + reconfigListView.Top,
                             width,
                             subItem.Bounds.Height);
                    reconfigTextBox.Text = subItem.Text;
                    reconfigTextBox.Show();
                    reconfigTextBox.Focus();
                    // Removing before adding keeps a single subscription when the user clicks
                    // several cells in a row. Delegate equality compares target and method, so the
                    // new instance removes the old one.
                    reconfigTextBox.KeyUp -= new KeyEventHandler(reconfigTextBox_KeyUp);
                    reconfigTextBox.KeyUp += new KeyEventHandler(reconfigTextBox_KeyUp);

                    selectedItem = item;
                }
            }
        }
        #endregion // Dialog Methods

        // update data to the port listview
        void UpdateListView()
        {
            // Channel data is reset each time the rows are rebuilt, so every listed row starts
            // again at the "1" shown in its third column.
            ChannelReconfig.ResetChannelData();

            // clear all ports
            reconfigListView.Items.Clear();

            // Get the latest port Numbers and Table
            IDictionary< PortNumberEnum, string> tempDic = ChannelReconfig.PortTable;
            // update the port table
            for (PortNumberEnum PortNum = PortNumberEnum.ePort1; PortNum <= PortNumberEnum.ePort16; PortNum++)
            {
                string portStr = "Port-" + ((int)PortNum + 1);
                ListViewItem item;

                // Only entries at least 7 characters long that do not contain "Port" get a row.
                // The Port-N label still uses the enum value, so row positions and port numbers
                // can differ.
                if (ChannelReconfig.PortTable[PortNum].Length >= 7 && !ChannelReconfig.PortTable[PortNum].Contains("Port"))
                {
                    item = new ListViewItem(new string[] { portStr, ChannelReconfig.PortTable[PortNum], "1" });
                    item.UseItemStyleForSubItems = false;
                    reconfigListView.Items.Add(item);
                }
            }
        }

        // subscribe for channel reconfig events
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                allowAbort(false);

                UpdateListView();
                ChannelReconfig.EndChannelReconfigEvent += ChannelReconfig_EndChannelReconfigEvent;
            }
            else
            {
                // This is paired with the subscription above by OnVisibleChanged, so a hidden
                // dialog stops receiving end events.
                ChannelReconfig.EndChannelReconfigEvent -= ChannelReconfig_EndChannelReconfigEvent;
            }
        }

        // end event from the channel reconfig module
        private void ChannelReconfig_EndChannelReconfigEvent(object sender, OneParamEventArg<bool> e)
        {
            testResult = e.Arg1;

            // The event may be raised off the UI thread. Invoke runs the label and MessageBox
            // updates on the control's thread and waits for them to finish.
            if (this.InvokeRequired)
                this.Invoke(new MethodInvoker(UpdateFinalTestStatus));
            else
                UpdateFinalTestStatus();

        }

        private void UpdateFinalTestStatus()
        {
            if (testResult)
            {
                messageLabel.Text = "Channel Reconfiguration Successfully completed";
            }
            else
            {
                messageLabel.Text = "Channel Reconfiguration Failed!";
            }
            MessageBox.Show(this, messageLabel.Text);
            // This undoes the button and front-panel disabling done by startButton_Click once the
            // result is shown.
            allowAbort(false);
			SystemControl.DisableFrontPanel(false);
        }

        void UpdateAbortStatus()
        {
            var errState = new ListViewItem();
            errState.Text = "Channel Reconfig Aborted";
            errState.ForeColor = Color.Red;
            errState.EnsureVisible();

            allowAbort(false);
        }

        void allowAbort(bool IsAllow)
        {
            // The logic is inverted: allowAbort(true) disables Start and Close while a run is in
            // progress, and false enables them again.
            startButton.Enabled = !IsAllow;
            closeButton.Enabled = !IsAllow;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Subscription only happens once Channels is available, because the subscribe path
            // reads Channels.ActiveChannel.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        private void reconfigListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // clear selection
            if (e.IsSelected)
            {
                // Rows are never left selected; editing is driven by the hit test in MouseUp
                // instead.
                e.Item.Selected = false;
            }
        }

        private void reconfigListView_MouseUp(object sender, MouseEventArgs e)
        {
            ListViewHitTestInfo SelInfo = reconfigListView.HitTest(e.Location);

            // Get item and subitem selected
            ListViewItem item = SelInfo.Item;

            // Selection made on an item
            if (item != null)
            {
                ListViewItem.ListViewSubItem subItem = SelInfo.SubItem;
                EditSelectedChannelItem(ref item, ref subItem);
            }
            else
            {
                // Clicking outside any row cancels an open edit without writing anything.
                if (reconfigTextBox.Visible == true)
                {
                    selectedItem = null;
                    reconfigTextBox.Hide();
                    reconfigTextBox.KeyUp -= new KeyEventHandler(reconfigTextBox_KeyUp);
                }
            }
        }
        private void reconfigTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Return key processes the item edited
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Non-numeric text throws FormatException, and values outside Int16 throw
                    // OverflowException; both reach the catch. For example, "17" parses but fails
                    // the 1..16 check and shows the same message. The cell text changes only when
                    // SetChannelData returns true.
                    Int16 number = Convert.ToInt16(reconfigTextBox.Text);

                    if ((number >= 1) && (number <= 16) && selectedItem != null)
                    {
                        if (!selectedPort.Equals(PortNumberEnum.eNotDefined))
                        {
                            // write the new number of channels to that port
                            if (ChannelReconfig.SetChannelData(selectedPort, (UInt32)number))
                            {
                                selectedItem.SubItems[2].Text = reconfigTextBox.Text;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid Entry..Please Try Again");
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Invalid Entry..Please Try Again");
                }

                // Enter always closes the edit, whether the value was accepted, rejected or
                // refused by SetChannelData.
                selectedItem = null;
                reconfigTextBox.Hide();
                reconfigTextBox.KeyUp -= new KeyEventHandler(reconfigTextBox_KeyUp);
            }
        }

        // start channel reconfig
        private void startButton_Click(object sender, EventArgs e)
        {
			try
			{
                try
                {
					// start the channel reconfig
					messageLabel.Text = "";
					SystemControl.DisableFrontPanel(true);
					allowAbort(true);

					// Waits on the UI thread for other actions to finish. DoEvents keeps messages
					// pumping, and the 1 ms sleep stops the loop from spinning at full speed.
					while (SystemControl.AnyActionOn())
					{
						Application.DoEvents();
						Thread.Sleep(1);
					}

					// Completion is reported later through EndChannelReconfigEvent, which
					// re-enables the controls.
					ChannelReconfig.Worker(ChannelReconfigRequestor.eGuiNetworkConnectionPoppyDLg);
				}
				catch (Exception ex)
                {
                    // On an exception, the error is logged and the buttons and front panel
                    // disabled a few lines above are restored.
                    WriteErrorToEventLog(ex.Message);
                    allowAbort(false);
                    SystemControl.DisableFrontPanel(false);
				}
			}
			finally
			{
				// The finally block sets SendCommit whether Worker returned normally or threw.
				SendCommit = true;
			}
        }

		// dispose
		protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.configGrpBox = new System.Windows.Forms.GroupBox();
            this.reconfigListView = new FixColumnListView();
            this.reconfigTextBox = new System.Windows.Forms.TextBox();
            this.portCol = new System.Windows.Forms.ColumnHeader();
            this.deviceCol = new System.Windows.Forms.ColumnHeader();
            this.channelNumCol = new System.Windows.Forms.ColumnHeader();
            this.startButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.startButton);
            this.scrollablePanel.Controls.Add(this.messageLabel);
            this.scrollablePanel.Controls.Add(this.configGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(559, 354);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(559, 354);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(559, 379);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(28, 28);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(95, 13);
            this.messageLabel.TabIndex = 6;
            this.messageLabel.Text = "";
            // 
            // configGrpBox
            // 
            this.configGrpBox.Controls.Add(this.reconfigTextBox);
            this.configGrpBox.Controls.Add(this.reconfigListView);
            this.configGrpBox.Location = new System.Drawing.Point(31, 48);
            this.configGrpBox.Name = "configGrpBox";
            this.configGrpBox.Size = new System.Drawing.Size(484, 292);
            this.configGrpBox.TabIndex = 1;
            this.configGrpBox.TabStop = false;
            this.configGrpBox.Text = "Please select configuration:";
            // 
            // reconfigListView
            // 
            this.reconfigListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.portCol,
            this.deviceCol,
            this.channelNumCol});
            this.reconfigListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reconfigListView.GridLines = true;
            this.reconfigListView.HoverSelection = true;
            this.reconfigListView.Location = new System.Drawing.Point(21, 20);
            this.reconfigListView.LockColumnSize = true;
            this.reconfigListView.LabelEdit = true;
            this.reconfigListView.Name = "reconfigListView";
            this.reconfigListView.Size = new System.Drawing.Size(350, 250);
            this.reconfigListView.TabIndex = 7;
            this.reconfigListView.UseCompatibleStateImageBehavior = false;
            this.reconfigListView.View = System.Windows.Forms.View.Details;
            this.reconfigListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.reconfigListView_MouseUp);
            this.reconfigListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.reconfigListView_ItemSelectionChanged);
            // 
            // portCol
            // 
            this.portCol.Text = "Port";
            this.portCol.Width = 64;
            // 
            // deviceCol
            // 
            this.deviceCol.Text = "Device";
            this.deviceCol.Width = 92;
            // 
            // channelNumCol
            // 
            this.channelNumCol.Text = "NumOfChans";
            this.channelNumCol.Width = 127;
            // 
            // reconfigTextBox
            // 
            this.reconfigTextBox.AutoSize = true;
            this.reconfigTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.reconfigTextBox.Location = new System.Drawing.Point(271, 40);
            this.reconfigTextBox.Name = "reconfigTextBox";
            this.reconfigTextBox.Size = new System.Drawing.Size(24, 17);
            this.reconfigTextBox.Text = "[1]";
            this.reconfigTextBox.Visible = false;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(31, 343);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(78, 22);
            this.startButton.TabIndex = 7;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(437, 343);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(78, 22);
            this.closeButton.TabIndex = 12;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // ChannelReconfigDlgPoppy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 379);
            this.ControlBox = false;
            this.Name = "ChannelReconfigDlg";
            this.Text = "Channel Reconfiguration";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The reconfigure table's list view: with LockColumnSize its columns keep the widths the
    /// form gives them.
    /// </summary>
    public class FixColumnListView : System.Windows.Forms.ListView
    {
        /// <summary>
        /// InitializeComponent sets this to true for the reconfigure table.
        /// </summary>
        public bool LockColumnSize { get; set; }

        protected override void OnColumnWidthChanging(System.Windows.Forms.ColumnWidthChangingEventArgs e)
        {
            if (LockColumnSize)
            {
                // Cancelling alone would still apply NewWidth. Resetting NewWidth to the column's
                // current width keeps a user drag from resizing it. When the lock is off, the base
                // class handles the change unchanged.
                e.Cancel = true;
                e.NewWidth = Columns[e.ColumnIndex].Width;
            }
            base.OnColumnWidthChanging(e);
        }
    }
}
