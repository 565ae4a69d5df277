/*
 * Menu panel that shows the application's sweep time settings and writes the user's edits back to
 * CurrentApp.SweepTime. SubscribeEvents(true) attaches handlers to the model's change events and
 * then pulls every current value through updateLocalVariables. Each private property setter stores
 * its value and redraws the matching menu item, so model events and the initial load both refresh
 * the screen the same way. Clicks and numeric edits write to the model and set SendCommit.
 * SetSweepTimeMode keeps the enabled state of the time and delay fields in step with Auto or
 * Manual mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using VNAException = AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
  public class SweepTimeSetupMenu : BaseMenuControl
  {
    public SweepTimeSetupMenu()
    {
      InitializeComponent();

      // The display toggle and the delay type submenu start hidden, but their property setters
      // still update them whenever values arrive.
      displaySweepTimeTO.Visible = false;
      displaySweepTimeTOSeparator.Visible = false;

      sweepDelayTypeSub.Visible = false;
      sweepDelayTypeSubSeparator.Visible = false;
    }
    #region overrides

    protected override void updateLocalVariables()
    {
      // Each assignment goes through a property setter, so loading a value also redraws its menu
      // item.
      SweepTimeMode = CurrentApp.SweepTime.SweepTimeMode;
      SweepDelay = CurrentApp.SweepTime.SweepDelay;
      SweepTime = CurrentApp.SweepTime.SweepTimeValue;
      SweepDelayType = CurrentApp.SweepTime.SweepDelayType;
      DisplaySweepTime = CurrentApp.SweepTime.DisplaySweepTime;

      // The base refresh runs only after the local values are in place.
      base.updateLocalVariables();
    }

    protected override void SubscribeEvents(bool subscribe)
    {
      base.SubscribeEvents(subscribe);
      if (subscribe)
      {
        CurrentApp.SweepTime.SweepTimeModeEvent += this.SweepTime_SweepTimeModeEvent;
        CurrentApp.SweepTime.SweepDelayChangeEvent += this.SweepTime_SweepDelayChangeEvent;
        CurrentApp.SweepTime.SweepDelayTypeEvent += this.SweepTime_SweepDelayTypeEvent;
        CurrentApp.SweepTime.SweepTimeChangeEvent += this.SweepTime_SweepTimeChangeEvent;
        // Loads the current model state right after subscribing, so the menu shows the right
        // values even if no change event ever fires. Unsubscribing does not refresh anything.
        updateLocalVariables();
      }
      else
      {
        CurrentApp.SweepTime.SweepTimeModeEvent -= this.SweepTime_SweepTimeModeEvent;
        CurrentApp.SweepTime.SweepDelayChangeEvent -= this.SweepTime_SweepDelayChangeEvent;
        CurrentApp.SweepTime.SweepDelayTypeEvent -= this.SweepTime_SweepDelayTypeEvent;
        CurrentApp.SweepTime.SweepTimeChangeEvent -= this.SweepTime_SweepTimeChangeEvent;
      }
    }
    #endregion

    #region app specific controls

    #region handlers

    private void SweepTime_SweepTimeChangeEvent(object sender, ThreeParamEventArgs<double> e)
    {
      SweepTime = e.ParamValue;
    }

    private void SweepTime_SweepDelayTypeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepDelayType> e)
    {
      SweepDelayType = e.ParamValue;
    }

    private void SweepTime_SweepDelayChangeEvent(object sender, ThreeParamEventArgs<double> e)
    {
      SweepDelay = e.ParamValue;
    }

    private void SweepTime_SweepTimeModeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTimeType> e)
    {
      // Assigns the field and applies the mode itself, which has the same effect as the
      // SweepTimeMode setter.
      sweepTimeMode = e.ParamValue;
      SetSweepTimeMode(sweepTimeMode);
    }

    #endregion



    #endregion

    #region local vars
    /// <summary>
    /// Stays OFF until updateLocalVariables reads the model's value.
    /// </summary>
    MTEnum.SweepDelayType sweepDelayType = MTEnum.SweepDelayType.OFF;

    private double sweepTime;
    private double sweepDelay;
    private MTEnum.SweepTimeType sweepTimeMode;

    private bool displaySweepTime = false;
    #endregion

    #region local Props
    private bool DisplaySweepTime
    {
      get { return this.displaySweepTime; }
      set
      {
        this.displaySweepTime = value;
        // In the designer, Selection2 is labelled "ON" and Selection1 "OFF".
        if (value)
        {
          this.displaySweepTimeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
        }
        else
        {
          this.displaySweepTimeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
        }
      }
    }

    private double SweepTime
    {
      get
      {
        return this.sweepTime;
      }
      set
      {
        this.sweepTime = value;
        // The number is shown only when the model is in MANUAL mode or has sweep time display off.
        // Both checks read CurrentApp, not the local fields. For example, with AUTO mode and
        // display on, the field reads "Data pane mode", although the stored value is still
        // updated.
        if ((CurrentApp.SweepTime.SweepTimeMode == MTEnum.SweepTimeType.MANUAL)
          || (!CurrentApp.SweepTime.DisplaySweepTime))
        {
          this.sweepTimePE.DNumericVal = value;
          this.UpdateTextBox("sweepTimePE");
        }
        else
        {
          sweepTimePE.SetText("Data pane mode");
          this.sweepTimePE.NeedRedraw = true;
        }
      }
    }

    private MTEnum.SweepTimeType SweepTimeMode
    {
      get
      {
        return this.sweepTimeMode;
      }

      set
      {
        this.sweepTimeMode = value;
        this.SetSweepTimeMode(this.sweepTimeMode);
      }
    }

    private MTEnum.SweepDelayType SweepDelayType
    {
      get
      {
        return this.sweepDelayType;
      }

      set
      {
        this.sweepDelayType = value;
        // An OFF value is shown as the literal "OFF"; any other value is shown by its enum name.
        if (value == MTEnum.SweepDelayType.OFF)
          this.sweepDelayTypeSub.Selection = "OFF";
        else
        {
          this.sweepDelayTypeSub.Selection = value.ToString();
        }
      }
    }

    private double SweepDelay
    {
      get
      {
        return this.sweepDelay;
      }

      set
      {
        this.sweepDelay = value;
        this.sweepDelayPE.DNumericVal = value;
        this.UpdateTextBox("sweepDelayPE");
      }
    }
    #endregion

    #region local methods
    private void SetSweepTimeMode(MTEnum.SweepTimeType type)
    {
      // In AUTO mode the time field is locked, the delay field is editable, and the toggle shows
      // "Auto". In Manual mode the time field is editable, and the delay field is editable only
      // while EnableSweepTime is false.
      if (type == MTEnum.SweepTimeType.AUTO)
      {
        sweepTimePE.Enabled = false;
        //when sweep time is AUTO sweep delay is always enabled
        sweepDelayPE.Enabled = true;
        sweepTimeModeTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
      }
      else
      {
        sweepTimePE.Enabled = true;
        sweepDelayPE.Enabled = !CurrentApp.SweepTime.EnableSweepTime;
        sweepTimeModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
      }
    }
    #endregion

    #region user actions

    private void sweepTimeModeTO_Click(object sender, EventArgs e)
    {
      try
      {
        GUIEnum.ToggleSel toggleValue = ((ToggleRMenuItem)sender).ToggleValue;

        // Selection2 is "Manual". Switching to it puts the cached sweep time back into the field.
        // Only the field is assigned here, so SetSweepTimeMode is not called from this handler.
        if (toggleValue == GUIEnum.ToggleSel.Selection2)
        {
          sweepTimeMode = MTEnum.SweepTimeType.MANUAL;
          this.sweepTimePE.DNumericVal = this.SweepTime;
          this.UpdateTextBox("sweepTimePE");
        }
        else
          sweepTimeMode = MTEnum.SweepTimeType.AUTO;
        // The model is written and a commit requested only after the local mode is set, for both
        // branches.
        CurrentApp.SweepTime.SweepTimeMode = this.sweepTimeMode;
        this.SendCommit = true;
      }
      catch (Exception ex)
      {
        this.WriteErrorToEventLog("Error in sweepTimeModeTO_Click", ex);
      }
    }

    #endregion

    #region event handlers

    private void sweepDelayPE_NumericValueChanged(object sender, EventArgs e)
    {
      try
      {
        // If the event args are not a NumericItemEvent, the cast fails and the general catch below
        // prints the message. A range error from the model is logged as info, and the finally
        // block requests a commit even when the write failed.
        NumericItemEvent numericItemEvent = (NumericItemEvent)e;
        CurrentApp.SweepTime.SweepDelay = numericItemEvent.DNumericVal;
      }
      catch (VNAException.VNAArgumentOutOfRangeException ex)
      {
        WriteInfoToEventLog("Attempting to set sweep delay out of bound.", ex);
      }
      catch (Exception errMsg)
      {
        Console.WriteLine(errMsg.Message);
      }
      finally
      {
        this.SendCommit = true;
      }
    }

    private void sweepTimePE_NumericValueChanged(object sender, EventArgs e)
    {
      try
      {
        NumericItemEvent numericItemEvent = (NumericItemEvent)e;
        // Unlike the delay handler, no range error is caught separately here: every exception goes
        // to the console.
        CurrentApp.SweepTime.SweepTimeValue = numericItemEvent.DNumericVal;
      }
      catch (Exception errMsg)
      {
        Console.WriteLine(errMsg.Message);
      }
      finally
      {
        this.SendCommit = true;
      }
    }

    private void displaySweepTimeTO_Click(object sender, EventArgs e)
    {
      try
      {
        GUIEnum.ToggleSel toggleValue = ((ToggleRMenuItem)sender).ToggleValue;

        // Selection2 is "ON". Turning display on replaces the field text at once. Turning it off
        // does not restore the numeric text in this handler.
        if (toggleValue == GUIEnum.ToggleSel.Selection2)
        {
          CurrentApp.SweepTime.DisplaySweepTime = true;
          sweepTimePE.SetText("Data pane mode");
          this.UpdateTextBox();
        }
        else
        {
          CurrentApp.SweepTime.DisplaySweepTime = false;
        }
        this.SendCommit = true;
      }
      catch (Exception ex)
      {
        this.WriteErrorToEventLog("Error in displaySweepTimeTO_Click", ex);
      }
    }

    #endregion UserEvents

    #region Designer generated items
    /// <summary>
    /// Disposes the designer container only when it exists and disposal is explicit, then hands off
    /// to the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Sets up the menu items. The display toggle is listed right after the sweep time field, ahead
    /// of the group separator. Both numeric fields use micro-second units and four decimal places.
    /// Sweep time runs from 0 to 8000000; its minimum is a decimal zero with scale two. Sweep delay
    /// runs from 0 to 800000.
    /// </summary>
    private void InitializeComponent()
    {
      this.sweepTimeModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
      this.sweepTimeModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.sweepTimePE = new SolriFen.MenuComponents.NumericRMenuItem();
      this.sweepTimePESeparator = new System.Windows.Forms.ToolStripSeparator();
      this.sweepTimeGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
      this.sweepDelayTypeSub = new SolriFen.MenuComponents.SelectionRMenuItem();
      this.sweepDelayTypeSubSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.sweepDelayPE = new SolriFen.MenuComponents.NumericRMenuItem();
      this.sweepDelayPESeparator = new System.Windows.Forms.ToolStripSeparator();
      this.displaySweepTimeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
      this.displaySweepTimeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Swp Time Setup";
      this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sweepTimeModeTO,
            this.sweepTimeModeTOSeparator,
            this.sweepTimePE,
            this.sweepTimePESeparator,
            this.displaySweepTimeTO,
            this.displaySweepTimeTOSeparator,
            this.sweepTimeGrpSeparator,
            this.sweepDelayTypeSub,
            this.sweepDelayTypeSubSeparator,
            this.sweepDelayPE,
            this.sweepDelayPESeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(198, 343);
      // 
      // menuReturnStrip1
      // 
      this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
      // 
      // scrollablePanel1
      // 
      this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
      // 
      // sweepTimeModeTO
      // 
      this.sweepTimeModeTO.ActiveItem = false;
      this.sweepTimeModeTO.AutoSize = false;
      this.sweepTimeModeTO.HasAssociatedTable = false;
      this.sweepTimeModeTO.Name = "sweepTimeModeTO";
      this.sweepTimeModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.sweepTimeModeTO.ParamLabel = "Sweep Time Mode";
      this.sweepTimeModeTO.RadioGroupName = null;
      this.sweepTimeModeTO.RadioSelected = false;
      this.sweepTimeModeTO.Rollover = false;
      this.sweepTimeModeTO.ShowChecked = false;
      this.sweepTimeModeTO.ShowHasSubMenu = false;
      this.sweepTimeModeTO.ShowRadio = true;
      this.sweepTimeModeTO.Size = new System.Drawing.Size(198, 58);
      this.sweepTimeModeTO.SubMenuName = null;
      this.sweepTimeModeTO.TableName = null;
      this.sweepTimeModeTO.Text = "Sweep Time Mode";
      this.sweepTimeModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.sweepTimeModeTO.ToggleSel1 = "Auto";
      this.sweepTimeModeTO.ToggleSel2 = "Manual";
      this.sweepTimeModeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
      this.sweepTimeModeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
      this.sweepTimeModeTO.Click += new System.EventHandler(this.sweepTimeModeTO_Click);
      // 
      // sweepTimeModeTOSeparator
      // 
      this.sweepTimeModeTOSeparator.Name = "sweepTimeModeTOSeparator";
      this.sweepTimeModeTOSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // sweepTimePE
      // 
      this.sweepTimePE.ActiveItem = false;
      this.sweepTimePE.AutoSize = false;
      this.sweepTimePE.DecimalPlaces = ((byte)(4));
      this.sweepTimePE.DecimalPlacesStr = "N4";
      this.sweepTimePE.DielectricVal = 1.000649;
      this.sweepTimePE.DNumericVal = 0;
      this.sweepTimePE.HasAssociatedTable = false;
      this.sweepTimePE.LabelTrailingString = "";
      this.sweepTimePE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.sweepTimePE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
      this.sweepTimePE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
      this.sweepTimePE.Name = "sweepTimePE";
      this.sweepTimePE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.sweepTimePE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.sweepTimePE.ParamLabel = "Sweep Time";
      this.sweepTimePE.ParamLabelVal = "";
      this.sweepTimePE.PreceedingString = "";
      this.sweepTimePE.RadioGroupName = null;
      this.sweepTimePE.RadioSelected = false;
      this.sweepTimePE.Rollover = false;
      this.sweepTimePE.ShowChecked = false;
      this.sweepTimePE.ShowHasSubMenu = false;
      this.sweepTimePE.ShowRadio = true;
      this.sweepTimePE.Size = new System.Drawing.Size(198, 58);
      this.sweepTimePE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.sweepTimePE.SubMenuName = null;
      this.sweepTimePE.TableName = null;
      this.sweepTimePE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.u;
      this.sweepTimePE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.s;
      this.sweepTimePE.Text = "Sweep Time";
      this.sweepTimePE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.sweepTimePE.TrailingString = "";
      this.sweepTimePE.NumericValueChanged += new System.EventHandler(this.sweepTimePE_NumericValueChanged);
      // 
      // sweepTimePESeparator
      // 
      this.sweepTimePESeparator.Name = "sweepTimePESeparator";
      this.sweepTimePESeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // sweepTimeGrpSeparator
      // 
      this.sweepTimeGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
      this.sweepTimeGrpSeparator.Name = "sweepTimeGrpSeparator";
      this.sweepTimeGrpSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // sweepDelayTypeSub
      // 
      this.sweepDelayTypeSub.ActiveItem = false;
      this.sweepDelayTypeSub.AutoSize = false;
      this.sweepDelayTypeSub.HasAssociatedTable = false;
      this.sweepDelayTypeSub.Name = "sweepDelayTypeSub";
      this.sweepDelayTypeSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.sweepDelayTypeSub.ParamLabel = "Sweep Delay Type";
      this.sweepDelayTypeSub.RadioGroupName = null;
      this.sweepDelayTypeSub.RadioSelected = false;
      this.sweepDelayTypeSub.Rollover = false;
      this.sweepDelayTypeSub.Selection = "";
      this.sweepDelayTypeSub.ShowChecked = false;
      this.sweepDelayTypeSub.ShowHasSubMenu = true;
      this.sweepDelayTypeSub.ShowRadio = true;
      this.sweepDelayTypeSub.Size = new System.Drawing.Size(198, 58);
      this.sweepDelayTypeSub.SubMenuName = "SweepDelayTypeMenu";
      this.sweepDelayTypeSub.TableName = null;
      this.sweepDelayTypeSub.Text = "Sweep Delay Type";
      this.sweepDelayTypeSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      // 
      // sweepDelayTypeSubSeparator
      // 
      this.sweepDelayTypeSubSeparator.Name = "sweepDelayTypeSubSeparator";
      this.sweepDelayTypeSubSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // sweepDelayPE
      // 
      this.sweepDelayPE.ActiveItem = false;
      this.sweepDelayPE.AutoSize = false;
      this.sweepDelayPE.DecimalPlaces = ((byte)(4));
      this.sweepDelayPE.DecimalPlacesStr = "N4";
      this.sweepDelayPE.DielectricVal = 1.000649;
      this.sweepDelayPE.DNumericVal = 0;
      this.sweepDelayPE.HasAssociatedTable = false;
      this.sweepDelayPE.LabelTrailingString = "";
      this.sweepDelayPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.sweepDelayPE.MaximumVal = new decimal(new int[] {
            800000,
            0,
            0,
            0});
      this.sweepDelayPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.sweepDelayPE.Name = "sweepDelayPE";
      this.sweepDelayPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.sweepDelayPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.sweepDelayPE.ParamLabel = "Sweep Delay";
      this.sweepDelayPE.ParamLabelVal = "";
      this.sweepDelayPE.PreceedingString = "";
      this.sweepDelayPE.RadioGroupName = null;
      this.sweepDelayPE.RadioSelected = false;
      this.sweepDelayPE.Rollover = false;
      this.sweepDelayPE.ShowChecked = false;
      this.sweepDelayPE.ShowHasSubMenu = false;
      this.sweepDelayPE.ShowRadio = true;
      this.sweepDelayPE.Size = new System.Drawing.Size(198, 58);
      this.sweepDelayPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.sweepDelayPE.SubMenuName = null;
      this.sweepDelayPE.TableName = null;
      this.sweepDelayPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.u;
      this.sweepDelayPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.s;
      this.sweepDelayPE.Text = "Sweep Delay";
      this.sweepDelayPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.sweepDelayPE.TrailingString = "";
      this.sweepDelayPE.NumericValueChanged += new System.EventHandler(this.sweepDelayPE_NumericValueChanged);
      // 
      // sweepDelayPESeparator
      // 
      this.sweepDelayPESeparator.Name = "sweepDelayPESeparator";
      this.sweepDelayPESeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // displaySweepTimeTO
      // 
      this.displaySweepTimeTO.ActiveItem = false;
      this.displaySweepTimeTO.AutoSize = false;
      this.displaySweepTimeTO.HasAssociatedTable = false;
      this.displaySweepTimeTO.Name = "displaySweepTimeTO";
      this.displaySweepTimeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.displaySweepTimeTO.ParamLabel = "Display Sweep Time";
      this.displaySweepTimeTO.RadioGroupName = null;
      this.displaySweepTimeTO.RadioSelected = false;
      this.displaySweepTimeTO.Rollover = false;
      this.displaySweepTimeTO.ShowChecked = false;
      this.displaySweepTimeTO.ShowHasSubMenu = false;
      this.displaySweepTimeTO.ShowRadio = true;
      this.displaySweepTimeTO.Size = new System.Drawing.Size(198, 58);
      this.displaySweepTimeTO.SubMenuName = null;
      this.displaySweepTimeTO.TableName = null;
      this.displaySweepTimeTO.Text = "Display Sweep Time";
      this.displaySweepTimeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.displaySweepTimeTO.ToggleSel1 = "OFF";
      this.displaySweepTimeTO.ToggleSel2 = "ON";
      this.displaySweepTimeTO.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
      this.displaySweepTimeTO.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection2;
      this.displaySweepTimeTO.ToolTipText = "Display Sweep Time in the display area.";
      this.displaySweepTimeTO.Click += new System.EventHandler(this.displaySweepTimeTO_Click);
      // 
      // displaySweepTimeTOSeparator
      // 
      this.displaySweepTimeTOSeparator.Name = "displaySweepTimeTOSeparator";
      this.displaySweepTimeTOSeparator.Size = new System.Drawing.Size(196, 6);
      // 
      // SweepTimeSetupMenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.MenuName = "SweepTimeSetupMenu";
      this.Name = "SweepTimeSetupMenu";
      this.Size = new System.Drawing.Size(200, 638);
      this.Title = "Swp Time Setup";
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }

    private ToggleRMenuItem sweepTimeModeTO;
    private System.Windows.Forms.ToolStripSeparator sweepTimeModeTOSeparator;
    private NumericRMenuItem sweepTimePE;
    private System.Windows.Forms.ToolStripSeparator sweepTimePESeparator;
    private GroupSeparator sweepTimeGrpSeparator;
    private SelectionRMenuItem sweepDelayTypeSub;
    private System.Windows.Forms.ToolStripSeparator sweepDelayTypeSubSeparator;
    private NumericRMenuItem sweepDelayPE;
    private System.Windows.Forms.ToolStripSeparator sweepDelayPESeparator;
    private ToggleRMenuItem displaySweepTimeTO;
    private System.Windows.Forms.ToolStripSeparator displaySweepTimeTOSeparator;

    /// <summary>
    /// Stays null unless a designer assigns it; Dispose checks for null before disposing it.
    /// </summary>
    private IContainer components = null;
    #endregion
  }
}
