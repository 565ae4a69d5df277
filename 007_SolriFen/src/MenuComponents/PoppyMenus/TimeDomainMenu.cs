/*
 * Shows or hides the frequency-with-time-gate and low-pass items, together with their separators,
 * depending on whether the TimeDomain_002 option is available. This runs every time events are
 * subscribed.
 */
namespace SolriFen.MenuComponents.PoppyMenus
{
	/// <summary>
	/// Summary description for TimeDomainMenu.
	/// </summary>

	public class TimeDomainMenu : SolriFen.MenuComponents.Menus.TimeDomainMenu
	{
		public TimeDomainMenu()
        {
		}

        /// <summary>
        /// The base refresh runs first, so this option check has the final say on these four items.
        /// </summary>
        protected override void updateLocalVariables()
        {
            base.updateLocalVariables();
            if (SystemControl.Configuration.OptionsAvailable.TimeDomain_002)
            {
                freqWTimeGateSel.Visible = true;
                freqWTimeGateSelSeparator.Visible = true;
				timeLowPassSel.Visible = true;
				timeLowPassSelSeparator.Visible = true;
            }
            else
            {
                freqWTimeGateSel.Visible = false;
                freqWTimeGateSelSeparator.Visible = false;
				timeLowPassSel.Visible = false;
				timeLowPassSelSeparator.Visible = false;
            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                updateLocalVariables();
            }
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Only the menu name and control name differ from the base layout.
		/// </summary>
		protected override void InitializeComponent()
		{
			base.InitializeComponent();
			//
			// TimeDomainMenu
			// 
			MenuName = "TimeDomainMenu";
			this.Name = "TimeDomainMenuPoppy";

            this.ResumeLayout(false);

 		}

	}
}
