/*
 * Refreshes the text of plot elements on a dialog graph and redraws them, moving each update onto
 * the dialog's own thread. Each text helper formats a double using a unit scale and unit name
 * looked up by quantity, stores the result as the element's display text, and then invalidates
 * that element's area so it repaints. The length and line-loss helpers use a fixed quantity, while
 * the others read the quantity from the element's client context. The measurement status handler
 * forwards its event parameter to its overload in the same way.
 */
using System.Windows.Forms;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
    {
    public partial class NetworkExtractionPhaseLocalizedDlg : BaseDialogControl
        {
        /// <summary>
        /// BeginInvoke returns at once and the formatting runs later on the thread that owns the
        /// dialog, so callers may be on any thread; the dialog's window handle must already exist
        /// or BeginInvoke throws.
        /// </summary>
        private void UpdateEstimatedDelayLengthText(PlotElement pe, double value)
            {
            this.BeginInvoke
                    (
                    new MethodInvoker
                            (
                            delegate
                                {
                                string lineLoss;
                                // The Length enum value indexes both the scale array and the
                                // unit-name array, so both arrays must have an entry at that
                                // position.
                                lineLoss = ReportUtils.GetFormattedTextFromDouble(value, m_siUnitSI[(int)MTEnum.Quantity.Length], m_siUnitName[(int)MTEnum.Quantity.Length], true);
                                pe.ElementThisAppearance.TextValue = lineLoss;
                                // Without this invalidation, the new text would not be drawn until
                                // something else repaints that region.
                                DialogUIView.UIGraph.Invalidate(pe.ElementLongSpace);
                                }
                            )
                    );
            }

        private void UpdateNumericUpDownText(PlotElement pe, double value)
            {
            this.BeginInvoke
                    (
                    new MethodInvoker
                            (
                            delegate
                                {
                                // The element's client context must be a
                                // PhaseLocalizedCalibrationClientContext; otherwise the as cast
                                // gives null and reading Quantity throws inside the posted
                                // delegate.
                                pe.ElementThisAppearance.TextValue = ReportUtils.GetFormattedTextFromDouble(value, m_siUnitSI[(int)(pe.ClientContext as PhaseLocalizedCalibrationClientContext).Quantity], m_siUnitName[(int)(pe.ClientContext as PhaseLocalizedCalibrationClientContext).Quantity], true);
                                DialogUIView.UIGraph.Invalidate(pe.ElementLongSpace);
                                }
                            )
                    );
            }

        private void UpdateOffsetLengthText(PlotElement pe, double value)
            {
            this.BeginInvoke
                    (
                    new MethodInvoker
                            (
                            delegate
                                {
                                string offsetDelay;
                                // This uses the same Length quantity as the estimated delay text,
                                // so both labels show the same unit.
                                offsetDelay = ReportUtils.GetFormattedTextFromDouble(value, m_siUnitSI[(int)MTEnum.Quantity.Length], m_siUnitName[(int)MTEnum.Quantity.Length], true);
                                pe.ElementThisAppearance.TextValue = offsetDelay;
                                DialogUIView.UIGraph.Invalidate(pe.ElementLongSpace);
                                }
                            )
                    );
            }

        private void UpdateLineLossText(PlotElement pe, double value)
            {
            this.BeginInvoke
                    (
                    new MethodInvoker
                            (
                            delegate
                                {
                                string lineLoss;
                                // The LineLoss quantity selects the scale and unit name here
                                // instead of Length.
                                lineLoss = ReportUtils.GetFormattedTextFromDouble(value, m_siUnitSI[(int)MTEnum.Quantity.LineLoss], m_siUnitName[(int)MTEnum.Quantity.LineLoss], true);
                                pe.ElementThisAppearance.TextValue = lineLoss;
                                DialogUIView.UIGraph.Invalidate(pe.ElementLongSpace);
                                }
                            )
                    );
            }

        private void UpdateRefFreqText(PlotElement pe, double value)
            {
            this.BeginInvoke
                    (
                    new MethodInvoker
                            (
                            delegate
                                {
                                // The "@ " prefix makes the label read as a reference point,
                                // followed by the value formatted for the quantity in the
                                // element's context.
                                pe.ElementThisAppearance.TextValue = "@ " + ReportUtils.GetFormattedTextFromDouble(value, m_siUnitSI[(int)(pe.ClientContext as PhaseLocalizedCalibrationClientContext).Quantity], m_siUnitName[(int)(pe.ClientContext as PhaseLocalizedCalibrationClientContext).Quantity], true);
                                DialogUIView.UIGraph.Invalidate(pe.ElementLongSpace);
                                }
                            )
                    );
            }

        #region Event Handling Code

        /// <summary>
        /// Handles the measurement status event.
        /// </summary>
        /// <param name="e">The event argument.</param>        
        private void HandleMeasurementStatusEvent(ThreeParamEventArgs<PhaseLocalizedStandard> e)
            {
            // The posted delegate unwraps e.ParamValue and calls the overload of this handler on
            // the dialog's thread, so that overload can touch controls even when the event is
            // raised elsewhere.
            this.BeginInvoke(new MethodInvoker(delegate
                {
                HandleMeasurementStatusEvent(e.ParamValue);
                }
                                       )
                                 );
            }

        #endregion
        }
    }
