/*
 * Shows the four-port coaxial calibration setup through a standards table control, with the
 * designer hiding the inherited per-port panels. Subscribing refreshes the form, initializes the
 * table, and listens to the user-defined standards dialog in DialogCollections; each change
 * re-reads connector info on the UI thread. Applying pushes base values and then table values, and
 * the table's result decides whether the dialog may close.
 */
using System;
using System.Windows.Forms;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This is a modification on the original FourPortCalCoaxialDlg.
    /// It includes a user-controled StandardTable denoting the location and the type of the standard (thru/line, reflect, match).
    /// </summary>
    public partial class FourPortCalCoaxialMSSSTDlg : FourPortCalCoaxial
    {
        /// <summary>
        /// Set from the table's result in UpdateMTVariables and returned by CanClose; starts true,
        /// so closing is allowed before any apply.
        /// </summary>
        protected bool canClose = true;
        public FourPortCalCoaxialMSSSTDlg()
        {
            InitializeComponent();
        }


        #region Events and Event Handlers
        protected override void HandleSubscribe(bool subscribe)
        {
            if (subscribe)
            {
                UpdateThisForm();
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(FourPortCalCoaxialMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(FourPortCalCoaxialMSSSTDlg_ValueChangedEvent);
            }
        }
 
        private void FourPortCalCoaxialMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            if (this.InvokeRequired)
            {
                // Invoke runs the update synchronously on the UI thread, where the table's
                // controls must be touched.
                this.Invoke(new MethodInvoker(UpdateConnectorInfo));
            }
            else
                UpdateConnectorInfo();
        }

        protected override void UpdateConnectorInfo()
        {
            try
            {
                MSSSTableControl.UpdateConnectorInfo();
            }
            catch (Exception ex)
            { WriteErrorToEventLog("Error in updating UpdateConnectorInfo for FourPortCalCoaxialMSSSTDlg: " + ex.Message); }
        }
        #endregion

        #region Update Methods
        protected override void UpdateThisForm()
        {
            base.UpdateThisForm();
            // Re-initializes the table from the calibrator, connector and external test set flag
            // on every refresh, including each subscribe.
            MSSSTableControl.Initialize(MTCalibrator, true, this.Connector, SystemControl.Configuration.IsExternalPortsTestSetOn, DialogCollections);

        }

        protected override bool CanClose()
        {
            return canClose;
        }

        protected override void UpdateMTVariables()
        {
            try
            {

                base.UpdateMTVariables();
                // If this call throws, canClose keeps its previous value and the error is only
                // logged.
                canClose = MSSSTableControl.UpdateMTVariables();
            }
            catch (Exception Ex)
            {

                    WriteErrorToEventLog("Error in updating UpdateMTVariables for FourPortCalCoaxialMSSSTDlg: " + Ex.Message);
            }
            finally
            {
                // Runs whether or not an exception occurred.
                this.SendCommit = true;
            }
        }

        #endregion

    }

}
