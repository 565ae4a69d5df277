#if !DEBUG_UNIT_TEST
using System;
using System.Windows.Forms;

using AC_MiddleTier;
using AC_MiddleTierPublic;

using SolriFen.TablesDialogsComponents;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// This is a cal dialog width aborting feature.
    /// </summary>
    public partial class SourcePreTuneCalDlg : BaseHardwareCalDialogControl
    {
        #region Constructors & Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SourcePreTuneCalDlg()
        {
            InitializeComponent();
        }

        #endregion Constructors

        protected override void resetLocalVariables()
        {
            base.resetLocalVariables();
            allowAbort( true );

            if ( SystemControl.Configuration.OptionsAvailable.SecondSource_031 )
            {
                Source2PreTuneCalStatusLabel.Visible = true;
            }
            else
            {
                Source2PreTuneCalStatusLabel.Visible = false;
            }
        }


        protected override void SubscribeEvents( bool subscribe )
        {
            base.SubscribeEvents( subscribe );

            if ( subscribe )
            {
                HardwareCal.SourceCal.SourcePreTuneCalStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.SourcePreTuneCalState>>( SourceCal_SourcePreTuneCalStateChangeEvent );
                HardwareCal.SourceCal.SourcePreTuneCalStatusEvent += new EventHandler<TwoParamEventArgs<MTEnum.SourcePreTuneCalState,MTEnum.CalStatus>>( SourceCal_SourcePreTuneCalStatusEvent );

                // try to start the cal
                updateThisForm();
                startCal();

                formCloseTimer.Tick += new EventHandler( formCloseTimer_Tick );
            }
            else
            {
                HardwareCal.SourceCal.SourcePreTuneCalStateChangeEvent -= new EventHandler<OneParamEventArg<MTEnum.SourcePreTuneCalState>>( SourceCal_SourcePreTuneCalStateChangeEvent );
                HardwareCal.SourceCal.SourcePreTuneCalStatusEvent -= new EventHandler<TwoParamEventArgs<MTEnum.SourcePreTuneCalState, MTEnum.CalStatus>>( SourceCal_SourcePreTuneCalStatusEvent );

                formCloseTimer.Tick -= new EventHandler( formCloseTimer_Tick );
            }
        }

        void SourceCal_SourcePreTuneCalStatusEvent( object sender, TwoParamEventArgs<MTEnum.SourcePreTuneCalState,MTEnum.CalStatus> e )
        {
            string calStatusString = "unknown status";

            if (e.Arg2 == MTEnum.CalStatus.passed  )
            {
                calStatusString = "passed";
            }
            else if (e.Arg2 == MTEnum.CalStatus.failed )
            {
                calStatusString = "failed";
            }

            if (e.Arg1 == MTEnum.SourcePreTuneCalState.source1 )
            {
                UpdateSource1CalStatus( calStatusString );
            }
            else if (e.Arg1 == MTEnum.SourcePreTuneCalState.source2 )
            {
                UpdateSource2CalStatus( calStatusString );
            }
        }

        void SourceCal_SourcePreTuneCalStateChangeEvent( object sender, OneParamEventArg<MTEnum.SourcePreTuneCalState> e )
        {
            if ( e.Arg1 == MTEnum.SourcePreTuneCalState.source1 )
            {
                UpdateSource1CalStatus( "in progress" );
                UpdateSource2CalStatus( "next" );
            }
            else if ( e.Arg1 == MTEnum.SourcePreTuneCalState.source2 )
            {
                UpdateSource2CalStatus( "in progress" );
            }
        }

        #region Private Methods

        private delegate void UpdateCalStatusDelegate( string calStatusString );
        private void UpdateSource1CalStatus( string calStatusString )
        {
            if ( this.InvokeRequired )
            {
                this.Invoke( new UpdateCalStatusDelegate( UpdateSource1CalStatus ), new object[] { calStatusString } );
            }
            else
           {
               Source1PreTuneCalStatusLabel.Text = "Source1 cal " + calStatusString;
            }
        }

        private void UpdateSource2CalStatus( string calStatusString )
        {
            if ( this.InvokeRequired )
            {
                this.Invoke( new UpdateCalStatusDelegate( UpdateSource2CalStatus ), new object[] { calStatusString } );
            }
            else
            {
                Source2PreTuneCalStatusLabel.Text = "Source2 cal " + calStatusString;
            }
        }

        // a timer is needed for cal with many checks
        private void formCloseTimer_Tick( object sender, EventArgs e )
        {
            formCloseTimer.Stop();
            this.Close();       // only needed when pass to close; failed dialog will stay to let user examine results.
        }

        /* Each dialog component alters itself at design time, based on the
         * type of cal. Though this may have advantages, it does make it impossible
         * to fully test each component in the debugger...
        */
        private void updateThisForm()
        {
            if ( HardwareCalType == MTEnum.HardwareCalEnum.SourcePreTuneCal )
            {
                descripLabel.Text = "This calibration adjusts the pre-tune DAC values.";
                this.Text = "Src Pretune Cal";
            }
        }

        protected override void UpdateCalStatusLabel()
        {
            base.UpdateCalStatusLabel();

            // If the cal passes we want the dialog to close itself
            if ( CalStatus == MTEnum.CalStatus.passed )
            {
                formCloseTimer.Start();
            }
        }

        #endregion Private Methods
    }
}
#endif
