/*
 * Lets the user move toolbar buttons between an available list and a current list and reorder the
 * current list, with a cap on the current list's length. The constructor takes both button
 * collections from the content provider once. Each add, remove or move changes those collections
 * and calls the provider's LoadToolBarItems, then redraws the two list views. Moves store the
 * selection and the old row count in fields, which RefreshUpOrder or RefreshDownOrder then use to
 * rebuild the current view and select the moved rows again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
   /// <summary>
   /// Dialog for choosing and ordering the buttons shown on the toolbar.
   /// </summary>
   public class ToolBarCust : BaseDialogControl
   {
      /// <summary>
      /// Holds the image lists created in InitializeComponent; Dispose releases it.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Only builds the controls; it loads no collections and sets no provider or main frame.
      /// </summary>
      public ToolBarCust()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();         
      }

      /// <summary>
      /// Both collections are read from the provider here and only here; later redraws reuse these
      /// references and do not fetch them again.
      /// </summary>
      public ToolBarCust(ToolBarContentProvider toolBarContent, SolriFen.MainFrame.MainForm mainFrame)
      {
         InitializeComponent();         

         this.toolBarContent = toolBarContent;
         m_pMainFrame = mainFrame;
         m_currentItems = toolBarContent.GetCurrentItems();
         m_allItems = toolBarContent.GetAllItems();

         addButton.Enabled = false;
         removeButton.Enabled = false;
         

         RefreshView();

      }

      ToolBarItems m_currentItems;
      ToolBarItems m_allItems;
      ToolBarContentProvider toolBarContent;
      SolriFen.MainFrame.MainForm m_pMainFrame;

      /// <summary>
      /// Set by each move handler before it calls RefreshUpOrder or RefreshDownOrder, which read
      /// it.
      /// </summary>
      System.Windows.Forms.ListView.SelectedIndexCollection selectedIndex;
      /// <summary>
      /// Row count of the current view taken before a refresh appends fresh rows, so rows at or
      /// above this index are fresh copies.
      /// </summary>
      int toolBarLength;
      int selectedLength;

      private System.Windows.Forms.Button removeButton;
      private System.Windows.Forms.Button addButton;
      private System.Windows.Forms.ListView currentIconlistView;
      private System.Windows.Forms.ListView availableIconlistView;
      private System.Windows.Forms.Button moveDownButton;
      private System.Windows.Forms.Button moveUpButton;
      private System.Windows.Forms.Label currentIconLabel;
      private System.Windows.Forms.Label availableIconLabel;
      private System.Windows.Forms.Button ResetButton;
      private System.Windows.Forms.Button closeButton;
      internal System.Windows.Forms.ImageList smallIconImageList;
      internal System.Windows.Forms.ImageList largeIconImageList;

      /// <summary>
      /// Both views are cleared and rebuilt from the two collections, so any selection is lost and
      /// the move buttons end up disabled.
      /// </summary>
      private void RefreshView()
      {         
         currentIconlistView.Items.Clear();         
         // Buttons' ImageIndex values are read against the main frame's image list, not this
         // dialog's own list.
         currentIconlistView.LargeImageList = m_pMainFrame.largeIconImageList;
         foreach (ToolStripButton btn in m_currentItems)
         {            
            currentIconlistView.Items.Add(btn.Text,btn.ImageIndex);
         }

         availableIconlistView.Items.Clear();
         availableIconlistView.LargeImageList = m_pMainFrame.largeIconImageList;                 
         foreach (ToolStripButton button in m_allItems)
         {
            availableIconlistView.Items.Add(button.Text, button.ImageIndex);
         }
         setMoveUpDownButtomEnable();
      }

      /// <summary>
      /// Stops at MaxToolBarLength: if 3 rows are selected and only 1 slot is left, the first one
      /// is added, the message shows, and the other two stay available.
      /// </summary>
      private void addButton_Click(object sender, System.EventArgs e)
      {
         int maxLength = toolBarContent.MaxToolBarLength;
         foreach (ListViewItem selectedItem in availableIconlistView.SelectedItems)
         {
            if (m_currentItems.Count >= maxLength)
            {
               MessageBox.Show(this, string.Format("Maximum number of items ToolBar can display are {0}.",maxLength));
               break;
            }

            // Buttons are matched by display text; IndexOf takes the first button with that text.
            m_currentItems.Add(m_allItems.Item(selectedItem.Text));
            m_allItems.Remove(selectedItem.Text);
         }         
         toolBarContent.LoadToolBarItems();
         RefreshView();
      }

      private void removeButton_Click(object sender, System.EventArgs e)
      {
         foreach (ListViewItem selectedItem in currentIconlistView.SelectedItems)
         {
            m_allItems.Add(m_currentItems.Item(selectedItem.Text));
            m_currentItems.Remove(selectedItem.Text);
         }         
         toolBarContent.LoadToolBarItems();
         RefreshView();
         // RefreshView has already cleared the selection; this also turns off Remove when the
         // toolbar is empty.
         if (m_currentItems.Count == 0)
            removeButton.Enabled = false;
      }

      private void closeButton_Click(object sender, System.EventArgs e)
      {
         Close();
      }

      private void ResetButton_Click(object sender, System.EventArgs e)
      {
         // RefreshView then redraws from the collections fetched in the constructor.
         toolBarContent.ResetToolBarItems();  
         RefreshView(); 
         addButton.Enabled = false;
         removeButton.Enabled = false;
      }

      private void moveUpButton_Click(object sender, System.EventArgs e)
      {
         selectedIndex = currentIconlistView.SelectedIndices;
         selectedLength = selectedIndex.Count;
         // MoveUp leaves a row in place when its index is not greater than i, so rows already
         // packed at the top stay. Example: rows 0 and 2 selected, row 0 stays and row 2 moves to
         // 1.
         for(int i=0; i< selectedLength; i++){
            m_currentItems.MoveUp(selectedIndex[i], i);
         }
         toolBarContent.LoadToolBarItems();                  
         // Taken before RefreshUpOrder appends rows, so it is the old row count.
         toolBarLength = currentIconlistView.Items.Count;  
         RefreshUpOrder();           
      }

      private void moveDownButton_Click(object sender, System.EventArgs e)
      {
         selectedIndex = currentIconlistView.SelectedIndices;
         selectedLength = selectedIndex.Count;
         // Walks from the last selected row so rows below are moved first. MoveDown gets
         // selectedLength - i, so with 5 rows and rows 3 and 4 selected, neither moves; a lone row
         // 2 moves to 3.
         for(int i=selectedLength-1; i >= 0;i--){
            m_currentItems.MoveDown(selectedIndex[i], selectedLength-i);      
         }
         toolBarContent.LoadToolBarItems();         
         toolBarLength = currentIconlistView.Items.Count;  
         RefreshDownOrder();    
      }

      /// <summary>
      /// Rebuilds the view by appending fresh rows after the old ones, selecting among the fresh
      /// rows, then removing the old ones. Skipped when no selected row moves.
      /// </summary>
      private void RefreshUpOrder()
      {
         // Passes only if some selected row is not packed at the top: rows 0 and 1 selected skip,
         // rows 0 and 3 refresh.
         if(selectedIndex[selectedLength-1] > selectedLength-1){
            currentIconlistView.LargeImageList = m_pMainFrame.largeIconImageList; 

            foreach (ToolStripButton btn in m_currentItems)
            {  
               currentIconlistView.Items.Add(btn.Text, btn.ImageIndex);                             
            }            
             // Example with 5 rows and rows 1 and 3 moved up to 0 and 2: fresh rows 5 and 7 are
             // selected, which become 0 and 2 after removal.
             for(int i=0; i< selectedLength; i++){
               // A row packed at the top stays, so its fresh copy is toolBarLength + s.
               int row = toolBarLength - 1 + selectedIndex[i] + (selectedIndex[i] == i ? 1 : 0);
               currentIconlistView.Items[row].Selected = true;
               currentIconlistView.Items[row].Focused = true;
            }
            // Removing row 0 once for each old row leaves only the fresh rows, with the selected
            // ones shifted down by toolBarLength.
            for(int i =0; i < toolBarLength; i++)
            {
               currentIconlistView.Items.RemoveAt(0);            
            }
         }
         setMoveUpDownButtomEnable();
      }

      private void RefreshDownOrder()
      {
         // Skipped when every selected row is already packed at the end.
         if(selectedIndex[0] < toolBarLength - selectedLength){
            currentIconlistView.LargeImageList = m_pMainFrame.largeIconImageList; 

            foreach (ToolStripButton btn in m_currentItems)
            {  
               currentIconlistView.Items.Add(btn.Text, btn.ImageIndex);                             
            }
             for(int i=0; i< selectedLength; i++){
               // toolBarLength + s + 1 is the fresh copy of the row below old row s. Example: with
               // 5 rows, s = 2 gives 8, which becomes row 3 after removal.
               // A row packed at the end stays, so its fresh copy is toolBarLength + s.
               int row = toolBarLength + selectedIndex[i] + (selectedIndex[i] - i < toolBarLength - selectedLength ? 1 : 0);
               currentIconlistView.Items[row].Selected = true;
               currentIconlistView.Items[row].Focused = true;
            }
            for(int i =0; i < toolBarLength; i++)
            {
               currentIconlistView.Items.RemoveAt(0);            
            }
         }
         setMoveUpDownButtomEnable();
      }

      /// <summary>
      /// Any selection change in the available list enables only Add, so one transfer direction is
      /// offered at a time.
      /// </summary>
      private void availableIconlistView_SelectedIndexChanged(object sender, System.EventArgs e)
      {            
         addButton.Enabled = true;  
         removeButton.Enabled = false;    
         setMoveUpDownButtomEnable();        
      }

      /// <summary>
      /// Any selection change in the current list enables only Remove.
      /// </summary>
      private void currentIconlistView_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         addButton.Enabled = false;      
         removeButton.Enabled = true;      
         setMoveUpDownButtomEnable();
      }

      /// <summary>
      /// Scans every row with no early exit; an empty view returns false.
      /// </summary>
      private bool AnyCurrentItemSelected()
      {
         bool b = false;
         for(int i =0; i < currentIconlistView.Items.Count; i++)
         {
            if(currentIconlistView.Items[i].Selected){
               b = true;         
            }
         }
         return b;
      }
     
      /// <summary>
      /// Move Up and Move Down are enabled together, only while some row of the current list is
      /// selected.
      /// </summary>
      private void setMoveUpDownButtomEnable()
      {
         if(AnyCurrentItemSelected())
         {
            moveUpButton.Enabled = true;
            moveDownButton.Enabled = true;
         }
         else
         {
            moveUpButton.Enabled = false;
            moveDownButton.Enabled = false;
         }
      }



      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
          // Image lists are released only on an explicit dispose; the base dialog is disposed in
          // both cases.
          if( disposing )
          {
              if(components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBarCust));
            this.availableIconlistView = new System.Windows.Forms.ListView();
            this.largeIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.currentIconlistView = new System.Windows.Forms.ListView();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.availableIconLabel = new System.Windows.Forms.Label();
            this.currentIconLabel = new System.Windows.Forms.Label();
            this.moveUpButton = new System.Windows.Forms.Button();
            this.moveDownButton = new System.Windows.Forms.Button();
            this.smallIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.closeButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();

            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
                        
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.ResetButton);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.moveDownButton);
            this.scrollablePanel.Controls.Add(this.moveUpButton);
            this.scrollablePanel.Controls.Add(this.currentIconLabel);
            this.scrollablePanel.Controls.Add(this.availableIconLabel);
            this.scrollablePanel.Controls.Add(this.removeButton);
            this.scrollablePanel.Controls.Add(this.addButton);
            this.scrollablePanel.Controls.Add(this.currentIconlistView);
            this.scrollablePanel.Controls.Add(this.availableIconlistView);
            this.scrollablePanel.Size = new System.Drawing.Size(611, 315);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(611, 315);
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(611, 340);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // availableIconlistView
            // 
            this.availableIconlistView.Location = new System.Drawing.Point(33, 48);
            this.availableIconlistView.Name = "availableIconlistView";
            this.availableIconlistView.Size = new System.Drawing.Size(160, 264);
            this.availableIconlistView.TabIndex = 1;
            this.availableIconlistView.UseCompatibleStateImageBehavior = false;
            this.availableIconlistView.SelectedIndexChanged += new System.EventHandler(this.availableIconlistView_SelectedIndexChanged);
            // 
            // largeIconImageList
            // 
            this.largeIconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("largeIconImageList.ImageStream")));
            this.largeIconImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.largeIconImageList.Images.SetKeyName(0, "Trace 48 h t.bmp");
            this.largeIconImageList.Images.SetKeyName(1, "Amplitude 48 n t.bmp");
            this.largeIconImageList.Images.SetKeyName(2, "Average 48_2 h m.bmp");
            this.largeIconImageList.Images.SetKeyName(3, "Frequency 48 n t.bmp");
            this.largeIconImageList.Images.SetKeyName(4, "Marker 48 n t.bmp");
            this.largeIconImageList.Images.SetKeyName(5, "Marker to Peak 48 n t.bmp");
            this.largeIconImageList.Images.SetKeyName(6, "scalel 48 h t.bmp");
            this.largeIconImageList.Images.SetKeyName(7, "Sweep 48 n t.bmp");
            // 
            // currentIconlistView
            // 
            this.currentIconlistView.HideSelection = false;
            this.currentIconlistView.Location = new System.Drawing.Point(305, 48);
            this.currentIconlistView.Name = "currentIconlistView";
            this.currentIconlistView.Size = new System.Drawing.Size(160, 264);
            this.currentIconlistView.TabIndex = 4;
            this.currentIconlistView.UseCompatibleStateImageBehavior = false;
            this.currentIconlistView.SelectedIndexChanged += new System.EventHandler(this.currentIconlistView_SelectedIndexChanged);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(212, 117);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 32);
            this.addButton.TabIndex = 2;
            this.addButton.Text = "Add ->";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(212, 155);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 32);
            this.removeButton.TabIndex = 3;
            this.removeButton.Text = "<- Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // availableIconLabel
            // 
            this.availableIconLabel.AutoSize = true;
            this.availableIconLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.availableIconLabel.Location = new System.Drawing.Point(30, 21);
            this.availableIconLabel.Name = "availableIconLabel";
            this.availableIconLabel.Size = new System.Drawing.Size(126, 13);
            this.availableIconLabel.TabIndex = 0;
            this.availableIconLabel.Text = "Available toolbar buttons:";
            // 
            // currentIconLabel
            // 
            this.currentIconLabel.AutoSize = true;
            this.currentIconLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentIconLabel.Location = new System.Drawing.Point(302, 21);
            this.currentIconLabel.Name = "currentIconLabel";
            this.currentIconLabel.Size = new System.Drawing.Size(117, 13);
            this.currentIconLabel.TabIndex = 0;
            this.currentIconLabel.Text = "Current toolbar buttons:";
            // 
            // moveUpButton
            // 
            this.moveUpButton.Location = new System.Drawing.Point(492, 215);
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(84, 32);
            this.moveUpButton.TabIndex = 7;
            this.moveUpButton.Text = "Move Up";
            this.moveUpButton.UseVisualStyleBackColor = true;
            this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Location = new System.Drawing.Point(492, 253);
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(84, 32);
            this.moveDownButton.TabIndex = 8;
            this.moveDownButton.Text = "Move Down";
            this.moveDownButton.UseVisualStyleBackColor = true;
            this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
            // 
            // smallIconImageList
            // 
            this.smallIconImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.smallIconImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.smallIconImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(492, 21);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(84, 32);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.Location = new System.Drawing.Point(492, 59);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(84, 32);
            this.ResetButton.TabIndex = 6;
            this.ResetButton.Text = "Reset";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // ToolBarCust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(611, 340);
            this.Name = "ToolBarCust";
            this.Text = "Customize Toolbar";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

      }
      #endregion

      
   }
}
