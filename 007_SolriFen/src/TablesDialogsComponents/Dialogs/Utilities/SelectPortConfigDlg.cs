/*
 * Lets the user pick one of three pairings of four ports for the active channel's impedance
 * transformation. Each time the dialog becomes visible with Channels set, it caches the active
 * channel's impedance transformation and current application. A button click then writes the
 * chosen port configuration, switches the mode to gammas-only and commits by closing.
 */
using System;
using System.Windows.Forms;

using SolriFen.Globals;
using AC_MiddleTierPublic.PostProcessing;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs.Utilities
{
    public partial class SelectPortConfigDlg : BaseDialogControl
    {

        #region Private Members

        IImpedanceTransformation impedanceTransformation = null;

        #endregion

        #region Protected Methods

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (null != Channels)
            {
                // Only a true Visible refreshes the cached objects; hiding leaves them as they
                // were.
                SubscribeEvents(Visible);
            }

        }

        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                impedanceTransformation = Channels.ActiveChannel.TransmisionReflection.ImpedanceTransformation;

                CurrentApp = Channels.ActiveChannel.CurrentApplication;
            }
        }
        #endregion

        #region Public Methods

        public SelectPortConfigDlg()
        {
            InitializeComponent();

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// when whatever port config button is clicked, we use the currentselection as the
        /// ActivePortConfiguration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void configButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Matched on the Name strings set in the designer, so a renamed button falls
                // through with the configuration unchanged while the mode below is still set.
                switch (((Button)sender).Name)
                {
                    case "portPair12_34":
                        impedanceTransformation.PortConfigurations.ActivePortConfiguration = ImpedancePortConfiguration.Normal_1234;
                        break;
                    case "portPair13_24":
                        impedanceTransformation.PortConfigurations.ActivePortConfiguration = ImpedancePortConfiguration.Configuration2_1324;
                        break;
                    case "portPair14_23":
                        impedanceTransformation.PortConfigurations.ActivePortConfiguration = ImpedancePortConfiguration.Configuration3_1423;
                        break;
                }

                impedanceTransformation.PortConfigurations.ActiveMode = ImpedanceMode.GammasOnly;

            }
            catch (Exception irE)
            {
                // Failures are only logged; the finally block still commits and closes.
                WriteErrorToEventLog("Exception caught in SelectPortConfigDlg.cs file ", irE);
            }
            finally
            {
                // Runs even after an exception, so SendCommit is set true on every click.
                SendCommit = true;
                Close();
            }
        }



        #endregion

    }

}
