/*
 * A two-port coaxial calibration setup dialog that adds an MSSST table control to the inherited
 * layout and ties its own lifecycle hooks to that table. Subscribing refreshes the form, which
 * initializes the table, and then listens for value changes on a dialog held in the shared dialog
 * collection. Committing pulls values from the table and records whether the dialog may close.
 */
using System;
using AC_MiddleTierPublic;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration;
using SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class TwoPortWFourPortCoaxialMSSSTDlg : TwoPortWFourPortCoaxialDlg
    {
        #region member fields
        /// <summary>
        /// Set from the result of the table control's UpdateMTVariables and returned by CanClose;
        /// it starts true, so closing is allowed before any update has run.
        /// </summary>
        protected bool canClose = true;
        #endregion member fields

        public TwoPortWFourPortCoaxialMSSSTDlg()
        {
            InitializeComponent();
        }

        protected override void HandleSubscribe(bool subscribe)
        {
            if (subscribe)
            {
                // The form is refreshed before the handler is attached, so the table is
                // initialized before any change notification can arrive.
                UpdateThisForm();
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent += new ValueChangedEventHandler(TwoPortWFourPortCoaxialMSSSTDlg_ValueChangedEvent);
            }
            else
            {
                ((UserDefinemSSSDlg)DialogCollections["UserDefinemSSSDialog"]).ValueChangedEvent -= new ValueChangedEventHandler(TwoPortWFourPortCoaxialMSSSTDlg_ValueChangedEvent);
            }
        }
        
        void TwoPortWFourPortCoaxialMSSSTDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // Change events may arrive off the UI thread; Invoke runs the update on the control's
            // thread and waits for it to finish.
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(UpdateConnectorInfo));
            }
            else
                UpdateConnectorInfo();
        }

        protected override void UpdateConnectorInfo()
        {
            try
            {
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog("Exception caught in UpdatedConnectorInfo of TwoPortWFourPortCoaxialMSSSTDlg.",ex);
            }
        }
        protected override void UpdateThisForm()
        {
            // The base refresh runs first, then the table is initialized with the calibrator,
            // connector, external test-set flag and dialog collection.
            base.UpdateThisForm();
            MSSSTableControl.Initialize(MTCalibrator, true, Connector,SystemControl.Configuration.IsExternalPortsTestSetOn, DialogCollections);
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
                // If an exception is thrown before this assignment, canClose keeps its previous
                // value.
                canClose = this.MSSSTableControl.UpdateMTVariables();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in updating UpdateMTVariables for TwoPortWFourPortCoaxialMSSSTDlg: " + ex.Message);
            }
            finally
            {
                // Runs whether or not the update threw, so a commit is flagged in both cases.
                this.SendCommit=true;
            }
        }
    }
}
