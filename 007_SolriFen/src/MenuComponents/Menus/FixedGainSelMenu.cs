/*
 * Presents a menu of four radio items that maps each one to a manual gain ranging value on the
 * current application. A click writes the chosen value to CurrentApp.GainRanging and then returns
 * to the previous menu. The radio selection is kept in step from the other direction in two ways:
 * it is read when events are subscribed, and it is updated from the gain ranging change event.
 * Only changes for this menu's channel are applied.
 */
using System;
using System.Windows.Forms;
using SolriFen.MenuComponents;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.MenuComponents.Menus
{
  public partial class FixedGainSelMenu : BaseMenuControl
  {
    /// <summary>
    /// Starts at OFF, matching the designer, where the "Off" item is the one initially
    /// radio-selected.
    /// </summary>
    private MTEnum.ManualGainRangingEnum fixedGainSel = MTEnum.ManualGainRangingEnum.OFF;
    private MTEnum.ManualGainRangingEnum FixedGainSel
    {
      get { return fixedGainSel; }
      // Only sets RadioSelected on the item matching the new value; a value outside the four cases
      // is stored but touches no item.
      set
      {
        fixedGainSel = value;
        switch (fixedGainSel)
        {
          case MTEnum.ManualGainRangingEnum.OFF:
            gain0Sel.RadioSelected = true;
            break;
          case MTEnum.ManualGainRangingEnum.LOW_GAIN:
            gain1Sel.RadioSelected = true;
            break;
          case MTEnum.ManualGainRangingEnum.MED_GAIN:
            gain2Sel.RadioSelected = true;
            break;
          case MTEnum.ManualGainRangingEnum.HIGH_GAIN:
            gain3Sel.RadioSelected = true;
            break;
        }
      }
    }
    #region construction/destruction
    public FixedGainSelMenu()
      : base()
    {
      InitializeComponent();
    }
    protected override void HandleSubClick(BaseRMenuItem item)
    {
      base.HandleSubClick(item);
      // Defaults to OFF, so an item whose name matches no case sends OFF to the gain ranging
      // setting.
      MTEnum.ManualGainRangingEnum gainSel = MTEnum.ManualGainRangingEnum.OFF;
      try
      {
        switch(item.Name)
        {
          case "gain0Sel":
            gainSel = MTEnum.ManualGainRangingEnum.OFF;
            break;
          case "gain1Sel":
            gainSel = MTEnum.ManualGainRangingEnum.LOW_GAIN;
            break;
          case "gain2Sel":
            gainSel = MTEnum.ManualGainRangingEnum.MED_GAIN;
            break;
          case "gain3Sel":
            gainSel = MTEnum.ManualGainRangingEnum.HIGH_GAIN;
            break;
        }
        CurrentApp.GainRanging.ManualGainRangingValue = gainSel;
      }
      catch (VNASystemException ex)
      {
        // System exceptions are shown to the user in a message box; any other exception is only
        // written to the event log.
        MessageBox.Show(this, ex.Message);
      }
      catch (Exception ex)
      {
        WriteErrorToEventLog(ex.Message);
      }
      finally
      {
        // Runs whether or not the write succeeded, so a failed selection still commits and leaves
        // the menu.
        SendCommit = true;
        ReturnToPrevMenu();
      }
    }
    protected override void updateLocalVariables()
    {
      base.updateLocalVariables();
      // Pulls the live value into the property so the radio items reflect the instrument's current
      // gain.
      FixedGainSel = CurrentApp.GainRanging.ManualGainRangingValue;
    }
    #region event subscription
    protected override void SubscribeEvents(bool subscribe)
    {
      base.SubscribeEvents(subscribe);
      if (subscribe)
      {
          CurrentApp.GainRanging.ManualGainRangingChangedEvent +=
              new EventHandler<ThreeParamEventArgs<MTEnum.ManualGainRangingEnum>>(GainRanging_ManualGainRangingChangedEvent);
        // Reads the current value after attaching the handler, so a change made between the two
        // steps is still picked up by the event.
        updateLocalVariables();
      }
      else
      {
          // Removing a freshly created delegate works because delegates compare equal when target
          // and method match.
          CurrentApp.GainRanging.ManualGainRangingChangedEvent -=
              new EventHandler<ThreeParamEventArgs<MTEnum.ManualGainRangingEnum>>(GainRanging_ManualGainRangingChangedEvent);
      }
    }
    private void GainRanging_ManualGainRangingChangedEvent(object sender,
                                                    ThreeParamEventArgs<MTEnum.ManualGainRangingEnum> e)
    {
      // Events for other channels are ignored, so this menu only tracks the channel it is showing.
      if (e.ChanNum == CurrentApp.ChannelNumber)
      {
        FixedGainSel = e.ParamValue;
      }
    }
    #endregion
    #endregion
  }
}
