/*
 * Wraps a Stopwatch so elapsed time can be read in milliseconds, microseconds or seconds. Elapsed
 * time is written to Trace only while the shared doTiming flag is true. Instance offers one shared
 * object.
 */
using System.Diagnostics;

namespace AC_MiddleTierPublic.Utilities
{
    public class StopWatched
    {
        private System.Diagnostics.Stopwatch timer;

        /// <summary>
        /// Static, so calling SetDoTiming on any instance switches trace output on or off for every
        /// StopWatched.
        /// </summary>
        internal static bool doTiming = false;

        public StopWatched()
        {
            if (timer == null)
            {
                timer = new System.Diagnostics.Stopwatch();
            }
        }

        public void SetDoTiming(bool val)
        {
            doTiming = val;
        }

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        public void Reset()
        {
            timer.Reset();
        }

        public void ResetAndStart()
        {
            timer.Reset();
            timer.Start();
        }

        public long ElapsedMilliSeconds()
        {
            return timer.ElapsedMilliseconds;
        }

        public double TotalTimeInSeconds()
        {
            return TotalTime() / 1000000d;
        }

        /// <summary>
        /// Returns microseconds. It computes whole nanoseconds per tick by integer division,
        /// multiplies by the elapsed ticks and divides by 1000. At a frequency of 10,000,000 Hz
        /// that is 100 ns per tick, so 5,000 ticks give 500.
        /// </summary>
        public double TotalTime()
        {
            long Frequency = Stopwatch.Frequency;
            long NanoSecs = (1000000000L / Frequency);

            return (timer.ElapsedTicks * NanoSecs) / 1000d;
        }

        public void OutputTime()
        {
            if (doTiming)
            {
                Trace.WriteLine("Current elapsed time is : " + TotalTime().ToString());
            }
        }

        public void OutputTime(string statement)
        {
            if (doTiming)
            {
                Trace.WriteLine(statement + " Elapsed time is: " + TotalTime().ToString());
            }
        }

        // Instance variable.
        public static readonly StopWatched Instance = new StopWatched();


    }
}
