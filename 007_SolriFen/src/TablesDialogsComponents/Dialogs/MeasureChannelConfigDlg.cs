/*
 * A dialog for choosing, per channel, whether each of sixteen channels is held or measured, and
 * then applying that choice. The constructor builds the designer layout, then a grid of toggle
 * buttons kept in btnArray by channel position. While the dialog is visible it listens to every
 * channel's hold event and mirrors each channel's hold function onto its button; hiding it removes
 * those handlers. OK writes each button's state back to its channel and commits it, while Cancel
 * only closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.DialogItems;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
  public class MeasureChannelConfigDlg : BaseDialogControl
  {
    private IContainer components = null;
    private GroupBox perChanGrpBox;
    private Button configBtn;
    private Button cancelBtn;
    private GroupBox allChanGrpBox;
    private Button holdAllBtn;
    private Button measAllBtn;
    /// <summary>
    /// Index i belongs to channel i (its label and Tag show i + 1); lookups by channel position
    /// assume Channels has at most 16 entries.
    /// </summary>
    private ButtonToggle[] btnArray;

    public MeasureChannelConfigDlg()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because the buttons are added to perChanGrpBox, which is
      // created there.
      AddToggleButtonsToDialog();
    }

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
      this.perChanGrpBox = new System.Windows.Forms.GroupBox();
      this.allChanGrpBox = new System.Windows.Forms.GroupBox();
      this.measAllBtn = new System.Windows.Forms.Button();
      this.holdAllBtn = new System.Windows.Forms.Button();
      this.cancelBtn = new System.Windows.Forms.Button();
      this.configBtn = new System.Windows.Forms.Button();
      this.scrollablePanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.allChanGrpBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // scrollablePanel
      // 
      this.scrollablePanel.BackColor = System.Drawing.SystemColors.Control;
      this.scrollablePanel.Controls.Add(this.configBtn);
      this.scrollablePanel.Controls.Add(this.cancelBtn);
      this.scrollablePanel.Controls.Add(this.allChanGrpBox);
      this.scrollablePanel.Controls.Add(this.perChanGrpBox);
      this.scrollablePanel.Dock = System.Windows.Forms.DockStyle.None;
      this.scrollablePanel.Size = new System.Drawing.Size(579, 447);
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(578, 447);
      this.toolStripContainer.Size = new System.Drawing.Size(578, 447);
      // 
      // perChanGrpBox
      // 
      this.perChanGrpBox.BackColor = System.Drawing.SystemColors.Control;
      this.perChanGrpBox.Location = new System.Drawing.Point(18, 15);
      this.perChanGrpBox.Name = "perChanGrpBox";
      this.perChanGrpBox.Size = new System.Drawing.Size(539, 327);
      this.perChanGrpBox.TabIndex = 5;
      this.perChanGrpBox.TabStop = false;
      this.perChanGrpBox.Text = "Select to Measure or Hold for each channel";
      // 
      // allChanGrpBox
      // 
      this.allChanGrpBox.BackColor = System.Drawing.SystemColors.Control;
      this.allChanGrpBox.Controls.Add(this.measAllBtn);
      this.allChanGrpBox.Controls.Add(this.holdAllBtn);
      this.allChanGrpBox.Location = new System.Drawing.Point(18, 348);
      this.allChanGrpBox.Name = "allChanGrpBox";
      this.allChanGrpBox.Size = new System.Drawing.Size(277, 71);
      this.allChanGrpBox.TabIndex = 16;
      this.allChanGrpBox.TabStop = false;
      this.allChanGrpBox.Text = "All Channels";
      // 
      // measAllBtn
      // 
      this.measAllBtn.BackColor = System.Drawing.SystemColors.ControlLight;
      this.measAllBtn.Location = new System.Drawing.Point(15, 19);
      this.measAllBtn.Name = "measAllBtn";
      this.measAllBtn.Size = new System.Drawing.Size(106, 44);
      this.measAllBtn.TabIndex = 16;
      this.measAllBtn.Text = "Measure all";
      this.measAllBtn.UseVisualStyleBackColor = true;
      this.measAllBtn.Click += new System.EventHandler(this.measAllBtn_Click);
      // 
      // holdAllBtn
      // 
      this.holdAllBtn.BackColor = System.Drawing.SystemColors.ControlLight;
      this.holdAllBtn.Location = new System.Drawing.Point(152, 19);
      this.holdAllBtn.Name = "holdAllBtn";
      this.holdAllBtn.Size = new System.Drawing.Size(106, 44);
      this.holdAllBtn.TabIndex = 17;
      this.holdAllBtn.Text = "Hold all";
      this.holdAllBtn.UseVisualStyleBackColor = true;
      this.holdAllBtn.Click += new System.EventHandler(this.holdAllBtn_Click);
      // 
      // cancelBtn
      // 
      this.cancelBtn.BackColor = System.Drawing.SystemColors.ControlLight;
      this.cancelBtn.Location = new System.Drawing.Point(455, 397);
      this.cancelBtn.Name = "cancelBtn";
      this.cancelBtn.Size = new System.Drawing.Size(91, 35);
      this.cancelBtn.TabIndex = 19;
      this.cancelBtn.Text = "Cancel";
      this.cancelBtn.UseVisualStyleBackColor = true;
      this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
      // 
      // configBtn
      // 
      this.configBtn.BackColor = System.Drawing.SystemColors.ControlLight;
      this.configBtn.Location = new System.Drawing.Point(348, 397);
      this.configBtn.Name = "configBtn";
      this.configBtn.Size = new System.Drawing.Size(91, 35);
      this.configBtn.TabIndex = 18;
      this.configBtn.Text = "OK";
      this.configBtn.UseVisualStyleBackColor = true;
      this.configBtn.Click += new System.EventHandler(this.configBtn_Click);
      // 
      // MeasureChannelConfigDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(578, 447);
      this.DialogName = "";
      this.Name = "MeasureChannelConfigDlg";
      this.Text = "Channel Sweep Configuration";
      this.scrollablePanel.ResumeLayout(false);
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.allChanGrpBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private void AddToggleButtonsToDialog()
    {
      Int32 XForButton = 15;
      Int32 YForButton = 35;
      
      btnArray = new ButtonToggle[16];     //Create an array of 16
      
      // Buttons form a 4 by 4 grid: X starts at 15 and grows by 136, and each index divisible by 4
      // (except 0) resets X and moves Y down 75; for example, i = 5 lands at X 151, Y 110.
      for (int i = 0; i < 16; i++)
      {
        ButtonToggle toggleButton = new ButtonToggle();
        toggleButton.BackColor = Color.Orange;
        toggleButton.BackGroundColor = Color.CadetBlue;
        toggleButton.BorderColor = Color.Blue;
        toggleButton.FillRect = false;
        toggleButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
        toggleButton.ImageAlign = ContentAlignment.BottomCenter;
        toggleButton.IsSelected = false;
        toggleButton.TabIndex = i;
        toggleButton.Text = "Hold";
        toggleButton.TextAlign = ContentAlignment.BottomCenter;
        toggleButton.ToggleSel1 = "Hold";
        toggleButton.ToggleSel2 = "Measure";
        toggleButton.ToggleType = GUIEnum.ToggleType.HoldMeasure;
        toggleButton.ToggleValue = GUIEnum.ToggleSel.Selection1;  //This is the hold  on state....channels will be on hold when the dialog opens
        toggleButton.ToolTipText = "";
        toggleButton.UseVisualStyleBackColor = false;
        toggleButton.Tag = i + 1;

        toggleButton.Width = 106;
        toggleButton.Height = 44;

        //for 4 buttons on each line
        if ((i != 0) && (i % 4 == 0))  //reset X after 4th button is added for a total of 4 buttons in a row
        {
          XForButton = 15;
          YForButton = YForButton + 75;
        }

        toggleButton.Left = XForButton;
        toggleButton.Top = YForButton;
        toggleButton.TextBoxLabel = String.Format("   Channel {0}",(i + 1));

        // Keeps the back colour in step with the Hold/Measure text; see SetToggleButtonBackColor.
        toggleButton.TextChanged += new EventHandler(this.channelTOBtn_TextChanged);
        
        btnArray[i] = toggleButton;

        this.perChanGrpBox.Controls.Add(this.btnArray[i]);
        
        XForButton = XForButton + 136;
      }
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      base.OnVisibleChanged(e);
      // Nothing is subscribed until Channels is set; subscribing on show and unsubscribing on hide
      // stops handlers from stacking up when the dialog is shown again.
      if (Channels != null)
      {
        SubscribeEvents(Visible);
      }
    }

    protected virtual void SubscribeEvents(Boolean subscribe)
    {
      if (subscribe)
      {
        foreach (IChannel chan in Channels)
        {
          chan.Hold.HoldFunctionEvent += new EventHandler(Hold_HoldFunctionEvent);
        }
        //And intialize the hold function states
        updateLocalVariables();
      }
      else
      {
        foreach (IChannel chan in Channels)
        {
          // Removing a freshly created delegate works because delegates compare equal by target
          // and method.
          chan.Hold.HoldFunctionEvent -= new EventHandler(Hold_HoldFunctionEvent);
        }
      }
    }

    private void Hold_HoldFunctionEvent(object sender, EventArgs e)
    {
      // The cast throws if the event carries other arguments; ChanNum is used as a zero-based
      // index into both Channels and btnArray.
      ThreeParamEventArgs<MTEnum.HoldFunctionEnum> myArgs = (ThreeParamEventArgs<MTEnum.HoldFunctionEnum>) e;

      if (CheckIfHoldChannel(Channels[(int)myArgs.ChanNum].Hold.Function))
        SetHoldFunctionText((int)myArgs.ChanNum, true);
      else
        SetHoldFunctionText((int)myArgs.ChanNum, false);
    }

    private void updateLocalVariables()
    {
      for (int i = 0; i < Channels.Count; i++)
      {
        if (CheckIfHoldChannel(Channels[i].Hold.Function))
          SetHoldFunctionText(i, true);
        else
          SetHoldFunctionText(i, false);
      }
    }

    private void SetHoldFunctionText(int chNum,bool isHold)
    {
      if (isHold)
        btnArray[chNum].ToggleValue = GUIEnum.ToggleSel.Selection1;
      else
        btnArray[chNum].ToggleValue = GUIEnum.ToggleSel.Selection2;
    }

    /// <summary>
    /// Hold and HoldDWell count as hold (Selection1); every other function is shown as measure
    /// (Selection2).
    /// </summary>
    private bool CheckIfHoldChannel(MTEnum.HoldFunctionEnum func)
    {
      bool boolIsHold = false;

      switch (func)
      {
        
        case MTEnum.HoldFunctionEnum.Hold:
        case MTEnum.HoldFunctionEnum.HoldDWell:
        boolIsHold = true;
          break;
      }

      return boolIsHold;
    }

    void channelTOBtn_TextChanged(object sender, EventArgs e)
    {
      SetToggleButtonBackColor(sender);
    }

    /// <summary>
    /// Text other than "Measure" or "Hold" leaves the colour as it was.
    /// </summary>
    private void SetToggleButtonBackColor(object sender)
    {
      if (sender != null && sender is ButtonToggle)
      {
        String toggleButtonText = (((ButtonToggle)sender).Text);
        switch (toggleButtonText)
        {
          case "Measure":
            ((ButtonToggle)sender).BackColor = Color.PaleGreen;
            break;
          case "Hold":
            ((ButtonToggle)sender).BackColor = Color.Orange;
            break;
        }
      }
    }

    private void SetToggleButtonText(GUIEnum.ToggleSel selectedText)
    {
      foreach (ButtonToggle tb in btnArray)
      {
        tb.ToggleValue = selectedText;
      }
    }

    #region UIFunctions
    private void measAllBtn_Click(object sender, EventArgs e)
    {
      //Set all to measure
      SetToggleButtonText(GUIEnum.ToggleSel.Selection2);
    }

    private void holdAllBtn_Click(object sender, EventArgs e)
    {
      //Set all to hold
      SetToggleButtonText(GUIEnum.ToggleSel.Selection1);
    }

    private void configBtn_Click(object sender, EventArgs e)
    {
      try
      {
        for (int i = 0; i < Channels.Count; i++)
        {
          // Selection1 (Hold) calls HoldChannel, and any other value calls ContinueChannel.
          if (btnArray[i].ToggleValue == GUIEnum.ToggleSel.Selection1)
          {
            //Set channel to hold dwell
            Channels[i].Hold.HoldChannel();
          }
          else
          {
            //Set channel to Continue dwell
            Channels[i].Hold.ContinueChannel();
          }
          // Each channel is committed inside the loop, so if a later channel throws, the earlier
          // ones stay applied.
          Channels[i].CurrentApplication.Commit();
        }
        this.Close();
      }
      catch (Exception e1)
      {
        // On failure the message is written to the console and Close is skipped, so the dialog
        // stays open.
        Console.WriteLine(e1.Message);
      }
    }

    private void cancelBtn_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    #endregion

  }
}
