/*
 * Base control for calibration-kit management dialogs. It holds the cal method, line type,
 * connector IDs, connector sex and a reference to the RF calibrator it works against. Whenever the
 * control becomes visible and Channels is set, it fetches the calibrator from the active channel's
 * TransmisionReflection, so each showing uses the channel that is active at that time. The cal
 * method and line type are static, so a value set through one instance is seen by all instances.
 * The remaining settings belong to each instance and start from the defaults below.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using SolriFen.TablesDialogsComponents;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class BaseManageCalKitDialogControl : BaseDialogControl
    {
        /// <summary>
        /// Reached only through MTCalibrator; null until SubscribeEvents(true) runs or a subclass
        /// sets MTCalibrator.
        /// </summary>
        private AC_MiddleTierPublic.PostProcessing.IRFCalibrator calibrator;
        protected CalKitConst.MicrostripKitId MicrostripKitId ;

        /// <summary>
        /// Static, so the value is shared by every instance of this class and its subclasses and is
        /// kept from one dialog instance to the next; OSL and coax are only the starting values.
        /// </summary>
        private static AC_MiddleTierPublic.MTEnum.CalMethod  calMethod = AC_MiddleTierPublic.MTEnum.CalMethod.OSL;
        private static AC_MiddleTierPublic.MTEnum.LineType lineType = AC_MiddleTierPublic.MTEnum.LineType.coax;
        private ConnectorList Connector;
        private bool isAutoCal = true;
        private System.ComponentModel.IContainer components = null;

        #region Constructor

        public BaseManageCalKitDialogControl()
        {
            InitializeComponent();
            // Copies the m_Connector reference into Connector after InitializeComponent has run.
            this.Connector = this.m_Connector;
        }

        #endregion

        public bool IsAutoCal
        {
            set { isAutoCal = value; }
            get { return isAutoCal; }
        }

        #region Methods and Properties

        #region CalMethod
        public virtual AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
        {
            get
            {
               return calMethod;
            }
            set
            {
                // The comparison only skips an identical assignment. The property is virtual so
                // subclasses can extend it, while the value itself stays in the static field.
                if (calMethod != value)
                {
                    calMethod = value;
                }
            }
        }


        public virtual AC_MiddleTierPublic.MTEnum.LineType LineType
        {
            get
            {
                return lineType;
            }
            set
            {
                if (lineType != value)
                {
                    lineType = value;
                }
            }
        }
        #endregion

        #region SOLXId
        protected CalKitConst.SOLXConnectorId SOLXId = CalKitConst.SOLXConnectorId.USER;
        #endregion

        #region SSLTId
        protected CalKitConst.SSLTConnectorId SSLTId = CalKitConst.SSLTConnectorId.Unknown;
        #endregion

        #region SSSTId
        protected CalKitConst.SSSTConnectorId SSSTId = CalKitConst.SSSTConnectorId.Unknown;
        #endregion

        #region SOLXWaveguideId
        protected CalKitConst.SOLXWaveGuideKitId SOLXWaveguideId = CalKitConst.SOLXWaveGuideKitId.X83_288A;
        #endregion

        #region SSLTWaveguideId
        protected CalKitConst.SSLTWaveGuideKitId SSLTWaveguideId = CalKitConst.SSLTWaveGuideKitId.Unknown;
        #endregion

        #region SSSTWaveguideId
        protected CalKitConst.SSSTWaveGuideKitId SSSTWaveguideId = CalKitConst.SSSTWaveGuideKitId.X83_288A;
        #endregion

        #region Turnkey (IRFCalibrator) wrapper methods and properties
        protected IRFCalibrator MTCalibrator
        {
            set
            {
                calibrator = value;
            }
            get
            {
                return calibrator;
            }
        }
        #endregion

        #region Connector Sex
        protected MTEnum.ConnectorSex ao = AC_MiddleTierPublic.MTEnum.ConnectorSex.Open; //Open

        /// <summary>
        /// The connector sex (ao) under the name CalKitInfoDlg uses.
        /// </summary>
        protected MTEnum.ConnectorSex Sex
        {
            get { return ao; }
            set { ao = value; }
        }
        #endregion

        #endregion

        #region Connect/Disconnect Stuff
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // Passing false leaves the stored calibrator unchanged, so MTCalibrator keeps the last
            // one fetched while the control is hidden.
            if (subscribe)
            {
                MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            }
            else
            {
            }

        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Base handling runs first; the calibrator lookup runs only when Channels is non-null,
            // and it receives the new Visible state.
            base.OnVisibleChanged(e);

            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }
       
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the component container is released here; the calibrator reference is not
            // disposed.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code
    }
}
