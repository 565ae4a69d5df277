/*
 * Holds the polar chart mode and the start and stop angles, and each property has its own plain
 * EventHandler change event.
 */
using System;

namespace AC_MiddleTierPublic
{
    public interface IPolarSetup
    {
        event EventHandler ChartTypeChangeEvent;
        event EventHandler StartAngleChangeEvent;
        event EventHandler StopAngleChangeEvent;

        
        MTEnum.PolarChartMode ChartType { get; set; }
        double StartAngle { get; set; }
        double StopAngle { get; set; }
    }
}
