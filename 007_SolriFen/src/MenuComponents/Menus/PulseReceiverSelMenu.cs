/*
 * Presents a radio-style menu for choosing the active pulse receiver, reading and writing that
 * choice through CurrentApp.PulseSetup. On subscribe, if the measurement type applies,
 * updateLocalVariables marks the current receiver's item and shows or hides the third and fourth
 * items of each group; the menu then listens for receiver change events. A click maps the item's
 * Name to a receiver type and writes it to the setup. A change event from the setup marks the new
 * item and returns to the previous menu; subscribeEvent tracks whether that handler is attached.
 */
using System;

using AC_MiddleTierPublic;


namespace SolriFen.MenuComponents.Menus
{
	public partial class PulseReceiverSelMenu : SolriFen.MenuComponents.BaseMenuControl
	{
		
		/// <summary>
		/// Receiver type last read from the setup in updateLocalVariables.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.PulseReceiverType param;
		/// <summary>
		/// True only while PulseSetup_ActiveRcvrChangeEvent is attached; set in SubscribeEvents and
		/// cleared in UnsubscribeIfNeedTo.
		/// </summary>
		private bool subscribeEvent = false;

		public PulseReceiverSelMenu() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hides every receiver item, its separator and both group separators.
		/// </summary>
		private void DisableAllSelection()
		{
			a1Sel.Visible = false;
			a1SelSeparator.Visible = false;
			a1Sel.Enabled = false;

			a2Sel.Visible = false;
			a2Sel.Enabled = false;
			a2SelSeparator.Visible = false;

			a3Sel.Visible = false;
			a2Sel.Enabled = false;
			a3SelSeparator.Visible = false;
			
			a4Sel.Visible = false;
			a4Sel.Enabled = false;
			a4SelSeparator.Visible = false;
			
			b1Sel.Visible = false;
			b1Sel.Enabled = false;
			b1SelSeparator.Visible = false;
			
			b2Sel.Visible = false;
			b2Sel.Enabled = false;
			b2SelSeparator.Visible = false;
			
			b3Sel.Visible = false;
			b3Sel.Enabled = false;
			b3SelSeparator.Visible = false;
			
			b4Sel.Visible = false;
			b4Sel.Enabled = false;
			b4SelSeparator.Visible = false;
			
			refAGroupSeparator.Visible = false;
			refBGroupSeparator.Visible = false;
		}

		/// <summary>
		/// Reads CurrentApp.PulseSetup on every access instead of holding a reference.
		/// </summary>
		private AC_MiddleTierPublic.IPulse PulseSetup
		{
		    get
		    {
		        return CurrentApp.PulseSetup;
		    }
		}

		/// <summary>
		/// Only the matching item is touched: other items keep their ActiveItem value, and a value
		/// outside A1 to B4 changes nothing.
		/// </summary>
		private void SetParam(AC_MiddleTierPublic.MTEnum.PulseReceiverType val)
		{
			switch (val)
			{
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A1:
					this.a1Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A2:
					this.a2Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A3:
					this.a3Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A4:
					this.a4Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B1:
					this.b1Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B2:
					this.b2Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B3:
					this.b3Sel.ActiveItem = true;
					break;
				case AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B4:
                    this.b4Sel.ActiveItem = true;
					break;
			}
		}

