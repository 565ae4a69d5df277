/*
 * Shows and edits the resistive and reactive impedance values of the two port pairs in the active
 * port configuration, in differential and common mode, using four groups of two numeric boxes.
 * When the dialog becomes visible it takes the active channel's impedance transformation, relabels
 * the groups for the active configuration, fills the boxes from the matching port pair
 * configurations and subscribes to change events from every port pair configuration. Hiding the
 * dialog removes those handlers. While the dialog is shown, change events for the active pairs
 * update the boxes directly. OK writes all eight box values back into the configurations and
 * closes; Cancel closes without writing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using SolriFen.Globals;
using AC_DisplayControl;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
  public class ActivePortConfigResistAndReactSetupDlg : BaseDialogControl
    {
        #region ComponentDesignAPI
        /// <summary>
        /// Dispose releases this only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
         #region Constructor
        /// <summary>
        /// Builds the controls only; no impedance data is read until the dialog first becomes
        /// visible.
        /// </summary>
        public ActivePortConfigResistAndReactSetupDlg()
        {
            InitializeComponent();
        }
         #endregion

        #endregion
        /// <summary>
        /// Showing the dialog subscribes and hiding it unsubscribes, so handlers are attached only
        /// while it is visible. With Channels null, neither step runs.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so this.Visible already holds the new state when it is
            // passed on.
            base.OnVisibleChanged(e);
            if (Channels != null)
               SubscribeEvents(this.Visible);
        }
        #region Declarations
        /// <summary>
        /// Captured when the dialog is shown and read by every other method, so
        /// PopulateReactiveAndResistiveBoxes, ChangeMiddleTierResistAndReactValues and the handlers
        /// need a prior show with Channels set. The field is replaced only on subscribe, so
        /// unsubscribing detaches from the same collection that was subscribed to, even if the
        /// active channel has changed since.
        /// </summary>
        private IImpedanceTransformation impedanceTransformation;
        #endregion

        /// <summary>
        /// Attaches both change handlers to every port pair configuration, or detaches them, on the
        /// captured impedanceTransformation.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                // This is re-read on each show, so reopening the dialog follows whichever channel
                // is active at that moment.
                impedanceTransformation = Channels.ActiveChannel.TransmisionReflection.ImpedanceTransformation;
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                // The labels and boxes are filled before any handler is attached, so the first
                // live event overwrites a value already shown rather than racing the initial fill.
                UpdateLocalVariables();
                // Handlers go on every configuration in the collection, not only the two active
                // pairs; the handlers filter with IsActivePortPair.
                for (int i = 0; i < impedanceTransformation.PortConfigurations.Count; i++)
                {
                    impedanceTransformation.PortConfigurations.PortPairConfigs[i].portPairReactChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>>(GlobalImpTransfPortPairConfigSetupDlg_portPairReactChangeEvent);
                    impedanceTransformation.PortConfigurations.PortPairConfigs[i].portPairResistChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>>(GlobalImpTransfPortPairConfigSetupDlg_portPairResistChangeEvent);
                }
            }
            else
            {
                // Removal works with a fresh delegate because delegates compare equal by target
                // and method, so each -= undoes the matching += above.
                for (int i = 0; i < impedanceTransformation.PortConfigurations.Count; i++)
                {
                    impedanceTransformation.PortConfigurations.PortPairConfigs[i].portPairReactChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>>(GlobalImpTransfPortPairConfigSetupDlg_portPairReactChangeEvent);
                    impedanceTransformation.PortConfigurations.PortPairConfigs[i].portPairResistChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double>>(GlobalImpTransfPortPairConfigSetupDlg_portPairResistChangeEvent);
                }
            }
        }
        /// <summary>
        /// Mirrors a middle-tier resistive change into the box for that pair and mode. Mode
        /// Differential picks the differential box, and any other mode picks the common box.
        /// </summary>
        private void GlobalImpTransfPortPairConfigSetupDlg_portPairResistChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double> e)
        {
            if (!IsActivePortPair(e.Arg1))
                return;
            // The rounding matches the initial fill in SetPortPairNumericValues, so live and
            // initial values show the same precision.
            decimal resist = (decimal)HelperClass.RoundOffNumberForOhms(e.Arg3);
            // The parity of the pair's integer value picks the row of boxes. Even values go to the
            // 12_13_14 boxes and odd values to the 34_24_23 boxes. Pair1, Pair3 and Pair5 must
            // therefore have even values and Pair2, Pair4 and Pair6 odd values, or live updates
            // land in a different row than the one PopulateReactiveAndResistiveBoxes fills. Events
            // from pairs outside the active configuration are ignored above.
            if ((int)e.Arg1 % 2 == 0)
            {
                if (e.Arg2 == MTEnum.ImpedanceMode.Differential)
                {
                    differential12_13_14Resist.Value = resist;
                }
                else
                {
                    common12_13_14Resist.Value = resist;
                }
            }
            else
            {
                if (e.Arg2 == MTEnum.ImpedanceMode.Differential)
                {
                    differential34_24_23Resist.Value = resist;
                }
                else
                {
                    common34_24_23Resist.Value = resist;
                }
            }
        }
        /// <summary>
        /// Same routing as the resistive handler, applied to the reactive boxes.
        /// </summary>
        private void GlobalImpTransfPortPairConfigSetupDlg_portPairReactChangeEvent(object sender, ThreeParamEventArgs<MTEnum.ImpedancePortPair, MTEnum.ImpedanceMode, double> e)
        {
            if (!IsActivePortPair(e.Arg1))
                return;
            decimal react = (decimal)HelperClass.RoundOffNumberForOhms(e.Arg3);
            if ((int)e.Arg1 % 2 == 0)
            {
                if (e.Arg2 == MTEnum.ImpedanceMode.Differential)
                {
                    differential12_13_14React.Value = react;
                }
                else
                {
                    common12_13_14React.Value = react;
                }
            }
            else
            {
                if (e.Arg2 == MTEnum.ImpedanceMode.Differential)
                {
                    differential34_24_23React.Value = react;
                }
                else
                {
                    common34_24_23React.Value = react;
                }
            }
        }
        /// <summary>
        /// Only the two pairs of the active configuration pass. For Config13_24, an event for Pair4
        /// passes and one for Pair1 returns false. With any configuration outside the three listed
        /// cases, both handlers ignore every event.
        /// </summary>
        private bool IsActivePortPair(MTEnum.ImpedancePortPair pair)
        {
            switch (impedanceTransformation.PortConfigurations.ActivePortConfiguration)
            {
                case MTEnum.ImpedancePortConfiguration.Config12_34:
                    return pair == MTEnum.ImpedancePortPair.Pair1 || pair == MTEnum.ImpedancePortPair.Pair2;
                case MTEnum.ImpedancePortConfiguration.Config13_24:
                    return pair == MTEnum.ImpedancePortPair.Pair3 || pair == MTEnum.ImpedancePortPair.Pair4;
                case MTEnum.ImpedancePortConfiguration.Config14_23:
                    return pair == MTEnum.ImpedancePortPair.Pair5 || pair == MTEnum.ImpedancePortPair.Pair6;
                default:
                    return false;
            }
        }
        #region Methods

        /// <summary>
        /// Sets the group captions to the port numbers of the active configuration, then fills the
        /// boxes. An unlisted configuration keeps the current captions, but the boxes are still
        /// populated (which itself does nothing in that case).
        /// </summary>
        private void UpdateLocalVariables()
        {
            switch (impedanceTransformation.PortConfigurations.ActivePortConfiguration)
            {
                case MTEnum.ImpedancePortConfiguration.Config12_34:
                    container.Text = "1:2, 3:4";
                    differential12_13_14.Text = "1:2 Differential";
                    common12_13_14.Text = "1:2 Common";
                    differential34_24_23.Text = "3:4 Differential";
                    common34_24_23.Text = "3:4 Common";
                    break;
                case MTEnum.ImpedancePortConfiguration.Config13_24:
                    container.Text = "1:3, 2:4";
                    differential12_13_14.Text = "1:3 Differential";
                    common12_13_14.Text = "1:3 Common";
                    differential34_24_23.Text = "2:4 Differential";
                    common34_24_23.Text = "2:4 Common";
                    break;
                case MTEnum.ImpedancePortConfiguration.Config14_23:
                    container.Text = "1:4, 2:3";
                    differential12_13_14.Text = "1:4 Differential";
                    common12_13_14.Text = "1:4 Common";
                    differential34_24_23.Text = "2:3 Differential";
                    common34_24_23.Text = "2:3 Common";
                    break;
                default:
                    break;
            }
            // This runs after the captions are set, so the labels and values always describe the
            // same configuration.
            PopulateReactiveAndResistiveBoxes();
        }
        #endregion
        #region Controls
        /// <summary>
        /// The 12_13_14 groups hold the first pair of the active configuration (Pair1, Pair3 or
        /// Pair5) and the 34_24_23 groups hold the second (Pair2, Pair4 or Pair6), each in a
        /// differential and a common group.
        /// </summary>
        private Label ohmDifferential12_13_14ReactLabel;
            private Label ohmDifferential12_13_14ResistLabel;
            private NumericUpDown differential12_13_14React;
            private NumericUpDown differential12_13_14Resist;
            private Label differential12_13_14ReactLabel;
            private Label differential12_13_14ResistLabel;
            private GroupBox differential34_24_23;
            private Label ohmDifferential34_24_23ReactLabel;
            private Label ohmDifferential34_24_23ResistLabel;
            private NumericUpDown differential34_24_23React;
            private NumericUpDown differential34_24_23Resist;
            private Label differential34_24_23ReactLabel;
            private Label differential34_24_23ResistLabel;
            private GroupBox common12_13_14;
            private Label ohmCommon12_13_14ReactLabel;
            private Label ohmCommon12_13_14ResistLabel;
            private NumericUpDown common12_13_14React;
            private NumericUpDown common12_13_14Resist;
            private Label common12_13_14ReactLabel;
            private Label common12_13_14ResistLabel;
            private GroupBox common34_24_23;
            private Label ohmCommon34_24_23ReactLabel;
            private Label ohmCommon34_24_23ResistLabel;
            private NumericUpDown common34_24_23React;
            private NumericUpDown common34_24_23Resist;
            private Label common34_24_23ReactLabel;
            private Label common34_24_23ResistLabel;
            private Button CancelBtn;
            private Button OkayBtn;
            /// <summary>
            /// Outer group whose caption names both pairs of the active configuration, such as
            /// "1:3, 2:4".
            /// </summary>
            private GroupBox container;
            private GroupBox differential12_13_14;
        #endregion
        #region Event Handlers

        /// <summary>
        /// For the active configuration, loads each of the four pair and mode configurations into
        /// its Resist and React box pair. Differential and Common of the first pair go to the top
        /// row and the second pair to the bottom row, matching the write-back in
        /// ChangeMiddleTierResistAndReactValues.
        /// </summary>
        public void PopulateReactiveAndResistiveBoxes()
        {
            IImpedanceTransformationPortPairConfigurationCollection collection = impedanceTransformation.PortConfigurations;
            switch (impedanceTransformation.PortConfigurations.ActivePortConfiguration)
            {
                case MTEnum.ImpedancePortConfiguration.Config12_34:
                    SetPortPairNumericValues(differential12_13_14Resist, differential12_13_14React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair1, MTEnum.ImpedanceMode.Differential));
                    SetPortPairNumericValues(common12_13_14Resist, common12_13_14React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair1, MTEnum.ImpedanceMode.Common));
                    SetPortPairNumericValues(differential34_24_23Resist, differential34_24_23React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair2, MTEnum.ImpedanceMode.Differential));
                    SetPortPairNumericValues(common34_24_23Resist, common34_24_23React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair2, MTEnum.ImpedanceMode.Common));
                    break;
                case MTEnum.ImpedancePortConfiguration.Config13_24:
                    SetPortPairNumericValues(differential12_13_14Resist, differential12_13_14React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair3, MTEnum.ImpedanceMode.Differential));
                    SetPortPairNumericValues(common12_13_14Resist, common12_13_14React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair3, MTEnum.ImpedanceMode.Common));
                    SetPortPairNumericValues(differential34_24_23Resist, differential34_24_23React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair4, MTEnum.ImpedanceMode.Differential));
                    SetPortPairNumericValues(common34_24_23Resist, common34_24_23React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair4, MTEnum.ImpedanceMode.Common));
                    break;
                case MTEnum.ImpedancePortConfiguration.Config14_23:
                    SetPortPairNumericValues(differential12_13_14Resist, differential12_13_14React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair5, MTEnum.ImpedanceMode.Differential));
                    SetPortPairNumericValues(common12_13_14Resist, common12_13_14React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair5, MTEnum.ImpedanceMode.Common));
                    SetPortPairNumericValues(differential34_24_23Resist, differential34_24_23React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair6, MTEnum.ImpedanceMode.Differential));
                    SetPortPairNumericValues(common34_24_23Resist, common34_24_23React, collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair6, MTEnum.ImpedanceMode.Common));
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Writes the boxes to the middle tier and closes. If any write throws, the error is logged
        /// and shown, and the dialog stays open so the entry can be corrected.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeMiddleTierResistAndReactValues();
                this.Close();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in ActivePortConfigResistAndReactSetupDlg.cs file on clicking OK", ex);
                // The text shown is the wrapper message from UpdatePortPairImpedanceValuesInMT,
                // which names the failing pair and mode.
                MessageBox.Show(this, ex.Message, "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);               
            }
            finally
            {
                // Set on both success and failure, including after a partial write.
                SendCommit = true;
            }
        }
        /// <summary>
        /// Sets the NumericUpDown in the dialog to the value read from the IImpedanceTransformation
        /// Post Processing object. Circuit is determined from the Port configurations collection
        /// with the parameters.
        /// </summary>
        /// <param name="portPairNumericUpDownResist"></param>
        /// <param name="portPairNumericUpDownReact"></param>
        /// <param name="config"></param>
        public void SetPortPairNumericValues(NumericUpDown portPairNumericUpDownResist, NumericUpDown portPairNumericUpDownReact, IImpedanceTransformationPortPairConfiguration config)
        {
            // Resist and React share one try block, so if the resistive assignment throws, the
            // reactive box is not updated either. A cast of NaN, infinity or an oversized double
            // to decimal throws OverflowException. A value outside the box's Minimum or Maximum
            // throws ArgumentOutOfRangeException. Either way the box keeps its previous value and
            // the error is only logged.
            try
            {
                portPairNumericUpDownResist.Value = (decimal)HelperClass.RoundOffNumberForOhms(config.Resistive);
                portPairNumericUpDownReact.Value = (decimal)HelperClass.RoundOffNumberForOhms(config.Reactive);
            }
            catch(Exception ex)
            {
                WriteErrorToEventLog("An error has occured while updating " + portPairNumericUpDownResist.Name + " " + portPairNumericUpDownReact.Name, ex);
            }
        }
        /// <summary>
        /// This just saves the Resistive and Reactive values of the passed config to the values
        /// given from the NumericUpDown controls.
        /// </summary>
        /// <param name="config"></param>
        /// <param name="resistive"></param>
        /// <param name="reactive"></param>
        public void UpdatePortPairImpedanceValuesInMT(IImpedanceTransformationPortPairConfiguration config, decimal resistive, decimal reactive)
        {
            // Resistive is stored before Reactive. If the first assignment throws, the second does
            // not run.
            try
            {
                config.Resistive = (double)resistive;
                config.Reactive = (double)reactive;
            }
            catch (Exception ex)
            {
                // Wraps the failure with the pair and mode so OK_Click can report which entry was
                // rejected. The original exception is kept as InnerException for the event log.
                throw new Exception("An error has occured while updating " + config.PortPair + " " + config.Mode, ex);
            }
        }
        /// <summary>
        /// Transfer the values from the controls to the middle tier.
        /// </summary>
        public void ChangeMiddleTierResistAndReactValues()
        {
            // Writes the eight box values in order: first pair differential, first pair common,
            // second pair differential, second pair common. A throw stops at the failing
            // configuration, and the configurations written before it keep their new values. An
            // unlisted configuration writes nothing.
            IImpedanceTransformationPortPairConfigurationCollection collection = impedanceTransformation.PortConfigurations;
            switch (impedanceTransformation.PortConfigurations.ActivePortConfiguration)
            {
                case MTEnum.ImpedancePortConfiguration.Config12_34:
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair1, MTEnum.ImpedanceMode.Differential), differential12_13_14Resist.Value, differential12_13_14React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair1, MTEnum.ImpedanceMode.Common), common12_13_14Resist.Value, common12_13_14React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair2, MTEnum.ImpedanceMode.Differential), differential34_24_23Resist.Value, differential34_24_23React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config12_34, MTEnum.ImpedancePortPair.Pair2, MTEnum.ImpedanceMode.Common), common34_24_23Resist.Value, common34_24_23React.Value);
                    break;
                case MTEnum.ImpedancePortConfiguration.Config13_24:
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair3, MTEnum.ImpedanceMode.Differential), differential12_13_14Resist.Value, differential12_13_14React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair3, MTEnum.ImpedanceMode.Common), common12_13_14Resist.Value, common12_13_14React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair4, MTEnum.ImpedanceMode.Differential), differential34_24_23Resist.Value, differential34_24_23React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config13_24, MTEnum.ImpedancePortPair.Pair4, MTEnum.ImpedanceMode.Common), common34_24_23Resist.Value, common34_24_23React.Value);
                    break;
                case MTEnum.ImpedancePortConfiguration.Config14_23:
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair5, MTEnum.ImpedanceMode.Differential), differential12_13_14Resist.Value, differential12_13_14React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair5, MTEnum.ImpedanceMode.Common), common12_13_14Resist.Value, common12_13_14React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair6, MTEnum.ImpedanceMode.Differential), differential34_24_23Resist.Value, differential34_24_23React.Value);
                    UpdatePortPairImpedanceValuesInMT(collection.FindPortPairConfig(MTEnum.ImpedancePortConfiguration.Config14_23, MTEnum.ImpedancePortPair.Pair6, MTEnum.ImpedanceMode.Common), common34_24_23Resist.Value, common34_24_23React.Value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Closes without calling ChangeMiddleTierResistAndReactValues, so edits in the boxes are
        /// discarded. Any values already pushed by change events stay in the middle tier.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {          
            this.Close();
        }
        #endregion
        #region Component Designer Generated Code
        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the four groups inside the container with the OK and Cancel buttons below, and
        /// wires their Click events to OK_Click and cancel_Click. Every numeric box shows three
        /// decimal places, and its captions are the Config12_34 defaults until UpdateLocalVariables
        /// replaces them.
        /// </summary>
        private void InitializeComponent()
        {
            this.OkayBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.differential12_13_14 = new System.Windows.Forms.GroupBox();
            this.ohmDifferential12_13_14ReactLabel = new System.Windows.Forms.Label();
            this.ohmDifferential12_13_14ResistLabel = new System.Windows.Forms.Label();
            this.differential12_13_14React = new System.Windows.Forms.NumericUpDown();
            this.differential12_13_14Resist = new System.Windows.Forms.NumericUpDown();
            this.differential12_13_14ReactLabel = new System.Windows.Forms.Label();
            this.differential12_13_14ResistLabel = new System.Windows.Forms.Label();
            this.differential34_24_23 = new System.Windows.Forms.GroupBox();
            this.ohmDifferential34_24_23ReactLabel = new System.Windows.Forms.Label();
            this.ohmDifferential34_24_23ResistLabel = new System.Windows.Forms.Label();
            this.differential34_24_23React = new System.Windows.Forms.NumericUpDown();
            this.differential34_24_23Resist = new System.Windows.Forms.NumericUpDown();
            this.differential34_24_23ReactLabel = new System.Windows.Forms.Label();
            this.differential34_24_23ResistLabel = new System.Windows.Forms.Label();
            this.common12_13_14 = new System.Windows.Forms.GroupBox();
            this.ohmCommon12_13_14ReactLabel = new System.Windows.Forms.Label();
            this.ohmCommon12_13_14ResistLabel = new System.Windows.Forms.Label();
            this.common12_13_14React = new System.Windows.Forms.NumericUpDown();
            this.common12_13_14Resist = new System.Windows.Forms.NumericUpDown();
            this.common12_13_14ReactLabel = new System.Windows.Forms.Label();
            this.common12_13_14ResistLabel = new System.Windows.Forms.Label();
            this.common34_24_23 = new System.Windows.Forms.GroupBox();
            this.ohmCommon34_24_23ReactLabel = new System.Windows.Forms.Label();
            this.ohmCommon34_24_23ResistLabel = new System.Windows.Forms.Label();
            this.common34_24_23React = new System.Windows.Forms.NumericUpDown();
            this.common34_24_23Resist = new System.Windows.Forms.NumericUpDown();
            this.common34_24_23ReactLabel = new System.Windows.Forms.Label();
            this.common34_24_23ResistLabel = new System.Windows.Forms.Label();
            this.container = new System.Windows.Forms.GroupBox();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.differential12_13_14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.differential12_13_14React)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.differential12_13_14Resist)).BeginInit();
            this.differential34_24_23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.differential34_24_23React)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.differential34_24_23Resist)).BeginInit();
            this.common12_13_14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.common12_13_14React)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.common12_13_14Resist)).BeginInit();
            this.common34_24_23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.common34_24_23React)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.common34_24_23Resist)).BeginInit();
            this.container.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.container);
            this.scrollablePanel.Controls.Add(this.CancelBtn);
            this.scrollablePanel.Controls.Add(this.OkayBtn);
            this.scrollablePanel.Size = new System.Drawing.Size(679, 520);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(679, 520);
            this.toolStripContainer.Size = new System.Drawing.Size(679, 520);
            // 
            // OkayBtn
            // 
            this.OkayBtn.Location = new System.Drawing.Point(222, 460);
            this.OkayBtn.Name = "OkayBtn";
            this.OkayBtn.Size = new System.Drawing.Size(75, 23);
            this.OkayBtn.TabIndex = 1;
            this.OkayBtn.Text = "OK";
            this.OkayBtn.UseVisualStyleBackColor = true;
            this.OkayBtn.Click += new System.EventHandler(this.OK_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(380, 460);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 23);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.cancel_Click);
            // 
            // differential12_13_14
            // 
            this.differential12_13_14.Controls.Add(this.ohmDifferential12_13_14ReactLabel);
            this.differential12_13_14.Controls.Add(this.ohmDifferential12_13_14ResistLabel);
            this.differential12_13_14.Controls.Add(this.differential12_13_14React);
            this.differential12_13_14.Controls.Add(this.differential12_13_14Resist);
            this.differential12_13_14.Controls.Add(this.differential12_13_14ReactLabel);
            this.differential12_13_14.Controls.Add(this.differential12_13_14ResistLabel);
            this.differential12_13_14.Location = new System.Drawing.Point(20, 51);
            this.differential12_13_14.Name = "differential12_13_14";
            this.differential12_13_14.Size = new System.Drawing.Size(284, 151);
            this.differential12_13_14.TabIndex = 0;
            this.differential12_13_14.TabStop = false;
            this.differential12_13_14.Text = "1:2 Differential";
            // 
            // ohmDifferential12_13_14ReactLabel
            // 
            this.ohmDifferential12_13_14ReactLabel.AutoSize = true;
            this.ohmDifferential12_13_14ReactLabel.Location = new System.Drawing.Point(253, 97);
            this.ohmDifferential12_13_14ReactLabel.Name = "ohmDifferential12_13_14ReactLabel";
            this.ohmDifferential12_13_14ReactLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmDifferential12_13_14ReactLabel.TabIndex = 5;
            this.ohmDifferential12_13_14ReactLabel.Text = "Ω";
            // 
            // ohmDifferential12_13_14ResistLabel
            // 
            this.ohmDifferential12_13_14ResistLabel.AutoSize = true;
            this.ohmDifferential12_13_14ResistLabel.Location = new System.Drawing.Point(253, 49);
            this.ohmDifferential12_13_14ResistLabel.Name = "ohmDifferential12_13_14ResistLabel";
            this.ohmDifferential12_13_14ResistLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmDifferential12_13_14ResistLabel.TabIndex = 4;
            this.ohmDifferential12_13_14ResistLabel.Text = "Ω";
            // 
            // differential12_13_14React
            // 
            this.differential12_13_14React.DecimalPlaces = 3;
            this.differential12_13_14React.Location = new System.Drawing.Point(123, 90);
            this.differential12_13_14React.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.differential12_13_14React.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.differential12_13_14React.Name = "differential12_13_14React";
            this.differential12_13_14React.Size = new System.Drawing.Size(120, 20);
            this.differential12_13_14React.TabIndex = 3;
            // 
            // differential12_13_14Resist
            // 
            this.differential12_13_14Resist.DecimalPlaces = 3;
            this.differential12_13_14Resist.Location = new System.Drawing.Point(123, 40);
            this.differential12_13_14Resist.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.differential12_13_14Resist.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.differential12_13_14Resist.Name = "differential12_13_14Resist";
            this.differential12_13_14Resist.Size = new System.Drawing.Size(120, 20);
            this.differential12_13_14Resist.TabIndex = 2;
            // 
            // differential12_13_14ReactLabel
            // 
            this.differential12_13_14ReactLabel.AutoSize = true;
            this.differential12_13_14ReactLabel.Location = new System.Drawing.Point(7, 92);
            this.differential12_13_14ReactLabel.Name = "differential12_13_14ReactLabel";
            this.differential12_13_14ReactLabel.Size = new System.Drawing.Size(88, 13);
            this.differential12_13_14ReactLabel.TabIndex = 1;
            this.differential12_13_14ReactLabel.Text = "Reactive Term (j)";
            // 
            // differential12_13_14ResistLabel
            // 
            this.differential12_13_14ResistLabel.AutoSize = true;
            this.differential12_13_14ResistLabel.Location = new System.Drawing.Point(7, 42);
            this.differential12_13_14ResistLabel.Name = "differential12_13_14ResistLabel";
            this.differential12_13_14ResistLabel.Size = new System.Drawing.Size(77, 13);
            this.differential12_13_14ResistLabel.TabIndex = 0;
            this.differential12_13_14ResistLabel.Text = "Resistive Term";
            // 
            // differential34_24_23
            // 
            this.differential34_24_23.Controls.Add(this.ohmDifferential34_24_23ReactLabel);
            this.differential34_24_23.Controls.Add(this.ohmDifferential34_24_23ResistLabel);
            this.differential34_24_23.Controls.Add(this.differential34_24_23React);
            this.differential34_24_23.Controls.Add(this.differential34_24_23Resist);
            this.differential34_24_23.Controls.Add(this.differential34_24_23ReactLabel);
            this.differential34_24_23.Controls.Add(this.differential34_24_23ResistLabel);
            this.differential34_24_23.Location = new System.Drawing.Point(20, 221);
            this.differential34_24_23.Name = "differential34_24_23";
            this.differential34_24_23.Size = new System.Drawing.Size(282, 151);
            this.differential34_24_23.TabIndex = 2;
            this.differential34_24_23.TabStop = false;
            this.differential34_24_23.Text = "3:4 Differential";
            // 
            // ohmDifferential34_24_23ReactLabel
            // 
            this.ohmDifferential34_24_23ReactLabel.AutoSize = true;
            this.ohmDifferential34_24_23ReactLabel.Location = new System.Drawing.Point(253, 100);
            this.ohmDifferential34_24_23ReactLabel.Name = "ohmDifferential34_24_23ReactLabel";
            this.ohmDifferential34_24_23ReactLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmDifferential34_24_23ReactLabel.TabIndex = 5;
            this.ohmDifferential34_24_23ReactLabel.Text = "Ω";
            // 
            // ohmDifferential34_24_23ResistLabel
            // 
            this.ohmDifferential34_24_23ResistLabel.AutoSize = true;
            this.ohmDifferential34_24_23ResistLabel.Location = new System.Drawing.Point(253, 49);
            this.ohmDifferential34_24_23ResistLabel.Name = "ohmDifferential34_24_23ResistLabel";
            this.ohmDifferential34_24_23ResistLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmDifferential34_24_23ResistLabel.TabIndex = 4;
            this.ohmDifferential34_24_23ResistLabel.Text = "Ω";
            // 
            // differential34_24_23React
            // 
            this.differential34_24_23React.DecimalPlaces = 3;
            this.differential34_24_23React.Location = new System.Drawing.Point(123, 91);
            this.differential34_24_23React.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.differential34_24_23React.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.differential34_24_23React.Name = "differential34_24_23React";
            this.differential34_24_23React.Size = new System.Drawing.Size(120, 20);
            this.differential34_24_23React.TabIndex = 3;
            // 
            // differential34_24_23Resist
            // 
            this.differential34_24_23Resist.DecimalPlaces = 3;
            this.differential34_24_23Resist.Location = new System.Drawing.Point(123, 40);
            this.differential34_24_23Resist.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.differential34_24_23Resist.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.differential34_24_23Resist.Name = "differential34_24_23Resist";
            this.differential34_24_23Resist.Size = new System.Drawing.Size(120, 20);
            this.differential34_24_23Resist.TabIndex = 2;
            // 
            // differential34_24_23ReactLabel
            // 
            this.differential34_24_23ReactLabel.AutoSize = true;
            this.differential34_24_23ReactLabel.Location = new System.Drawing.Point(7, 93);
            this.differential34_24_23ReactLabel.Name = "differential34_24_23ReactLabel";
            this.differential34_24_23ReactLabel.Size = new System.Drawing.Size(88, 13);
            this.differential34_24_23ReactLabel.TabIndex = 1;
            this.differential34_24_23ReactLabel.Text = "Reactive Term (j)";
            // 
            // differential34_24_23ResistLabel
            // 
            this.differential34_24_23ResistLabel.AutoSize = true;
            this.differential34_24_23ResistLabel.Location = new System.Drawing.Point(7, 42);
            this.differential34_24_23ResistLabel.Name = "differential34_24_23ResistLabel";
            this.differential34_24_23ResistLabel.Size = new System.Drawing.Size(77, 13);
            this.differential34_24_23ResistLabel.TabIndex = 0;
            this.differential34_24_23ResistLabel.Text = "Resistive Term";
            // 
            // common12_13_14
            // 
            this.common12_13_14.Controls.Add(this.ohmCommon12_13_14ReactLabel);
            this.common12_13_14.Controls.Add(this.ohmCommon12_13_14ResistLabel);
            this.common12_13_14.Controls.Add(this.common12_13_14React);
            this.common12_13_14.Controls.Add(this.common12_13_14Resist);
            this.common12_13_14.Controls.Add(this.common12_13_14ReactLabel);
            this.common12_13_14.Controls.Add(this.common12_13_14ResistLabel);
            this.common12_13_14.Location = new System.Drawing.Point(350, 51);
            this.common12_13_14.Name = "common12_13_14";
            this.common12_13_14.Size = new System.Drawing.Size(282, 151);
            this.common12_13_14.TabIndex = 1;
            this.common12_13_14.TabStop = false;
            this.common12_13_14.Text = "1:2 Common";
            // 
            // ohmCommon12_13_14ReactLabel
            // 
            this.ohmCommon12_13_14ReactLabel.AutoSize = true;
            this.ohmCommon12_13_14ReactLabel.Location = new System.Drawing.Point(253, 99);
            this.ohmCommon12_13_14ReactLabel.Name = "ohmCommon12_13_14ReactLabel";
            this.ohmCommon12_13_14ReactLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmCommon12_13_14ReactLabel.TabIndex = 5;
            this.ohmCommon12_13_14ReactLabel.Text = "Ω";
            // 
            // ohmCommon12_13_14ResistLabel
            // 
            this.ohmCommon12_13_14ResistLabel.AutoSize = true;
            this.ohmCommon12_13_14ResistLabel.Location = new System.Drawing.Point(253, 49);
            this.ohmCommon12_13_14ResistLabel.Name = "ohmCommon12_13_14ResistLabel";
            this.ohmCommon12_13_14ResistLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmCommon12_13_14ResistLabel.TabIndex = 4;
            this.ohmCommon12_13_14ResistLabel.Text = "Ω";
            // 
            // common12_13_14React
            // 
            this.common12_13_14React.DecimalPlaces = 3;
            this.common12_13_14React.Location = new System.Drawing.Point(123, 92);
            this.common12_13_14React.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.common12_13_14React.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.common12_13_14React.Name = "common12_13_14React";
            this.common12_13_14React.Size = new System.Drawing.Size(120, 20);
            this.common12_13_14React.TabIndex = 3;
            // 
            // common12_13_14Resist
            // 
            this.common12_13_14Resist.DecimalPlaces = 3;
            this.common12_13_14Resist.Location = new System.Drawing.Point(123, 42);
            this.common12_13_14Resist.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.common12_13_14Resist.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.common12_13_14Resist.Name = "common12_13_14Resist";
            this.common12_13_14Resist.Size = new System.Drawing.Size(120, 20);
            this.common12_13_14Resist.TabIndex = 2;
            // 
            // common12_13_14ReactLabel
            // 
            this.common12_13_14ReactLabel.AutoSize = true;
            this.common12_13_14ReactLabel.Location = new System.Drawing.Point(7, 92);
            this.common12_13_14ReactLabel.Name = "common12_13_14ReactLabel";
            this.common12_13_14ReactLabel.Size = new System.Drawing.Size(88, 13);
            this.common12_13_14ReactLabel.TabIndex = 1;
            this.common12_13_14ReactLabel.Text = "Reactive Term (j)";
            // 
            // common12_13_14ResistLabel
            // 
            this.common12_13_14ResistLabel.AutoSize = true;
            this.common12_13_14ResistLabel.Location = new System.Drawing.Point(7, 42);
            this.common12_13_14ResistLabel.Name = "common12_13_14ResistLabel";
            this.common12_13_14ResistLabel.Size = new System.Drawing.Size(77, 13);
            this.common12_13_14ResistLabel.TabIndex = 0;
            this.common12_13_14ResistLabel.Text = "Resistive Term";
            // 
            // common34_24_23
            // 
            this.common34_24_23.Controls.Add(this.ohmCommon34_24_23ReactLabel);
            this.common34_24_23.Controls.Add(this.ohmCommon34_24_23ResistLabel);
            this.common34_24_23.Controls.Add(this.common34_24_23React);
            this.common34_24_23.Controls.Add(this.common34_24_23Resist);
            this.common34_24_23.Controls.Add(this.common34_24_23ReactLabel);
            this.common34_24_23.Controls.Add(this.common34_24_23ResistLabel);
            this.common34_24_23.Location = new System.Drawing.Point(350, 221);
            this.common34_24_23.Name = "common34_24_23";
            this.common34_24_23.Size = new System.Drawing.Size(282, 151);
            this.common34_24_23.TabIndex = 3;
            this.common34_24_23.TabStop = false;
            this.common34_24_23.Text = "3:4 Common";
            // 
            // ohmCommon34_24_23ReactLabel
            // 
            this.ohmCommon34_24_23ReactLabel.AutoSize = true;
            this.ohmCommon34_24_23ReactLabel.Location = new System.Drawing.Point(253, 100);
            this.ohmCommon34_24_23ReactLabel.Name = "ohmCommon34_24_23ReactLabel";
            this.ohmCommon34_24_23ReactLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmCommon34_24_23ReactLabel.TabIndex = 5;
            this.ohmCommon34_24_23ReactLabel.Text = "Ω";
            // 
            // ohmCommon34_24_23ResistLabel
            // 
            this.ohmCommon34_24_23ResistLabel.AutoSize = true;
            this.ohmCommon34_24_23ResistLabel.Location = new System.Drawing.Point(253, 49);
            this.ohmCommon34_24_23ResistLabel.Name = "ohmCommon34_24_23ResistLabel";
            this.ohmCommon34_24_23ResistLabel.Size = new System.Drawing.Size(16, 13);
            this.ohmCommon34_24_23ResistLabel.TabIndex = 4;
            this.ohmCommon34_24_23ResistLabel.Text = "Ω";
            // 
            // common34_24_23React
            // 
            this.common34_24_23React.DecimalPlaces = 3;
            this.common34_24_23React.Location = new System.Drawing.Point(123, 93);
            this.common34_24_23React.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.common34_24_23React.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.common34_24_23React.Name = "common34_24_23React";
            this.common34_24_23React.Size = new System.Drawing.Size(120, 20);
            this.common34_24_23React.TabIndex = 3;
            // 
            // common34_24_23Resist
            // 
            this.common34_24_23Resist.DecimalPlaces = 3;
            this.common34_24_23Resist.Location = new System.Drawing.Point(123, 42);
            this.common34_24_23Resist.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.common34_24_23Resist.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.common34_24_23Resist.Name = "common34_24_23Resist";
            this.common34_24_23Resist.Size = new System.Drawing.Size(120, 20);
            this.common34_24_23Resist.TabIndex = 2;
            // 
            // common34_24_23ReactLabel
            // 
            this.common34_24_23ReactLabel.AutoSize = true;
            this.common34_24_23ReactLabel.Location = new System.Drawing.Point(7, 93);
            this.common34_24_23ReactLabel.Name = "common34_24_23ReactLabel";
            this.common34_24_23ReactLabel.Size = new System.Drawing.Size(88, 13);
            this.common34_24_23ReactLabel.TabIndex = 1;
            this.common34_24_23ReactLabel.Text = "Reactive Term (j)";
            // 
            // common34_24_23ResistLabel
            // 
            this.common34_24_23ResistLabel.AutoSize = true;
            this.common34_24_23ResistLabel.Location = new System.Drawing.Point(7, 42);
            this.common34_24_23ResistLabel.Name = "common34_24_23ResistLabel";
            this.common34_24_23ResistLabel.Size = new System.Drawing.Size(77, 13);
            this.common34_24_23ResistLabel.TabIndex = 0;
            this.common34_24_23ResistLabel.Text = "Resistive Term";
            // 
            // container
            // 
            this.container.Controls.Add(this.differential12_13_14);
            this.container.Controls.Add(this.common34_24_23);
            this.container.Controls.Add(this.common12_13_14);
            this.container.Controls.Add(this.differential34_24_23);
            this.container.Location = new System.Drawing.Point(10, 26);
            this.container.Name = "container";
            this.container.Size = new System.Drawing.Size(649, 403);
            this.container.TabIndex = 4;
            this.container.TabStop = false;
            this.container.Text = "1:2, 3:4";
            // 
            // ActivePortConfigResistAndReactSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 520);
            this.Name = "ActivePortConfigResistAndReactSetupDlg";
            this.Text = "Impedance Transformation Port Pair Global Impedance Setup";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.differential12_13_14.ResumeLayout(false);
            this.differential12_13_14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.differential12_13_14React)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.differential12_13_14Resist)).EndInit();
            this.differential34_24_23.ResumeLayout(false);
            this.differential34_24_23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.differential34_24_23React)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.differential34_24_23Resist)).EndInit();
            this.common12_13_14.ResumeLayout(false);
            this.common12_13_14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.common12_13_14React)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.common12_13_14Resist)).EndInit();
            this.common34_24_23.ResumeLayout(false);
            this.common34_24_23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.common34_24_23React)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.common34_24_23Resist)).EndInit();
            this.container.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
