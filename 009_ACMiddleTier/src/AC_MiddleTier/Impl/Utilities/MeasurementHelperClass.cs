/*
 * Runs one blocking measurement on a channel. The calling thread freezes the front panel, forces
 * the channel into continuous sweep, requests a fresh sweep and then waits on an auto-reset event.
 * Sweep events work as a small state machine: a sweep restart moves the helper from listening for
 * the start to counting sweep ends. Once enough sweeps have ended, it restores the recorded hold
 * state and front panel and signals the event. holdState, sweepCount and the two listening flags
 * are shared between the waiting call and these handlers.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTier.Impl.ActionClass;
using System.Threading;
using AC_MiddleTier.Impl.PostProcessing;

namespace AC_MiddleTier.Impl.Utilities
{
  internal class MeasurementHelperClass : IDisposable
  {
    public MeasurementHelperClass(IIActionClass actionClass)
    {
      channelComponents = actionClass.ChannelComponents;
      chanNum = actionClass.ChannelNumber;
      this.actionClass = actionClass;
    }


    #region IDisposable Members

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// The disposed flag turns repeat calls into no-ops. The wait event is released whether the
    /// call comes from Dispose, CleanUp or the finalizer, because the disposing argument is never
    /// read.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!this.disposed)
      {
        if (performMeasurementAutoEvent != null)
        {
          performMeasurementAutoEvent.Dispose();
        }
        this.disposed = true;
      }
    }

    ~MeasurementHelperClass()
    {
      Dispose(false);
    }

    #endregion

    public void TakeMeasurements()
    {
      PrepareForMeasurement();
      PerformAndWaitForMeasurement();
    }

    private void PrepareForMeasurement()
    {
      SystemControl.Instance.DisableFrontPanel(true);
      // Any function other than Cont is recorded as Hold, and the channel is switched to
      // continuous so sweeps run during the measurement; SetMeasurementComplete puts Hold back
      // afterwards.
      holdState = MTEnum.HoldFunctionEnum.Cont;
      if (SystemControl.Instance.HoldSetup[ChanNum].Function != MTEnum.HoldFunctionEnum.Cont)
      {
        holdState = MTEnum.HoldFunctionEnum.Hold;
        SystemControl.Instance.HoldSetup[ChanNum].ContinueChannel();
      }
      // Requests a sweep stop and restart with a cleared data buffer and a resend of the channel
      // configuration, so the measurement begins from fresh sweep data.
      this.ActionClass.ActionFlag.SetOn(
        ActionBitField.Flag.SendStopSweep |
        ActionBitField.Flag.SendStartSweep | 
        ActionBitField.Flag.ClearDataBuffer |
        ActionBitField.Flag.SendGenChannelConfig);
      this.ActionClass.SettingChanges();

      IAveraging theAverager = channelComponents.AveragingControl;
      // With point averaging on, the averaging count is reset, matching
      // SweepCountNeededWithAveraging, which then waits for AveragingFactor sweeps.
      if (theAverager.AveragingIsOn && theAverager.Type == MTEnum.AveragingTypeEnum.Point)
      {
        ((SParameterProcessing)ChannelComponents.ApplicationConfiguration.Averaging).SetNeedToResetAvgCount();
      }
    }

    private void SetMeasurementComplete()
    {
        // The waiting thread is released only after the hold state is restored, so TakeMeasurements
        // returns once the restore below has finished.
       //If gpib in control(listenmode) we leave in remote state
       if( !SystemControl.Instance.GpibInRemote )
       {
         // The front panel is enabled only when GPIB is not in remote.
         SystemControl.Instance.DisableFrontPanel(false);
       }
       // The function is restored only when the current one differs from the recorded one, and
       // ForceCommit is issued only in that case.
       if (holdState != SystemControl.Instance.HoldSetup[ChanNum].Function)
       {
           switch (holdState)
           {
               case MTEnum.HoldFunctionEnum.Hold:
                   SystemControl.Instance.HoldSetup[ChanNum].HoldChannel();
                   break;
               case MTEnum.HoldFunctionEnum.Cont:
                   SystemControl.Instance.HoldSetup[ChanNum].ContinueChannel();
                   break;
               case MTEnum.HoldFunctionEnum.SingleSweep:
                   SystemControl.Instance.HoldSetup[ChanNum].SingleSweepHoldChannel();
                   break;
           }
           SystemControl.Instance.ForceCommit(ChanNum);
       }
        if( !SystemControl.Instance.GpibInRemote )
        {
          SystemControl.Instance.DisableFrontPanel(false);
        }
        // Releases the thread blocked in PerformAndWaitForMeasurement. On the timeout path it is
        // set with no waiter, and the Reset at the next measurement clears it.
        performMeasurementAutoEvent.Set();
        
    }

    internal IIApplicationAccessPoint ChannelComponents
    {
        get{return channelComponents;}
        set{channelComponents = value;}
    }

    internal IIActionClass ActionClass
    {
        get {   return actionClass;    }
        set {   actionClass = value;    }
    }

    public AC_MiddleTierPublic.MTEnum.ChannelEnum ChanNum
    {
      get { return chanNum; }
      set { chanNum = value; }
    }

    private IPostProcessingParam ProcessingParam
    {
      get { return ChannelComponents.PostProcessingParam; }
    }

    /// <summary>
    /// Gives the number of ended sweeps needed before completion. With point averaging and a factor
    /// of 16, the sixteenth ChEndSweepEvent completes the measurement; otherwise the first one
    /// does.
    /// </summary>
    private int SweepCountNeededWithAveraging
    {
      get
      {
          var result = 1;
          IAveraging theAverager = channelComponents.AveragingControl;
          if (theAverager.AveragingIsOn && theAverager.Type == MTEnum.AveragingTypeEnum.Point)
          {
              result = theAverager.AveragingFactor;
          }
          return result;
      }
    }


    public int SweepCountNeededForMeasurement
    {
      get { return sweepCountNeeded; }
      set { sweepCountNeeded = value; }
    }

    public int SweepCount
    {
      get { return sweepCount; }
      set { sweepCount = value; }
    }

    public bool ListenToStart
    {
      get { return listenToStartEvent; }
      // Subscribes or unsubscribes only when the value actually changes, so the handler is never
      // attached twice; removal works because delegates for the same target method compare equal.
      // Turning listening on first resets the channel into sync with the DSP.
      set
      {
        if (value == false)
        {
          if (this.listenToStartEvent)
          {
            ProcessingParam.SweepRestartEvent -= new EventHandler(ProcessingParam_SweepRestartEvent);
          }
        }
        else
        {
          if (this.listenToStartEvent == false)
          {
            this.ActionClass.ResetChannelInSyncWithDSP();
            ProcessingParam.SweepRestartEvent += new EventHandler(ProcessingParam_SweepRestartEvent);
          }
        }
        listenToStartEvent = value;
      }
    }

    public bool ListenForEnd
    {
      get { return listenToEndSweepEvent; }
      set
      {
        if (value == false)
        {
          if (this.listenToEndSweepEvent)
          {
            ProcessingParam.ChEndSweepEvent -= new EventHandler(ProcessingParam_ChEndSweepEvent);
          }
        }
        else
        {
          if (this.listenToEndSweepEvent == false)
          {
            ProcessingParam.ChEndSweepEvent += new EventHandler(ProcessingParam_ChEndSweepEvent);
          }
        }
        listenToEndSweepEvent = value;
      }
    }

    /// <summary>
    /// A restart switches from waiting for the start to counting ends, so sweep ends that arrive
    /// before the restart are not counted.
    /// </summary>
    private void ProcessingParam_SweepRestartEvent(object sender, EventArgs e)
    {
      ListenToStart = false;
      ListenForEnd = true;
    }

    private void ProcessingParam_ChEndSweepEvent(object sender, EventArgs e)
    {
      sweepCount++;
      if (SweepCount >= SweepCountNeededWithAveraging)
      {
        SetMeasurementComplete();
        ListenForEnd = false;
      }
    }


    private IIApplicationAccessPoint channelComponents;
    private int sweepCountNeeded;
    private int sweepCount;
    private bool listenToStartEvent;
    private bool listenToEndSweepEvent;
    private MTEnum.ChannelEnum chanNum;
    private IIActionClass actionClass;
    private MTEnum.HoldFunctionEnum holdState;
    bool disposed;

    private AutoResetEvent performMeasurementAutoEvent;
    private AutoResetEvent PerformMeasurementAutoEvent
    {
        get { return performMeasurementAutoEvent;}
        set { performMeasurementAutoEvent = value;}
    }
    private void PerformAndWaitForMeasurement()
    {
      if(performMeasurementAutoEvent == null)
      {
          performMeasurementAutoEvent = new AutoResetEvent(false);
      }
      // Reset clears a signal left from an earlier run, such as one set after a timeout. The count
      // is zeroed and start listening is armed before ForceCommit, so a restart raised after the
      // commit is not missed.
      performMeasurementAutoEvent.Reset();
      SweepCount = 0;
      ListenToStart = true;
      SystemControl.Instance.ForceCommit(this.ActionClass.ChannelNumber);
      // The wait gives up after one hour; on a timeout the sweep handlers are removed and the
      // hold state and front panel are put back.
      if (!performMeasurementAutoEvent.WaitOne(new TimeSpan(1, 0, 00)))
      {
        ListenToStart = false;
        ListenForEnd = false;
        SetMeasurementComplete();
      }
    }

    public void CleanUp()
    {
        Dispose(false);
    }
    private void PostProcessingParam_EndSweepEvent(object sender, EventArgs e)
    {
        ChannelComponents.PostProcessingParam.EndSweepEvent -= this.PostProcessingParam_EndSweepEvent;
        SetMeasurementComplete();
    }




  }

}