		/// <summary>
		/// Item names are the designer Name values, so "b2Sel" becomes PulseReceiver_B2 and an
		/// unmatched name keeps the A1 default. An exception from the setter is written to the
		/// console and not rethrown, and SendCommit is set in finally, even after a failure.
		/// </summary>
		protected override void HandleSubClick(BaseRMenuItem item)
		{
			try
			{
				AC_MiddleTierPublic.MTEnum.PulseReceiverType NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A1;
				switch (item.Name)
				{
					case "a1Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A1;
						break;
					case "a2Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A2;
						break;
					case "a3Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A3;
						break;
					case "a4Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_A4;
						break;
					case "b1Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B1;
						break;
					case "b2Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B2;
						break;
					case "b3Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B3;
						break;
					case "b4Sel": NewPulseRcvrType = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B4;
						break;
				}
				PulseSetup.ActiveRcvrSelection = NewPulseRcvrType;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			finally
			{
				SendCommit = true;
			}
		}
		
		/// <summary>
		/// Returns the setup's current ActiveRcvrSelection.
		/// </summary>
		private AC_MiddleTierPublic.MTEnum.PulseReceiverType GetActivePulseRcvrType()
		{
		    AC_MiddleTierPublic.MTEnum.PulseReceiverType param = AC_MiddleTierPublic.MTEnum.PulseReceiverType.PulseReceiver_B2;
			param = PulseSetup.ActiveRcvrSelection;
			
			return param;
		}

		protected override void updateLocalVariables()
		{		    
		    // The item is marked before base.updateLocalVariables runs, and visibility is adjusted
		    // after it.
		    param = GetActivePulseRcvrType();
		    SetParam(param);

			base.updateLocalVariables();

			// Items 3 and 4 of both groups appear only when the external ports test set is on;
			// items 1 and 2 keep their visibility.
			if (SystemControl.Configuration.IsExternalPortsTestSetOn)
			{
				a3Sel.Visible = true;
				a3SelSeparator.Visible = true;
				a4Sel.Visible = true;
				a4SelSeparator.Visible = true;
				b3Sel.Visible = true;
				b3SelSeparator.Visible = true;
				b4Sel.Visible = true;
				b4SelSeparator.Visible = true;
			}
			else
			{
				a3Sel.Visible = false;
				a3SelSeparator.Visible = false;
				a4Sel.Visible = false;
				a4SelSeparator.Visible = false;
				b3Sel.Visible = false;
				b3SelSeparator.Visible = false;
				b4Sel.Visible = false;
				b4SelSeparator.Visible = false;
				
			}
			
		}
		
		/// <summary>
		/// The menu applies only to the APPMEAS_PULSERMS measurement type.
		/// </summary>
		bool IsMenuApplicable()
		{
			return IsMenuApplicable(AC_MiddleTierPublic.MTEnum.ApplicationMeasurementEnum.APPMEAS_PULSERMS);
		}

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);

			if (subscribe)
			{
				// The items are refreshed before the handler is attached. A non-applicable type
				// leaves the menu: FastCW goes to its own receiver selector menu, anything else to
				// the default application menu.
				if (IsMenuApplicable())
				{
				    this.updateLocalVariables();
				
					PulseSetup.ActiveRcvrChangeEvent += PulseSetup_ActiveRcvrChangeEvent;
					subscribeEvent = true;
				}
				else
				{
					if (ActiveChannel.ApplicationMeasurementType == MTEnum.ApplicationMeasurementEnum.APPMEAS_FASTCW)
					{
						UnsubscribeEventAndChangeToAppMenu("AdvFastCWReceiverSelectorMenu", "AdvancedFastCWAdditionalSetupMenu");
				}
					else
					{
						UnsubscribeEventAndChangeToAppMenu();
					}
				}
			}
			else
			{
				UnsubscribeIfNeedTo();
			}
		}

		protected override void UnsubscribeIfNeedTo()
		{
			// Detaches only when attached, so repeated calls do nothing extra.
			if (subscribeEvent)
			{
				PulseSetup.ActiveRcvrChangeEvent -= PulseSetup_ActiveRcvrChangeEvent;
				subscribeEvent = false;
			}
		}

		/// <summary>
		/// A setup reporting PulseReceiver_B3 marks b3Sel active, then this menu returns to the
		/// previous one.
		/// </summary>
		private void PulseSetup_ActiveRcvrChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.PulseReceiverType> e)
		{
			SetParam(e.ParamValue);
			ReturnToPrevMenu();
		}
	}
}
