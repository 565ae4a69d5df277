/*
 * Declares the factory phase calibration contract. It has commands to run, abort, save, recall and
 * finish a calibration, status events for the measuring, done, idle and percent-complete states,
 * and a flag reporting whether calibration setup is active.
 */
using System;
using Array1 = System.Array;
using CenterSpace.NMath.Core;


namespace AC_MiddleTierPublic
{
	public interface IFactoryPhaseCal
	{
        event EventHandler<CalStatusEventArgs> MeasuringCalStatusEvent;
        event EventHandler<CalStatusEventArgs> CalDoneStatusEvent;
        event EventHandler<CalStatusEventArgs> IdleCalStatusEvent;
        event EventHandler<PercentCompleteCalStatusEventArgs> PercentCompleteCalStatusEvent;
        event EventHandler<CalStatusEventArgs> CalStatusEvent;

        void PerformCal();
        void AbortCal();
        void SaveCal();
        void RecallCal();
        void EndOfSweep();
        void SendCalDataToDsp();
        void DoneCal();

        bool InCalSetup { get;}
	}
}
