/*
 * Adapts the two-port coax response dialog to waveguide: one kit combo box replaces the per-port
 * standard selectors, which the designer hides. Three kit id fields hold one selection per method
 * family (SOLX for SOLT and SOLR, SSLT, SSST), and only the field matching CalMethod is read,
 * shown, decoded or written at a time. updateThisForm loads it from MTCalibrator,
 * updateConnectorInfo fills the combo box, the selection handler changes it and updateMTVariables
 * pushes it back. The per-port info buttons choose a built-in or user-defined sub-dialog from the
 * selected kit and that port's response type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ResponseTwoPortWaveguideDlg : ResponseTwoPortCoaxDlg
    {
        /// <summary>
        /// Taken from the inherited m_Connector after InitializeComponent; it supplies the kit list
        /// and all index/id conversions.
        /// </summary>
        private ConnectorList Connector;        
        /// <summary>
        /// A field keeps its last value while another method is active, because every read and
        /// write below checks CalMethod first.
        /// </summary>
        private CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId;
        private CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId;
        private CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId;

        //constructor
        public ResponseTwoPortWaveguideDlg()
        {
            this.InitializeComponent(); 
            Connector = m_Connector;
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents( subscribe);
            if ( subscribe )
            {
                // On subscribe, the form is refreshed from the calibrator before the user-define
                // dialogs are hooked up.
                updateThisForm();

                // Edits in either the open or the short user-define dialog go to the same handler.
                UserDefineWaveguideOpenDlg UserDefineWaveguideOpenDialog = (UserDefineWaveguideOpenDlg)DialogCollections["UserDefineWvgdOpenDialog"];
                UserDefineWaveguideOpenDialog.ValueChangedEvent += new ValueChangedEventHandler(ResponseTwoPortWaveguideDlg_ValueChangedEvent);
                UserDefineWaveguideShortDlg UserDefineWaveguideShortDialog = (UserDefineWaveguideShortDlg)DialogCollections["UserDefineWvgdShortDialog"];
                UserDefineWaveguideShortDialog.ValueChangedEvent += new ValueChangedEventHandler(ResponseTwoPortWaveguideDlg_ValueChangedEvent);
            }
            else
            {
                UserDefineWaveguideOpenDlg UserDefineWaveguideOpenDialog = (UserDefineWaveguideOpenDlg)DialogCollections["UserDefineWvgdOpenDialog"];
                UserDefineWaveguideOpenDialog.ValueChangedEvent -= new ValueChangedEventHandler(ResponseTwoPortWaveguideDlg_ValueChangedEvent);
                UserDefineWaveguideShortDlg UserDefineWaveguideShortDialog = (UserDefineWaveguideShortDlg)DialogCollections["UserDefineWvgdShortDialog"];
                UserDefineWaveguideShortDialog.ValueChangedEvent -= new ValueChangedEventHandler(ResponseTwoPortWaveguideDlg_ValueChangedEvent);
            }
        }

        void ResponseTwoPortWaveguideDlg_ValueChangedEvent(object sender, ValueChangedEventArg e)
        {
            // A user-defined kit may have changed, so the kit list is rebuilt and the active
            // method's kit is reselected.
            updateConnectorInfo();
        }

        //takes care updating all of the components in this form
        protected override void updateThisForm()
        {
            // Connector needs the current calibrator, line type and method before
            // getCorrectConnectorType runs. Only the active method's kit id is read: under SSLT,
            // for example, only SSLTWaveguideId changes and the SOLX and SSST fields keep their
            // old values.
            Connector.MTCalibrator = MTCalibrator;
            Connector.LineType = LineType;
            Connector.CalMethod = CalMethod;

            //get the names of the standards
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = MTCalibrator.SolxParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSLT:
                    SSLTWaveguideId = MTCalibrator.SSLTParams.WaveGuideKitId;
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = MTCalibrator.SSSTParams.WaveGuideKitId;
                    break;
            }

            //call the base class updatingMethod
            base.updateThisForm();   
            
        }

        /// <summary>
        /// Port 1 gets a fixed numbered label, whatever the kit.
        /// </summary>
        protected override void updateTestPort1ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.PORT1].TestPortCheckBox.Text = "Test Port 1";
        }

        /// <summary>
        /// Port 2 gets a fixed numbered label, whatever the kit.
        /// </summary>
        protected override void updateTestPort2ConnectorLabel()
        {
            ResponseCollObj[MTEnum.PortNumberEnum.PORT2].TestPortCheckBox.Text = "Test Port 2";
        }

        /// <summary>
        /// Here the connector type list fills the waveguide kit selector instead of per-port
        /// standard lists, and Text then selects the entry that encodes the active method's kit id.
        /// </summary>
        protected override void updateConnectorInfo()
        {
            //figure out what user defined list to use
            Connector.getCorrectConnectorType();

            //update the waveguide kit
            waveguideKitSel.Items.Clear();
            waveguideKitSel.Items.AddRange(Connector.ConnectorType);
            // After the clear and refill, a method other than SOLT, SOLR, SSLT or SSST leaves the
            // kit list with no selection.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSOLX(SOLXWaveguideId);
                    break;
                case MTEnum.CalMethod.SSLT:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSL(SSLTWaveguideId);
                    break;
                case MTEnum.CalMethod.SSST:
                    waveguideKitSel.Text = Connector.EncodeWaveguideSSS(SSSTWaveguideId);
                    break;
            }

        }

        //takes care of updating all of responses in the middle tier
        override protected void updateMTVariables()
        {
            // Only the active method's kit id is written, followed by the shared base fields. Any
            // exception is logged by message and swallowed, so callers see no failure.
            try
            {
                //update the properly named standards
                //just know that this also will effect the 
                //2 port response standards
                switch (CalMethod)
                {
                    case MTEnum.CalMethod.SOLT:
                    case MTEnum.CalMethod.SOLR:
                        MTCalibrator.SolxParams.WaveGuideKitId = SOLXWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSLT:
                        MTCalibrator.SSLTParams.WaveGuideKitId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                        MTCalibrator.SSSTParams.WaveGuideKitId = SSSTWaveguideId;
                        break;
                }
                
                //update the communal ones
                base.updateMTVariables();
            }
            catch (Exception Ex)
            {
                WriteErrorToEventLog("Error in updating ResponseWaveguide params: " + Ex.Message);
            }
        }

        private void waveguideKitSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodes the selected index with the converter for the active method; the result
            // stays in the field until updateMTVariables.
            switch (CalMethod)
            {
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLR:
                    SOLXWaveguideId = Connector.DecodeWaveguideSOLX(waveguideKitSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSLT:

                    SSLTWaveguideId = Connector.DecodeWaveguideSSL(waveguideKitSel.SelectedIndex);
                    break;
                case MTEnum.CalMethod.SSST:
                    SSSTWaveguideId = Connector.DecodeWaveguideSSS(waveguideKitSel.SelectedIndex);
                    break;
            }
        }

        /// <summary>
        /// Both port info buttons share this handler: the button's Name picks the port, and any
        /// unrecognised name falls back to port 1.
        /// </summary>
        protected override void standardInfoButtonGeneric_Click(object sender, EventArgs e)
        {
            MTEnum.PortNumberEnum curPort = MTEnum.PortNumberEnum.PORT1;

            switch (((Button)sender).Name)
            {
                case "standardInfoButton":
                    curPort = MTEnum.PortNumberEnum.PORT1;
                    break;
                case "standardInfoButton2":
                    curPort = MTEnum.PortNumberEnum.PORT2;
                    break;
                default:
                    break;
            }

            // The port's response type and the kit selection decide subDialogName, which
            // changeDialog_Click then opens.
            getCorrectDialog(ResponseCollObj[curPort].ResponseType);
            changeDialog_Click(sender, e);
        }

        /// <summary>
        /// Only sets subDialogName and passes the kit id, plus the response type for short-type
        /// dialogs, into the chosen sub-dialog; it opens nothing itself.
        /// </summary>
        private void getCorrectDialog(MTEnum.ResponseCalType Type)
        {
            BaseCalKitDialogControl CurDialog = new BaseCalKitDialogControl();
            CurDialog.LineType = LineType;
            CurDialog.CalMethod = CalMethod;

            //this is so that it shows the correct dialog in the base class method ChangeDialog_Click
            //determine if it is everything installed or some user defined values
            if (waveguideKitSel.SelectedIndex < Connector.UserDefineStartIndex())
            {
                //it is nothing user defined
                switch (CalMethod)
                {
                    // For an installed kit, only SSLT and SSST choose a dialog in this branch.
                    case MTEnum.CalMethod.SSLT:
                        subDialogName = "WvgdInfoSSLDialog";
                        ((WaveguideInfoSSLDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                        break;
                    case MTEnum.CalMethod.SSST:
                        subDialogName = "WvgdInfoSSSDialog";
                        ((WaveguideInfoSSSDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                        break;
                }
            }
            else
            {
                //it is not installed, determine which response it is
                switch (Type)
                {
                    // For a user-defined kit, an OPEN response uses the open dialog, which takes
                    // only the SOLX id.
                    case MTEnum.ResponseCalType.OPEN:
                        subDialogName = "UserDefineWvgdOpenDialog";
                        ((UserDefineWaveguideOpenDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                        break;
                    case MTEnum.ResponseCalType.SHORT:
                    case MTEnum.ResponseCalType.THRUSHORT:
                    case MTEnum.ResponseCalType.LINE:
                    case MTEnum.ResponseCalType.REVISE:
                        // SHORT, THRUSHORT, LINE and REVISE share the short dialog, which is given
                        // the response type and the active method's kit id. Other response types
                        // leave subDialogName unchanged.
                        subDialogName = "UserDefineWvgdShortDialog";
                        ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).ResponseType = Type;
                        switch (CalMethod)
                        {
                            case MTEnum.CalMethod.SOLT:
                            case MTEnum.CalMethod.SOLR:
                                ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).SOLXWaveguideId = SOLXWaveguideId;
                                break;
                            case MTEnum.CalMethod.SSLT:
                                ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).SSLTWaveguideId = SSLTWaveguideId;
                                break;
                            case MTEnum.CalMethod.SSST:
                                ((UserDefineWaveguideShortDlg)DialogCollections[subDialogName]).SSSTWaveguideId = SSSTWaveguideId;
                                break;
                        }
                        break;
                }
            }
        }


    }
}
