/*
 * Tests the tray daemon's state machine by posting status strings to the server status message
 * queue and watching the state events and trace lines that result. One fixture per class purges
 * the queue, collects every trace line into a blocking collection, builds the machine and queues
 * each state event it raises. Tests take from those collections with a bounded wait. The machine
 * is shared, so its state carries over from one test to the next.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using ShockLineTrayDaemon;
using SolriFen;
using Xunit;

namespace VnaTests
{
    /// <summary>One tray state machine for the class: it drains the server's status queue, so a second one would take its messages.</summary>
    public class TrayDaemonFixture
    {
        public const string StatusQueue = ".\\Private$\\AC_ServerStatus_VNA";
        public readonly StateMachine Machine;
        public readonly BlockingCollection<StateEventArgs> States = new BlockingCollection<StateEventArgs>();
        public readonly BlockingCollection<string> Traces = new BlockingCollection<string>();

        public TrayDaemonFixture()
        {
            // Purged before the machine exists, so messages left by an earlier run cannot drive
            // transitions.
            new WinMessageQueue(StatusQueue).PurgeQueue();
            // Added before the machine is built, so lines written as it starts are collected too.
            Trace.Listeners.Add(new CollectingListener(Traces));
            Machine = new StateMachine();
            // The daemon's service poll is a foreground thread that keeps its process alive; the test host must end.
            ((System.Threading.Thread)typeof(StateMachine).GetField("controlThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Machine)).IsBackground = true;
            // The handler is attached after construction, so a state event raised inside the
            // constructor would not be queued.
            Machine.StateEvent += (s, e) => States.Add((StateEventArgs)e);
        }

        public void Send(string status)
        {
            new WinMessageQueue(StatusQueue).SendMessage(status);
        }

        private class CollectingListener : TraceListener
        {
            private readonly BlockingCollection<string> lines;
            public CollectingListener(BlockingCollection<string> lines) { this.lines = lines; }
            /// <summary>
            /// Partial writes are dropped and only whole lines are collected, which is what the
            /// rejection-line match below relies on.
            /// </summary>
            public override void Write(string message) { }
            public override void WriteLine(string message) { lines.Add(message); }
        }
    }

    public class TrayDaemonTests : IClassFixture<TrayDaemonFixture>
    {
        /// <summary>
        /// The upper bound for every wait on a state event or a trace line.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        private readonly TrayDaemonFixture f;

        public TrayDaemonTests(TrayDaemonFixture fixture) { f = fixture; }

        [Fact]
        public void ConnectedStatusMovesTheMachineToIviServerConnected()
        {
            f.Send("CONNECTED");

            StateEventArgs e;
            Assert.True(f.States.TryTake(out e, Wait));
            Assert.Equal(StateMachine.State.IviServerConnected, e.GetState());
            Assert.Equal("CONNECTED", e.GetMessage());
            Assert.True(f.Machine.IviServerRunning());
        }

        [Fact]
        public void StatusRejectedInIviServerInactiveLeavesTheStateAsItIs()
        {
            f.Send("CLOSED");
            StateEventArgs e;
            Assert.True(f.States.TryTake(out e, Wait));
            Assert.Equal(StateMachine.State.IviServerInactive, e.GetState());

            f.Send("WAITING");
            string line;
            // Skips other trace lines until the rejection message arrives, with each take allowed
            // up to 10 s.
            do Assert.True(f.Traces.TryTake(out line, Wait));
            while (line != "Invalid transition from state IviServerInactive with command ActiveIviConnection");
            // No state event within 300 ms shows that the rejected status changed nothing.
            Assert.False(f.States.TryTake(out e, TimeSpan.FromMilliseconds(300)));
            Assert.False(f.Machine.IviServerRunning());

            // Back to Default, as the service poll does when the service runs again.
            f.Machine.MoveToNextState(StateMachine.Command.StartIviServer);
            Assert.True(f.States.TryTake(out e, Wait));
            Assert.Equal(StateMachine.State.Default, e.GetState());
        }
    }
}
