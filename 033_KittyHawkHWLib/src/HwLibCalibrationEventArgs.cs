/*
 * Event data for CalibrationComplete, carrying only whether the calibration run succeeded.
 */
using System;

namespace KittyHawkHWLib
{
    public class HwLibCalibrationEventArgs : EventArgs
    {
        public bool CalibrationSucceeded;

        public HwLibCalibrationEventArgs(bool CalCompletionStatus)
        {
            CalibrationSucceeded = CalCompletionStatus;
        }
    }
}
