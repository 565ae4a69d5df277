/*
 * Enumerates context help modes: user interface or calibration-and-measurement.
 */
namespace SolriFen.HelpSystem
{
    public enum ContextSensitiveMode
    {
        UserInterface = 0,
        CalibrationAndMeasurement = 1
    }
}
