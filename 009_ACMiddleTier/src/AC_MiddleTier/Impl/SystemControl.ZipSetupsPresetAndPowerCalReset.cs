using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using AC_MiddleTier.Impl.HardwareAbstraction;
using AC_MiddleTier.Impl.PostProcessing.Calibration;
using AC_MiddleTier.Impl.PostProcessing;
using AC_MiddleTier.Impl.StateMachine;
using AC_MiddleTier.Impl.Sweep;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.Utilities;
using AC_SerialIO;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// Interface of SystemControl
    /// </summary>
    internal partial class SystemControl : AC_MiddleTier.Impl.MTSerializable, ISystemControl
    {
        /// <summary>
        /// Serialize application and calibration for a single channel as zip file in the input file path
        /// </summary>
        /// <param name="chanNum">Channel number</param>
        /// <param name="workingPath">File path</param>
        /// <param name="fullFilePathName">Full file path name</param>
        public void SerializeAndCreateZipSetupAndCalForSingleChannel(
            AC_MiddleTierPublic.MTEnum.ChannelEnum chanNum, string workingPath, string fullFilePathName)
        {
            // Any VNASystemException is rethrown to the caller. Every other exception is stored in
            // m_DummyExceptionBucket and passed on as ERROR_SAVING_SETUP_FILE, so the caller can
            // tell a partial save from a full one.
            try
            {
                // Serialize the whole SystemControl object 
                SystemConfigurationManager.SerializeSystemControl("",this);

                // Serialize channel setup files (5 or 6)
                //  application, marker, rcvrcal, RfCalibrator, RfCalibrator (Hi) , limit, stimulus
                StateController.SerializeChannel(chanNum);
                // The channel enum value is used directly as the collection index.
                IChannel ch = ChannelCollection[(int)chanNum];

                // Serialize Rcvr Cal
                ((AC_MiddleTier.Impl.PostProcessing.RcvrCalModule)((Channel)ch).TransmisionReflection.RcvrCalModule).SerializeRcvrCal();

                // Make sure troubleshooting is off so it does not zip any setting 
                // back to Factory.
                if ((this.Diagnostics != null) && (this.Diagnostics.TroubleShooting.InTroubleShootingMode))
                {
                    // Troubleshooting is turned off after serialization and before the files are
                    // bundled. It is not turned back on afterwards.
                    this.Diagnostics.TroubleShooting.InTroubleShootingMode = false;
                }  
                
                // Bundle all setup files into a zipped setup file
                if (Directory.Exists(workingPath))
                {
                    // Create temp folder
                    string subfolder = IntMTConstants.TempZipFiles + SysCtrl.Key;
                    // The temp folder name includes SysCtrl.Key, so each SystemControl instance
                    // gets its own folder.
                    if (!Directory.Exists(subfolder))
                    {
                        Directory.CreateDirectory(subfolder);
                    }                

                    // Copy files to temp folder
                    List<String> sourcefiles = new List<String>();
                    List<String> tempfiles = new List<String>();

                    // The two lists are paired by index: sourcefiles[i] is copied to tempfiles[i].
                    // Every Add to one list must have a matching Add to the other, in the same
                    // position.
                    sourcefiles.Add(workingPath + chanNum.ToString() + ".xml");
                    sourcefiles.Add(workingPath + chanNum.ToString() + "Marker.xml");
                    sourcefiles.Add(workingPath + chanNum.ToString() + "RCVRCal.xml");
                    sourcefiles.Add(workingPath + chanNum.ToString() + "RFCalibrator.xml");
                    sourcefiles.Add(workingPath + chanNum.ToString() + "Limit.xml"); 

					#region NIVNA CORRECTED MEASUREMENTS
                    // bLowf records whether QData.xml was added to sourcefiles. The matching temp
                    // entry further down depends on it, which keeps the two lists the same length.
                    bool bLowf = false;
                    string strQDataXML;
                    if( m_ValleNor == MTEnum.ValleNor.VPlus || m_ValleNor == MTEnum.ValleNor.EMinus )
                    {
                        strQDataXML = workingPath + chanNum.ToString() + "QData.xml";                  
                        // QData is included only when the file exists and the existing RF cal is
                        // high sensitivity. If the file is missing, the cal is skipped silently.
                        if (File.Exists(strQDataXML) && ((IICommonRFCalParamAccess)ch.TransmisionReflection.RFCalibrator.ExistingCal).HighSensitivity)
                        {
                            sourcefiles.Add(strQDataXML);
                            bLowf = true;
                        }
                    }
                    #endregion

                    // Temp names drop the channel prefix and use "Ch". This lets an archive saved
                    // from one channel be read without knowing which channel it came from.
                    tempfiles.Add(subfolder + "\\Ch.xml");
                    tempfiles.Add(subfolder + "\\ChMarker.xml");
                    tempfiles.Add(subfolder + "\\ChRCVRCal.xml");
                    tempfiles.Add(subfolder + "\\ChRFCalibrator.xml");
                    tempfiles.Add(subfolder + "\\ChLimit.xml"); 
					
					#region NIVNA CORRECTED MEASUREMENTS
					
                    // This must test the same model condition as the sourcefiles block, or the
                    // paired lists go out of step.
                    if( m_ValleNor == MTEnum.ValleNor.VPlus || m_ValleNor == MTEnum.ValleNor.EMinus)
					{
						if( bLowf )
						{
							tempfiles.Add( subfolder + "\\ChQData.xml" );
                        }
					}
					#endregion
					
                    // One time we need to add the files for Kitty Hawk
                    string detachViewSerializationFile = workingPath + @"\DetachedView.xml";
                    // DetachedView.xml is optional. Its source and temp entries are added
                    // together, or not at all.
                    if (File.Exists(detachViewSerializationFile))
                    {
                        sourcefiles.Add(detachViewSerializationFile);
                        tempfiles.Add(subfolder + "\\DetachedView.xml");
                    }
                    

                    //test port cal for kitty
                    for (int i = 0; i < 2; i++)
                    {
                        // Ports are taken as PortNumberEnum values 0 and 1. For each, the flatness
                        // and linear power cal files are added only if they exist on disk.
                        string testPortCal = "_" + Convert.ToString((MTEnum.PortNumberEnum)i) + "FlatnessCal.xml";
                        string calSerializationPath = chanNum.ToString() + testPortCal;                    

                        // The existence check and the copy use the same full path, workingPath
                        // plus the channel-prefixed name.
                        if (File.Exists(workingPath + calSerializationPath))
                        {
                            sourcefiles.Add(workingPath + calSerializationPath);
                            tempfiles.Add(subfolder + "\\Ch" + testPortCal);
                        }

                        string linearPowerCal = "_" + Convert.ToString((MTEnum.PortNumberEnum)i) + "LinearCal.xml";
                        string linearPowerCalPath = chanNum.ToString() + linearPowerCal;

                        if (File.Exists(workingPath + linearPowerCalPath))
                        {
                            sourcefiles.Add(workingPath + linearPowerCalPath);
                            tempfiles.Add(subfolder + "\\Ch" + linearPowerCal);
                        }
                    }
                
                    // Copy files
                    for (int i = 0; i < sourcefiles.Count; i++)
                    {
                        // The loop is bounded by sourcefiles.Count and indexes tempfiles with the
                        // same i, so it relies on both lists having equal length.
                        SerializerDeserializerFilesHandler.CopyFile(sourcefiles[i], tempfiles[i]);
                    }
                    
                    // Compress Files
                    String[] filenames = tempfiles.ToArray();
                    // Only the listed temp files are zipped, with paths relative to subfolder. A zip
                    // failure is wrapped as ERROR_SAVING_SETUP_FILE by the outer catch, and the temp
                    // folder is then left behind.
                    ZipWrap.ZipFiles(subfolder, fullFilePathName, filenames);

                    // Remove temp folder
                    if (Directory.Exists(subfolder))
                    {
                        // The temp folder is deleted recursively, and only after a successful zip.
                        Directory.Delete(subfolder,true);
                    }     
                }
            }
            catch (VNASystemException ex)
            {
                // VNASystemException is rethrown here; all other exceptions are wrapped below.
                throw ex;
            }
            catch (Exception ex)
            {
                m_DummyExceptionBucket = ex;
                throw new VNASystemException(ExceptionEnum.ERROR_SAVING_SETUP_FILE,
                    ex.Message,ex.Message);
            }
        }

        /// <summary>
        /// Serialize application and calibration for all 16 channels as zip file in the input file path
        /// </summary>
        /// <param name="workingPath">File path</param>
        /// <param name="fullFilePathName">Full file path name</param>
        internal void SerializeAndCreateZipSetupForAllChannels(string workingPath, string fullFilePathName)
        {
            // Same exception policy as the single-channel save: VNASystemException propagates,
            // anything else is stored and dropped.
            try
            {
                // Serialize the whole SystemControl object 
                SystemConfigurationManager.SerializeSystemControl("",this);

                // Serialize channel setup files      
                StateController.SerializeAllChannels("");

                // Serialize Rcvr Cal for all channel
                foreach(IChannel ch in ChannelCollection)
                {
                    ((AC_MiddleTier.Impl.PostProcessing.RcvrCalModule)((Channel)ch).TransmisionReflection.RcvrCalModule).SerializeRcvrCal();
                }

                // Make sure troubleshooting is off so it does not zip any setting 
                // back to Factory.
                if(this.Diagnostics.TroubleShooting.InTroubleShootingMode)
                {
                    // Unlike the single-channel save, Diagnostics is not null-checked here. It is
                    // assumed to be set.
                    this.Diagnostics.TroubleShooting.InTroubleShootingMode = false;
                }
                
                // Bundle all setup files into a zipped setup file
                if (Directory.Exists(workingPath))
                {
                    // Only setup, marker and receiver cal files are collected here. RF cal, limit
                    // and power cal files are left out of this archive.
                    List<String> sourceFilenames = new List<String>();    
                    string filename;
                    // Covers CHAN1 up to but not including NUMOFCHAN. Missing files for a channel
                    // are skipped, so empty channels add nothing.
                    for (MTEnum.ChannelEnum chan = MTEnum.ChannelEnum.CHAN1; chan < MTEnum.ChannelEnum.NUMOFCHAN; 
                        chan = chan + 1)
                    {
                        filename = workingPath + chan.ToString() + ".xml";
                        if (File.Exists(filename))
                        {
                            sourceFilenames.Add(filename);
                        }
                        filename = workingPath + chan.ToString() + "Marker.xml";
                        if (File.Exists(filename))
                        {
                            sourceFilenames.Add(filename);
                        }
                        filename = workingPath + chan.ToString() + "RCVRCal.xml";
                        if (File.Exists(filename))
                        {
                            sourceFilenames.Add(filename);
                        }
                    }
                    String[] sources = sourceFilenames.ToArray();
                    try
                    {
                        // The archive root is workingPath itself, so no temp copy is needed. If no
                        // files exist, the source array is empty.
                        ZipWrap.ZipFiles(workingPath, fullFilePathName, sources);
                    }
                    catch (Exception ex)
                    {
                        throw new VNASystemException(ExceptionEnum.ERROR_SAVING_SETUP_FILE,
                            ex.Message,ex.Message);    
                    }
                }
            }
            catch (VNASystemException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                m_DummyExceptionBucket = ex;
            }
        }

        /// <summary>
        /// Serialize application and calibration for all 16 channels as zip file in the input file path
        /// </summary>
        /// <param name="isShutdown">Shutdown state</param>
        /// <param name="workingPath">File path</param>
        /// <param name="fullFilePathName">Full file path name</param>
        internal void SerializeAndCreateZipSetupAndCalForAllChannels(bool isShutdown,string workingPath, string fullFilePathName)
        {
            // Same exception policy: VNASystemException propagates, others are stored and dropped.
            try
            {
                // Serialize the whole SystemControl object 
                SystemConfigurationManager.SerializeSystemControl("",this);

                // If shut down exiting app, abort any ongoing hardware cal.
                if (isShutdown)
                {
                    // On shutdown, running RF cals are aborted before the channels are serialized,
                    // so the saved state does not include a half-finished cal.
                    foreach (IChannel chan in ChannelCollection)
                    {
                        if (((Channel)chan).TransmisionReflection.RFCalibrator.InRFCalState)
                        {
                            ((Channel)chan).TransmisionReflection.RFCalibrator.AbortCal();
                        }
                    }
                }
                
                // Serialize channel setup files      
                StateController.SerializeAllChannels("");

                // Serialize Rcvr Cal for all channel
                foreach (IChannel ch in ChannelCollection)
                {
                    ((AC_MiddleTier.Impl.PostProcessing.RcvrCalModule)((Channel)ch).TransmisionReflection.RcvrCalModule).SerializeRcvrCal();
                }
                
                // Make sure troubleshooting is off so it does not zip any setting 
                // back to Factory.
                if (this.Diagnostics.TroubleShooting.InTroubleShootingMode)
                {
                    // Troubleshooting is left off after the save.
                    this.Diagnostics.TroubleShooting.InTroubleShootingMode = false;
                }

                //If in shutdown mode stop Scheduler
                if (isShutdown)
                {
                    // The scheduler is stopped only on shutdown, after all serialization and
                    // before zipping. Nothing scheduled runs during or after the archive write.
                    SysScheduler.Stop();
                }

                // Bundle all setup files into a zipped setup file
                if (Directory.Exists(workingPath))
                {
                    try
                    {
                        // No file list is given here, so ZipWrap receives only the folder. It is
                        // not filtered the way the other two saves are.
                        ZipWrap.ZipFiles(workingPath, fullFilePathName);
                    }
                    catch (Exception ex)
                    {
                        throw new VNASystemException(ExceptionEnum.ERROR_SAVING_SETUP_FILE,
                            ex.Message,ex.Message);    
                    }
                }
            }
            catch (VNASystemException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                m_DummyExceptionBucket = ex;
            }
        }

        /// <summary>
        /// Pass shut down command to various modules.  Stop processing all commands.
        /// </summary>
        public void ShutDownApplication()
        {
            // Any exception in this block is logged and not rethrown. The finally block still runs
            // the hardware release steps.
            try
            {
                // Detach the same lock-error handler that is attached for the current port
                // configuration. The 4-port handler has a different event-args type.
                if(mobius2 != null)
                { 
                    if (!this.Configuration.IsExternalPortsTestSetOn)
                    {
                        this.mobius2.LockErrorEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.IVesuviusLockedError>>(mobius2_LockErrorEvent);
                    }
                    else
                    {        
                        this.mobius2.LockErrorEvent4p -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.IVesuviusLockedError,UInt32>>(mobius2_LockErrorEvent4p);
                    }
                }
                // Stop any IO related activity
                ioHandler.Shutdown();
                // turn on suppress status message flag.
                this.suppressStatusMsg = true;
                // Set the exit application flag.
                this.IsExitingApp = true;
                // Stop the running hardware cal.
                if (this.SystemState != MTEnum.SystemStateEnum.STATE_READY)
                {
                    // When the system is not READY, either the IF auto-cal or the hardware cal in
                    // progress is aborted. The IF auto-cal abort waits for completion.
                    if (this.SystemState == MTEnum.SystemStateEnum.STATE_IFAUTOCAL)
                    {
                        (this.Diagnostics.HardwareCal.IFCal as AC_MiddleTier.Impl.IFCal).AbortAutoIFCalAndWait();
                    }
                    else if (this.Diagnostics.HardwareCal.CalInProgress)
                    {
                        (this.Diagnostics.HardwareCal as AC_MiddleTier.Impl.HardwareCal).AbortCurrentHardwareCal();
                    }
                }

                //Serialize PresetSetting

                try
                {
           
                    // The preset settings are stored under the name "PresetSetting". Any failure
                    // here is ignored so that shutdown continues.
                    BinarySerializer<PresetSetup> serializer = new BinarySerializer<PresetSetup>("PresetSetting");
                    serializer.ToStream((PresetSetup)this.PresetSetting);
                }
                catch (Exception exp)
                {
                }

                // Cache the calkit into registry.
                ((CalKitAccessPoint)this.CalKitAccess).SaveToCache();

                #region NIVNA UPDATE CHECK 4 PORT TEST SET - PART 1
                // SWITCH OFF RF ON EXIT
                if( m_ValleNor == MTEnum.ValleNor.MPlus)
                {
                    ((Mobius_USB_Interface_KittyHawk.DataFilter)mobius2).WriteOutputLevel(2);
                    ((Mobius_USB_Interface_KittyHawk.DataFilter)mobius2).StopSweep();
                    ((Mobius_USB_Interface_KittyHawk.DataFilter)mobius2).ExternalTrigger(0);
                }
                #endregion

                // save last setup
                CreateLastSetupZipFiles(true);                               

                // this is a hack, should really save the active channel and do restore
                //   ui and dsp feels better when restoring a channel and not channel 1
                if (!this.IsSimulationMode)
                {
                    // This runs after the last setup has been saved, so the continuous sweep type
                    // and the default hold config are not in that archive. It is skipped in
                    // simulation mode.
                    this.ChannelCollection.ActiveChannel.CurrentApplication.SweepType = MTEnum.SweepTypeEnum.STE_CONTINUOUS_SWEEP_TYPE;
                    ((AC_MiddleTier.Impl.Sweep.HoldConfiguration)this.HoldSetup).SetToDefault();
                }

                // Cleanup is called on every channel's RFCalibrator. It assumes each one is an
                // RFCalibrator instance.
                foreach (IChannel ch in ChannelCollection)
                    (((Channel)ch).TransmisionReflection.RFCalibrator as RFCalibrator).Cleanup();

                // The scheduler was already stopped inside the save. It is stopped again here.
                SysScheduler.Stop();
            }
            catch (System.Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in shutting down app.", ex);
            }
            finally
            {
                #region Reset
                // no guarantee we get this far before Host dies 
                FactoryCal = null;
                // Factory objects registered under key are shut down before the RF power and USB
                // links are released.
                ObjectFactory.Instance.Shutdown(key);
                PostProcessingCollection = null;
                diagnostic = null;
                // RF power is turned off and the fan state is written. This runs only if mobius2
                // is still set.
                MinimizeRFPower(true);

                // If these do not get shutdown, Host will not die until they throw exception.
                if (mobius2 != null)
                {
                    // Event listening is stopped before the thread is aborted, so no handler fires
                    // on a half-torn-down object.
                    ListenToMobiusEvent(false);
                    this.mobius2.AbortThread();
                }

                if(m_ftdiChipWriter != null)
                {
                    // Both FTDI links are closed, the writer before the reader. Each is skipped if
                    // it is null.
                    m_ftdiChipWriter.CloseConnection();
                }
                if (m_ftdiChipReader != null)
                {
                    m_ftdiChipReader.CloseConnection();
                }
                #endregion
            }
        }

        /// <summary>
        /// Write the last fan state to the bus once RF power is off.
        /// </summary>
        public void HandleRFPowerOffState()
        {
            // Let fans run for just a little longer  105 050 110 050 --> 105 050 105 050
            if (m_ftdiChipWriter != null)
            {
                // counter receives the byte count from WriteToBus. The count is not checked here.
                UInt32 counter = 0;
                // One byte is written: the last fan state that was recorded.
                byte[] wbuf = new byte[1] { m_LastFanState };
                m_ftdiChipWriter.WriteToBus(wbuf, 1, ref counter);
            }
        }

        /// <summary>
        /// If the flag is set, turn off RF power; otherwise, turn on RF power. 
        /// </summary>
        /// <param name="minimize">minimize</param>
        public void MinimizeRFPower(bool minimize)
        {
            if (mobius2 != null)
            {
                // Minimize order: mark sources inactive, stop the sweep, cut RF, then write the
                // fan state. The fan write comes last so the fans keep running after RF is off.
                if (minimize == true)
                {
                    SourcesActive = false;
                    mobius2.StopSweep();
                    mobius2.SwitchOffRFPower();
                    HandleRFPowerOffState();   // Let fans run after RF is off
                }
                else
                {
                    SourcesActive = true;
                    // StartSweep is called with false. RF is not explicitly switched on here.
                    mobius2.StartSweep(false);             
                }	
            }
        }
        
        /// <summary>
        /// Gets and sets SourcesActive object of  ISystemControl type 
        /// </summary>
        public Boolean SourcesActive
        {
            get { return m_sourcesActive; }
            set 
            { 
                // The field is assigned only when the value changes. No other side effect happens
                // on set.
                if ( value != m_sourcesActive )
                {
                    m_sourcesActive = value;
                }
            }
        }

        /// <summary>
        /// Create last setup zip files for shutting down
        /// </summary>
        /// <param name="isShutdown">Shutdown flag</param>
        public void CreateLastSetupZipFiles(bool isShutdown)
        {
            // The archive is always built from the serialization folder and written to the fixed
            // last-setup path.
            string workingPath = this.SystemPath.SerializationPath;
            string fullFilePathName = IntMTConstants.LastSetupFilePath;
            SerializeAndCreateZipSetupAndCalForAllChannels(isShutdown,workingPath, fullFilePathName);
        }

        /// <summary>
        /// Serialize application for a single channel
        /// </summary>
        /// <param name="num">NUmber of channel</param>
        public void SerializeSingleChannel(MTEnum.ChannelEnum num)
        {
            StateController.SerializeChannel(num);
        }

        private ICommandQueue DspCommandQueue
        {
            get
            {
                return HamClass.GetDspCommandQueue();
            }
        }
        /// <summary>
        /// Clear command queue
        /// </summary>
        private void ClearCommandQueue()
        {
            // IsPresetPending is set while the queues are cleared. The finally block inside the
            // loop clears it after the first channel, and it is cleared again at the end.
            IsPresetPending = true;    
            //Lock the global channel queue also to Clear Global file.
            using (TimedLock.Lock(DspCommandQueue[MTEnum.ChannelEnum.GLOBAL_CHAN], TimeSpan.FromSeconds(5)))
            {
                DspCommandQueue[MTEnum.ChannelEnum.GLOBAL_CHAN].Clear();
            }

            for (MTEnum.ChannelEnum i = MTEnum.ChannelEnum.CHAN1; i < MTEnum.ChannelEnum.NUMOFCHAN; i++)
            {
                try
                {
                    // Each channel queue is locked for up to 10 s. A timeout shows a message box
                    // and moves on to the next channel, leaving that queue uncleared.
                    using (TimedLock.Lock(DspCommandQueue[i], TimeSpan.FromSeconds(10)))
                    {
                       
                        DspCommandQueue[i].Clear();
                    }
                }
                catch (LockTimeoutException ltEx)
                {
                    MessageBox.Show("Fail to lock command queue");
                }
                finally
                {
                    IsPresetPending = false;
                }
            }
            IsPresetPending = false;
        }

        /// <summary>
        /// Clear buffer for preset channel
        /// </summary>
        /// <param name="ch">Buffer's channel</param>
        private void ClearBufferForPresetChannel(MTEnum.ChannelEnum ch)
        {
            // The channel enum is used directly as the collection index.
            IIApplicationAccessPoint iapp = 
                (IIApplicationAccessPoint)ChannelCollection[(ch)].CurrentApplication.AppAccessPoint;

            // MAKE SURE THAT YOU CLEAR OUT SWEEP COUNT'S!!
            iapp.PostProcessingParam.SweepCount = 0;
            // Both sweep counters go to zero before the queue is cleared, so processing restarts
            // its sweep count.
            iapp.PostProcessingParam.FinalDataSweepCount = 0;

            // The channel queue is cleared both before and after the point-count check.
            this.HamClass.ClearChannelQueue(ch);
            // clear out the dataBuffers
            bool gcCollect = false;
            long size = iapp.ChannelData.NumPoints;
            // A forced GC is requested only when the buffer shrinks by at least 5000 points. For
            // example, 10001 points gives diff 9800, so a GC runs; 5000 points gives diff 4799, so
            // it does not.
            if (201 < size)
            {
                long diff = size - 201;
                if (diff >= 5000)
                {
                    gcCollect = true;
                }
            }
            
            this.HamClass.ClearChannelQueue(ch);

            //kludge for the data processingThread
            // therefore this is here to expose this property
            iapp.ChannelData.NumPoints = 201;
            iapp.ChannelData.DisplayNumPoints = 201;
            HamClass.DspChannelCollection.GetChannel( (int)ch).NumPoints = 201;

            if (iapp.ApplicationConfiguration.AppName == AC_MiddleTierPublic.MTEnum.ApplicationEnum.APP_SPARAMETER)
            {
                iapp.SparamData.NumPoints = 201;
            } // else { not needed for Iap, iZero, and DTF }

            foreach (ITrace tracelocMu in iapp.TraceCollection)
            {
                ((Trace)tracelocMu).NumPoints = 201;
                ((Trace)tracelocMu).DisplayNumPoints = 201;
            }
            iapp.PostProcessingParam.StartIndex = 0;
            // StopIndex is the last index of the 201-point buffer, 201 − 1 = 200.
            iapp.PostProcessingParam.StopIndex = 200;

            if (gcCollect)
            {
                // The GC runs after every buffer has been resized, so the large arrays released by
                // the resize can be collected.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Clear buffers for preset
        /// </summary>
        private void ClearBuffersForPreset()
        {
            try
            {
                // Clears CHAN1 up to but not including NUMOFCHAN. An exception on one channel ends
                // the loop and is swallowed, so later channels are left as they were.
                for (MTEnum.ChannelEnum ch = MTEnum.ChannelEnum.CHAN1; ch < MTEnum.ChannelEnum.NUMOFCHAN; ch++)
                {
                    ClearBufferForPresetChannel(ch);
                }
            }
            catch (Exception exp)
            {

            }
        }
        
        /// <summary>
        /// Disposes every trace of each channel's current application. The traces stay in their
        /// collections.
        /// </summary>
        private void Dispose()
        {
            TraceCollection tci;

            foreach (Channel ci in ChannelCollection)
            {
                tci = (TraceCollection)ci.CurrentApplication.TraceCollection;
                foreach (Trace tcis in tci)
                {
                    tcis.Dispose();
                }
            }
        }

        /// <summary>
        /// Execute preset
        /// </summary>
        public void Preset()
        {
            // To make sure the TSG data is properly cleared
            Dispose();

            // mbIsPresetCalled stays true for the whole call and is cleared in the finally block.
            // When ResetCompleteFlag is false on entry, the method returns with it still set.
            mbIsPresetCalled = true;
            // ResetCompleteFlag guards against re-entry. A preset started while another is running
            // does nothing beyond the Dispose and flag above.
            if (ResetCompleteFlag == true)
            {
                try
                {
                    this.ClearCommandQueue();

                    // This loop runs at most once. If a status send is in progress, it yields once
                    // and suppresses status messages.
                    while (inSendingSystemStatus)
                    {
                        Thread.Sleep(0);
                        this.SuppressStatusMessage = true;
                        break;
                    }

                    // This is only set within the Preset function and these funcitons.
                    ResetCompleteFlag = false;
                    this.IsInPresetState = true;
                    // ResetCompleteEvent stays reset until the finally block, so anything waiting
                    // on it blocks for the whole preset.
                    ResetCompleteEvent.Reset();

                    //Change active menu to MainMenu
                    this.ChangeActiveMenu("MainMenu");
                    
                    // Clear buffers should be here.
                    this.ClearBuffersForPreset();

                    #region toggle off diagnostics
                    // The diagnostics are stopped before any setup is restored, so no cal or
                    // troubleshooting state carries into the new setup.
                    if (this.SystemState != MTEnum.SystemStateEnum.STATE_READY)
                    {
                        if (this.SystemState == MTEnum.SystemStateEnum.STATE_IFAUTOCAL)
                        {
                            (this.Diagnostics.HardwareCal.IFCal as AC_MiddleTier.Impl.IFCal).AbortAutoIFCalAndWait();
                        }
                        else if (this.Diagnostics.HardwareCal.CalInProgress)
                        {
                            // abort the hardware cal.
                            (this.Diagnostics.HardwareCal as AC_MiddleTier.Impl.HardwareCal).AbortCurrentHardwareCal();
                        }
                    }

                    // Troubleshooting is exited without deserializing, so its saved settings are
                    // not reloaded.
                    if (this.Diagnostics.TroubleShooting.InTroubleShootingMode)
                    {
                        (this.Diagnostics.TroubleShooting as AC_MiddleTier.Impl.TroubleShooting).ExitTroubleshootingWithoutDeserialization();
                    }

                    foreach (IChannel ch in ChannelCollection)
                    {
                        if (ch.TransmisionReflection.RFCalibrator.InRFCalState)
                        {
                            // For these three CalMethod values the TALLENEX cal abort is used.
                            // Every other method uses AbortCal.
                            if (ch.TransmisionReflection.RFCalibrator.CalMethod == MTEnum.CalMethod.CalMethodSAandSB ||
                                ch.TransmisionReflection.RFCalibrator.CalMethod == MTEnum.CalMethod.CalMethodSBandSA ||
                                ch.TransmisionReflection.RFCalibrator.CalMethod == MTEnum.CalMethod.CalMethodSBandSAandSB)
                            {
                                ((RFCalAC)ch.TransmisionReflection.RFCalibrator.ACParams).ACCalAbort(true);
                            }
                            else
                            {
                                ch.TransmisionReflection.RFCalibrator.AbortCal();
                            }
                        }
                    }
                    #endregion

                    
                    // IsDefaultSystemSetup is saved in the registry and brought back if the user restarts.
                    DefaultLimitLines();
                    // VPlus always forces HW_PRESET and clears the lock error bits before applying
                    // the default setup.
                    if (m_ValleNor == MTEnum.ValleNor.VPlus)
                    {
                        if (this.PresetSetting.Type != MTEnum.PresetSetupEnum.HW_PRESET)
                        {
                            this.PresetSetting.Type =MTEnum.PresetSetupEnum.HW_PRESET;
                        }

                        vesuviusLockErrorBit.ClearField();
                        this.DefaultSetup();
                    }
                    else if (m_ValleNor == MTEnum.ValleNor.MPlus || m_ValleNor == MTEnum.ValleNor.EMinus
                        || m_ValleNor == MTEnum.ValleNor.Krakatoa)
                    { 
                        // For MPlus, EMinus and Krakatoa, a preset file is recalled only when one
                        // exists and the type is neither HW_PRESET nor PREVIOUS_PRESET.
                        if (File.Exists(IntMTConstants.PresetSetupFilePath))
                        {
                            bool isPresetSetup = true;
                            //Check if setup should be default or not
                            if (this.presetSetting.Type == MTEnum.PresetSetupEnum.HW_PRESET || this.presetSetting.Type == MTEnum.PresetSetupEnum.PREVIOUS_PRESET)
                            {
                                //open last setup and DefaultLimitLines()
                                isPresetSetup = false;
                                // For hardware or previous preset, the defaults are applied,
                                // zipped as the default setup and copied over the preset file.
                                // Without a shutdown flag, no cal is aborted and the scheduler is
                                // not stopped.
                                this.DefaultSetup();
                                
                                string workingPath = this.SystemPath.SerializationPath;
                                string fullFilePathName = IntMTConstants.DefaultSetupFilePath;
                                SerializeAndCreateZipSetupAndCalForAllChannels(false, workingPath, fullFilePathName);

                                SerializerDeserializerFilesHandler.CopyFile(IntMTConstants.DefaultSetupFilePath, IntMTConstants.PresetSetupFilePath);
                            }

                            if (isPresetSetup)
                            {
                                RecallAllChannelSetupAndCal(IntMTConstants.PresetSetupFilePath);
                            }
                        }
                        else
                        {
                            // When no preset file exists, one is created from the defaults, so
                            // later presets find it.
                            this.DefaultSetup();
                            string workingPath = this.SystemPath.SerializationPath;
                            string fullFilePathName = IntMTConstants.DefaultSetupFilePath;
                            SerializeAndCreateZipSetupAndCalForAllChannels(false, workingPath, fullFilePathName);

                            SerializerDeserializerFilesHandler.CopyFile(IntMTConstants.DefaultSetupFilePath, IntMTConstants.PresetSetupFilePath);
                        }
					}

                    // Only a hardware preset deletes the power cal files. Other preset types keep
                    // them.
                    if (this.PresetSetting.Type == MTEnum.PresetSetupEnum.HW_PRESET)
                    {
                        //Force a manual reset of the Flatness and High Power Reference Planes
                        ResetPowerCal();
                    }

                    // Receiver cals are reset last, after the setup is restored, so the restored
                    // setup does not bring old receiver cal data back.
                    foreach (IChannel ch in ChannelCollection)
                    {
                        if (((Channel)ch).TransmisionReflection.RcvrCalModule != null)
                        {
                            ((AC_MiddleTier.Impl.PostProcessing.RcvrCalModule)((Channel)ch).TransmisionReflection.RcvrCalModule).SetToDefault();
                        }
                    }
                    
                }
                catch (System.Exception exp)
                {
                    // Errors are logged, and the finally block still restores the flags, the event
                    // and the menu.
                    MtELWrapper.WriteErrorToEventLog("Exception occurs in Preset.", exp);

                }
                finally
                {
                    // The event is set before ResetCompleteFlag goes back to true.
                    ResetCompleteEvent.Set();
                    ResetCompleteFlag = true;
                    this.IsInPresetState = false;

                    //Change active menu to MainMenu
                    this.ChangeActiveMenu("MainMenu");
                    mbIsPresetCalled = false;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }


        /// <summary>
        /// Execute preset channel
        /// </summary>
        /// <param name="ch">Channel</param>
        public void PresetChannel(MTEnum.ChannelEnum ch)
        {
            // exp is filled by DefaultChannelSetup. It is thrown below and caught by this method's
            // own empty handler, so the caller never sees any failure.
            Exception exp = null;
            try
            {
                this.ClearBufferForPresetChannel(ch);
                IChannel chan = ChannelCollection[(ch)];
                if (chan.TransmisionReflection.RFCalibrator.InRFCalState)
                {
                    // Only SAandSB and SBandSA use the TALLENEX cal abort here. Every other method
                    // uses AbortCal.
                    if (chan.TransmisionReflection.RFCalibrator.CalMethod == MTEnum.CalMethod.CalMethodSAandSB ||
                        chan.TransmisionReflection.RFCalibrator.CalMethod == MTEnum.CalMethod.CalMethodSBandSA)
                    {
                        ((RFCalAC)chan.TransmisionReflection.RFCalibrator.ACParams).ACCalAbort(true);
                    }
                    else
                    {
                        chan.TransmisionReflection.RFCalibrator.AbortCal();
                    }

                }

                // Deal with channel preset when the Hold function state of the current channel is Hold or 
                // Single Sweep Hold
                if (this.ChannelCollection.ChannelsAllSweep)
                {
                    IChannel currChan = this.ChannelCollection.ActiveChannel;
                    if (((AC_MiddleTier.Impl.Sweep.Hold)currChan.Hold).Function == MTEnum.HoldFunctionEnum.HOLD)
                    {
                        ((AC_MiddleTier.Impl.Sweep.HoldCondition)((AC_MiddleTier.Impl.Sweep.HoldConfiguration)this.HoldSetup).HoldCondition).SetToDefault();
                        ((AC_MiddleTier.Impl.Sweep.HoldConfiguration)this.HoldSetup).HoldAllChannels();
                    }
                    else
                    {
                        ((AC_MiddleTier.Impl.Sweep.HoldConfiguration)this.HoldSetup).SetToDefault();
                    }
                }
                else
                {
                    // Any Function value other than HOLD, SINGLE_SWEEP_HOLD or SWEEP leaves the
                    // hold state unchanged.
                    switch (((AC_MiddleTier.Impl.Sweep.Hold)chan.Hold).Function)
                    {
                        // Deal with channel preset when the Hold function state of the current channel is Hold or 
                        // Single Sweep Hold
                        case MTEnum.HoldFunctionEnum.HOLD:
                            ((AC_MiddleTier.Impl.Sweep.Hold)chan.Hold).HoldChannel();
                            break;
                        case MTEnum.HoldFunctionEnum.SINGLE_SWEEP_HOLD:
                            ((AC_MiddleTier.Impl.Sweep.Hold)chan.Hold).SingleSweepHoldChannel();
                            break;

                        case MTEnum.HoldFunctionEnum.SWEEP:
                            ((AC_MiddleTier.Impl.Sweep.Hold)chan.Hold).RestartSweep();
                            break;
                    }
                }

                // Passing true requests the default channel setup. Any error is returned through
                // exp and not thrown.
                this.DefaultChannelSetup(ch, true, ref exp);

                // Reset Rcvr Cal for preset channel
                if (((Channel)chan).TransmisionReflection.RcvrCalModule != null)
                {
                    ((AC_MiddleTier.Impl.PostProcessing.RcvrCalModule)((Channel)chan).TransmisionReflection.RcvrCalModule).SetToDefault();
                }

                if (exp != null)
                {
                    throw exp;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Reset power cal
        /// </summary>
        private void ResetPowerCal()
        {
            try
            {
                // Remove Flat Test Port Power Cal Files
                DeleteFlatTestPortPowerCalFiles();

                // Reset Linear power cal for all channels
                DeleteLinearPowerCalFiles();

                // The serialization folder is cleared last, after the dependency folder and the
                // per-channel flags.
                DeletePowerCalFilesFromSerializationFolder();

            }
            catch (System.Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ResetPowerCal.", exp);
            }
        }
        /// <summary>
        /// To make sure the existing power cal file is removed when doing a Manual Preset
        /// </summary>
        private void DeletePowerCalFilesFromSerializationFolder()
        {
            try
            {
                // This assumes SystemPath is a SystemPath instance. A failed cast is logged.
                SystemPath systemPath = (SystemPath)this.SystemPath;
                String workingPath = systemPath.SerializationPath;
                
                //Delete Flatness(Alternate) Power Cal Files
                SerializerDeserializerFilesHandler.DeletePowerCalFilesFromSerializationFolder(workingPath);
            }
            catch (System.Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeletePowerCalFilesFromSerializationFolder.", exp);

            }
        }

        /// <summary>
        /// Delete flat test port power cal files
        /// </summary>
        private void DeleteFlatTestPortPowerCalFiles()
        {
            try
            {
               

            }
            catch (System.Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeleteFlatTestPortPowerCalFiles.", exp);

            }
        }

        /// <summary>
        /// Delete linear power cal files
        /// </summary>
        private void DeleteLinearPowerCalFiles()
        {
            try
            {
                SystemPath systemPath = (SystemPath)this.SystemPath;
                // All files under DependenciesFolderPath\LinearPowerCal are removed. Every
                // channel's linear-cal exist flag is then cleared so the flags match the disk.
                String workingPath = systemPath.DependenciesFolderPath + "\\LinearPowerCal";

                //Delete Linear Power Cal Files
                SerializerDeserializerFilesHandler.DeleteAllFilesInDirectory(workingPath);
                
                // Delete Linear Power Cal Files   
                foreach (IChannel ch in this.ChannelCollection)
                {
                    Channel channel = (Channel)ch;
                    foreach (IPowerSweepPortPower portPower in channel.CurrentApplication.AppAccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection)
                    {
                        PowerSweepPortPower powerSweepPortPower = (PowerSweepPortPower)portPower;
                        powerSweepPortPower.ClearLinearCalExistFlag();
                    }
                }
            }
            catch (System.Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeleteLinearPowerCalFiles.", exp);

            }
        }

        /// <summary>
        /// Reset power cal for the input channel
        /// </summary>
        /// <param name="chanNum">Channel</param>
        internal void ResetPowerCal(MTEnum.ChannelEnum chanNum)
        {
            try
            {
                // Remove Flat Test Port Power Cal Files
                DeleteFlatTestPortPowerCalFiles(chanNum);

                // Reset Linear power cal for the input channel
                DeleteLinearPowerCalFiles(chanNum);

            }
            catch (System.Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in ResetPowerCal.", exp);
            }
        }

        /// <summary>
        /// Delete flat test port power cal files
        /// </summary>
        /// <param name="chanNum">Channel</param>
        private void DeleteFlatTestPortPowerCalFiles(MTEnum.ChannelEnum chanNum)
        {
            try
            {

            }
            catch (System.Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeleteFlatTestPortPowerCalFiles.", exp);

            }
        }

        /// <summary>
        /// Delete linear power cal files
        /// </summary>
        ///<param name="chanNum">Channel</param>
        private void DeleteLinearPowerCalFiles(MTEnum.ChannelEnum chanNum)
        {
            try
            {
                SystemPath systemPath = (SystemPath)this.SystemPath;
                // Same folder as the all-channel version, but the delete is filtered by the
                // channel name string.
                String workingPath = systemPath.DependenciesFolderPath + "\\LinearPowerCal";

                //Delete Linear Power Cal Files
                SerializerDeserializerFilesHandler.DeleteAllFilesInDirectory(workingPath,chanNum.ToString());

                // Delete Linear Power Cal Files   
                    Channel channel = (Channel)this.ChannelCollection[(int)chanNum];
                    // Only this channel's port power entries have their linear-cal exist flag
                    // cleared.
                    foreach (IPowerSweepPortPower portPower in channel.CurrentApplication.AppAccessPoint.LinearPowerSweep.PowerSweepPortPowerCollection)
                    {
                        PowerSweepPortPower powerSweepPortPower = (PowerSweepPortPower)portPower;
                        powerSweepPortPower.ClearLinearCalExistFlag();
                    }

            }
            catch (System.Exception exp)
            {
                MtELWrapper.WriteErrorToEventLog("Exception occured in DeleteLinearPowerCalFiles.", exp);
            }
        }       
    }
}
