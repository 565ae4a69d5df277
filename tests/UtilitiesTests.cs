/*
 * These tests exercise the simulated instrument's remote interface, toolbar customization, MnP
 * files setup, the external test set, preset and time base calibration. The system control comes
 * from a fixture that all tests in the collection share. Settings a test changes are put back,
 * mostly in finally blocks. Where a dialog or form keeps a control or method private, the test
 * reaches it through reflection. MainForm is created without running its constructor, and only the
 * private fields the invoked method reads are filled in. QuickSystem answers interface calls at
 * once, so dialogs can run without a live middle tier.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using AC_MiddleTierPublic;
using System.Windows.Forms;
using SolriFen.MainFrame;
using SolriFen.TablesDialogsComponents.Dialogs;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// Utilities > System's remote interface setup: the network and GPIB setup of the simulated
    /// system control, followed by the GPIB side as MainForm joins it (CSManagedGpib.InitCSGpib).
    /// </summary>
    [Collection("Simulated instrument")]
    public class UtilitiesTests
    {
        /// <summary>
        /// Shared with every test in the collection, so a setting left changed here is seen by the
        /// next test.
        /// </summary>
        private readonly ISystemControl sysCtrl;

        public UtilitiesTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        /// <summary>
        /// Binding to port 0 lets the operating system choose an unused loopback port. The listener
        /// is stopped before the port is returned, so the caller can bind it.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>
        /// Opens a new connection for every query and sends exactly one line. It then blocks until
        /// the server answers one line, or returns null if the server closes the connection first.
        /// </summary>
        private static string Ask(int port, string query)
        {
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream))
            using (StreamWriter writer = new StreamWriter(stream))
            {
                // Without this, the writer would end the line with Environment.NewLine, which is a
                // CR and LF pair on Windows.
                writer.NewLine = "\n";
                // Without flushing, the query would stay buffered and ReadLine would wait forever.
                writer.AutoFlush = true;
                writer.WriteLine(query);
                return reader.ReadLine();
            }
        }

        [Fact]
        public void RemoteInterfaceFollowsTcpPortAndLanguageAndRefusesAPortInUse()
        {
            // Kept so the finally block can put the shared setup back on its starting port.
            int original = sysCtrl.NetworkSetup.TcpPort;
            int first = FreePort();
            sysCtrl.NetworkSetup.TcpPort = first;
            CSManagedGpib gpib = new CSManagedGpib();
            // The finally block detaches this object's IPPortChange and UpdateTCPPort from the
            // NetworkSetup events, so they must be attached while it runs.
            gpib.InitCSGpib(sysCtrl);
            try
            {
                int second = FreePort();
                sysCtrl.NetworkSetup.TcpPort = second;
                // An answer on the second port shows the server moved when TcpPort changed after
                // initialization.
                Assert.Equal("1", Ask(second, "*OPC?"));
                // A refused connection shows nothing still listens on the first port.
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", first));

                // A port another program holds: the setup comes back to the port still served.
                TcpListener other = new TcpListener(IPAddress.Loopback, 0);
                other.Start();
                try
                {
                    // The port is already bound by `other`, so the setup cannot take it.
                    sysCtrl.NetworkSetup.TcpPort = ((IPEndPoint)other.LocalEndpoint).Port;
                    // Reading TcpPort back gives the port still served, not the one just assigned.
                    Assert.Equal(second, sysCtrl.NetworkSetup.TcpPort);
                    Assert.Equal("1", Ask(second, "*OPC?"));
                }
                finally
                {
                    other.Stop();
                }

                // Another parser language has no native SENSe commands.
                sysCtrl.GpibSetup.Language = MTEnum.RemoteLanguageSel.HP8510;
                // Both queries travel on one line separated by a semicolon. The only reply line is
                // the error queue entry, so the SENSe query produced no answer under HP8510.
                Assert.Equal("-113,\"Undefined header\"", Ask(second, ":SENS1:FREQ:STAR?;:SYST:ERR?"));
            }
            finally
            {
                // The language is restored before the handlers are detached and the port is reset.
                sysCtrl.GpibSetup.Language = MTEnum.RemoteLanguageSel.Native;
                sysCtrl.NetworkSetup.TCPPortChangedEvent -= gpib.IPPortChange;
                sysCtrl.NetworkSetup.TCPPortUpdateRequestedEvent -= gpib.UpdateTCPPort;
                // Runs after the handlers are removed, so the port change no longer reaches this
                // test's gpib object.
                sysCtrl.NetworkSetup.TcpPort = original;
            }
        }

        [Fact]
        public void CustomizedToolbarIsSavedToToolBarContentXmlAndRestored()
        {
            // Utilities > Customize Toolbar's dialog builds (its icon list comes from its resources).
            new ToolBarCust().Dispose();

            // Marker is moved from the current items into the list of all items, so the saved file
            // holds a toolbar that differs from the default.
            ToolBarContentProvider saved = new ToolBarContentProvider(new ToolStrip(), sysCtrl.Configuration);
            saved.CreateToolBarButtons();
            ToolBarItems current = saved.GetCurrentItems();
            saved.GetAllItems().Add(current.Item("Marker"));
            current.Remove("Marker");
            // The random file name keeps parallel or repeated runs from sharing one file.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                saved.SerializeToolBarItems(saved, path);
                // A fresh provider shows the restore comes from the file alone and not from the
                // earlier object.
                ToolBarContentProvider restored = new ToolBarContentProvider(new ToolStrip(), sysCtrl.Configuration);
                restored.DeserializeToolBarItems(restored, path);
                restored.CreateToolBarButtons();
                // The restored toolbar keeps the same count, leaves Marker out of the current
                // items and still offers it among all items.
                Assert.Equal(current.Count, restored.GetCurrentItems().Count);
                Assert.Equal(-1, restored.GetCurrentItems().IndexOf("Marker"));
                Assert.NotEqual(-1, restored.GetAllItems().IndexOf("Marker"));
            }
            finally
            {
                // Runs even when an assertion fails, so no temporary XML file is left behind.
                File.Delete(path);
            }
        }

        [Fact]
        public void CustomizeToolbarListFollowsTheToolbarWhenTheTopOrBottomRowMovesWithOthers()
        {
            ToolBarContentProvider provider = new ToolBarContentProvider(new ToolStrip(), sysCtrl.Configuration);
            provider.CreateToolBarButtons();
            // The dialog only needs a MainForm reference, so the form is allocated without its
            // constructor ever running.
            MainForm main = (MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (ToolBarCust dlg = new ToolBarCust(provider, main))
            {
                dlg.Show();
                // The list and the move buttons are private fields of ToolBarCust, so they are
                // read through reflection.
                ListView list = (ListView)typeof(ToolBarCust).GetField("currentIconlistView", own).GetValue(dlg);
                // Rows 0 and 2 up: row 0 stays, row 2 goes to 1; then the last row and the one
                // two above it down.
                foreach (string button in new[] { "moveUpButton", "moveDownButton" })
                {
                    list.SelectedIndices.Clear();
                    // Each click works on two rows with one unselected row between them. Moving up
                    // uses rows 0 and 2, where row 0 cannot rise. Moving down with 10 rows uses
                    // rows 7 and 9, where row 9 cannot sink.
                    int first = button == "moveUpButton" ? 0 : list.Items.Count - 3;
                    list.Items[first].Selected = true;
                    list.Items[first + 2].Selected = true;
                    ((Button)typeof(ToolBarCust).GetField(button, own).GetValue(dlg)).PerformClick();
                    ToolBarItems current = provider.GetCurrentItems();
                    // After every click, the dialog's list must match the provider's current items
                    // in both count and order.
                    Assert.Equal(current.Count, list.Items.Count);
                    for (int i = 0; i < current.Count; i++)
                        Assert.Equal(current.Item(i).Text, list.Items[i].Text);
                }
            }
        }

        [Fact]
        public void MnPFilesSetupShowsAndTakesTheActiveApplicationsPortPair()
        {
            // Utilities > System > Setup > Misc. Setup > MnP Files Setup (offered with the
            // external test set on).
            IMXPSetups setups = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication.MXPSetups;
            // Saved so the pair can be reset at the end, because the setups belong to the shared
            // active application.
            MTEnum.MixedModePortPairEnum before = setups.M2PSetup.Pair1;
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (MXPSetupDlg dlg = new MXPSetupDlg())
            {
                // Channels is set before Show so the dialog fills its controls from the active
                // application.
                dlg.Channels = sysCtrl.ChannelCollection;
                dlg.Show();
                ComboBox pair = (ComboBox)typeof(MXPSetupDlg).GetField("m2pPair1Sel", own).GetValue(dlg);
                // The combo box holds the enum member names as strings, so its selection parses
                // back to the current pair.
                Assert.Equal(before, Enum.Parse(typeof(MTEnum.MixedModePortPairEnum), (string)pair.SelectedItem));
                pair.SelectedItem = "ThreeFour";
                ((Button)typeof(MXPSetupDlg).GetField("okButton", own).GetValue(dlg)).PerformClick();
            }
            // Pressing OK writes the selected pair back into the application's M2P setup.
            Assert.Equal(MTEnum.MixedModePortPairEnum.ThreeFour, setups.M2PSetup.Pair1);
            setups.M2PSetup.Pair1 = before;
        }

        [Fact]
        public void TraceTakesThePointCountWithTheSimulatedTestSet()
        {
            // SimulateExtTestSet (the 4-port model): the test set comes on after the channels were
            // made, and the sweep must still size the trace to the new point count.
            sysCtrl.StartSystem();
            // Switched on after StartSystem, so the channels already exist when the test set comes
            // on.
            sysCtrl.Configuration.SetExtTestSetSimulateVar(true);
            try
            {
                IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
                app.LinearFrequencySweep.Frequency.NumPoints = 51;
                // Cleared before Commit so the commit is applied as a normal sweep and not as part
                // of startup.
                sysCtrl.InitializationPhase = false;
                app.Commit();
                ITrace trace = app.TraceCollection.ActiveTrace;
                // Polls every 100 ms for at most 100 tries, about 10 seconds, until the trace has
                // 51 points.
                for (int i = 0; i < 100 && trace.FinalData.Count != 51; i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal(51, trace.FinalData.Count);
            }
            finally
            {
                sysCtrl.Configuration.SetExtTestSetSimulateVar(false);
            }
        }

        [Fact]
        public void PowerSweepReadsTheTestSetPortsWithTheSimulatedTestSet()
        {
            // With the simulated test set the Power menu offers ports 3 and 4: their effective
            // power reads the port's attenuator in the system ports.
            sysCtrl.Configuration.SetExtTestSetSimulateVar(true);
            try
            {
                IPowerSweepPortPower port4 = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication
                    .LinearPowerSweep.PowerSweepPortPowerCollection[MTEnum.PortNumberEnum.Port4];
                int atten = sysCtrl.SystemPortCollection[MTEnum.PortNumberEnum.Port4].Attenuation.TestAttenuator;
                // Effective start power is start plus offset minus the test attenuator. For
                // example, −10 dBm start, 2 dB offset and 10 dB attenuation give −18 dBm.
                Assert.Equal(port4.StartPower + port4.PowerOffset - atten, port4.EffStartPower);
            }
            finally
            {
                sysCtrl.Configuration.SetExtTestSetSimulateVar(false);
            }
        }

        /// <summary>A system control (and its channels) whose calls return at once: true, a stand-in or the default.</summary>
        private class QuickSystem : System.Runtime.Remoting.Proxies.RealProxy
        {
            public QuickSystem(Type type) : base(type) { }

            /// <summary>
            /// Looks only at the return type of the called method. Bool gives true. An interface
            /// gives a new proxy of that interface, so chained calls such as a.B.C keep working.
            /// Other value types give their default, for example 0 for an int. Void and class types
            /// give null.
            /// </summary>
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                Type type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object value = type == typeof(bool) ? true : type.IsInterface ? new QuickSystem(type).GetTransparentProxy()
                    : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
                // The reply carries no out arguments.
                return new System.Runtime.Remoting.Messaging.ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void PresetThatEndsBeforeItsProgressDialogShowsStillClosesIt()
        {
            MainForm main = (MainForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MainForm));
            // The constructor never ran, so finalization is suppressed for the unconstructed form.
            GC.SuppressFinalize(main);
            System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Every call DefaultSetup makes through these fields returns at once, so the preset
            // ends before its progress dialog can appear.
            typeof(MainForm).GetField("systemControl", own).SetValue(main, new QuickSystem(typeof(ISystemControl)).GetTransparentProxy());
            typeof(MainForm).GetField("channels", own).SetValue(main, new QuickSystem(typeof(IChannelCollection)).GetTransparentProxy());
            // These menu items are filled in because they are fields of the form, and the
            // constructor that would create them never ran.
            foreach (string item in new[] { "browseHelpMenuItem", "contextSensitiveHelpMenuItem" })
                typeof(MainForm).GetField(item, own).SetValue(main, new ToolStripMenuItem());
            typeof(MainForm).GetMethod("DefaultSetup", own).Invoke(main, null);
            // Gives the preset's progress dialog time to open, if it was going to.
            System.Threading.Thread.Sleep(3000);
            // After the wait, neither the form's presetDlg field nor the list of open forms may
            // still hold the progress dialog.
            Assert.Null(typeof(MainForm).GetField("presetDlg", own).GetValue(main));
            foreach (Form open in Application.OpenForms)
                Assert.IsNotType<SolriFen.NonMarqueProgress>(open);
        }

        // Diagnostics > Time Base Cal: a DAC number the middle tier sets from its own thread is shown without being
        // taken as the user's (the flag was cleared before the queued update ran, so the dialog performed it again).
        [Fact]
        public void TimeBaseCalShowsAMiddleTierDacNumberWithoutPerformingIt()
        {
            using (var dlg = new SolriFen.TablesDialogsComponents.KrakatoaDialogs.TimeBaseCalDlgKrakatoa())
            {
                System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                dlg.SystemControl = (ISystemControl)new QuickSystem(typeof(ISystemControl)).GetTransparentProxy();
                dlg.CurrentApp = (IApplication)new QuickSystem(typeof(IApplication)).GetTransparentProxy();
                // The private calibration field gets a proxy too, so the handler's calls through
                // it return at once.
                dlg.GetType().GetField("hundredMHzCal", own).SetValue(dlg, new QuickSystem(typeof(ISystemReferenceCal)).GetTransparentProxy());
                var dac = (NumericUpDown)dlg.GetType().GetField("dacNumPE", own).GetValue(dlg);
                dac.Value = 5;
                dac.Enabled = true;
                // Reading Handle creates the window, which calls marshalled from the worker thread
                // need in order to reach the dialog.
                IntPtr handle = dlg.Handle;
                // The handler runs off the UI thread, in the same way as an event raised by the
                // middle tier.
                var worker = new System.Threading.Thread(() => dlg.GetType().GetMethod("ManualCal_DacNumChangeEvent", own).Invoke(dlg, new object[] { null, EventArgs.Empty }));
                worker.Start();
                // Messages are pumped while waiting, so calls the worker marshals to the UI thread
                // run instead of deadlocking.
                while (!worker.Join(10))
                    Application.DoEvents();
                // One more pump runs any update queued just before the worker ended.
                Application.DoEvents();
                // 0 is the default the proxies return for a number, so the dialog shows the middle
                // tier's value in place of the 5 it held.
                Assert.Equal(0m, dac.Value);
                Assert.True(dac.Enabled);
            }
        }
    }
}
