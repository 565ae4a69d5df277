/*
 * Drives the sliding-load step of a one-port calibration: six position items each start a
 * sliding-load measurement on the current port (PortX), and the check mark on each item shows
 * whether that position's measurement is done. Clicks come in through HandleSubClick, which calls
 * the calibrator and then sets SendCommit. Completion arrives two ways: the Set...Complete
 * overrides tick single items as individual SOL, SSL-T or SSL-S results are reported, while
 * SetMeasureComplete rereads all six from the calibrator's completed-measurements table. The port
 * and connector labels are rebuilt from PortX, CalMethod and LineType by the label overrides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using GUIEnum = SolriFen.GUIEnum;

namespace SolriFen.MenuComponents.Menus
{
    public partial class RFCalPerformSlidingLoadOnePortMenu : BaseRFCalPerform
    {
        public RFCalPerformSlidingLoadOnePortMenu()
        {
            // The Name values set by InitializeComponent are the strings HandleSubClick switches
            // on, so renaming an item in the designer breaks its case.
            InitializeComponent();
        }

        /// <summary>
        /// Dispatches on the clicked item's Name; a name matching no case falls to default and only
        /// reaches the finally block.
        /// </summary>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            string clickedItemName = item.Name;

            try
            {
                switch (clickedItemName)
                {
                    case "portXPosition1Func":
                        // The check is cleared before measuring, so the item stays unchecked until
                        // a Set...Complete method or SetMeasureComplete reports the position done.
                        portXPosition1Func.ShowChecked = false;

                        MTCalibrator.MeasureSlidingLoad1(this.PortX);
                        break;

                    case "portXPosition2Func":
                        portXPosition2Func.ShowChecked = false;

                        MTCalibrator.MeasureSlidingLoad2(this.PortX);
                        break;

                    case "portXPosition3Func":
                        portXPosition3Func.ShowChecked = false;

                        MTCalibrator.MeasureSlidingLoad3(this.PortX);
                        break;

                    case "portXPosition4Func":
                        portXPosition4Func.ShowChecked = false;

                        MTCalibrator.MeasureSlidingLoad4(this.PortX);
                        break;

                    case "portXPosition5Func":
                        portXPosition5Func.ShowChecked = false;

                        MTCalibrator.MeasureSlidingLoad5(this.PortX);
                        break;

                    case "portXPosition6Func":
                        portXPosition6Func.ShowChecked = false;

                        MTCalibrator.MeasureSlidingLoad6(this.PortX);
                        break;

                    case "cancelFunc":
                        this.AbortCal();
                        break;

                    case "doneFunc":
                        this.SetCalComplete();
                        break;

                    default:
                        break;
                }
            }
            catch (Exception exc)
            {
                // A failed measurement or action is only written to the console and swallowed; the
                // cleared check mark is not restored.
                Console.WriteLine(exc.Message);
            }
            finally
            {
                // Runs for every click, including unmatched names and failed calls, so a commit is
                // always requested after HandleSubClick.
                this.SendCommit = true;
            }
        }

        protected override void updatePortLabel()
        {
            this.updatePortXLabel();
        }

        protected override void AssignConnectorType()
        {
            // The connector text depends on port, calibration method and line type together, so it
            // must be reassigned when any of them changes.
            this.connectorTypeLO.Selection = GetConnectorString(PortX, CalMethod, LineType);
        }

        protected override void updatePortXLabel()
        {
            // Maps the port enum to its 1-based label, e.g. PORT_C gives "3"; any other value
            // leaves the previous text, initially "1" from the designer.
            switch (this.PortX)
            {
                case MTEnum.PortNumberEnum.PORT_A:
                    this.selectedPortLO.Selection = "1";
                    break;

                case MTEnum.PortNumberEnum.PORT_B:
                    this.selectedPortLO.Selection = "2";
                    break;

                case MTEnum.PortNumberEnum.PORT_C:
                    this.selectedPortLO.Selection = "3";
                    break;

                case MTEnum.PortNumberEnum.PORT_D:
                    this.selectedPortLO.Selection = "4";
                    break;
            }
        }

        /// <summary>
        /// SOL1X through SOL6X tick positions 1 through 6 by number; any other measurement type
        /// changes nothing.
        /// </summary>
        protected override void SetSOLXComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.SOL1X:
                    portXPosition1Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SOL2X:

                    portXPosition2Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SOL3X:

                    portXPosition3Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SOL4X:

                    portXPosition4Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SOL5X:

                    portXPosition5Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SOL6X:

                    portXPosition6Func.ShowChecked = done;

                    break;

            }
        }

        /// <summary>
        /// Same position mapping as SetSOLXComplete, keyed on the SSL...T types, e.g. SSL4T sets
        /// position 4.
        /// </summary>
        protected override void SetSSLTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.SSL1T:
                    portXPosition1Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL2T:

                    portXPosition2Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL3T:

                    portXPosition3Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL4T:

                    portXPosition4Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL5T:

                    portXPosition5Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL6T:

                    portXPosition6Func.ShowChecked = done;

                    break;


            }
        }

        /// <summary>
        /// Same position mapping again for the SSL...S types, e.g. SSL6S sets position 6.
        /// </summary>
        protected override void SetSSSTComplete(MTEnum.CalMeasurementType type, bool done, GUIEnum.GUIPort port)
        {
            switch (type)
            {
                case MTEnum.CalMeasurementType.SSL1S:
                    portXPosition1Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL2S:

                    portXPosition2Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL3S:

                    portXPosition3Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL4S:

                    portXPosition4Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL5S:

                    portXPosition5Func.ShowChecked = done;

                    break;

                case MTEnum.CalMeasurementType.SSL6S:

                    portXPosition6Func.ShowChecked = done;
                    break;

            }
        }

        protected override void SetMeasureComplete()
        {
            // The cast keeps PortX's underlying numeric value, so it relies on PortNumberEnum and
            // CalPort values lining up port for port.
            MTEnum.CalPort port = (MTEnum.CalPort)this.PortX;
            IDictionary<MTEnum.CalMeasurementType, AC_MiddleTierPublic.PostProcessing.Calibration.ICalMeasurementCollection> measTable = this.MTCalibrator.MeasurementsCompletedTable;

            // SOLT
            portXPosition1Func.ShowChecked = measTable[MTEnum.CalMeasurementType.SOL1X].Measurement[port].IsDone;
            // Only the SOL1X to SOL6X entries are read, so a refresh shows SOL results even where
            // SSL callbacks had ticked items; a type or port missing from the table makes the
            // indexer throw, and nothing here catches it.
            portXPosition2Func.ShowChecked = measTable[MTEnum.CalMeasurementType.SOL2X].Measurement[port].IsDone;
            portXPosition3Func.ShowChecked = measTable[MTEnum.CalMeasurementType.SOL3X].Measurement[port].IsDone;
            portXPosition4Func.ShowChecked = measTable[MTEnum.CalMeasurementType.SOL4X].Measurement[port].IsDone;
            portXPosition5Func.ShowChecked = measTable[MTEnum.CalMeasurementType.SOL5X].Measurement[port].IsDone;
            portXPosition6Func.ShowChecked = measTable[MTEnum.CalMeasurementType.SOL6X].Measurement[port].IsDone;
        }
    }
}
