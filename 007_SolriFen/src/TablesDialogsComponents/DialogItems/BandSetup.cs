/*
 * Wraps a group box of band settings in a user control. The settings are receiver, source and
 * start-delay check boxes, a millisecond delay value and an IF/RF source leveling choice, each
 * exposed as a property. The band's own check box drives whether the inner panel can be edited.
 * That panel starts disabled.
 */
using System;
using System.Windows.Forms;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.TablesDialogsComponents.DialogItems
{
  public partial class BandSetup : UserControl
  {
    public BandSetup()
    {
      InitializeComponent();
    }
    public string Title
    {
        get { return modBBEnabledBand.Text; }
        set { modBBEnabledBand.Text = value; }
    }
    public bool EnableBand
    {
      get { return modBBEnabledBand.Checked; }
      set { modBBEnabledBand.Checked = value; }
    }
    public bool RcvrOn
    {
      get { return modBBEnabledRcvrBand.Checked; }
      set { modBBEnabledRcvrBand.Checked = value; }
    }
    public bool SrcOn
    {
      get { return modBBEnabledSrcBand.Checked; }
      set { modBBEnabledSrcBand.Checked = value; }
    }
    public bool DelayOn
    {
      get { return modBBEnabledDelayBand.Checked; }
      set { modBBEnabledDelayBand.Checked = value; }
    }
    /// <summary>
    /// Reads the numeric value as milliseconds and converts it through UnitConversion with the
    /// seconds unit and milli prefix.
    /// </summary>
    public float DelayInSec
    {
      get
      {
        return (float)UnitConversion.ConvertToMKSUnit(Convert.ToDouble(modBBDelayValPEBand.Value),
                                                AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Seconds,
                                                AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.Mili);
      }
    }
    public decimal DelayVal
    {
      get { return modBBDelayValPEBand.Value; }
      // NumericUpDown rejects values outside its range of 0 to 10000 with an exception rather than
      // clamping them.
      set { modBBDelayValPEBand.Value = value; }
    }
    public bool IsDisplay
    {
      get { return Visible; }
      set { Visible = value; }
    }
    public MTEnum.SourceLeveling SourceLeveling
    {
      get
      {
        // Returns RF whenever IF is not checked, including when neither radio button is checked.
        if (modBBIFBand.Checked)
          return MTEnum.SourceLeveling.IF;
        else
          return MTEnum.SourceLeveling.RF;
      }
      set
      {
        // Any value other than IF selects RF; both radio buttons share a panel, so checking one
        // clears the other.
        if (value == MTEnum.SourceLeveling.IF)
        {
          modBBIFBand.Checked = true;
        }
        else
        {
          modBBRFBand.Checked = true;
        }
      }
    }
    /// <summary>
    /// Sets the panel state directly; the next change of the band check box overrides it.
    /// </summary>
    public void SetModBBBandPanelEnable(bool val)
    {
        modBBBandPanel.Enabled = val; 
    }
    public void SetBand1CheckboxEnable(bool val)
    {
        modBBEnabledBand.Enabled = val;
    }

    #region UI Helper Methods
    /// <summary>
    /// Keeps the panel's enabled state equal to the band check box; it fires only on an actual
    /// change, so setting EnableBand to its current value does not re-sync the panel.
    /// </summary>
    private void modBBEnabledBand_CheckedChanged(object sender, EventArgs e)
    {
      if (modBBEnabledBand.Checked)
      {
        modBBBandPanel.Enabled = true;
      }
      else
      {
        modBBBandPanel.Enabled = false;
      }
    }
    #endregion
  }
}
