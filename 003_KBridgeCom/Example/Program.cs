using System;
using AC_BridgeLayer;

namespace KBridgeCom
{
    /// <summary>
    /// The bridge example: the native driver's part, one KBridgeCom entry point a step, on the
    /// simulated instrument (HamConfig.xml with useSimulatedData true, see the README). It opens a
    /// session, sets a sweep and the second trace's response (S21), reads the frequency list back,
    /// triggers the sweep, waits for it, reads the S11 data back and closes the session.
    /// </summary>
    internal static unsafe class Program
    {
        private static int Check(string call, int status)
        {
            Console.WriteLine("{0,-30} status {1}", call, status);
            if (status != 0)
                throw new InvalidOperationException(call + " answered status " + status);
            return status;
        }

        private static int Main()
        {
            const uint points = 101;
            uint session = 0;
            try
            {
                Check("Initialize", Module1.Initialize(0, 1, 0, &session));
                Console.WriteLine("session id {0}", session);
                Check("SetStartFrequency 1 GHz", Module1.SetStartFrequency(session, 1e9));
                Check("SetStopFrequency 3 GHz", Module1.SetStopFrequency(session, 3e9));
                Check("SetNumberOfFrequencyPoints", Module1.SetNumberOfFrequencyPoints(session, points));
                Check("SetIFBW 10 kHz", Module1.SetIFBW(session, (uint)NativeDriverWrapper.enumIFBandwidth.ae10kHz));
                Check("SetResponseXY S21", Module1.SetResponseXY(session, 1, 2, 1, 1));

                double[] freqs = new double[points];
                uint count = points;
                fixed (double* f = freqs)
                    Check("GetFrequencyValues", Module1.GetFrequencyValues(session, f, &count));
                Console.WriteLine("{0} frequencies, {1:G4} Hz .. {2:G4} Hz", count, freqs[0], freqs[count - 1]);

                Check("PrepareForSingleSweep", Module1.PrepareForSingleSweep(session));
                Check("RestartSweepAndInformComplete", Module1.RestartSweepAndInformComplete(session, 1));
                ushort complete = 0;
                Check("GetSweepCompleteFlag", Module1.GetSweepCompleteFlag(session, 10000, &complete));
                Console.WriteLine("sweep complete: {0}", complete);

                float[] data = new float[2 * (points + 1)];
                fixed (float* p = data)
                    Check("GetSparameterData", Module1.GetSparameterData(session, 0, (int)NIVNA_DataType.UNFORMATTED, p, (uint)data.Length));
                for (int i = 0; i < points; i += 25)
                    Console.WriteLine("S11 point {0,3}: {1,12:G6} {2,12:G6}j", i, data[2 * i], data[2 * i + 1]);
                return 0;
            }
            catch (InvalidOperationException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
            finally
            {
                Module1.ShutDownApp(session);
                Console.WriteLine("session closed");
            }
        }
    }
}
