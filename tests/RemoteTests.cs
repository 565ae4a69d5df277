/*
 * Drives the simulated instrument through its TCP remote port. Each test opens a fresh connection,
 * writes command lines and reads one reply per query, then checks both the reply and the channel
 * model behind it. One GPIB object is made for the whole process and bound to the fixture's system
 * control, and every test relies on it to answer on that port.
 */
using System.IO;
using System.Net.Sockets;
using AC_MiddleTierPublic;
using ManagedGpib;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// Remote commands over the instrument's TCP port, the GPIB side joined to the simulated
    /// system control as MainForm joins it (CSManagedGpib.InitCSGpib).
    /// </summary>
    [Collection("Simulated instrument")]
    public class RemoteTests
    {
        /// <summary>
        /// Static so the object and its binding outlive a single test; xUnit builds a new class
        /// instance for every test.
        /// </summary>
        private static CManagedGpib gpib;
        private readonly ISystemControl sysCtrl;

        public RemoteTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
            // Only the first constructed test initializes the object and later ones reuse it,
            // which holds because the collection fixture, and so its system control, is shared.
            if (gpib == null)
            {
                gpib = new CManagedGpib();
                gpib.InitGpib(sysCtrl);
            }
        }

        /// <summary>
        /// Returns an array parallel to lines: a query (text ending in '?') gets its reply line,
        /// and a plain command's entry stays null because it has no reply to read.
        /// </summary>
        private string[] Send(params string[] lines)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", sysCtrl.NetworkSetup.TcpPort))
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream))
            using (StreamWriter writer = new StreamWriter(stream))
            {
                writer.NewLine = "\n";
                // AutoFlush sends each line at once; without it a query would sit in the writer's
                // buffer while ReadLine waited for its answer.
                writer.AutoFlush = true;
                string[] answers = new string[lines.Length];
                for (int i = 0; i < lines.Length; i++)
                {
                    writer.WriteLine(lines[i]);
                    if (lines[i].EndsWith("?"))
                        answers[i] = reader.ReadLine();
                }
                return answers;
            }
        }

        [Fact]
        public void StartFrequencySetAndReadOverTcp()
        {
            string[] answers = Send(":SENS1:FREQ:STAR 1.5 GHz", ":SENSe1:FREQuency:STARt?");
            // Parsed with the invariant culture, so the reply is expected with a decimal point
            // whatever the host culture is.
            Assert.Equal(1.5e9, double.Parse(answers[1], System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(1.5e9, sysCtrl.ChannelCollection[0].CurrentApplication.LinearFrequencySweep.Frequency.StartFreq);
        }

        [Fact]
        public void UnknownCommandIsQueuedAsCommandError()
        {
            // *CLS first empties the error queue and the event status, so the bogus header's error
            // is the one SYST:ERR? reads; answers[2] and answers[3] hold the two queries' replies.
            string[] answers = Send("*CLS", ":SENS1:FREQ:BOGUS 1", "SYST:ERR?", "*ESR?");
            Assert.Equal("-113,\"Undefined header\"", answers[2]);
            // 32 is bit 5 of the IEEE 488.2 standard event status register, the command error bit.
            Assert.Equal("32", answers[3]);
        }
    }
}
