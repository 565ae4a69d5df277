using System;
using SolriFen.TablesDialogsComponents.DialogItems;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
  /// <summary>
  /// Mixer Power Sweep Items  is used to get reference to to internal controls within the 
  /// MixerPowerCalibrationDlg dialog
  /// </summary>
  class MixerPowerSweepItems : IMixerPowerSweepItems
  {
    /// <summary>
    /// Sweep power test value
    /// </summary>
    private NumericUpDown startPowerVal;
    /// <summary>
    /// Stop power test value
    /// </summary>
    private NumericUpDown stopPowerVal;
    /// <summary>
    /// Constant power test value
    /// </summary>
    private NumericUpDown cwPowerVal;
    /// <summary>
    /// Sweep power test value
    /// </summary>
    private NumericUpDown startPowerCondorVal;
    /// <summary>
    /// Stop power test value
    /// </summary>
    private NumericUpDown stopPowerCondorVal;
    /// <summary>
    /// Constant power test value
    /// </summary>
    private NumericUpDown cwPowerCondorVal;
    /// <summary>
    /// Power label - label on the mixer sweep dialog
    /// </summary>
    private MixerPowerLabel powerLabel;
    /// <summary>
    /// Test mode radio button item
    /// </summary>
    private RadioButton modeSelection;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="lbl">mixer power label</param>
    /// <param name="modeSelection">mode selection button</param>
    public MixerPowerSweepItems(MixerPowerLabel lbl, RadioButton modeSelection)
    {
      // Label and mode button are fixed at construction; the numeric controls are attached later
      // through the Assign methods.
      AssignMixerPowerLabel(lbl);
      //Assign the mode selection, it corresponds to enum
      this.modeSelection = modeSelection;
    }

    #region IMixerPowerSweepItems Members

    /// <summary>
    /// Assign the mixer power sweep test values to the class
    /// </summary>
    /// <param name="startVal">sweep power test value</param>
    /// <param name="stopVal">stop power test value</param>
    /// <param name="cwVal">constant power test value</param>
    public void AssignNumericItems(NumericUpDown startVal, NumericUpDown stopVal, NumericUpDown cwVal)
    {
      // Only references are stored; changing the values through these properties edits the
      // controls on the owning dialog directly.
      startPowerVal = startVal;
      stopPowerVal = stopVal;
      cwPowerVal = cwVal;
    }

    /// <summary>
    /// Assign the mixer power sweep test values to the class
    /// </summary>
    /// <param name="startVal">sweep power test value</param>
    /// <param name="stopVal">stop power test value</param>
    /// <param name="cwVal">constant power test value</param>
    public void AssignNumericItemsCondor(NumericUpDown startVal, NumericUpDown stopVal, NumericUpDown cwVal)
    {
      // The Condor set is kept separately from the standard set, and either may be assigned
      // without the other.
      startPowerCondorVal = startVal;
      stopPowerCondorVal = stopVal;
      cwPowerCondorVal = cwVal;
    }

    /// <summary>
    /// Assign the mixer power label instance to the class
    /// </summary>
    /// <param name="lbl">mixer power label</param>
    private void AssignMixerPowerLabel(MixerPowerLabel lbl)
    {
      powerLabel = lbl;
    }

    #endregion

    #region IMixerPowerSweepItems Properties
    public MixerPowerLabel PowerLabel
    {
      get { return powerLabel; }
      set { powerLabel = value; }
    }

    public NumericUpDown StartPowerVal
    {
      get { return startPowerVal; }
      set { startPowerVal = value; }
    }

    public NumericUpDown StopPowerVal
    {
      get { return stopPowerVal; }
      set { stopPowerVal = value; }
    }

    public NumericUpDown CwPowerVal
    {
      get { return cwPowerVal; }
      set { cwPowerVal = value; }
    }

    public NumericUpDown StartPowerCondorVal
    {
        get { return startPowerCondorVal; }
        set { startPowerCondorVal = value; }
    }

    public NumericUpDown StopPowerCondorVal
    {
        get { return stopPowerCondorVal; }
        set { stopPowerCondorVal = value; }
    }

    public NumericUpDown CwPowerCondorVal
    {
        get { return cwPowerCondorVal; }
        set { cwPowerCondorVal = value; }
    }

    /// <summary>
    /// Both numeric sets must have been assigned first, because every control is written without a
    /// null check.
    /// </summary>
    public void SetAllNumericValToZero()
    {
        // Setting Value to zero throws if zero lies outside a control's Minimum to Maximum range,
        // leaving the controls before it already zeroed.
        cwPowerVal.Value         = Decimal.Zero;
        cwPowerCondorVal.Value   = Decimal.Zero;
        startPowerVal.Value      = Decimal.Zero;
        stopPowerVal.Value       = Decimal.Zero;
        startPowerCondorVal.Value  = Decimal.Zero;
        stopPowerCondorVal.Value = Decimal.Zero;
    }

    /// <summary>
    /// The mode button corresponds to an enum value in the calling dialog.
    /// </summary>
    public RadioButton ModeSelection
    {
      get { return modeSelection; }
      set { modeSelection = value; }
    }

    #endregion
  }
}
