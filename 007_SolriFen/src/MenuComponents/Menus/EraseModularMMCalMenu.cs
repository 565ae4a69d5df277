/*
 * Lets the user erase a stored leveling calibration for one port, IF or RF depending on
 * ModuleType. Each time events are subscribed it refreshes the items: ports 3 and 4 show only when
 * the external ports test set is on, and each port item is enabled only if a cal exists for it. A
 * click maps the item's name to a port and asks for OK/Cancel confirmation. On OK it disables the
 * front panel, erases the cal and disables that item.
 */
using System;
using System.Windows.Forms;

namespace SolriFen.MenuComponents.Menus
{
	public partial class EraseModularMMCalMenu : BaseMenuControl
	{
		#region " Constructor "
		public EraseModularMMCalMenu()
		{
			InitializeComponent();
		}
		#endregion

		#region " Properties "

		/// <summary>
		/// Read by both the refresh and the click handler, so set it before the menu subscribes; a
		/// later change does not update the enabled states until the next subscribe.
		/// </summary>
		public AC_MiddleTierPublic.MTEnum.HardwareCalModuleToErase ModuleType
		{
			get
			{
				return moduleType;
			}
			set
			{
				moduleType = value;
			}
		}

		#endregion

		protected override void SubscribeEvents(bool subscribe)
		{
			base.SubscribeEvents(subscribe);
			// The refresh runs only on subscribe, not on unsubscribe.
			if (subscribe == true)
			{
				updateLocalVariables();
			}
		}

		protected override void updateLocalVariables()
		{
			base.updateLocalVariables();

			SetMPVisible();

			SetAvailableCals();
		}

		private void SetMPVisible()
		{
			bool isMPVisible = SystemControl.Configuration.IsExternalPortsTestSetOn;

			mmWavePort3Func.Visible = isMPVisible;
			mmWavePort3lFuncSeparator.Visible = isMPVisible;

			mmWavePort4Func.Visible = isMPVisible;
			mmWavePort4lFuncSeparator.Visible = isMPVisible;
		}

		private void SetAvailableCals()
		{
			// Any module type other than MmIfLevelingModule checks RF cals; for example,
			// MmRfLevelingModule selects SourceRF.
			AC_MiddleTierPublic.MTEnum.SourceLeveling sourceLeveling = (moduleType == AC_MiddleTierPublic.MTEnum.HardwareCalModuleToErase.MmIfLevelingModule) ?
				AC_MiddleTierPublic.MTEnum.SourceLeveling.SourceIF :
				AC_MiddleTierPublic.MTEnum.SourceLeveling.SourceRF;

			// A port with no stored cal for this leveling source is greyed out, so there is
			// nothing to erase for it.
			mmWavePort1Func.Enabled = SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CheckIfCalExist(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port1, sourceLeveling);
			mmWavePort2Func.Enabled = SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CheckIfCalExist(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port2, sourceLeveling);
			mmWavePort3Func.Enabled = SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CheckIfCalExist(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port3, sourceLeveling);
			mmWavePort4Func.Enabled = SystemControl.Diagnostics.HardwareCal.ModularMMIFLevelingAlcCal.CheckIfCalExist(AC_MiddleTierPublic.MTEnum.PortNumberEnum.Port4, sourceLeveling);

		}

		protected override void HandleSubClick(BaseRMenuItem item)
		{
			string clickedItem = item.Name;

			string message = "IF Leveling ";
			AC_MiddleTierPublic.MTEnum.ALCCalPortType portToErase = AC_MiddleTierPublic.MTEnum.ALCCalPortType.Port1;

			try
			{
				// The text is replaced only for RF; for example, Port 2 with RF reads "RF Leveling
				// Cal Port 2 cal?", while IF reads "IF Leveling Port 2 cal?".
				if (moduleType == AC_MiddleTierPublic.MTEnum.HardwareCalModuleToErase.MmRfLevelingModule)
				{
					message = "RF Leveling Cal ";
				}

				SubRMenuItem selectedItem;

				switch (clickedItem)
				{
					case "mmWavePort1Func":
						portToErase = AC_MiddleTierPublic.MTEnum.ALCCalPortType.Port1;
						message += "Port 1 ";
						selectedItem = mmWavePort1Func;
						break;

					case "mmWavePort2Func":
						portToErase = AC_MiddleTierPublic.MTEnum.ALCCalPortType.Port2;
						message += "Port 2 ";
						selectedItem = mmWavePort2Func;
						break;

					case "mmWavePort3Func":
						portToErase = AC_MiddleTierPublic.MTEnum.ALCCalPortType.Port3;
						message += "Port 3 ";
						selectedItem = mmWavePort3Func;
						break;

					case "mmWavePort4Func":
						portToErase = AC_MiddleTierPublic.MTEnum.ALCCalPortType.Port4;
						message += "Port 4 ";
						selectedItem = mmWavePort4Func;
						break;


					// Any unrecognised item name falls back to Port 1.
					default:
						portToErase = AC_MiddleTierPublic.MTEnum.ALCCalPortType.Port1;
						message += "Port 1 ";
						selectedItem = mmWavePort1Func;
						break;

				}

				message += "cal?";

				DialogResult answer = DialogResult.None;
				answer = MessageBox.Show(this, "Are you sure you want to erase " + message, "Erase Cal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (answer == DialogResult.OK)
				{
					// The item is disabled because its cal no longer exists; on Cancel nothing
					// changes.
					SystemControl.DisableFrontPanel(true);
					SystemControl.EraseHardwareCal(moduleType, portToErase);
					SendCommit = true;
					selectedItem.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				// Exceptions from the dialog or the erase are logged and not rethrown.
				WriteErrorToEventLog("Exception caught in HandleSubClick of EraseModularMMCalMenu.cs.", ex);
			}
		}

        #region " Private Variables "
		AC_MiddleTierPublic.MTEnum.HardwareCalModuleToErase moduleType;
 		#endregion
    }
}
