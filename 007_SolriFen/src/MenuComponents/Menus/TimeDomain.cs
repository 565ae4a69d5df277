/*
 * Top-level time-domain menu with two entries, which open the harmonic calibration dialog and the
 * measurement setup dialog. The calibration entry and its separator are shown or hidden by the
 * time-domain option flag. This happens when the menu subscribes and whenever the option-changed
 * event fires.
 */
using System;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    public partial class TimeDomain : BaseMenuControl
    {
        #region Methods

        public TimeDomain()
        {
            InitializeComponent();
        }

        protected override void updateLocalVariables()
        {
            // Visibility follows the option flag only on RENROTIX400. On other models the items are
            // left as they are.
            if (SystemControl.ValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.RENROTIX400)
            {
                hCalMenuItem.Visible = SystemControl.Configuration.OptionsAvailable.TimeDomain_002;
                hCalSeparator.Visible = SystemControl.Configuration.OptionsAvailable.TimeDomain_002;
            }

            base.updateLocalVariables();
        }
        #endregion Methods

        #region Events

        /// <summary>
        /// Only the option event is hooked. updateLocalVariables runs after it is attached, so the
        /// starting visibility matches the current option.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                SystemControl.TDOptionChangedEvent += new EventHandler<OneParamEventArg<bool>>(SystemControl_TDOptionChangedEvent);
                updateLocalVariables();
            }
            else
            {
                SystemControl.TDOptionChangedEvent -= new EventHandler<OneParamEventArg<bool>>(SystemControl_TDOptionChangedEvent);
            }
        }

        /// <summary>
        /// Applies the flag on every model, while updateLocalVariables changes visibility only on
        /// RENROTIX400.
        /// </summary>
        private void SystemControl_TDOptionChangedEvent(object sender, OneParamEventArg<bool> e)
        {
            hCalMenuItem.Visible = e.Arg1;
            hCalSeparator.Visible = e.Arg1;
        }

        void hCalMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is looked up by key and cast. It receives the menu controller reference
            // before ChangeDialog shows it.
            TDHarmonicCal hCalDialog = (TDHarmonicCal)TableDialogController.DialogControl.DialogCollection["TDHarmonicCal"];
            hCalDialog.menuControlerRef = (MenuController) MenuCtrl;

            TableDialogController.ChangeDialog("TDHarmonicCal");
        }

        void measSetupMenuItem_Click(object sender, EventArgs e)
        {
            TableDialogController.ChangeDialog("TDMeasurementSetup");
        }
        #endregion Events
    }
}
