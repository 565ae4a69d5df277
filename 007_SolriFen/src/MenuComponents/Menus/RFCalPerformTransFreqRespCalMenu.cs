/*
 * Runs the transmission frequency response calibration menu: designer-built items (Direction,
 * Thru, Isolation, Done, Abort Cal) are refreshed from MTCalibrator, and clicks are forwarded to
 * it. updateMenuSelection sets the direction text from CalType, enables Done from
 * CompleteNeededMeasurement, and reloads the Thru and Isolation check marks from the
 * completed-measurements table. HandleSubClick dispatches on the item's Name, starts measurements
 * on RefPlane1_2, and sets SendCommit in a finally block. The three completion overrides tick Thru
 * or Isolation as each measurement reports its done state.
 */
using System;

namespace SolriFen.MenuComponents.Menus
{

    /// <summary>
    /// Class for RF Calibration Transmission Frequency Response Cal Menu.(TR only)
    /// </summary>
    public partial class RFCalPerformTransFreqRespCalMenu : BaseRFCalPerform
    {
        public RFCalPerformTransFreqRespCalMenu()
        {
            InitializeComponent();
            MenuType = GUIEnum.CalPerformMenuType.TFR;
            // Replaces the designer's single-line labels with two-line text so long captions wrap
            // inside the item.
            this.modifyCalSetupSub.ParamLabel = "Modify" + Environment.NewLine + "Cal Setup";
            this.isolationFunc.ParamLabel = "Isolation" + Environment.NewLine + "(Optional)";
        }

        /// <summary>
        /// Display the correct Directions
        /// </summary>
        private void AssignDirections()
        {
            //Show which direction Cal is in
            switch (CalType)
            {

                // CalType values other than these three TFR cases leave Selection unchanged, so
                // the designer default "Both" or the last assigned value stays shown.
                case AC_MiddleTierPublic.MTEnum.CalType.TFR_Fwd:
                    //TFR
                    directionsLO.Selection = "Foward";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TFR_Rev:
                    //TFR
                    directionsLO.Selection = "Reverse";
                    break;
                case AC_MiddleTierPublic.MTEnum.CalType.TFR_Both:
                    //TFR
                    directionsLO.Selection = "Both";
                    break;

            }
        }

        protected override void updateMenuSelection()
        {
            // Refresh order is direction text, then Done enablement, then the check marks.
            AssignDirections();
            SetDoneFunc(MTCalibrator.CompleteNeededMeasurement);
            SetMeasureComplete();

        }

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string name = item.Name;
            try
            {
                switch (name)
                {
                    // Cases match the designer Name strings, so renaming an item in the designer
                    // silently drops its case; items such as modifyCalSetupSub and directionsLO
                    // fall through with no action here.
                    case "thruFunc":
                        // The tick is cleared before measuring; it comes back only through a
                        // completion callback or SetMeasureComplete.
                        thruFunc.ShowChecked = false;
                        MTCalibrator.MeasureTransmission( AC_MiddleTierPublic.MTEnum.TransmissionPort.RefPlane1_2 );
                        break;
                    case "isolationFunc":
                        isolationFunc.ShowChecked = false;
                        MTCalibrator.MeasureIsolation( AC_MiddleTierPublic.MTEnum.TransmissionPort.RefPlane1_2 );
                        break;
                    case "doneFunc":
                        SetCalComplete();
                        break;
                    case "cancelFunc":
                        AbortCal();
                        break;
                }
            }
            catch (Exception e)
            {
                // Failures are only written to the console; the menu shows no error to the user.
                Console.WriteLine(e.Message);
            }
            finally
            {
                // Runs whether or not a case matched or a call threw.
                SendCommit = true;
            }
        }

        protected override void SetDoneFunc(bool done)
        {
            // doneFunc starts disabled in the designer; this override is the only place in the
            // file that enables it.
            doneFunc.Enabled = done;
        }

        #region CompleteSet MenuStateEvent Set
        protected override void SetSOLXComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            // Only Through and Isolation change a check mark; other measurement types are ignored.
            if( type == AC_MiddleTierPublic.MTEnum.CalMeasurementType.Through)
                thruFunc.ShowChecked = done;
            if( type == AC_MiddleTierPublic.MTEnum.CalMeasurementType.Isolation )
                isolationFunc.ShowChecked = done;
        }

        protected override void SetSSLTComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if( type == AC_MiddleTierPublic.MTEnum.CalMeasurementType.Through)
                thruFunc.ShowChecked = done;
            if( type == AC_MiddleTierPublic.MTEnum.CalMeasurementType.Isolation )
                isolationFunc.ShowChecked = done;
        }

        protected override void SetSSSTComplete(AC_MiddleTierPublic.MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            if( type == AC_MiddleTierPublic.MTEnum.CalMeasurementType.Through )
                thruFunc.ShowChecked = done;
            if( type == AC_MiddleTierPublic.MTEnum.CalMeasurementType.Isolation )
                isolationFunc.ShowChecked = done;
        }

        #endregion
        protected override void SetMeasureComplete()
        {
            AC_MiddleTierPublic.MTEnum.CalPort port = (AC_MiddleTierPublic.MTEnum.CalPort)PortX;

            var calMeasurments = MTCalibrator.MeasurementsCompletedTable;

            // Both ticks are read from the Port1_2 entry of the table, indexed first by
            // measurement type and then by port.
            thruFunc.ShowChecked = calMeasurments[(AC_MiddleTierPublic.MTEnum.CalMeasurementType.Through)].Measurement[(AC_MiddleTierPublic.MTEnum.CalPort.Port1_2)].IsDone;
            isolationFunc.ShowChecked =
                calMeasurments[(AC_MiddleTierPublic.MTEnum.CalMeasurementType.Isolation)].Measurement[(AC_MiddleTierPublic.MTEnum.CalPort.Port1_2)].IsDone;
        }
    }
}
