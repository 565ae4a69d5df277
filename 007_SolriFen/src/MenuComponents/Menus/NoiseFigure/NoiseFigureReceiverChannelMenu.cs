/*
 * Lets the user pick the noise figure receiver channel and writes that choice to the active noise
 * figure's device characterization. When events are subscribed and the noise figure measurement
 * applies, the menu hooks the channel change event and sets its title, radio items and labels from
 * current settings; otherwise it switches to the application menu. A click stores B1 or B2, then
 * commits and returns to the previous menu. Later channel changes re-run the radio refresh, so the
 * shown choice follows the stored value.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus.NoiseFigure
{
    public partial class NoiseFigureReceiverChannelMenu : BaseMenuControl
    {
        public NoiseFigureReceiverChannelMenu ()
        {
            InitializeComponent();
        }
        
        private INoiseFigureCollection NoiseFigureColection
        {
            get { return TrApp.NoiseFigureCollection; }
        }

        /// <summary>
        /// Read afresh through the currently active noise figure on each use, so each access
        /// reaches whichever one is active at that moment.
        /// </summary>
        private IAbstractNoiseFigureDeviceChar DeviceCharacterization 
        {
            get { return TrApp.NoiseFigureCollection.ActiveNoiseFigure.GetDeviceCharacterization(); }
        }

        #region IMenuControlDesign Overrides

        /// <summary>
        /// When a menu item in the submenu is clicked.
        /// </summary>
        /// <param name="item"></param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            try
            {
                // Only the B1 and B2 items set a channel; any other item name, including the
                // combined item, leaves the channel as is but still commits and returns.
                switch (item.Name)
                {
                    case "B1Selection":
                        DeviceCharacterization.ReceiverChannel = MTEnum.DiffNoiseFigureRcvrChannelEnum.B1;
                        break;
                    case "B2Selection":
                        DeviceCharacterization.ReceiverChannel = MTEnum.DiffNoiseFigureRcvrChannelEnum.B2;
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
                // Being in the finally block, the commit and return run even when the channel
                // setter throws.
                SendCommit = true; // since these radio button does not depend on object to be set.
                ReturnToPrevMenu();
            }
        }


        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                if (IsMenuApplicable(MTEnum.ApplicationMeasurementEnum.NoiseFigure))
                {
                    DeviceCharacterization.ReceiverChannelEvent += DeviceCharacterization_ReceiverChannelEvent;
                    UpdateLocalVariables();
                }
                else
                {
                    UnsubscribeEventAndChangeToAppMenu();
                }
            }
            else
            {
                DeviceCharacterization.ReceiverChannelEvent -= DeviceCharacterization_ReceiverChannelEvent;
            }
        }
        #endregion

        /// <summary>
        /// Port names are used only when the external ports test set is on and the app is in ModBB;
        /// otherwise the B names are restored.
        /// </summary>
        private void UpdateReceiverLabel()
        {
            if (SystemControl.Configuration.IsExternalPortsTestSetOn && CurrentApp.IsInModBB)
            {
                B1Selection.ParamLabel = "Port 2";
                B2Selection.ParamLabel = "Port 4";
                B1AndB2Selection.ParamLabel = "Port 2 & Port 4";
            }
            else
            {
                B1Selection.ParamLabel = "B1";
                B2Selection.ParamLabel = "B2";
                B1AndB2Selection.ParamLabel = "B1 and B2";
            }
        }

        /// <summary>
        /// Resets the title and hides the combined item first, so each subscription starts from the
        /// plain receiver layout before the differential case is applied.
        /// </summary>
        private void UpdateLocalVariables()
        {
            Title = "NF Receiver";
            DisplayB1AndB2Option(false);
            UpdateDiffNFReceiver();

            // Example: with option 048 and an external source DUT, the refresh above leaves B2
            // selected; this block then shows the combined item, selects it and retitles the menu.
            if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 && NoiseFigureColection.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.ExternalSource)
            {
                Title = "Diff. NF Receiver";
                DisplayB1AndB2Option(true);
                B1AndB2Selection.RadioSelected = true;
            }
            UpdateReceiverLabel();
        }

        private void DisplayB1AndB2Option(bool isVisible)
        {
            B1AndB2Selection.Visible = isVisible;
            B1AndB2Separator.Visible = isVisible;
        }

        /// <summary>
        /// Handle event when RcvrChan is changed.
        /// </summary>
        private void DeviceCharacterization_ReceiverChannelEvent(object sender, OneParamEventArg<MTEnum.DiffNoiseFigureRcvrChannelEnum> e)
        {
            UpdateDiffNFReceiver();
        }

        /// <summary>
        /// load Rcvr Chan selection from data
        /// </summary>
        private void UpdateDiffNFReceiver()
        {
            // B2 is selected first as the default. A stored B1 is shown only with option 048 and
            // an internal loopback DUT, so a stored B1 with an external source still shows B2.
            B2Selection.RadioSelected = true;

            if (SystemControl.Configuration.OptionsAvailable.DifferentialNoiseFigure_048 && 
                NoiseFigureColection.DiffNFDUTConfig == MTEnum.DiffNoiseFigureDUTConfig.InternalLoopback)
            {
                // only if the option is given for differenial NF.
                // match the selection, otherwise B2 is the default (already set above) for differential NF without the differential NF option.
                if (DeviceCharacterization.ReceiverChannel == MTEnum.DiffNoiseFigureRcvrChannelEnum.B1) 
                    B1Selection.RadioSelected = true;
            }
        }
    }
}
