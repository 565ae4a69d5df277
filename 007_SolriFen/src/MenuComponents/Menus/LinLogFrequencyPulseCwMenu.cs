/*
 * Keeps a CW frequency menu in step with the middle tier: the number of points, the CW frequency
 * and the Src1-Src2 phase offset. User edits on each numeric item are written to CurrentApp, and
 * middle-tier change events are written back onto the items, followed by UpdateTextBox.
 * SubscribeEvents is the entry point. It attaches the handlers and refreshes every item through
 * updateLocalVariables only when HelperClass names this menu for the current sweep type; otherwise
 * it switches to the menu it names. UnsubscribeIfNeeded mirrors that subscription list behind the
 * subscribeEvent flag, and applyPhaseOffsetRules recomputes whether the phase item is enabled
 * whenever multiple-source, TMS or source state changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SolriFen.Events;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.VNAException;
using MTEnum = AC_MiddleTierPublic.MTEnum;

using SolriFen.Globals;

namespace SolriFen.MenuComponents.Menus{
  public partial class LinLogFrequencyPulseCwMenu : BaseMenuControl
  {
    #region Private state
    /// <summary>
    /// Point-count item; its value comes from CwMode.NumPoints or Frequency.NumPoints depending on
    /// cwMode, and it is hidden for pulsed sync with point-in-pulse processing.
    /// </summary>
    private NumericRMenuItem dataPointPE;
    private ToolStripSeparator dataPointPESeparator;

    private ToggleRMenuItem cwModeTO;
    private ToolStripSeparator cwModeTOSeparator;

    /// <summary>
    /// Shows CwMode.CwFrequency; edits reach the middle tier through NumericFrequencyValueChanged,
    /// and the item is disabled while a calibration is on whose pulse setup reports IsNotPIP.
    /// </summary>
    private NumericRMenuItem pulseCwFreqPE;
    private ToolStripSeparator cwFreqPESeparator;
    private GroupSeparator cwRelatedGroupSeparator;

    /// <summary>
    /// Mirrors CurrentApp.PhaseOffset; only applyPhaseOffsetRules sets its Enabled state.
    /// </summary>
    private NumericRMenuItem PhaseOffsetPE;
    private ToolStripSeparator PhaseOffsetSeparator;

    /// <summary>
    /// The handlers read this field directly to decide whether point-count edits go to CwMode or to
    /// Frequency.
    /// </summary>
    private bool cwMode = false;
    [System.ComponentModel.DefaultValue(false)]
    private bool CwMode
    {
      set
      {
        // Setting the mode also reloads the point-count item from the matching source; for
        // example, setting true shows CwMode.NumPoints. If CurrentApp is null, only the flag
        // changes.
        cwMode = value;
        if (CurrentApp != null)
        {
          if (cwMode)
          {
            dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.NumPoints;
          }
          else
          {
            dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
          }
        }
      }
      
      get
      {
        return cwMode;
      }
    }

    /// <summary>
    /// True only between a completed subscription and the next UnsubscribeIfNeeded, so handlers are
    /// never detached when they were never attached, and are not detached twice.
    /// </summary>
    private bool subscribeEvent = false;

    private MTEnum.SweepTypeEnum sweepType = MTEnum.SweepTypeEnum.Frequency;
    private MTEnum.SweepTypeEnum SweepType
    {
      set
      {
        // The stored sweepType field is tested here, not the assigned value; when it is not
        // Frequency, this menu hands over to the menu HelperClass picks for that sweep type.
        if (!(sweepType == MTEnum.SweepTypeEnum.Frequency))
        {
          String newMenuName = GetCorrectFreqMenu(sweepType); 
          
          // Handlers are dropped before the switch so this menu stops reacting once it is no
          // longer shown.
          UnsubscribeIfNeeded();
          changeMenu(newMenuName);
        }
      }
    }
    #endregion

    /////////////////////////////////////////////////////////////////////
    // Initialize the controls
    /////////////////////////////////////////////////////////////////////
    public LinLogFrequencyPulseCwMenu()
    {
      InitializeComponent();
      // Selectable plus TabStop lets the menu take keyboard focus.
      this.SetStyle(ControlStyles.Selectable, true);
      this.TabStop = true;
      this.TabIndex = 1;
      this.BackColor = ProfessionalColors.RaftingContainerGradientEnd;
      // The CW mode toggle stays read-only; the mode follows CwMode.IsCwOn, read in
      // updateLocalVariables.
      cwModeTO.Enabled = false;
    }

    /////////////////////////////////////////////////////////////////////
    // Receive event from middle tier indicating CW frequency changed
    /////////////////////////////////////////////////////////////////////
    private void CwMode_CwFrequencyEvent(object sender, ThreeParamEventArgs<double> e)
    {
      // Copies the middle tier's new CW frequency onto the item, then UpdateTextBox redraws the
      // shown text.
      pulseCwFreqPE.DNumericVal = e.ParamValue;
      UpdateTextBox();
    }

    private void CurrentApp_SweepTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SweepTypeEnum> e)
    {
    }
    /////////////////////////////////////////////////////////////////////
    // Receive event from middle tier indicating CW number of points changed
    /////////////////////////////////////////////////////////////////////
    private void CwMode_CwNumPointsEvent(object sender, ThreeParamEventArgs<int> e)
    {
      // CW point counts are ignored outside CW mode, because the item then shows
      // Frequency.NumPoints instead.
      if (cwMode)
      {
        dataPointPE.NumericVal = e.ParamValue;
        UpdateTextBox();
      }
    }

    /////////////////////////////////////////////////////////////////////
    // CW Frequency Control event (respond to requested value change)
    /////////////////////////////////////////////////////////////////////
    private void NumericFrequencyValueChanged(object sender, EventArgs e)
    {
      try
      {
        // The cast expects a NumericItemEvent; if it fails, or the middle tier rejects the value,
        // the exception lands in the catch and is only written to the console.
        NumericItemEvent nie = (NumericItemEvent)e;
        CurrentApp.LinearFrequencySweep.CwMode.CwFrequency = Convert.ToDouble(nie.NumericVal);
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      finally
      {
        // Runs whether the assignment succeeded or threw, so SendCommit is set in both cases.
        SendCommit = true;
      }
    }
    /// <summary>
    /// Number point selection
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void numPointSelection_NumericValueChanged(object sender, EventArgs e)
    {
      try
      {
        NumericItemEvent nie = (NumericItemEvent)e;
        // In CW mode, the typed value always goes to CwMode.NumPoints, with no calibration special
        // case.
        if (cwMode)
        {
          CurrentApp.LinearFrequencySweep.CwMode.NumPoints = Convert.ToInt32(nie.NumericVal);
        }
        else
        {
          // With a calibration on and a step key instead of an exact entry, the typed value is not
          // used. NumPointsIncr or NumPointsDecr supplies the next count, and the item is then
          // reloaded from the middle tier so it shows what was accepted. For example, spin up sets
          // NumPoints to NumPointsIncr whatever nie.NumericVal holds. Any other increment mode
          // changes nothing but still refreshes the item.
          if (TrApp.RFCalibrator.CalStatus && nie.IncrementMode != GUIEnum.IncrementMode.mtExactValue)
          {
            if (nie.IncrementMode == GUIEnum.IncrementMode.mtSpinUp
              || nie.IncrementMode == GUIEnum.IncrementMode.mtPageUp)
            {
              CurrentApp.LinearFrequencySweep.Frequency.NumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPointsIncr;
            }
            else if (nie.IncrementMode == GUIEnum.IncrementMode.mtSpinDown
              || nie.IncrementMode == GUIEnum.IncrementMode.mtPageDown)
            {
              CurrentApp.LinearFrequencySweep.Frequency.NumPoints = CurrentApp.LinearFrequencySweep.Frequency.NumPointsDecr;
            }
            
            dataPointPE.DNumericVal = CurrentApp.LinearFrequencySweep.Frequency.NumPoints;
            UpdateTextBox();
          }
          else
          {
            // Exact entries, or any entry without a calibration, are converted with
            // Convert.ToInt32, which rounds a decimal to the nearest integer with ties to even;
            // for example, 200.5 becomes 200.
            CurrentApp.LinearFrequencySweep.Frequency.NumPoints = Convert.ToInt32(nie.NumericVal);
          }
        }        
      }
      catch (VNASystemException sysEx)
      {
        // Only the out-of-memory code shows a message box; other VNASystemException codes are
        // swallowed without notice.
        if (sysEx.ErrorCode == ExceptionEnum.OutOfMemoryException)
        {
          MessageBox.Show(this, sysEx.Message, "Out of Memory", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      catch (VNAArgumentException)
      {
        // Do nothing because we expect this if the the middle tier determines the input value is not within range
      }
      catch (Exception ex)
      {
        // Any other failure is logged, not shown; the finally block still sets SendCommit.
        WriteErrorToEventLog(ex);
      }
      finally
      {
        SendCommit = true;
      }
    }

   

    /////////////////////////////////////////////////////////////////////
    // Handles the updating behavior needed to initialize the sweep menu
    /////////////////////////////////////////////////////////////////////
    override protected void updateLocalVariables()
    {
      // First handle the frequency-type menu control values
      CwMode = CurrentApp.LinearFrequencySweep.CwMode.IsCwOn;
      // Refreshes every item from the middle tier; CwMode was set just above, so the point count
      // already matches the current mode.
      pulseCwFreqPE.DNumericVal = CurrentApp.LinearFrequencySweep.CwMode.CwFrequency;
      // These defaults apply to every measurement type other than PulseProfile and AdvancedFastCW.
      // Because the default sync is Internal, the point-count item stays visible for them.
      MTEnum.PulseSyncType syncType = MTEnum.PulseSyncType.Internal;
      MTEnum.DigitizerProcessingMode procMode = MTEnum.DigitizerProcessingMode.PointInPulse;

      if (ActiveChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.PulseProfile)
      {
        syncType = ActiveChannel.CurrentApplication.PulseSetup.SyncType;
        procMode = ActiveChannel.CurrentApplication.PulseSetup.ProcessingMode;
      }
      else if (ActiveChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.AdvancedFastCW)
      {
        // AdvancedFastCW is always treated as internal sync, so its processing mode never hides
        // the point count.
        syncType = MTEnum.PulseSyncType.Internal;
        procMode = ActiveChannel.CurrentApplication.AdvancedFastCWSetup.ProcessingMode;
      }
      // The item is hidden only when both conditions hold. For example, PulseProfile with Pulsed
      // sync and PointInPulse hides it, while Pulsed sync with any other processing mode shows it.
      if (syncType == MTEnum.PulseSyncType.Pulsed && procMode == MTEnum.DigitizerProcessingMode.PointInPulse)
      {
        dataPointPE.Visible = false;
        dataPointPESeparator.Visible = false;
      }
      else
      {
        dataPointPE.Visible = true;
        dataPointPESeparator.Visible = true;
      }

      // The CW frequency is locked only when a calibration is on and the existing pulse
      // calibration setup reports IsNotPIP.
      if(ActiveChannel.TransmisionReflection.RFCalibrator.CalStatus && ActiveChannel.TransmisionReflection.RFCalibrator.ExistingCal.PulseCalSetup.IsNotPIP)
      {
        pulseCwFreqPE.Enabled = false;
      }
      else
        pulseCwFreqPE.Enabled = true;

      base.updateLocalVariables();

      // The whole menu strip is disabled during a hybrid calibration that can measure thru, or
      // during an RF calibration state of mixer type; otherwise it is enabled.
      if (ActiveChannel.TransmisionReflection.RFCalibrator.InHybridCal && ActiveChannel.TransmisionReflection.RFCalibrator.HybridCal.CanMeasureThru)
      {
        rMenuStrip.Enabled = false;
      }
      else if (ActiveChannel.TransmisionReflection.RFCalibrator.InRFCalState && ActiveChannel.TransmisionReflection.RFCalibrator.IsMixerCalType())
      {
        rMenuStrip.Enabled = false;
      }
      else
      {
        rMenuStrip.Enabled = true;
      }

      PhaseOffsetPE.DNumericVal = CurrentApp.PhaseOffset;

      // A null MultipleSource is treated as multiple-source off.
      bool isMSModeOn = false;
      if (CurrentApp.MultipleSource != null)
      {
        isMSModeOn = CurrentApp.MultipleSource.IsMultipleSourceOn;
      }

      // Sets the initial phase-offset enable from the live TMS mode and the states of both
      // internal sources.
      applyPhaseOffsetRules(isMSModeOn,
                            ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode,
                            ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source1].IntSrcState,
                            ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source2].IntSrcState);
    }

    private String GetCorrectFreqMenu(MTEnum.SweepTypeEnum type)
    {
      // The choice of menu for a sweep type and channel is made entirely by HelperClass.
      String menuName = Globals.HelperClass.GetCorrectFreqMenu(type, ActiveChannel);
      return menuName;
    }

    /////////////////////////////////////////////////////////////////////
    // Handles Subscribing and Unsubscribing to this menu
    /////////////////////////////////////////////////////////////////////
    protected override void SubscribeEvents(bool subscribe)
    {
      // The base class is called first in both directions, before this menu's own handlers are
      // attached or detached.
      base.SubscribeEvents(subscribe);

      if (subscribe)
      {
        String correctFreqMenu = GetCorrectFreqMenu(CurrentApp.SweepType);
        // Exact, case-sensitive comparison with MenuName, which InitializeComponent sets to this
        // class's name.
        if (correctFreqMenu.CompareTo(MenuName) == 0)
        {   
          //////////////////////////////////////////////////////////////////////////////
          // Subscribe to ... all events this menu cares about
          //////////////////////////////////////////////////////////////////////////////
          CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent += new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
          CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent += new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);
          CurrentApp.SweepTypeChangeEvent +=new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
          // The calibration-status handler is attached only for TransmissionReflection channels;
          // UnsubscribeIfNeeded repeats the same test when detaching.
          if (ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.TransmissionReflection)
          {
            TrApp.RFCalibrator.CalStatusEvent += new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
          }
          CurrentApp.PhaseOffsetChangeEvent += new EventHandler<ThreeParamEventArgs<double>>(CurrentApp_PhaseOffsetChangeEvent);
          ActiveChannel.InternalSrcControl.IsSrcStateChangedEvent += new EventHandler<InternalSrcEventArg<MTEnum.IntSrcStateEnum>>(InternalSrcControl_IsStateChangedEvent);
          if(CurrentApp.MultipleSource != null)
          {
            CurrentApp.MultipleSource.MultipleSrcModeChangedEvent += new EventHandler<ThreeParamEventArgs<bool>>(MsControl_MultipleSrcModeChangedEvent);
          }
          TrApp.TrueModeStimulus.TMSModeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.TMSState>>(CurrentApp_TMSModeChangeEvent);
          //////////////////////////////////////////////////////////////////////////////

          updateLocalVariables();
          // The flag is set only after every handler is attached and the items are refreshed.
          subscribeEvent = true;
        }
        else
        {
          // This is the wrong menu. The code detaches, switches to the correct menu, clears
          // NextMenuName and points the new menu's PrevMenuName at MainMenu instead of this menu.
          UnsubscribeIfNeeded();
          changeMenu(correctFreqMenu, true);
          NextMenuName = "";
          MenuCollections[correctFreqMenu].PrevMenuName = "MainMenu";
        }        
      }
      else
      {
        UnsubscribeIfNeeded();
      }
     
    }

    private void UnsubscribeIfNeeded()
    {
      // Each removal builds a fresh delegate; it still removes the attached handler because
      // delegates compare equal by target and method. The ApplicationType and MultipleSource
      // conditions are checked again here, matching the subscription.
      if (subscribeEvent)
      {
        ///////////////////////////////////////////////////////////
        // Unsubscribe event ... every event sunscribed must also be unsubscribed (or bad things may happen)
        ///////////////////////////////////////////////////////////
        CurrentApp.LinearFrequencySweep.CwMode.CwFrequencyEvent -= new EventHandler<ThreeParamEventArgs<double>>(CwMode_CwFrequencyEvent);
        CurrentApp.LinearFrequencySweep.CwMode.CwNumPointsEvent -= new EventHandler<ThreeParamEventArgs<int>>(CwMode_CwNumPointsEvent);
        CurrentApp.SweepTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SweepTypeEnum>>(CurrentApp_SweepTypeChangeEvent);
        if (ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.TransmissionReflection)
        {
          TrApp.RFCalibrator.CalStatusEvent -= new EventHandler<ThreeParamEventArgs<bool>>(RFCalibrator_CalStatusEvent);
        }
        CurrentApp.PhaseOffsetChangeEvent -= new EventHandler<ThreeParamEventArgs<double>>(CurrentApp_PhaseOffsetChangeEvent);
        ActiveChannel.InternalSrcControl.IsSrcStateChangedEvent -= new EventHandler<InternalSrcEventArg<MTEnum.IntSrcStateEnum>>(InternalSrcControl_IsStateChangedEvent);
        if (CurrentApp.MultipleSource != null)
        {
          CurrentApp.MultipleSource.MultipleSrcModeChangedEvent -= new EventHandler<ThreeParamEventArgs<bool>>(MsControl_MultipleSrcModeChangedEvent);
        }
        TrApp.TrueModeStimulus.TMSModeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.TMSState>>(CurrentApp_TMSModeChangeEvent);
        ///////////////////////////////////////////////////////////
        subscribeEvent = false;
      }
    }

    
    void CurrentApp_PhaseOffsetChangeEvent(object sender, ThreeParamEventArgs<double> e)
    {
      // Copies the middle tier's phase offset onto the item, then redraws it.
      PhaseOffsetPE.DNumericVal = e.ParamValue;
      UpdateTextBox();
    }

    void RFCalibrator_CalStatusEvent(object sender, ThreeParamEventArgs<bool> e)
    {
      // Only a calibration turning on matters. If HelperClass picks a different menu for CW, this
      // one detaches and switches; turning the calibration off does nothing here.
      if (ActiveChannel.ApplicationType == MTEnum.ApplicationEnum.TransmissionReflection)
      {
        if (e.ParamValue)
        {
          String menuName = Globals.HelperClass.GetAppropriateFreqMenuForCw(ActiveChannel);
          if (menuName.CompareTo(MenuName) != 0)
          {
            UnsubscribeIfNeeded();
            changeMenu(menuName);
          }
        }
      }
    }

    private void phaseOffsetPE_NumericValueChanged(object sender, EventArgs e)
    {
      try
      {
        // Reads DNumericVal here, whereas the CW frequency handler reads NumericVal.
        NumericItemEvent nie = (NumericItemEvent)e;
        CurrentApp.PhaseOffset = Convert.ToDouble(nie.DNumericVal);
      }
      catch (VNAArgumentException)
      {
        // Do nothing because we expect this if the the middle tier determines the input value is not within range
      }
      catch (Exception ex)
      {
        WriteErrorToEventLog(ex);
      }
      finally
      {
        SendCommit = true;
      }
    }

    private void applyPhaseOffsetRules(bool multipleSourceOn, 
                                       MTEnum.TMSState tmsMode, 
                                       MTEnum.IntSrcStateEnum src1State, 
                                       MTEnum.IntSrcStateEnum src2State)
    {
      // The availability of the SecondSource_031 option is passed to the rule along with the live
      // states.
      PhaseOffsetPE.Enabled = Globals.HelperClass.ShouldPhaseOffsetBeEnabled(multipleSourceOn,
                                                                     tmsMode,
                                                                     src1State,
                                                                     src2State,
                                                                     SystemControl.Configuration.OptionsAvailable.SecondSource_031);

    }

    #region EventHandler delegate
    /// <summary>
    /// Signature used to re-post the handler onto the control's thread through BeginInvoke.
    /// </summary>
    private delegate void IntSrcStateChangedInvoke(object sender, InternalSrcEventArg<MTEnum.IntSrcStateEnum> e);
    private void InternalSrcControl_IsStateChangedEvent(object sender, InternalSrcEventArg<MTEnum.IntSrcStateEnum> e)
    {
      // When the event arrives off the UI thread, BeginInvoke queues this same handler on the
      // control's thread and returns at once; the IAsyncResult is not used.
      if (this.InvokeRequired)
      {
        IAsyncResult result = this.BeginInvoke(new IntSrcStateChangedInvoke(InternalSrcControl_IsStateChangedEvent), new object[] { sender, e });
      }
      else
      {
        bool msModeOn = false;
        if (CurrentApp.MultipleSource != null)
        {
          msModeOn = CurrentApp.MultipleSource.IsMultipleSourceOn;
        }
        // The source that changed takes its new state from the event, while the other source's
        // state is read from ActiveChannel. Any other SrcNum changes nothing.
        switch (e.SrcNum)
        {
          case MTEnum.IntSrcEnum.Source1:
            applyPhaseOffsetRules(msModeOn,
                                  ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode,
                                  e.ParamValue,
                                  ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source2].IntSrcState);
            break;
          case MTEnum.IntSrcEnum.Source2:
            applyPhaseOffsetRules(msModeOn,
                                  ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode,
                                  ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source1].IntSrcState,
                                  e.ParamValue);
            break;
        }
      }
    }

    private delegate void MultipleSrcModeChangedInvoke(object sender, ThreeParamEventArgs<bool> e);
    private void MsControl_MultipleSrcModeChangedEvent(object sender, ThreeParamEventArgs<bool> args)
    {
      if (this.InvokeRequired)
      {
        // Re-posted onto the UI thread like the source-state handler; the new multiple-source mode
        // is then taken from the event argument.
        IAsyncResult result = this.BeginInvoke(new MultipleSrcModeChangedInvoke(MsControl_MultipleSrcModeChangedEvent), new object[] { sender, args });
      }
      else
        applyPhaseOffsetRules(args.ParamValue,
                              ActiveChannel.TransmisionReflection.TrueModeStimulus.TMSMode,
                              ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source1].IntSrcState,
                              ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source2].IntSrcState);
    }

    private delegate void TMSModeChangeInvoke(object sender, ThreeParamEventArgs<MTEnum.TMSState> e);
    private void CurrentApp_TMSModeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.TMSState> e)
    {
      if (this.InvokeRequired)
      {
        // Re-posted onto the UI thread; the new TMS mode comes from the event, and the
        // multiple-source and source states are read live.
        IAsyncResult result = this.BeginInvoke(new TMSModeChangeInvoke(CurrentApp_TMSModeChangeEvent), new object[] { sender, e });
      }
      else
      {
        bool msModeOn = false;
        if (CurrentApp.MultipleSource != null)
        {
          msModeOn = CurrentApp.MultipleSource.IsMultipleSourceOn;
        }
        applyPhaseOffsetRules(msModeOn,
                              e.ParamValue,
                              ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source1].IntSrcState,
                              ActiveChannel.InternalSrcControl[MTEnum.IntSrcEnum.Source2].IntSrcState);
      }
    }
    #endregion

    #region Visual Studio Designer Required
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are disposed only on an explicit Dispose, not from a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.dataPointPE = new SolriFen.MenuComponents.NumericRMenuItem();
      this.dataPointPESeparator = new System.Windows.Forms.ToolStripSeparator();
      this.cwModeTO = new SolriFen.MenuComponents.ToggleRMenuItem();
      this.cwModeTOSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.pulseCwFreqPE = new SolriFen.MenuComponents.NumericRMenuItem();
      this.cwFreqPESeparator = new System.Windows.Forms.ToolStripSeparator();
      this.cwRelatedGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
      this.PhaseOffsetPE = new SolriFen.MenuComponents.NumericRMenuItem();
      this.PhaseOffsetSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.rMenuStrip.SuspendLayout();
      this.scrollablePanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuTitleStrip
      // 
      this.menuTitleStrip.MenuTitle = "Frequency";
      this.menuTitleStrip.Size = new System.Drawing.Size(263, 41);
      // 
      // rMenuStrip
      // 
      this.rMenuStrip.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cwModeTO,
            this.cwModeTOSeparator,
            this.pulseCwFreqPE,
            this.cwFreqPESeparator,
            this.cwRelatedGroupSeparator,
            this.dataPointPE,
            this.dataPointPESeparator,
            this.PhaseOffsetPE,
            this.PhaseOffsetSeparator});
      this.rMenuStrip.Size = new System.Drawing.Size(263, 276);
      // 
      // menuReturnStrip1
      // 
      this.menuReturnStrip1.Size = new System.Drawing.Size(263, 32);
      // 
      // scrollablePanel1
      // 
      this.scrollablePanel1.Size = new System.Drawing.Size(263, 754);
      // 
      // dataPointPE
      // 
      this.dataPointPE.ActiveItem = false;
      this.dataPointPE.AutoSize = false;
      this.dataPointPE.DecimalPlaces = 0;
      this.dataPointPE.DecimalPlacesStr = "N0";
      this.dataPointPE.DielectricVal = 1.000649;
      this.dataPointPE.DNumericVal = 201;
      this.dataPointPE.HasAssociatedTable = false;
      this.dataPointPE.LabelTrailingString = "";
      this.dataPointPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.dataPointPE.MaximumVal = new decimal(new int[] {
            100001,
            0,
            0,
            0});
      this.dataPointPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.dataPointPE.Name = "dataPointPE";
      this.dataPointPE.NumericVal = new decimal(new int[] {
            201000,
            0,
            0,
            196608});
      this.dataPointPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.dataPointPE.ParamLabel = "# of Points";
      this.dataPointPE.ParamLabelVal = "";
      this.dataPointPE.PreceedingString = "";
      this.dataPointPE.RadioGroupName = null;
      this.dataPointPE.RadioSelected = false;
      this.dataPointPE.Rollover = false;
      this.dataPointPE.ShowChecked = false;
      this.dataPointPE.ShowHasSubMenu = false;
      this.dataPointPE.ShowRadio = true;
      this.dataPointPE.Size = new System.Drawing.Size(198, 58);
      this.dataPointPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.dataPointPE.SubMenuName = null;
      this.dataPointPE.TableName = null;
      this.dataPointPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NPoints;
      this.dataPointPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.NONE;
      this.dataPointPE.Text = "# of Points";
      this.dataPointPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.dataPointPE.TrailingString = "";
      this.dataPointPE.NumericValueChanged += new System.EventHandler(this.numPointSelection_NumericValueChanged);
      // 
      // dataPointPESeparator
      // 
      this.dataPointPESeparator.Name = "dataPointPESeparator";
      this.dataPointPESeparator.Size = new System.Drawing.Size(261, 6);
      // 
      // cwModeTO
      // 
      this.cwModeTO.ActiveItem = false;
      this.cwModeTO.AutoSize = false;
      this.cwModeTO.Enabled = false;
      this.cwModeTO.HasAssociatedTable = false;
      this.cwModeTO.Name = "cwModeTO";
      this.cwModeTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.cwModeTO.ParamLabel = "CW Mode";
      this.cwModeTO.RadioGroupName = null;
      this.cwModeTO.RadioSelected = false;
      this.cwModeTO.Rollover = false;
      this.cwModeTO.ShowChecked = false;
      this.cwModeTO.ShowHasSubMenu = false;
      this.cwModeTO.ShowRadio = true;
      this.cwModeTO.Size = new System.Drawing.Size(198, 58);
      this.cwModeTO.SubMenuName = null;
      this.cwModeTO.TableName = null;
      this.cwModeTO.Text = "CW Mode";
      this.cwModeTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.cwModeTO.ToggleSel1 = "OFF";
      this.cwModeTO.ToggleSel2 = "ON";
      this.cwModeTO.ToggleType = GUIEnum.ToggleType.OnOff;
      this.cwModeTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
      // 
      // cwModeTOSeparator
      // 
      this.cwModeTOSeparator.Name = "cwModeTOSeparator";
      this.cwModeTOSeparator.Size = new System.Drawing.Size(261, 6);
      // 
      // pulseCwFreqPE
      // 
      this.pulseCwFreqPE.ActiveItem = false;
      this.pulseCwFreqPE.AutoSize = false;
      this.pulseCwFreqPE.DecimalPlaces = 9;
      this.pulseCwFreqPE.DecimalPlacesStr = "N9";
      this.pulseCwFreqPE.DielectricVal = 1.000649;
      this.pulseCwFreqPE.DNumericVal = 1;
      this.pulseCwFreqPE.HasAssociatedTable = false;
      this.pulseCwFreqPE.LabelTrailingString = "";
      this.pulseCwFreqPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.pulseCwFreqPE.MaximumVal = new decimal(new int[] {
            -1604378624,
            18,
            0,
            0});
      this.pulseCwFreqPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.pulseCwFreqPE.Name = "pulseCwFreqPE";
      this.pulseCwFreqPE.NumericVal = new decimal(new int[] {
            276447232,
            23283,
            0,
            917504});
      this.pulseCwFreqPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.pulseCwFreqPE.ParamLabel = "CW Frequency";
      this.pulseCwFreqPE.ParamLabelVal = "";
      this.pulseCwFreqPE.PreceedingString = "";
      this.pulseCwFreqPE.RadioGroupName = null;
      this.pulseCwFreqPE.RadioSelected = false;
      this.pulseCwFreqPE.Rollover = false;
      this.pulseCwFreqPE.ShowChecked = false;
      this.pulseCwFreqPE.ShowHasSubMenu = false;
      this.pulseCwFreqPE.ShowRadio = true;
      this.pulseCwFreqPE.Size = new System.Drawing.Size(198, 58);
      this.pulseCwFreqPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.pulseCwFreqPE.SubMenuName = null;
      this.pulseCwFreqPE.TableName = null;
      this.pulseCwFreqPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NPoints;
      this.pulseCwFreqPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Hz;
      this.pulseCwFreqPE.Text = "CW Frequency";
      this.pulseCwFreqPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.pulseCwFreqPE.TrailingString = "";
      this.pulseCwFreqPE.NumericValueChanged += new System.EventHandler(this.NumericFrequencyValueChanged);
      // 
      // cwFreqPESeparator
      // 
      this.cwFreqPESeparator.Name = "cwFreqPESeparator";
      this.cwFreqPESeparator.Size = new System.Drawing.Size(261, 6);
      // 
      // cwRelatedGroupSeparator
      // 
      this.cwRelatedGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
      this.cwRelatedGroupSeparator.Name = "cwRelatedGroupSeparator";
      this.cwRelatedGroupSeparator.Size = new System.Drawing.Size(261, 6);
      // 
      // PhaseOffsetPE
      // 
      this.PhaseOffsetPE.ActiveItem = false;
      this.PhaseOffsetPE.AutoSize = false;
      this.PhaseOffsetPE.DecimalPlaces = 14;
      this.PhaseOffsetPE.DecimalPlacesStr = "N14";
      this.PhaseOffsetPE.DielectricVal = 1.000649;
      this.PhaseOffsetPE.DNumericVal = 0;
      this.PhaseOffsetPE.HasAssociatedTable = false;
      this.PhaseOffsetPE.LabelTrailingString = "";
      this.PhaseOffsetPE.LargeIncrement = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.PhaseOffsetPE.MaximumVal = new decimal(new int[] {
            8000000,
            0,
            0,
            0});
      this.PhaseOffsetPE.MinimumVal = new decimal(new int[] {
            0,
            0,
            0,
            131072});
      this.PhaseOffsetPE.Name = "PhaseOffsetPE";
      this.PhaseOffsetPE.NumericVal = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.PhaseOffsetPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.PhaseOffsetPE.ParamLabel = "Src1-Src2 Phase";
      this.PhaseOffsetPE.ParamLabelVal = null;
      this.PhaseOffsetPE.PreceedingString = "";
      this.PhaseOffsetPE.RadioGroupName = null;
      this.PhaseOffsetPE.RadioSelected = false;
      this.PhaseOffsetPE.Rollover = false;
      this.PhaseOffsetPE.ShowChecked = false;
      this.PhaseOffsetPE.ShowHasSubMenu = false;
      this.PhaseOffsetPE.ShowRadio = true;
      this.PhaseOffsetPE.Size = new System.Drawing.Size(198, 58);
      this.PhaseOffsetPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.PhaseOffsetPE.SubMenuName = null;
      this.PhaseOffsetPE.TableName = null;
      this.PhaseOffsetPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.NPoints;
      this.PhaseOffsetPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Degrees;
      this.PhaseOffsetPE.Text = "Src1-Src2 Phase";
      this.PhaseOffsetPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.PhaseOffsetPE.TrailingString = "";
      this.PhaseOffsetPE.NumericValueChanged += new System.EventHandler(this.phaseOffsetPE_NumericValueChanged);
      // 
      // PhaseOffsetSeparator
      // 
      this.PhaseOffsetSeparator.Name = "PhaseOffsetSeparator";
      this.PhaseOffsetSeparator.Size = new System.Drawing.Size(261, 6);
      // 
      // LinLogFrequencyPulseCwMenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.KeyCode = GUIEnum.FrontPanelKeys.Frequency;
      this.Margin = new System.Windows.Forms.Padding(5);
      this.MenuName = "LinLogFrequencyPulseCwMenu";
      this.Name = "LinLogFrequencyPulseCwMenu";
      this.Padding = new System.Windows.Forms.Padding(0, 0, 4, 0);
      this.Size = new System.Drawing.Size(267, 830);
      this.Title = "Frequency";
      this.rMenuStrip.ResumeLayout(false);
      this.scrollablePanel1.ResumeLayout(false);
      this.scrollablePanel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    #endregion Visual Studio Designer Required
  }
}
