using System;
using System.Linq;
using System.Threading;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using Xunit;

namespace VnaTests
{
    /// <summary>
    /// The one-port RF cal as the Calibration menus run it (Manual Cal, One-Port: the calibrator's
    /// cal type, each standard measured on port 1, Done) on the simulated instrument.
    /// </summary>
    [Collection("Simulated instrument")]
    public class RFCalWizardTests
    {
        private readonly ISystemControl sysCtrl;

        public RFCalWizardTests(SimulatedInstrumentFixture fixture)
        {
            sysCtrl = fixture.SysCtrl;
        }

        // Cal Kit > Create/Edit Kit: each entry of the coax SOLX, SSLT and SSST lists opens the kit whose label
        // it shows (the list's positions decode to the kit ids the middle tier's kits are numbered by).
        [Fact]
        public void EachCoaxCalKitListEntryDecodesToTheKitItShows()
        {
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            foreach (MTEnum.CalMethod method in new[] { MTEnum.CalMethod.SOLX, MTEnum.CalMethod.SSLT, MTEnum.CalMethod.SSST })
            {
                var list = new SolriFen.TablesDialogsComponents.Dialogs.ConnectorList { MTCalibrator = cal, LineType = MTEnum.LineType.Coax, CalMethod = method };
                list.getCorrectConnectorType();
                for (int i = 0; i < list.ConnectorType.Length; i++)
                {
                    string male, female;
                    if (method == MTEnum.CalMethod.SSLT)
                    {
                        var kit = cal.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(list.DecodeCoaxSSL(i))];
                        male = kit.MaleModel.Label; female = kit.FemaleModel.Label;
                    }
                    else if (method == MTEnum.CalMethod.SSST)
                    {
                        var kit = cal.CalKitAccess.SSSTCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(list.DecodeCoaxSSS(i))];
                        male = kit.MaleModel.Label; female = kit.FemaleModel.Label;
                    }
                    else
                    {
                        var kit = cal.CalKitAccess.SOLXCoaxKits[AC_MiddleTierPublic.Utilities.HelperClass.GetAppropriateConnectorId(list.DecodeCoaxSOLX(i))];
                        male = kit.MaleModel.Label; female = list.ConnectorSex == MTEnum.ConnectorSex.Female ? kit.FemaleModel.Label : kit.Label;
                    }
                    Assert.Equal(list.ConnectorType[i], list.ConnectorSex == MTEnum.ConnectorSex.Male ? male : female);
                }
            }
        }

        // Cal Kit list of an SSLT coax cal: the first user-defined entry follows the factory kit's male and female labels.
        [Fact]
        public void TheSSLTCoaxUserKitsStartAfterTheFactoryKitsPair()
        {
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            var list = new SolriFen.TablesDialogsComponents.Dialogs.ConnectorList { MTCalibrator = cal, LineType = MTEnum.LineType.Coax, CalMethod = MTEnum.CalMethod.SSLT };
            list.getCorrectConnectorType();
            Assert.Equal(cal.CalKitAccess.SSLTCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SSLTCoaxialConnectorId.CoaxUserDefined1].MaleModel.Label,
                list.ConnectorType[list.UserDefineStartIndex()]);
        }

        // Load S1P of the standard's own local copy (the file chosen is the copy in the data folder): the file stays.
        [Fact]
        public void LoadingAStandardsOwnCopyKeepsIt()
        {
            string src = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(src, "1");
            System.IO.Directory.CreateDirectory("C:/RendalorVNA/Data");
            using (var dlg = new SolriFen.TablesDialogsComponents.Dialogs.UserDefineOpenDlg { SystemControl = sysCtrl })
            {
                var copy = typeof(SolriFen.TablesDialogsComponents.Dialogs.BaseCalKitDialogControl).GetMethod("CreateLocalS1PCopy",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                object[] args = { src, "OwnCopyKit", MTEnum.CalMeasurementType.Short, null };
                copy.Invoke(dlg, args);
                args[0] = args[3];
                copy.Invoke(dlg, args);
                Assert.Equal("1", System.IO.File.ReadAllText((string)args[3]));
                System.IO.File.Delete(((string)args[3]).Replace('\\', '/'));
            }
        }

        // Create/Edit Kit, Load S1P from file twice for one standard: the second file replaces the kit's copy (under
        // MONO_IOMAP the delete's File.Exists missed the first copy, and the copy threw "File already exists").
        [Fact]
        public void LoadingAStandardsS1PAgainReplacesItsCopy()
        {
            string src = System.IO.Path.GetTempFileName();
            System.IO.Directory.CreateDirectory("C:/RendalorVNA/Data");
            using (var dlg = new SolriFen.TablesDialogsComponents.Dialogs.UserDefineOpenDlg { SystemControl = sysCtrl })
            {
            var copy = typeof(SolriFen.TablesDialogsComponents.Dialogs.BaseCalKitDialogControl).GetMethod("CreateLocalS1PCopy",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            object[] args = { src, "TestKit", MTEnum.CalMeasurementType.Open, null };
            copy.Invoke(dlg, args);
            System.IO.File.WriteAllText(src, "2");
            copy.Invoke(dlg, args);
            Assert.Equal("2", System.IO.File.ReadAllText((string)args[3]));
            System.IO.File.Delete(((string)args[3]).Replace('\\', '/'));
            }
        }

        // AutoCal Setup's Cal Type row shows "Full Two Port" for the two-port sub-set the calibrator
        // sets up (it read "1 Path 2-Port()" while FULL was another value than FullTwoPort).
        [Fact]
        public void TheCalibratorsTwoPortSubSetReadsAsFullForTheAutoCalSetup()
        {
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            Assert.Equal(MTEnum.TwoPortCalType.FULL, cal.TwoPortCalSubSet[MTEnum.CalNum.POS0].CalType);
        }

        // Cal Kit > Save Kit/Charac.: the save dialog's connector id of user kit 1 writes that kit's file.
        [Fact]
        public void SaveKitWritesTheUserKitTheDialogNames()
        {
            var kits = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess;
            string file = System.IO.Path.GetTempFileName();
            kits.CalKitFileReaderWriter.WriteKitToXMLFile(MTEnum.LineType.Coaxial, MTEnum.CalMethod.SOLT,
                AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.M07_58F9F_3, file);
            Assert.Contains("connType=\"" + kits.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined1].Label + "\"",
                System.IO.File.ReadAllText(file));
        }

        // Cal Kit > Save Kit/Charac. of a factory kit (the save dialog's name N50M), then Load Kit/Charac. of that file
        // into user kit 8 as the load dialog installs a SOLT/R kit: the edited coefficient comes back (the save failed
        // and the load answered "CalMethod Not Supported").
        [Fact]
        public void LoadKitReadsBackTheFactoryKitSaveKitWrote()
        {
            var kits = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator.CalKitAccess;
            var user = kits.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.CoaxUserDefined8];
            kits.SOLXCoaxKits[AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.SOLXCoaxialConnectorId.CoaxFactoryTypeN50].MaleModel.OpenModel.Capacitance0 = 2.5e-14;
            string file = System.IO.Path.GetTempFileName();
            kits.CalKitFileReaderWriter.WriteKitToXMLFile(MTEnum.LineType.Coaxial, MTEnum.CalMethod.SOLT,
                AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.N50M, file);
            kits.CalKitFileReaderWriter.readSingleXMLFile(file, user.Label, MTEnum.LineType.Coax, MTEnum.CalMethod.SOLX,
                AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.ConnetorId.CK8, user.InUse);
            Assert.Equal(2.5e-14, user.MaleModel.OpenModel.Capacitance0);
        }

        // Manual Cal > 1-Port Cal straight from the start: the default setup's port 1 is flagged as used,
        // so the menu shows Port 1's reflective devices (no flag was set until a 2-Port Cal moved the port).
        [Fact]
        public void TheDefaultCalSetupFlagsItsPortAsUsed()
        {
            IRFCalibrator cal = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.Channel3].TransmisionReflection.RFCalibrator;
            Assert.Equal(MTEnum.CalPort.S1Port, cal.PortSelection);
            Assert.True(cal.IsPortUsedInCal[MTEnum.PortNumberEnum.Port1]);
        }

        // The channel status line reads UNCORR from the start: an untouched channel's calibrator reports no
        // correction (it reported UnCorrected, which the status line shows as nothing, until a Cal Status change).
        [Fact]
        public void AnUntouchedChannelsCalibratorReportsNoCorrection()
        {
            IRFCalibrator cal = sysCtrl.ChannelCollection[MTEnum.ChannelEnum.Ch4].TransmisionReflection.RFCalibrator;
            Assert.Equal(MTEnum.RFCalApplyStatusEnum.NoCorrection, cal.CalCorrectedStatus);
        }

        // Reflection Freq. Response > Port 1: the ports' default response standard is the menu's Short
        // row, the standard the calibrator needs (Open, Short and Short 1-3 all showed).
        [Fact]
        public void TheDefaultResponseStandardIsTheMenusShort()
        {
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            Assert.Equal(MTEnum.ResponseCalType.SHORTONLY, cal.SolxParams.PortConnectors[MTEnum.PortNumberEnum.Port1].ResponseType);
        }

        [Fact]
        public void OnePortCalMeasuresEachStandardOnTheSimulatedInstrumentAndTurnsTheCorrectionOn()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            ITrace trace = app.TraceCollection.ActiveTrace;
            int points = app.LinearFrequencySweep.Frequency.NumPoints;
            for (int i = 0; i < 100 && trace.FinalData.Count != points; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            cal.CalType = MTEnum.CalType.OnePort;
            cal.PortSelection = MTEnum.CalPort.S1Port;
            Assert.False(cal.CompleteNeededMeasurement);

            // Each step sets the standard, the menu commits, the next sweep's data is the standard's.
            var steps = new Tuple<Action<MTEnum.PortNumberEnum>, MTEnum.CalMeasurementType>[] {
                Tuple.Create<Action<MTEnum.PortNumberEnum>, MTEnum.CalMeasurementType>(cal.MeasureOpen, MTEnum.CalMeasurementType.Open),
                Tuple.Create<Action<MTEnum.PortNumberEnum>, MTEnum.CalMeasurementType>(cal.MeasureShort, MTEnum.CalMeasurementType.Short1),
                Tuple.Create<Action<MTEnum.PortNumberEnum>, MTEnum.CalMeasurementType>(cal.MeasureLoad, MTEnum.CalMeasurementType.Load) };
            foreach (var step in steps)
            {
                step.Item1(MTEnum.PortNumberEnum.Port1);
                app.Commit();
                for (int i = 0; i < 100 && !cal.MeasurementsCompletedTable[step.Item2].Measurement[MTEnum.CalPort.Port1].IsDone; i++)
                    Thread.Sleep(100);
                Assert.True(cal.MeasurementsCompletedTable[step.Item2].Measurement[MTEnum.CalPort.Port1].IsDone, step.Item2.ToString());
            }
            Assert.True(cal.CompleteNeededMeasurement);

            // Done: 018 computes the one-port cal from the three standards and the correction turns on.
            cal.CalComplete = true;
            try
            {
            Assert.True(cal.CalStatus);
            Assert.Equal(MTEnum.CalType.FullOnePort, cal.ExistingCal.CalType);
            // Every standard read the same simulated receivers, so the DUT reads as the load: the
            // corrected S11 is a perfect match (-Infinity dB), which the log mag shows as 0 at each point.
            app.Commit();
            Thread.Sleep(1000);
            Assert.Equal(points, trace.FinalData.Count);
            Assert.All(trace.FinalData.RealValues.ToArray(), v => Assert.Equal(0f, v));
            }
            finally
            {
                // correction off as the user turns it off (it widens the sweep limits back from the
                // cal's range), then the channel's calibrator back to its default for the other tests
                cal.CalStatus = false;
                cal.SetToDefault();
            }
        }
    
        [Fact]
        public void OnePortSSSTCalMeasuresItsThreeShortsThenTurnsTheCorrectionOn()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            cal.CalMethod = MTEnum.CalMethod.SSST;
            cal.CalType = MTEnum.CalType.OnePort;
            cal.PortSelection = MTEnum.CalPort.S1Port;
            try
            {
                // Short 1, 2 and 3 as Port 1 Reflective Devices measures them, then Done.
                var shorts = new Action<MTEnum.PortNumberEnum>[] { cal.MeasureOffsetShort1, cal.MeasureOffsetShort2, cal.MeasureOffsetShort3 };
                for (int s = 0; s < 3; s++)
                {
                    Thread.Sleep(500); // at a user's pace between standards
                    shorts[s](MTEnum.PortNumberEnum.Port1);
                    app.Commit();
                    var done = cal.MeasurementsCompletedTable[MTEnum.CalMeasurementType.Short1 + s].Measurement[MTEnum.CalPort.Port1];
                    for (int i = 0; i < 100 && !done.IsDone; i++)
                        Thread.Sleep(100);
                    Assert.True(done.IsDone, "Short" + (s + 1));
                }
                cal.CalComplete = true;
                Assert.True(cal.CalStatus);
            }
            finally
            {
                cal.CalStatus = false;
                cal.SetToDefault();
            }
        }

        [Fact]
        public void OnePortCalFromTheDefaultSetupNeedsItsStandards()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            cal.SetToDefault();
            try
            {
                // The default setup's method is SOLR: the open was refused as a wrong port selection.
                Assert.Equal(MTEnum.CalMethod.SOLR, cal.CalMethod);
                cal.CalType = MTEnum.CalType.OnePort;
                cal.PortSelection = MTEnum.CalPort.S1Port;
                cal.MeasureOpen(MTEnum.PortNumberEnum.Port1);
                Assert.False(cal.CompleteNeededMeasurement);
            }
            finally
            {
                cal.SetToDefault();
            }
        }

        [Fact]
        public void TwoPortCalMeasuresBothPortsAndTheThruThenTurnsTheCorrectionOn()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            cal.CalType = MTEnum.CalType.TwoPort;
            cal.PortSelection = MTEnum.CalPort.S12Port;
            try
            {
                // Menu's Port 1 / Port 2 reflective devices (open, short, load), then Thru/Recip.
                foreach (MTEnum.PortNumberEnum port in new[] { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2 })
                    foreach (Action<MTEnum.PortNumberEnum> measure in new Action<MTEnum.PortNumberEnum>[] { cal.MeasureOpen, cal.MeasureShort, cal.MeasureLoad })
                    {
                        measure(port);
                        app.Commit();
                        Thread.Sleep(1500);
                    }
                Assert.False(cal.CompleteNeededMeasurement);
                cal.MeasureTransmission(MTEnum.TransmissionPort.PORT_1_2);
                app.Commit();
                for (int i = 0; i < 100 && !cal.CompleteNeededMeasurement; i++)
                    Thread.Sleep(100);
                Assert.True(cal.CompleteNeededMeasurement, "thru");
                cal.CalComplete = true;
                Assert.True(cal.CalStatus, "done");
            }
            finally
            {
                cal.CalStatus = false;
                cal.SetToDefault();
            }
        }

        [Fact]
        public void TransmissionResponseCalMeasuresTheThruThenTurnsTheCorrectionOn()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            // Manual Cal > Transmission Freq. Response, then its Thru.
            cal.CalType = MTEnum.CalType.NormFRe;
            cal.TransmissionPorts[MTEnum.TransmissionPort.S12Direction].UseReciprocal = false;
            try
            {
                Assert.False(cal.CompleteNeededMeasurement);
                cal.MeasureTransmission(MTEnum.TransmissionPort.PORT_1_2);
                app.Commit();
                for (int i = 0; i < 100 && !cal.CompleteNeededMeasurement; i++)
                    Thread.Sleep(100);
                Assert.True(cal.CompleteNeededMeasurement, "thru");
                cal.CalComplete = true;
                Assert.True(cal.CalStatus, "done");
            }
            finally
            {
                cal.CalStatus = false;
                cal.SetToDefault();
            }
        }

        [Fact]
        public void ReflectionResponseCalMeasuresItsStandardThenTurnsTheCorrectionOn()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            // Manual Cal > 1-Port Cal (port 1), then Reflection Freq. Response, its Port 1 Short.
            cal.CalType = MTEnum.CalType.OnePort;
            cal.PortSelection = MTEnum.CalPort.S1Port;
            cal.CalType = MTEnum.CalType.RFCOneRefl;
            try
            {
                cal.MeasureShort(MTEnum.PortNumberEnum.Port1);
                app.Commit();
                for (int i = 0; i < 100 && !cal.CompleteNeededMeasurement; i++)
                    Thread.Sleep(100);
                Assert.True(cal.CompleteNeededMeasurement, "short");
                cal.CalComplete = true;
                Assert.True(cal.CalStatus, "done");
                Assert.Equal(MTEnum.RFCalApplyStatusEnum.CorrectionApplied, cal.CalCorrectedStatus);
            }
            finally
            {
                cal.CalStatus = false;
                cal.SetToDefault();
            }
        }

        // Power Sweep (CW Freq), Reflection Freq. Response > Port 1 Short: the standard completes (it never did
        // while the sweep's point count was read under another name of the power sweep, 0 points), and Done keeps
        // the sweep's points (the cal counted 1 point and cut the sweep to it).
        [Fact]
        public void ReflectionResponseShortCompletesInAPowerSweep()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            app.SweepType = MTEnum.SweepTypeEnum.PowerSweep;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearPowerSweep.NumPoints; i++)
                Thread.Sleep(100);
            try
            {
                cal.CalType = MTEnum.CalType.OnePort;
                cal.PortSelection = MTEnum.CalPort.S1Port;
                cal.CalType = MTEnum.CalType.RFCOneRefl;
                cal.MeasureShort(MTEnum.PortNumberEnum.Port1);
                app.Commit();
                for (int i = 0; i < 100 && !cal.CompleteNeededMeasurement; i++)
                    Thread.Sleep(100);
                Assert.True(cal.CompleteNeededMeasurement);
                int points = app.LinearPowerSweep.NumPoints;
                cal.CalComplete = true;
                Assert.Equal(points, app.LinearPowerSweep.NumPoints);
            }
            finally
            {
                cal.CalStatus = false;
                cal.SetToDefault();
                app.SweepType = MTEnum.SweepTypeEnum.LinearFrequencySweep;
                app.Commit();
            }
        }

        [Fact]
        public void IsolationMeasuredOnThePairIsMarkedDone()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            cal.CalType = MTEnum.CalType.TwoPort;
            cal.PortSelection = MTEnum.CalPort.S12Port;
            try
            {
                cal.MeasureIsolation(MTEnum.TransmissionPort.Transmission12);
                app.Commit();
                var isolation = cal.MeasurementsCompletedTable[MTEnum.CalMeasurementType.CAL_MEAS_ISOLATION].Measurement;
                for (int i = 0; i < 100 && !isolation[MTEnum.CalPort.Transmission12].IsDone; i++)
                    Thread.Sleep(100);
                Assert.True(isolation[MTEnum.CalPort.Transmission12].IsDone);
            }
            finally
            {
                cal.SetToDefault();
            }
        }

        [Fact]
        public void ThruUpdateAfterTheTwoPortCalMeasuresTheThruThenDoneAppliesIt()
        {
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            cal.CalType = MTEnum.CalType.TwoPort;
            cal.PortSelection = MTEnum.CalPort.S12Port;
            try
            {
                foreach (MTEnum.PortNumberEnum port in new[] { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port2 })
                    foreach (Action<MTEnum.PortNumberEnum> measure in new Action<MTEnum.PortNumberEnum>[] { cal.MeasureOpen, cal.MeasureShort, cal.MeasureLoad })
                    {
                        measure(port);
                        app.Commit();
                        Thread.Sleep(1500);
                    }
                cal.MeasureTransmission(MTEnum.TransmissionPort.PORT_1_2);
                app.Commit();
                for (int i = 0; i < 100 && !cal.CompleteNeededMeasurement; i++)
                    Thread.Sleep(100);
                cal.CalComplete = true;
                Assert.True(cal.AllowThruUpdate(), "cal");
                // Calibration > Thru Update > Thru 1-2: Done is enabled once the thru is measured.
                cal.MeasureThruUpdate(MTEnum.TransmissionPort.PORT1);
                app.Commit();
                for (int i = 0; i < 100 && !cal.CompleteNeededMeasurement; i++)
                    Thread.Sleep(100);
                Assert.True(cal.CompleteNeededMeasurement, "thru");
                cal.CalComplete = true;
                Assert.True(cal.CalStatus, "done");
            }
            finally
            {
                cal.CalStatus = false;
                cal.SetToDefault();
            }
        }

        // The thru update, isolation and hybrid menus read all six port pairs of the completed table
        // on this two-port model too (KeyNotFound 'ET31' when it held only 1, 2 and 1-2).
        [Fact]
        public void CompletedTableHoldsEveryPortPairForThePerformMenus()
        {
            sysCtrl.StartSystem();
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            cal.CalType = MTEnum.CalType.TwoPort;
            foreach (MTEnum.CalPort pair in new[] { MTEnum.CalPort.Port12, MTEnum.CalPort.Port13, MTEnum.CalPort.Port14,
                                                    MTEnum.CalPort.Port23, MTEnum.CalPort.Port24, MTEnum.CalPort.Port34 })
                Assert.False(cal.MeasurementsCompletedTable[MTEnum.CalMeasurementType.CAL_MEAS_ISOLATION].Measurement[pair].IsDone, pair.ToString());
        }

        // Four-port TRL setup, port pair 3-4: each thru button names the path between the ports its
        // row and column labels show (X, Y, Z, W read 4, 3, 2, 1, so every thru named another pair).
        [Fact]
        public void EachThruOfPortPairThreeFourJoinsThePortsItsLabelsShow()
        {
            Type t = typeof(SolriFen.TablesDialogsComponents.Dialogs.ConnectorList).Assembly.GetType(
                "SolriFen.TablesDialogsComponents.Dialogs.HelperClassForMTRLAndLRL+LRLAndMTRLCollectionObjects");
            var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            object o = Activator.CreateInstance(t, true);
            var c = new System.Collections.Generic.Dictionary<string, System.Windows.Forms.Control>();
            foreach (string n in new[] { "portXLabel", "portYLabel", "portZLabel", "portWLabel", "thruXWInfo", "thruXZInfo", "thruYWInfo", "thruYZInfo" })
                t.GetField(n, own).SetValue(o, c[n] = n.StartsWith("thru") ? (System.Windows.Forms.Control)new System.Windows.Forms.Button() : new System.Windows.Forms.Label());
            t.GetMethod("UpdateIndividualPort", own).Invoke(o, new object[] { MTEnum.TransmissionPort.Port34 });
            t.GetMethod("UpdateThruPorts", own).Invoke(o, new object[] { MTEnum.TransmissionPort.Port34 });
            foreach (string p in new[] { "XW", "XZ", "YW", "YZ" })
            {
                string a = c["port" + p[0] + "Label"].Text.Substring(5), b = c["port" + p[1] + "Label"].Text.Substring(5), thru = c["thru" + p + "Info"].Text;
                Assert.True(thru == "Port " + a + "-" + b || thru == "Port " + b + "-" + a, p + ": " + thru);
            }
            foreach (var ctl in c.Values)
                ctl.Dispose();
        }

        // AutoCal 2-Port Cal > Modify Cal Setup, SmartCal port mapping (ports 1 B, 2 C): port 1 on the free Port A
        // leaves port 2 on C (it was moved to B); port 1 on port 2's C then moves port 2 to the A port 1 gave up.
        [Fact]
        public void MappingPortOneToAFreeSmartCalPortKeepsPortTwo()
        {
            using (var dlg = new SolriFen.TablesDialogsComponents.KrakatoaDialogs.AutoCalTwoPortWTwoPortsDlgKrakatoa())
            {
                Func<string, System.Windows.Forms.RadioButton> rb = n => (System.Windows.Forms.RadioButton)dlg.GetType().GetField(n,
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dlg);
                rb("rbP1_ACPortA").Checked = true;
                Assert.True(rb("rbP2_ACPortC").Checked);
                rb("rbP1_ACPortC").Checked = true;
                Assert.True(rb("rbP2_ACPortA").Checked);
            }
        }

        // Cal Kit > Create/Edit Kit, a user kit renamed in its editor: the rebuilt list keeps that kit selected (the
        // list's first standard was selected, and Display then opened that one).
        [Fact]
        public void TheCalKitListKeepsTheEditedUserKitSelected()
        {
            using (var dlg = new SolriFen.TablesDialogsComponents.KrakatoaDialogs.CalKitInfoDlgKrakatoa { SystemControl = sysCtrl })
            {
                var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                typeof(SolriFen.TablesDialogsComponents.Dialogs.BaseManageCalKitDialogControl).GetProperty("MTCalibrator", own)
                    .SetValue(dlg, sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator);
                dlg.GetType().GetMethod("updateThisForm", own).Invoke(dlg, null);
                var kits = (System.Windows.Forms.ComboBox)dlg.GetType().GetField("selectCalKitComboBox", own).GetValue(dlg);
                kits.SelectedIndex = kits.Items.Count - 1;
                string edited = kits.Text;
                dlg.GetType().GetMethod("CalKitInfoDlgKrakatoa_ValueChangedEvent", own).Invoke(dlg, new object[] { dlg, null });
                Assert.Equal(edited, kits.Text);
            }
        }

        // Generalized B standard (and the ALRM match's calculator): the ps-to-mm converter and the S1P file browser
        // closed without OK leave the offset length and the file path alone (0 mm and an empty path replaced them); the converter's OK applies.
        [Fact]
        public void ThePsToMmConverterAndTheS1PBrowserChangeTheStandardOnlyOnOk()
        {
            using (var std = new SolriFen.TablesDialogsComponents.DialogItems.GeneralizedBStandards { DataPath = System.IO.Path.GetTempPath(), S1PFilePath = "kept.s1p" })
            {
                var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var box = (System.Windows.Forms.NumericUpDown)std.GetType().GetField("ShortLengthPE", own).GetValue(std);
                object pic = std.GetType().GetField("ShortPsToMMPictureBox", own).GetValue(std);
                Action<object, string, object, bool> click = (target, handler, sender, ok) =>
                {
                    var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
                    timer.Tick += (s, e) =>
                    {
                        foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                            if (f.Modal)
                            {
                                timer.Stop();
                                if (ok) ((System.Windows.Forms.Button)f.GetType().GetField("okButton", own).GetValue(f)).PerformClick(); else f.Close();
                                break;
                            }
                    };
                    target.GetType().GetMethod(handler, own).Invoke(target, new[] { sender, EventArgs.Empty });
                    timer.Dispose();
                };
                box.Value = 5;
                click(std, "PsToMMPictureBox_Click", pic, false);
                Assert.Equal(5m, box.Value);
                click(std, "PsToMMPictureBox_Click", pic, true);
                Assert.Equal(0m, box.Value);
                click(std, "S1PBrowseBtn_Click", null, false);
                Assert.Equal("kept.s1p", std.S1PFilePath);
                using (var match = new SolriFen.TablesDialogsComponents.Controls.ALRMMatchInfoControl())
                {
                    var text = (System.Windows.Forms.Control)match.GetType().GetField("loadxLineLengthPE", own).GetValue(match);
                    text.Text = "5";
                    click(match, "convertPsToMMCalculator_Click", match.GetType().GetField("pxCalculator", own).GetValue(match), false);
                    Assert.Equal("5", text.Text);
                }
            }
        }

        // Manual Cal, line type Waveguide, a SOLX method (SOLT, SOLR, quad SOLXR): the kit list holds the user SOLX kits only
        // (WGUserDefined1-8), so the kit Info button opens the selected kit's SOLX editor (the list's entries all read as
        // installed kits: no dialog was chosen, or the SSL info dialog with the SSLT kit id; the two-port transmission
        // setup, matching the line type against MS/WG, kept its microstrip info dialog).
        [Fact]
        public void TheWaveguideKitInfoOfASOLXCalOpensTheSelectedSOLXKit()
        {
            const System.Reflection.BindingFlags own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance;
            const string ns = "SolriFen.TablesDialogsComponents.Dialogs.";
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            var asm = typeof(SolriFen.TablesDialogsComponents.Dialogs.ConnectorList).Assembly;
            var store = typeof(SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl).GetField("dialogCollections", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object saved = store.GetValue(null);
            var subs = new System.Collections.Generic.Dictionary<string, SolriFen.TablesDialogsComponents.IDialog>();
            foreach (string[] d in new[] { new[] { "UserDefineWvgdSOLLDialog", "UserDefineWaveguideSOLLDlg" }, new[] { "UserDefineWvgdParamDialog", "UserDefineWaveguideParamDlg" },
                                           new[] { "UserDefineWvgdOpenDialog", "UserDefineWaveguideOpenDlg" }, new[] { "WvgdInfoSSLDialog", "WaveguideInfoSSLDlg" }, new[] { "WvgdInfoSSSDialog", "WaveguideInfoSSSDlg" } })
                subs[d[0]] = (SolriFen.TablesDialogsComponents.IDialog)Activator.CreateInstance(asm.GetType(ns + d[1]));
            // dialog, kit list, info handler, cal method, the SOLX kit's dialog
            var cases = new[] { Tuple.Create("OnePortCalSetupSOLXWaveguideDlg", "waveguideParamSel", "connectorInfoButton_Click", MTEnum.CalMethod.SOLT, "UserDefineWvgdSOLLDialog"),
                                Tuple.Create("OnePortResponseWaveguideDlg", "waveguideKitSel", "waveguideInfoButton_Click", MTEnum.CalMethod.SOLT, "UserDefineWvgdOpenDialog"),
                                Tuple.Create("ResponseTwoPortWaveguideDlg", "waveguideKitSel", "getCorrectDialog", MTEnum.CalMethod.SOLR, "UserDefineWvgdOpenDialog"),
                                Tuple.Create("TFRTwoPortWaveguideDlg", "waveguideKitSel", "waveguideInfoButton_Click", MTEnum.CalMethod.SOLT, "UserDefineWvgdParamDialog"),
                                Tuple.Create("TFRWaveguideDlg", "waveguideKitSel", "waveguideInfoButton_Click", MTEnum.CalMethod.SOLT, "UserDefineWvgdParamDialog"),
                                Tuple.Create("TFRWaveguideDlg", "waveguideKitSel", "waveguideInfoButton_Click", MTEnum.CalMethod.TSD, "UserDefineWvgdParamDialog"),
                                Tuple.Create("TwoPortReflectionSOLXWaveguideDlg", "waveguideParamSel", "waveguideInfoButton_Click", MTEnum.CalMethod.QuadSOLXR, "UserDefineWvgdSOLLDialog"),
                                Tuple.Create("TwoPortTransmissionMicrostripDlg", "microstripKitSel", "microstripInfoButton_Click", MTEnum.CalMethod.SOLR, "UserDefineWvgdParamDialog") };
            string want = "", got = "";
            try
            {
                foreach (var c in cases)
                    using (var dlg = (SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl)Activator.CreateInstance(asm.GetType(ns + c.Item1)))
                    {
                        dlg.DialogCollections = subs;
                        Func<string, System.Reflection.PropertyInfo> prop = n => { for (Type t = dlg.GetType(); ; t = t.BaseType) { var p = t.GetProperty(n, own | System.Reflection.BindingFlags.DeclaredOnly); if (p != null) return p; } };
                        prop("MTCalibrator").SetValue(dlg, cal);
                        prop("LineType").SetValue(dlg, MTEnum.LineType.Waveguide);
                        prop("CalMethod").SetValue(dlg, c.Item4);
                        var list = (SolriFen.TablesDialogsComponents.Dialogs.ConnectorList)typeof(SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl).GetField("m_Connector", own).GetValue(dlg);
                        list.MTCalibrator = cal; list.LineType = MTEnum.LineType.Waveguide; list.CalMethod = c.Item4;
                        list.getCorrectConnectorType();
                        var kits = (System.Windows.Forms.ComboBox)dlg.GetType().GetField(c.Item2, own).GetValue(dlg);
                        kits.Items.AddRange(list.ConnectorType);
                        kits.SelectedIndex = 1;
                        var f = dlg.GetType().GetField("ResponseType", own);
                        if (f != null) f.SetValue(dlg, MTEnum.ResponseCalType.Open);
                        dlg.GetType().GetMethod(c.Item3, own).Invoke(dlg, c.Item3 == "getCorrectDialog" ? new object[] { MTEnum.ResponseCalType.OPEN } : new object[] { null, EventArgs.Empty });
                        want += c.Item1 + ": " + c.Item5 + " WGUserDefined2\n";
                        got += c.Item1 + ": " + dlg.SubDialogName + " " + subs[c.Item5].GetType().GetField("SOLXWaveguideId").GetValue(subs[c.Item5]) + "\n";
                    }
                Assert.True(want == got, got);
            }
            finally
            {
                store.SetValue(null, saved);
                foreach (var d in subs.Values)
                    ((IDisposable)d).Dispose();
            }
        }

        // Cal Kit > Create/Edit Kit, Save To Disk of a coax kit: the kit goes to the file under its own connector (the SSL
        // dialog gave N75 as RENDALOR 3.5mm, each as the connector listed after it; the SSL, SOL and SSS dialogs gave a
        // user kit no user kit id, so the writer wrote a factory kit instead).
        [Fact]
        public void SaveToDiskOfACoaxKitNamesItsOwnConnector()
        {
            var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var ssl = new SolriFen.TablesDialogsComponents.Dialogs.UserDefineSSLLDlg())
            using (var sol = new SolriFen.TablesDialogsComponents.Dialogs.UserDefineSOLLDlg())
            using (var sss = new SolriFen.TablesDialogsComponents.Dialogs.UserDefineSSSDlg())
            {
                ssl.GetType().GetMethod("InitDctCoaxSSLT2ConnID", own).Invoke(ssl, null);
                sol.GetType().GetMethod("InitDctSOLXID2ConnID", own).Invoke(sol, null);
                sss.GetType().GetMethod("InitDctSSST2ConnID", own).Invoke(sss, null);
                Func<object, string, object, object> save = (dlg, convert, id) => dlg.GetType().GetMethod(convert, own).Invoke(dlg, new[] { id });
                Assert.Equal(CalKitConst.ConnetorId.NType75, save(ssl, "SSLTConnId2ConnID", CalKitConst.SSLTConnectorId.N75));
                Assert.Equal(CalKitConst.ConnetorId.RENDALOR_MMG_3_5mm, save(ssl, "SSLTConnId2ConnID", CalKitConst.SSLTConnectorId.RENDALOR_MMG_3_5mm));
                Assert.Equal(CalKitConst.ConnetorId.BNC, save(ssl, "SSLTConnId2ConnID", CalKitConst.SSLTConnectorId.BNC));
                Assert.Equal(CalKitConst.ConnetorId.Lightning, save(ssl, "SSLTConnId2ConnID", CalKitConst.SSLTConnectorId.CoaxUserDefined1));
                Assert.Equal(CalKitConst.ConnetorId.CK8, save(sol, "SOLXConnId2ConnID", CalKitConst.SOLXConnectorId.CoaxUserDefined8));
                Assert.Equal(CalKitConst.ConnetorId.Lightning, save(sss, "SSSTConnId2ConnID", CalKitConst.SSSTConnectorId.CoaxUserDefined1));
            }
        }

        // Cal Kit > Install Cal Kit, a label that the connector list already holds: it counts as a duplicate (the
        // check found the label and still answered no, so a second kit took the same label).
        [Fact]
        public void InstallingACalKitUnderAListedLabelIsADuplicate()
        {
            using (var dlg = new SolriFen.TablesDialogsComponents.KrakatoaDialogs.InstallCalKit3DlgKrakatoa { LineType = MTEnum.LineType.Coax, CalMethod = MTEnum.CalMethod.SOLT })
            {
                var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
                typeof(SolriFen.TablesDialogsComponents.Dialogs.BaseManageCalKitDialogControl).GetProperty("MTCalibrator", own).SetValue(dlg, cal);
                var list = new SolriFen.TablesDialogsComponents.Dialogs.saveCalKitConnectorList { MTCalibrator = cal, LineType = MTEnum.LineType.Coax, CalMethod = MTEnum.CalMethod.SOLT };
                list.getCorrectConnectorType();
                Func<string, bool> dup = label => (bool)dlg.GetType().GetMethod("IsLabelDuplicated", own).Invoke(dlg, new object[] { label });
                Assert.True(dup(list.ConnectorType[0]));
                Assert.False(dup("NoSuchKit"));
            }
        }

        // AutoCal's power detector at -10 C and at +50 C: the voltage a level gives there reads as the power that the
        // level's 25 C voltage reads (the -10 C slope was spread over 25 degrees and the +50 C one over 35, the other's span).
        [Fact]
        public void TheAutoCalPowerMeterReadsAColdOrHotLevelAsItsRoomTemperatureLevel()
        {
            Type t = typeof(ISystemControl).Assembly.GetType("AC_MiddleTier.Impl.PostProcessing.Calibration.AutoCal.abPowerMeter");
            object meter = Activator.CreateInstance(t);
            Func<float, float, float> read = (volts, tempC) =>
            {
                t.GetProperty("CurrentTempC").SetValue(meter, tempC);
                object[] args = { volts, 0f };
                t.GetMethod("Calibrate").Invoke(meter, args);
                return (float)args[1];
            };
            // The first level of the -10 C, 25 C and +50 C sensitivity tables.
            float room = read(0.0002002f, 25f);
            Assert.Equal(room, read(0.0001861f, -10f), 2);
            Assert.Equal(room, read(0.0001769f, 50f), 2);
        }

        // File > Recall of an S3P file (and the noise figure's S3P files), and the network extraction's one-port
        // reflection data: the parameters read back under their names (the three- and one-port keys stood apart from
        // the two-port ones, so the data held no S11 and a file read as corrupted).
        [Fact]
        public void S3PAndS1PDataReadBackTheirParametersByName()
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, "# HZ S RI R 50\n1000000000 11 0 12 0 13 0\n21 0 22 0 23 0\n31 0 32 0 33 0\n");
            Type t = typeof(ISystemControl).Assembly.GetType("AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData");
            var data = (IS3PData)Activator.CreateInstance(t, file);
            System.IO.File.Delete(file);
            Assert.Equal(1, data.NumPoints);
            Assert.Equal(new float[] { 11, 12, 13, 21, 22, 23, 31, 32, 33 },
                new[] { data.S11, data.S12, data.S13, data.S21, data.S22, data.S23, data.S31, data.S32, data.S33 }.Select(s => s[0].Real));
            var reflection = (IS1PData)Activator.CreateInstance(typeof(ISystemControl).Assembly.GetType("Rendalor.Calibration.MTS1PData"),
                new System.Collections.Generic.List<double> { 1e9 }, null, new CenterSpace.NMath.Core.FloatComplex(0.5f, 0));
            Assert.Equal(0.5f, reflection.S11[0].Real);
        }

        // Noise figure and EO/OE S3P data with ports 2 and 3 reassigned: each parameter takes the one of the mapped
        // ports (S13 took S21 where S12 was meant, as the pairs with port 3 numbered their ports the other way).
        [Fact]
        public void ReassigningPortsTwoAndThreeOfAnS3PSwapsTheirParameters()
        {
            Type t = typeof(ISystemControl).Assembly.GetType("AC_MiddleTier.Impl.PostProcessing.Calibration.MTS3PData");
            var data = (IS3PData)Activator.CreateInstance(t, new double[] { 1e9 });
            var all = new[] { data.S11, data.S12, data.S13, data.S21, data.S22, data.S23, data.S31, data.S32, data.S33 };
            float[] names = { 11, 12, 13, 21, 22, 23, 31, 32, 33 };
            for (int i = 0; i < all.Length; i++)
                all[i][0] = new CenterSpace.NMath.Core.FloatComplex(names[i], 0);
            var swap = new System.Collections.Generic.Dictionary<MTEnum.PortNumberEnum, MTEnum.PortNumberEnum>
            {
                { MTEnum.PortNumberEnum.Port1, MTEnum.PortNumberEnum.Port1 },
                { MTEnum.PortNumberEnum.Port2, MTEnum.PortNumberEnum.Port3 },
                { MTEnum.PortNumberEnum.Port3, MTEnum.PortNumberEnum.Port2 },
            };
            t.GetMethod("ReassignPorts").Invoke(data, new object[] { swap });
            Assert.Equal(new float[] { 11, 13, 12, 31, 33, 32, 21, 23, 22 },
                new[] { data.S11, data.S12, data.S13, data.S21, data.S22, data.S23, data.S31, data.S32, data.S33 }.Select(s => s[0].Real));
        }

        // AutoCal progress, Close at the end of a run that reported no assurance pass: calibration is turned off (a pass
        // reported in an earlier run of the dialog kept it on).
        [Fact]
        public void AutoCalCloseAfterARunWithoutAnAssurancePassTurnsTheCalOff()
        {
            var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            sysCtrl.StartSystem();
            sysCtrl.InitializationPhase = false;
            IApplication app = sysCtrl.ChannelCollection.ActiveChannel.CurrentApplication;
            app.Commit();
            for (int i = 0; i < 100 && app.TraceCollection.ActiveTrace.FinalData.Count != app.LinearFrequencySweep.Frequency.NumPoints; i++)
                Thread.Sleep(100);
            IRFCalibrator cal = sysCtrl.ChannelCollection.ActiveChannel.TransmisionReflection.RFCalibrator;
            var store = typeof(SolriFen.TablesDialogsComponents.Dialogs.BaseDialogControl).GetField("dialogCollections", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            object saved = store.GetValue(null);
            using (var orient = new SolriFen.TablesDialogsComponents.Dialogs.AutoCalModuleOrientationDlg())
            using (var dlg = new SolriFen.TablesDialogsComponents.KrakatoaDialogs.AutoCalAbortDlgKrakatoa { Channels = sysCtrl.ChannelCollection, IsCalibration = true })
                try
                {
                    cal.CalType = MTEnum.CalType.OnePort;
                    cal.PortSelection = MTEnum.CalPort.S1Port;
                    cal.CalType = MTEnum.CalType.RFCOneRefl;
                    cal.MeasureShort(MTEnum.PortNumberEnum.Port1);
                    app.Commit();
                    for (int i = 0; i < 100 && !cal.CompleteNeededMeasurement; i++)
                        Thread.Sleep(100);
                    cal.CalComplete = true;
                    Assert.True(cal.CalStatus, "done");
                    store.SetValue(null, new System.Collections.Generic.Dictionary<string, SolriFen.TablesDialogsComponents.IDialog> { { "AutoCalModuleOrientDialog", orient } });
                    var show = dlg.GetType().GetMethod("SubscribeEvents", own);
                    show.Invoke(dlg, new object[] { true });
                    dlg.GetType().GetMethod("ACCal_PercentCompleteChangeEvent", own).Invoke(dlg, new object[] { null, new TwoParamEventArgs<MTEnum.ACEnum, int>(MTEnum.ACEnum.PASS_FINAL_ASSURANCE, 0) });
                    show.Invoke(dlg, new object[] { false });
                    show.Invoke(dlg, new object[] { true });
                    dlg.GetType().GetMethod("closeButton_Click", own).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    show.Invoke(dlg, new object[] { false });
                    Assert.False(cal.CalStatus);
                }
                finally
                {
                    store.SetValue(null, saved);
                    cal.CalStatus = false;
                    cal.SetToDefault();
                }
        }

        // User mSSS kit info: a short switched between its circuit model and file loading, then Cancel: the short's S1P use
        // stays as its file choice (the switch reached the short's S1P use at once, and the cal then read the other one).
        [Fact]
        public void CancellingTheMSSSKitDialogKeepsEachShortsS1PUse()
        {
            var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var dlg = new SolriFen.TablesDialogsComponents.Dialogs.UserDefinemSSSDlg { Channels = sysCtrl.ChannelCollection, ConnectorId = CalKitConst.SSSTConnectorId.MicrostripUserDefined1 })
            {
                var lineType = dlg.LineType;
                dlg.LineType = MTEnum.LineType.Microstrip;
                var show = dlg.GetType().GetMethod("SubscribeEvents", own);
                try
                {
                    show.Invoke(dlg, new object[] { true });
                    string other = dlg.Shorts[0].IsLoadS1P ? "defineOffsetShort1RadioButton" : "loadOffsetShort1FileRadioButton";
                    ((System.Windows.Forms.RadioButton)dlg.GetType().GetField(other, own).GetValue(dlg)).Checked = true;
                    show.Invoke(dlg, new object[] { false });
                    Assert.Equal(dlg.Shorts[0].IsLoadS1P, dlg.Shorts[0].UseS1PData);
                }
                finally
                {
                    dlg.LineType = lineType;
                }
            }
        }

        // E/O-O/E two-port measurement, Browse for the setup (.chx) file, then Cancel in the file dialog: the path already
        // in the box stays (the cancelled dialog's null emptied it).
        [Fact]
        public void CancellingTheOEMeasurementsFileBrowserKeepsTheChosenPath()
        {
            var own = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            using (var dlg = new SolriFen.TablesDialogsComponents.Dialogs.TwoPortOEMeasurementDlg { SystemControl = sysCtrl })
            using (var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true })
            {
                var box = (System.Windows.Forms.TextBox)dlg.GetType().GetField("chxTxtbox", own).GetValue(dlg);
                box.Text = "kept.chx";
                timer.Tick += (s, e) =>
                {
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms)
                        if (f.Modal) { timer.Stop(); f.Close(); break; }
                };
                dlg.GetType().GetMethod("chxBrowseBtn_Click", own).Invoke(dlg, new object[] { null, EventArgs.Empty });
                Assert.Equal("kept.chx", box.Text);
            }
        }
}
}
