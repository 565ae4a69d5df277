/*
 * Builds a simulated DSP from text trace files, runs a DspChannel sweep through it and checks the
 * raw trace messages the DIF raises. Each test calls SimulatedDsp, sets the channel's point count
 * (and any indices) before StartSweep, and subscribes to OnRawTraceData before the sweep starts. A
 * message is parsed by marshalling the header, the trace head and then the per-point records at
 * byte offsets built from their marshalled sizes. Expected values come from single columns of the
 * same data files, read by Column.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using AC_Ham;
using RalleRa;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The simulated DSP as the factories' simulation mode builds it (the trace files the build
    /// copies to Dependencies/DataFiles, forward data on ports 1 and 3, reverse on 2 and 4): a
    /// channel's sweep comes back through the DIF's trace packet path as one trace message a port.
    /// </summary>
    public class DspTests
    {
        /// <summary>
        /// Resolved against the test assembly's base directory, so the data files must be beside
        /// the test binaries at run time.
        /// </summary>
        private static readonly string DataFiles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dependencies", "DataFiles");
        /// <summary>
        /// Marshalled sizes rather than managed sizes, so the offsets match the layout Read
        /// unpacks: header first, then one trace head, then one record a point.
        /// </summary>
        private static readonly int HeaderSize = Marshal.SizeOf(typeof(DspConst.PCMSG_HEADER));
        private static readonly int TraceHeadSize = Marshal.SizeOf(typeof(DspConst.TRACE_HEAD));
        private static readonly int PointSize = Marshal.SizeOf(typeof(DspConst.TRACE_PER_POINT));

        private static DifTestClass SimulatedDsp()
        {
            Func<string, string> f = name => Path.Combine(DataFiles, name);
            DifTestClass dif = new DifTestClass(SystemMode.DIF_INTERACTIVE_SIM);
            // Ports 1 and 3 are loaded from the same forward files, and ports 2 and 4 from the
            // same reverse files.
            dif.ImportTraceData(f("A1F.TXT"), f("A1F.TXT"), f("B1F.TXT"), f("B2F.TXT"), DspConst.PORT_NUM_TYPE.PORT_1);
            dif.ImportTraceData(f("A2R.TXT"), f("A2R.TXT"), f("B1R.TXT"), f("B2R.TXT"), DspConst.PORT_NUM_TYPE.PORT_2);
            dif.ImportTraceData(f("A1F.TXT"), f("A1F.TXT"), f("B1F.TXT"), f("B2F.TXT"), DspConst.PORT_NUM_TYPE.PORT_3);
            dif.ImportTraceData(f("A2R.TXT"), f("A2R.TXT"), f("B1R.TXT"), f("B2R.TXT"), DspConst.PORT_NUM_TYPE.PORT_4);
            return dif;
        }

        private static List<TraceDataEventArgs> Sweep(DspChannel channel, DifTestClass dif)
        {
            List<TraceDataEventArgs> messages = new List<TraceDataEventArgs>();
            // The returned list is the one the handler fills, so it holds only messages raised
            // while StartSweep runs. Any message raised after Sweep returns is added to the list
            // later.
            dif.OnRawTraceData += (s, e) => messages.Add((TraceDataEventArgs)e);
            channel.StartSweep();
            return messages;
        }

        private static T Read<T>(byte[] data, int offset)
        {
            // Pinning keeps the array from moving while PtrToStructure reads at its address plus
            // offset. The finally frees the handle even if the read throws. The offset plus the
            // size of T must stay within data.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject() + offset, typeof(T)); }
            finally { handle.Free(); }
        }

        private static float[] Column(string file, int column)
        {
            List<float> values = new List<float>();
            foreach (string line in File.ReadAllLines(Path.Combine(DataFiles, file)))
            {
                // Removing empty entries lets any run of spaces or tabs separate columns. Lines
                // with fewer than two fields are skipped, so index i is the ith data line.
                // InvariantCulture makes a decimal point parse the same on every locale.
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2) values.Add(float.Parse(parts[column], CultureInfo.InvariantCulture));
            }
            return values.ToArray();
        }

        [Fact]
        public void SweepOf201Points_ComesBackAsOneTraceMessagePerPort_WithTheFilesData()
        {
            DifTestClass dif = SimulatedDsp();
            DspChannel channel = new DspChannel(DspConst.CHANNEL_TYPE.CHANNEL2, dif);
            channel.NumPoints = 201;

            List<TraceDataEventArgs> messages = Sweep(channel, dif);

            // One message for each of the four imported ports.
            Assert.Equal(4, messages.Count);
            float[] b1Real = Column("B1F.TXT", 0), a2Imag = Column("A2R.TXT", 1);
            for (int m = 0; m < 4; m++)
            {
                byte[] data = messages[m].byteData;
                Assert.Equal(DspConst.CHANNEL_TYPE.CHANNEL2, messages[m].channelIndex);
                // The length is exact, so no padding or extra records are allowed: for 201 points
                // it is HeaderSize + TraceHeadSize + 201 * PointSize.
                Assert.Equal(HeaderSize + TraceHeadSize + 201 * PointSize, data.Length);
                DspConst.TRACE_HEAD head = Read<DspConst.TRACE_HEAD>(data, HeaderSize);
                // Casting m means message m must carry enum value m, so the messages are expected
                // in port order.
                Assert.Equal((DspConst.PORT_NUM_TYPE)m, head.Refchannel);
                Assert.Equal(0u, head.TraceStartIndex);
                // The stop index is inclusive: 201 points run from 0 to 200.
                Assert.Equal(200u, head.TraceStopIndex);
                Assert.Equal(1u, head.SweepCount);
            }
            // point 150 of 201 is the files' line 150 * 101 / 201 = 75
            DspConst.TRACE_PER_POINT forward = Read<DspConst.TRACE_PER_POINT>(messages[0].byteData, HeaderSize + TraceHeadSize + 150 * PointSize);
            // Message 0 is port 1, which is loaded from the forward files, so point 150's b1 real
            // part must equal B1F's row 75.
            Assert.Equal(b1Real[75], forward.b1.real);
            Assert.Equal((ushort)DspConst.MEASUREMENT_DIRECTION.FORWARD, forward.measurementDirection);
            // Message 1 is port 2, which is loaded from the reverse files, so its a2 comes from
            // A2R.
            DspConst.TRACE_PER_POINT reverse = Read<DspConst.TRACE_PER_POINT>(messages[1].byteData, HeaderSize + TraceHeadSize + 150 * PointSize);
            Assert.Equal(a2Imag[75], reverse.a2.imag);
            Assert.Equal((ushort)DspConst.MEASUREMENT_DIRECTION.REVERSE, reverse.measurementDirection);
        }

        [Fact]
        public void SweepLongerThanOnePacket_IsJoinedWholeFromItsSegments()
        {
            DifTestClass dif = SimulatedDsp();
            DspChannel channel = new DspChannel(DspConst.CHANNEL_TYPE.CHANNEL1, dif);
            // more points than one packet's 65424 words carry: three segments a port
            int points = 2 * DifTestClass.MaxSegmentWords * 4 / PointSize + 10;
            channel.NumPoints = points;

            List<TraceDataEventArgs> messages = Sweep(channel, dif);

            Assert.Equal(4, messages.Count);
            byte[] data = messages[0].byteData;
            Assert.Equal(HeaderSize + TraceHeadSize + points * PointSize, data.Length);
            // A single trace head for the joined message must report the last point of the whole
            // sweep as its stop index.
            Assert.Equal((uint)(points - 1), Read<DspConst.TRACE_HEAD>(data, HeaderSize).TraceStopIndex);
            DspConst.TRACE_PER_POINT last = Read<DspConst.TRACE_PER_POINT>(data, HeaderSize + TraceHeadSize + (points - 1) * PointSize);
            // The last point is compared with B2F's row 100, so a dropped or misplaced final
            // segment fails here.
            Assert.Equal(Column("B2F.TXT", 0)[100], last.b2.real);
        }

        [Fact]
        public void SweepWithItsStopIndexBelowItsStart_IsRefused()
        {
            DifTestClass dif = SimulatedDsp();
            DspChannel channel = new DspChannel(DspConst.CHANNEL_TYPE.CHANNEL1, dif);
            channel.NumPoints = 101;
            // A start above the stop makes an inverted range.
            channel.StartIndex = 50;
            channel.StopIndex = 49;

            List<TraceDataEventArgs> messages = new List<TraceDataEventArgs>();
            // Subscribed directly rather than through Sweep, because StartSweep has to run inside
            // Assert.Throws.
            dif.OnRawTraceData += (s, e) => messages.Add((TraceDataEventArgs)e);
            Assert.Throws<ArgumentOutOfRangeException>(() => channel.StartSweep());
            // No message was raised, so the sweep is refused before anything is sent.
            Assert.Empty(messages);
        }
    }
}
