using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using RalleRa;

namespace AC_Ham
{
    /// <summary>
    /// The simulated instrument the factories use when HamConfig says useSimulatedData: a DIF
    /// with no board, whose receiver data per port is read from text files (A1F.TXT, B1F.TXT,
    /// B2F.TXT for the forward sweep, A2R.TXT, B1R.TXT, B2R.TXT for the reverse one). Each file
    /// holds one complex value a line, "real imaginary". A started sweep of a channel comes back
    /// as the board sends it: for each port with data one trace message (PCMSG_HEADER, TRACE_HEAD,
    /// one TRACE_PER_POINT a point), cut into DSP packets and fed through the trace packet path.
    /// </summary>
    public class DifTestClass : DifClass
    {
        /// <summary>The words a DSP packet carries after its header (PCMSG's segment).</summary>
        public const int MaxSegmentWords = 65424;

        private class PortData
        {
            public DspConst.CMPLX[] a;
            public DspConst.CMPLX[] b1;
            public DspConst.CMPLX[] b2;
        }

        private Dictionary<DspConst.PORT_NUM_TYPE, PortData> ports = new Dictionary<DspConst.PORT_NUM_TYPE, PortData>();
        private bool running;
        private bool cleanedUp;

        public DifTestClass(SystemMode systemMode)
            : base(systemMode)
        {
        }

        /// <summary>
        /// Once cleaned up (the factory's cleanup at exit) it sends no more sweeps; the simulated
        /// channels' sweep timers take the same lock on it.
        /// </summary>
        protected override void Dispose(bool e)
        {
            lock (this)
            {
                cleanedUp = true;
                base.Dispose(e);
            }
        }

        public bool IsRunning
        {
            get { return running; }
        }

        /// <summary>
        /// Loads one port's receiver data. An empty input file name leaves the port unmeasured.
        /// </summary>
        public void ImportTraceData(string inputTextFileName, string aFileName, string b1FileName, string b2FileName, DspConst.PORT_NUM_TYPE port)
        {
            if (string.IsNullOrEmpty(inputTextFileName))
            {
                ports.Remove(port);
                return;
            }
            PortData data = new PortData();
            data.a = ReadComplexFile(aFileName);
            data.b1 = ReadComplexFile(b1FileName);
            data.b2 = ReadComplexFile(b2FileName);
            ports[port] = data;
        }

