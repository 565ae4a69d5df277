/*
 * Keeps an RF calibration dialog in step with the active channel's calibrator. When the dialog
 * becomes visible, it reads the calibrator's method, line type, cal type and load type, then
 * subscribes to the calibrator's change events. When the dialog is hidden, it unsubscribes. The
 * settings and the calibrator reference live in static fields, so every instance of this dialog
 * and its subclasses reads the same backing values, and whichever handler runs last sets them for
 * all. NameOfDialog turns the cached method and line type into a title suffix.
 */
using System;
using System.Windows.Forms;

using MTEnum = AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class BaseRFCalDlg : BaseDialogControl
    {
        /// <summary>
        /// Shared by all instances and fetched again from the active channel on every
        /// SubscribeEvents call.
        /// </summary>
        private static IRFCalibrator calibrator = null;
        private static MTEnum.CalMethod calMethod = MTEnum.CalMethod.NONE;
        private static MTEnum.LineType lineType = MTEnum.LineType.Coax;
        private static MTEnum.CalType calType = MTEnum.CalType.FlexiblePortExtension;
        private static MTEnum.LoadType loadType = MTEnum.LoadType.NONE;

        public string DialogTitle { get { return dialogTitle; } set { dialogTitle = value; } }
        private string dialogTitle = "";

        public BaseRFCalDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the other settings, this setter assigns without comparing; being virtual, it lets
        /// derived dialogs react to load type changes.
        /// </summary>
        protected virtual MTEnum.LoadType LoadType
        {
            get { return loadType; }
            set { loadType = value; }
        }

        /// <summary>
        /// Subscribes while visible and unsubscribes when hidden; nothing happens until Channels is
        /// set, so no calibrator is touched before then.
        /// </summary>
        protected override void OnVisibleChanged(System.EventArgs e)
        {
            //base class code
            base.OnVisibleChanged(e);

            //VERY IMPORTANT!!! DO NOT UPDATE FU/CTRLS UNLESS WINDOW IS VISIBLE
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Copies the calibrator's current state into the shared settings so the dialog starts
        /// correct before any change event arrives; it relies on MTCalibrator already being set,
        /// which SubscribeEvents does first.
        /// </summary>
        protected void updateBaseLocalVariables()
        {
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            CalMethod = MTCalibrator.CalMethod;
            LineType = MTCalibrator.LineType;
            CalType = MTCalibrator.CalType;
            LoadType = MTCalibrator.LoadType;
        }

        protected virtual void SubscribeEvents(bool subscribe)
        {
            // The calibrator is read from the active channel on both subscribe and unsubscribe, so
            // removal acts on whichever calibrator the active channel holds at that moment.
            MTCalibrator = Channels.ActiveChannel.TransmisionReflection.RFCalibrator;
            if (subscribe)
            {
                // Values are loaded before the handlers are attached, so later events only
                // overwrite an already current state.
                updateBaseLocalVariables();

                MTCalibrator.LineTypeEvent += new EventHandler(calibrator_LineTypeEvent);
                MTCalibrator.CalMethodEvent += new EventHandler(calibrator_CalMethodEvent);
                MTCalibrator.CalTypeEvent += new EventHandler(calibrator_CalTypeEvent);
                MTCalibrator.LoadTypeEvent += new EventHandler(MTCalibrator_LoadTypeEvent);
            }
            else
            {
                // A new delegate built from the same instance and method compares equal to the one
                // added earlier, so -= removes that earlier subscription.
                MTCalibrator.LineTypeEvent -= new EventHandler(calibrator_LineTypeEvent);
                MTCalibrator.CalMethodEvent -= new EventHandler(calibrator_CalMethodEvent);
                MTCalibrator.CalTypeEvent -= new EventHandler(calibrator_CalTypeEvent);
                MTCalibrator.LoadTypeEvent -= new EventHandler(MTCalibrator_LoadTypeEvent);
            }
        }

        /// <summary>
        /// For example, SOLTR with Microstrip gives " (SOLT/R, Microstrip)"; a method outside the
        /// listed cases leaves its label empty, e.g. NONE with Coax gives " (, Coaxial)".
        /// </summary>
        protected string NameOfDialog()
        {
            return " (" + getCalMethodLabel() + ", " + getLineTypeLabel() + ")";
        }

        protected string getCalMethodLabel()
        {
            string calMethoLabel = "";
            switch (CalMethod)
            {
                // SOLT and SOLTR share one label.
                case MTEnum.CalMethod.SOLT:
                case MTEnum.CalMethod.SOLTR:
                    calMethoLabel = "SOLT/R";
                    break;
                case MTEnum.CalMethod.SSLT:
                    calMethoLabel = "SSLT";
                    break;
                case MTEnum.CalMethod.SSST:
                    calMethoLabel = "SSST";
                    break;
            }
            return calMethoLabel;
        }

        private string getLineTypeLabel()
        {
            string lineTypeLabel = "";
            switch (LineType)
            {
                case MTEnum.LineType.Coax:
                    lineTypeLabel = "Coaxial";
                    break;
                case MTEnum.LineType.ND:
                    lineTypeLabel = "Non-Dispersive";
                    break;
                case MTEnum.LineType.Microstrip:
                    lineTypeLabel = "Microstrip";
                    break;
                case MTEnum.LineType.Waveguide:
                    lineTypeLabel = "Waveguide";
                    break;
            }
            return lineTypeLabel;
        }

        #region calibrator event handler
        /// <summary>
        /// Each handler expects ThreeParamEventArgs of its own enum type; any other EventArgs makes
        /// the cast throw InvalidCastException. The value is written through the virtual property
        /// so overrides see it.
        /// </summary>
        private void MTCalibrator_LoadTypeEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LoadType> options = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LoadType>)e;
            LoadType = options.ParamValue;
        }

        private void calibrator_CalTypeEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalType> options = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalType>)e;

            CalType = options.ParamValue;
        }

        private void calibrator_CalMethodEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalMethod> options = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.CalMethod>)e;

            CalMethod = options.ParamValue;
        }

        private void calibrator_LineTypeEvent(object sender, EventArgs e)
        {
            AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType> options = (AC_MiddleTierPublic.ThreeParamEventArgs<AC_MiddleTierPublic.MTEnum.LineType>)e;
            LineType = options.ParamValue;
        }
        #endregion

        /// <summary>
        /// Stores the value only when it differs; being virtual, a derived dialog can override it
        /// to update its controls when a handler passes in a new method.
        /// </summary>
        protected virtual MTEnum.CalMethod CalMethod
        {
            get { return calMethod; }
            set
            {
                if (calMethod != value)
                {
                    calMethod = value;
                }
            }
        }

        protected virtual MTEnum.LineType LineType
        {
            get { return lineType; }
            set
            {
                if (lineType != value)
                {
                    lineType = value;
                }
            }
        }

        /// <summary>
        /// Backed by the static field, so reassigning it in one dialog changes the calibrator that
        /// every dialog uses.
        /// </summary>
        protected IRFCalibrator MTCalibrator
        {
            get { return calibrator; }
            set { calibrator = value; }
        }

        protected virtual MTEnum.CalType CalType
        {
            get { return calType; }
            set
            {
                if (calType != value)
                {
                    calType = value;
                }
            }
        }
    }
}