        private static DspConst.CMPLX[] ReadComplexFile(string fileName)
        {
            List<DspConst.CMPLX> values = new List<DspConst.CMPLX>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] parts = line.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    continue;
                }
                DspConst.CMPLX value = new DspConst.CMPLX();
                value.real = float.Parse(parts[0], CultureInfo.InvariantCulture);
                value.imag = float.Parse(parts[1], CultureInfo.InvariantCulture);
                values.Add(value);
            }
            if (values.Count == 0)
            {
                throw new InvalidDataException("No trace data in " + fileName);
            }
            return values.ToArray();
        }

        /// <summary>
        /// Forward data handed in directly: A1, B1 and B2 as real/imaginary pairs, for port 1.
        /// </summary>
        public override void InputFowardData(float[] A1, float[] B1, float[] B2, int numPoints)
        {
            ports[DspConst.PORT_NUM_TYPE.PORT_1] = FromPairs(A1, B1, B2, numPoints);
        }

        /// <summary>
        /// Reverse data handed in directly: A2, B1 and B2 as real/imaginary pairs, for port 2.
        /// </summary>
        public override void InputReverseData(float[] A2, float[] B1, float[] B2, int numPoints)
        {
            ports[DspConst.PORT_NUM_TYPE.PORT_2] = FromPairs(A2, B1, B2, numPoints);
        }

        private static PortData FromPairs(float[] a, float[] b1, float[] b2, int numPoints)
        {
            PortData data = new PortData();
            data.a = new DspConst.CMPLX[numPoints];
            data.b1 = new DspConst.CMPLX[numPoints];
            data.b2 = new DspConst.CMPLX[numPoints];
            for (int i = 0; i < numPoints; i++)
            {
                data.a[i].real = a[2 * i]; data.a[i].imag = a[2 * i + 1];
                data.b1[i].real = b1[2 * i]; data.b1[i].imag = b1[2 * i + 1];
                data.b2[i].real = b2[2 * i]; data.b2[i].imag = b2[2 * i + 1];
            }
            return data;
        }

        public override void Start()
        {
            running = true;
        }

        public override void Stop()
        {
            running = false;
        }

        /// <summary>
        /// There is no device to register in simulation.
        /// </summary>
        public override bool SetDeviceIdx(uint idx, bool FakeMeasData)
        {
            return true;
        }

        /// <summary>
        /// Sends one sweep of points startIndex..stopIndex (inclusive) of a channel, one trace
        /// message per port with data, in port order. The stored data is spread over the sweep's
        /// points (stopIndex + 1 of them).
        /// </summary>
        public void SimulateSweep(DspConst.CHANNEL_TYPE channel, uint startIndex, uint stopIndex, uint sweepCount)
        {
            if (stopIndex < startIndex)
            {
                throw new ArgumentOutOfRangeException("stopIndex", "The sweep's stop index is below its start index.");
            }
            if (cleanedUp)
            {
                return;
            }
            List<DspConst.PORT_NUM_TYPE> measured = new List<DspConst.PORT_NUM_TYPE>(ports.Keys);
            measured.Sort();
            foreach (DspConst.PORT_NUM_TYPE port in measured)
            {
                SendPackets(channel, BuildTraceMessage(channel, port, ports[port], startIndex, stopIndex, sweepCount));
            }
        }

        private static byte[] BuildTraceMessage(DspConst.CHANNEL_TYPE channel, DspConst.PORT_NUM_TYPE port, PortData data, uint startIndex, uint stopIndex, uint sweepCount)
        {
            int headerSize = Marshal.SizeOf(typeof(DspConst.PCMSG_HEADER));
            int traceHeadSize = Marshal.SizeOf(typeof(DspConst.TRACE_HEAD));
            int pointSize = Marshal.SizeOf(typeof(DspConst.TRACE_PER_POINT));
            int numPoints = (int)(stopIndex - startIndex + 1);
            byte[] message = new byte[headerSize + traceHeadSize + numPoints * pointSize];

            DspConst.PCMSG_HEADER header = new DspConst.PCMSG_HEADER();
            header.m_channel_Num = (uint)channel;
            header.m_Segment_Words = (uint)((message.Length - headerSize) / 4);
            Put(header, message, 0);

            DspConst.TRACE_HEAD traceHead = new DspConst.TRACE_HEAD();
            traceHead.Refchannel = port;
            traceHead.TraceStartIndex = startIndex;
            traceHead.TraceStopIndex = stopIndex;
            traceHead.SweepCount = sweepCount;
            traceHead.Synchronize_Display = 1;
            Put(traceHead, message, headerSize);

            long sweepPoints = (long)stopIndex + 1;
            for (int i = 0; i < numPoints; i++)
            {
                int j = (int)((startIndex + i) * (long)data.a.Length / sweepPoints);
                DspConst.TRACE_PER_POINT point = new DspConst.TRACE_PER_POINT();
                DspConst.CMPLX a = data.a[Math.Min(j, data.a.Length - 1)];
                switch (port)
                {
                    case DspConst.PORT_NUM_TYPE.PORT_1: point.a1 = a; break;
                    case DspConst.PORT_NUM_TYPE.PORT_2: point.a2 = a; break;
                    case DspConst.PORT_NUM_TYPE.PORT_3: point.a3 = a; break;
                    default: point.a4 = a; break;
                }
                point.b1 = data.b1[(int)((startIndex + i) * (long)data.b1.Length / sweepPoints)];
                point.b2 = data.b2[(int)((startIndex + i) * (long)data.b2.Length / sweepPoints)];
                point.measurementDirection = (ushort)(port == DspConst.PORT_NUM_TYPE.PORT_1 ? DspConst.MEASUREMENT_DIRECTION.FORWARD : DspConst.MEASUREMENT_DIRECTION.REVERSE);
                Put(point, message, headerSize + traceHeadSize + i * pointSize);
            }
            return message;
        }

        private static void Put(object structure, byte[] buffer, int offset)
        {
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(structure, handle.AddrOfPinnedObject() + offset, false);
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// Cuts a message into DSP packets (a PCMSG_HEADER with the segment's word count and the
        /// words still to come, then the segment) and receives them as the board's trace data.
        /// </summary>
        private unsafe void SendPackets(DspConst.CHANNEL_TYPE channel, byte[] message)
        {
            int headerSize = Marshal.SizeOf(typeof(DspConst.PCMSG_HEADER));
            int totalWords = message.Length / 4;
            int sentWords = 0;
            uint segment = 0;
            do
            {
                int words = Math.Min(MaxSegmentWords, totalWords - sentWords);
                byte[] packet = new byte[headerSize + words * 4];
                DspConst.PCMSG_HEADER header = new DspConst.PCMSG_HEADER();
                header.m_channel_Num = (uint)channel;
                header.m_Segment_Words = (uint)words;
                header.m_Start_Segment = segment++;
                header.m_Remain_Segment_Words = (uint)(totalWords - sentWords - words);
                Put(header, packet, 0);
                Buffer.BlockCopy(message, sentWords * 4, packet, headerSize, words * 4);
                fixed (byte* p = packet)
                {
                    NotifyRawTraceData(p);
                }
                sentWords += words;
            }
            while (sentWords < totalWords);
        }
    }
}
