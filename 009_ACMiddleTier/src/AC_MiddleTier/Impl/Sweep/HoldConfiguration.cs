using System;
using System.Collections.Generic;
using System.Linq;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic;
using static AC_MiddleTierPublic.MTEnum;
using System.Runtime.Serialization;
using AC_MiddleTier.Impl.ActionClass;
using RalleRa;
using AC_Ham;

namespace AC_MiddleTier.Impl.Sweep
{
    /// <summary>
    /// this is all hold configuration for the system
    /// </summary>
    [Serializable]
    internal class HoldConfiguration : MTObjectsWithSystemControl, IHoldConfiguration, ISerializable
    {
        #region class data
        /// <summary>
        /// Holds one Hold per channel indexed by channel number, plus a global function that
        /// summarizes all channels.
        /// </summary>
        private IHoldCondition holdCondition;
        private HoldFunctionEnum function;
        private List<IHold> holdList;
        private Mobius_USB_Interface.IMobius m_mobius2;
        #endregion 

        #region public interface
        /// <summary>
        /// Lazily fetched and cached. It can stay null, so every use checks it first.
        /// </summary>
        private Mobius_USB_Interface.IMobius mobius2
        {
            get
            {
                if (m_mobius2 == null)
                {
                    m_mobius2 = SysCtrl.HamClass.HamFactory.GetDifClass().GetDataFilter();
                }

                return m_mobius2;
            }
        }

        /// <summary>
        /// Create a clone of IHoldConfiguration
        /// </summary>
        /// <param name="sysCtrl">ptr to the system controller</param>
        public HoldConfiguration(ISystemControl sysCtrl)
            : base(sysCtrl)
        {
        }

        /// <summary>
        ///  the normal creator of the HoldConfiguration
        /// </summary>
        /// <param name="numberOfChannel">number of the channel supports by the system</param>
        /// <param name="sysCtrl"> sys ctrl ptr</param>
        public HoldConfiguration(int numberOfChannel, ISystemControl sysCtrl)
            : base(sysCtrl)
        {
            // The list size comes from numberOfChannel, but the loops below run to
            // ChannelEnum.NumOfChannel. A smaller count would make those index accesses throw.
            HoldList = new List<IHold>();
            for (int i = 0; i < numberOfChannel; i++)
            {
                HoldList.Add(new Hold((ChannelEnum)i, sysCtrl));
            }
        }
        #endregion

        #region creating

        /// <summary>
        /// deserialize myself
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        private HoldConfiguration(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                // Deserialization goes to the fields, so the HoldRFEvent handler that the
                // HoldCondition setter would attach is attached here explicitly.
                holdList = (List<IHold>)info.GetValue("HoldList", typeof(List<IHold>));

                holdCondition = (IHoldCondition)info.GetValue("HoldCondition", typeof(IHoldCondition));
                if (holdCondition != null)
                {
                    holdCondition.HoldRFEvent += new EventHandler(PostProcessingParam_HoldRFEvent);
                }

                function = (HoldFunctionEnum)info.GetValue("AllFunction", typeof(HoldFunctionEnum));
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of HoldConfiguration.", exc);
                // Unlike GetObjectData, a failure here is rethrown after logging, so a broken
                // stream aborts loading the object.
                throw exc;
            }

        }

        #region ISerializable Members

        /// <summary>
        /// serializer
        /// </summary>
        /// <param name="info">info</param>
        /// <param name="context">context</param>
        override public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                base.GetObjectData(info, context);
                info.AddValue("HoldList", holdList);
                info.AddValue("HoldCondition", holdCondition);

                // This changes the live object as a side effect: serializing while in single-sweep
                // hold switches this instance's global function to Continuation as well.
                if (function == HoldFunctionEnum.SingleSweepHold)
                {
                    // SingleSweepHold is not remembered.
                    function = HoldFunctionEnum.Continuation;
                }

                info.AddValue("AllFunction", this.Function);
            }
            catch (Exception exc)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of HoldConfiguration.", exc);
            }
        }

        #endregion

        #region
        /// <summary>
        /// copy values from the given clone
        /// </summary>
        /// <param name="clone">source</param>
        internal void InitializeFromClone(IHoldConfiguration clone)
        {
            ((HoldCondition)holdCondition).InitializeFromClone(clone.HoldCondition);

            for (ChannelEnum key = (ChannelEnum)0; key < ChannelEnum.NumOfChannel; key++)
            {
                // The indexer returns null for channels past the clone's list length, so those
                // channels keep their current function.
                if (clone[key] != null)
                    // Function of hold is not the same for all channels. Each channel controls its own
                    // hold.
                    ((Hold)HoldList[(int)key]).SetHoldFunctionWithoutListening(clone[key].Function, this.HoldCondition.DutAut);
            }

            // Only the global function is copied; per-channel action flags are not sent here.
            function = clone.Function;
               
        }

        /// <summary>
        /// retrieve the default value of a sweep hold
        /// </summary>
        internal void SetToDefault()
        {
            ((HoldCondition)holdCondition).SetToDefault();
            function = HoldFunctionEnum.Continuation;

            // The global function is reset to Continuation before the restart, so the restart
            // branches on the non-single-sweep path.
            RestartAllChannels();
        }
        #endregion
        #endregion

        private void PostProcessingParam_HoldRFEvent(object sender, EventArgs e)
        {
            // The cast throws if the event is raised with a different EventArgs type.
            ThreeParamEventArgs<bool> tp = (ThreeParamEventArgs<bool>)e;
            
            // for Truestar it will always be the same case
            if (mobius2 != null)
            {
                // Powering off happens only when RF is requested off while the instrument reports
                // continuous sweep; the system is told only if the switch-off succeeded.
                mobius2.RFPowerOffState = !tp.ParamValue;

                // if the pw is not on, sweep is hold continue
                // then we need to turn off rf pw
                if ((!tp.ParamValue) && (mobius2.HoldSweepState == Mobius_USB_Interface.HoldState.ContinousSweep))
                {
                    bool ret = mobius2.SwitchOffRFPower();

                    // script is suspend
                    if (ret)
                    {
                        SysCtrl.HandleRFPowerOffState();
                    }
                }
            }


        }



        #region data member properties
        /// <summary>
        /// a list of Hold for each channel
        /// </summary>
        public List<IHold> HoldList
        {
            get { return holdList; }
            set { holdList = value;}
        }

        /// <summary>
        /// sweep Hold function for all channel.  Continues or Hold
        /// </summary>
        public HoldFunctionEnum Function
        {
            get { return function; }
        }

        /// <summary>
        /// configuration of Hold , Turn On, Turn off
        /// </summary>
        public IHoldCondition HoldCondition 
        {
            get
            {
                return holdCondition;
            }
            set
            {
                // save link
                holdCondition = value;
                // attach event handler
                holdCondition.HoldRFEvent += new EventHandler(PostProcessingParam_HoldRFEvent);
            }
        }

        /// <summary>
        /// look up the Hold object for the given (channel number) key
        /// </summary>
        /// <param name="key">key, ptr to the channel</param>
        /// <returns>ptr to the hold for the channel</returns>
        public IHold this[ChannelEnum key]
        {
            get
            {
                int chanNum = (int)key;
                // invalide parameter
                if ((chanNum < 0) || (chanNum > this.HoldList.Count - 1))
                {
                    return null;
                }
                else
                {
                    return HoldList[chanNum];
                }
            }

            set
            {
                HoldList[(int)key] = value;
            }
        }
        #endregion

        #region data member function

        
        /// <summary>
        /// Sweep all channel never stops
        /// </summary>
        public void ContinuosAllChannels()
        {
            this.SysCtrl.ChannelCollection.ChannelsAllSweep = true;

            // If the active channel is in single-sweep hold, resuming keeps single sweep for every
            // channel instead of switching to continuous.
            ChannelEnum activeChannel = this.SysCtrl.ChannelCollection.ActiveChannelNumber;
            if (((Hold)HoldList[(int)activeChannel]).Function == HoldFunctionEnum.SingleSweepHold)
            {
                SingleSweepHoldAllChannels();
            }
            else
            {
                RestartAllChannels();
            }

        }

        /// <summary>
        /// Sweep stop all channel
        /// </summary>
        public void HoldAllChannels()
        {
            this.SysCtrl.ChannelCollection.ChannelsAllSweep = true;

            // Every channel is set to Hold, but only one set of commands is sent: system-wide for
            // Vesuvius and the calibration kit scenario, and through the active channel's action
            // class otherwise.
            for (ChannelEnum i = (ChannelEnum)0; i < ChannelEnum.NumOfChannel; i++)
                {
                    ((Hold)HoldList[(int)i]).Function = HoldFunctionEnum.Hold;
                }    

                this.function = HoldFunctionEnum.Hold;
            
            
            if (this.SysCtrl.ValleNor  == ValleNor.Vesuvius)
            {
                this.SysCtrl.ActionClass.HoldFunction = DspConst.HOLD_FUNCTION.HOLD_FUNC_ACTIVE;
                this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendHoldSweep);
                this.SysCtrl.ActionClass.SettingChanges();
            }
            else if (this.SysCtrl.ValleNor == (ValleNor.Calibration_Kit_Scenario))
            {
                this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendActiveChanConfig);

                // we do NOT want to perpetuate an error if there are other active actions
                // but the return value should be the same ....
                this.SysCtrl.ActionClass.SettingChanges(); 
            }
            else
            {
                ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.HoldFunction =
                    DspConst.HOLD_FUNCTION.HOLD_FUNC_ACTIVE;
                ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep | ActionBitField.Flag.SendHoldSweep);
                ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.SettingChanges();
            }
        }

        /// <summary>
        /// Sweep stop for single sweep all channels
        /// </summary>
        public void SingleSweepHoldAllChannels()
        {
            this.SysCtrl.ChannelCollection.ChannelsAllSweep = true;

            // Each channel's data buffer is flagged for clearing so the single sweep starts from
            // empty data.
            for (ChannelEnum i = (ChannelEnum)0; i < ChannelEnum.NumOfChannel; i++)
            {
                        ((Hold)HoldList[(int)i]).Function =
                           HoldFunctionEnum.SingleSweepHold;
              
                        ((Hold)HoldList[(int)i]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.ClearDataBuffer);
                  
                  
            }

            this.function = HoldFunctionEnum.SingleSweepHold;

            if (this.SysCtrl.ValleNor == ValleNor.Vesuvius)
            {
                ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.HoldFunction =
                DspConst.HOLD_FUNCTION.HOLD_FUNC_SINGLE;
            ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep |
                ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendHoldSweep | ActionBitField.Flag.SendMeasurementConfig);
            // For Vesuvius only the active channel's configuration is committed.
            this.SysCtrl.ChannelCollection[(int) this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber].TransmisionReflection.Commit();
            }
            else if (this.SysCtrl.ValleNor == (ValleNor.Calibration_Kit_Scenario))
            {
                this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendActiveChanConfig);
                // we do NOT want to perpetuate an error if there are other active actions
                // but the return value should be the same ....
                this.SysCtrl.ActionClass.SettingChanges(); 

                // since the cable config of all the channels has been changed from reference plane 
                // setting we need to commit.

                for (ChannelEnum i = ChannelEnum.Channel1 ;
                        i < ChannelEnum.NumOfChannel ; i++)
                {
                    if (this.SysCtrl.ChannelCollection[(int) i].IsDisplay)
                    {
                        ((Hold) HoldList[(int) i]).ActionClass.HoldFunction =
                            DspConst.HOLD_FUNCTION.HOLD_FUNC_SINGLE;
                        ((Hold) HoldList[(int) i]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep |
                                                                                ActionBitField.Flag.SendStartSweep |
                                                                                ActionBitField.Flag.SendHoldSweep);
                    
                        ((Hold) HoldList[(int) i]).ActionClass.SettingChanges();
                        // The active channel is skipped here; in this branch only the other
                        // displayed channels are committed.
                        if (i != this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber)
                        {
                            this.SysCtrl.ChannelCollection[(int) i].TransmisionReflection.Commit();
                        }
                    }

                }
            }
            else
            {
                ((Hold) HoldList[(int) this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.
                    HoldFunction =
                    DspConst.HOLD_FUNCTION.HOLD_FUNC_SINGLE;
                ((Hold) HoldList[(int) this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.
                    ActionFlag.SetOn(ActionBitField.Flag.SendStopSweep |
                                     ActionBitField.Flag.SendStartSweep | ActionBitField.Flag.SendHoldSweep);
                ((Hold) HoldList[(int) this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.
                    SettingChanges();
            }
        }


        public void RestartAllChannels()
        {
            this.SysCtrl.ChannelCollection.ChannelsAllSweep = true;

            for (ChannelEnum i = (ChannelEnum)0; i < ChannelEnum.NumOfChannel; i++)
            {
                // Channels already in single-sweep hold keep it; all others go to continuous.
                if (this.HoldList[(int)i].Function == HoldFunctionEnum.SingleSweepHold) // might have been set callibration kit
                {
                    ((Hold)HoldList[(int)i]).Function = HoldFunctionEnum.SingleSweepHold;
                }
                else
                {
                    ((Hold)HoldList[(int)i]).Function = HoldFunctionEnum.Continuation;
                }
                ((Hold)HoldList[(int)i]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.ClearDataBuffer);
            }

            // change global last. This ensures that if channels are looping and depend upon Global
            // it will not change global.
            if (Function == HoldFunctionEnum.SingleSweepHold)
            {
                this.function = HoldFunctionEnum.SingleSweepHold;
            }
            else
            {
                this.function = HoldFunctionEnum.Continuation;
            }

            if (this.SysCtrl.ValleNor == ValleNor.Vesuvius)
            {


                ((Hold)HoldList[this.SysCtrl.ChannelCollection.NumOfDisplayChannels - 1]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendMeasurementConfig);
            }

            if (this.SysCtrl.ValleNor != ValleNor.Calibration_Kit_Scenario)
            {
                this.SysCtrl.ChannelCollection[this.SysCtrl.ChannelCollection.NumOfDisplayChannels - 1].TransmisionReflection.Commit();
            }

            // Important change -- Mobius library must be away of the status before 
            // calling the UI to do so
            if ((this.SysCtrl.ValleNor == ValleNor.Vesuvius) ||
                (this.SysCtrl.ValleNor == ValleNor.Truestar))
            {
                // In preset state the unhold is sent only if the hardware already reports
                // continuous sweep; outside preset it is always sent.
                if ((!this.SysCtrl.IsInPresetState) || ((mobius2 != null) && (mobius2.HoldSweepState == Mobius_USB_Interface.HoldState.ContinousSweep)))
                {
                    ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.UnHoldFunction = DspConst.UNHOLD_FUNCTION.UNHOLD_FUNC_CONT;

                    ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendStartSweep |
                    ActionBitField.Flag.SendUnHoldSweep | ActionBitField.Flag.ClearDataBuffer);
                    ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.SettingChanges();
                }
            }
            else if (this.SysCtrl.ValleNor == (ValleNor.Calibration_Kit_Scenario))
            {
                this.SysCtrl.ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendActiveChanConfig);
                // we do NOT want to perpetuate an error if there are other active actions
                // but the return value should be the same ....
                this.SysCtrl.ActionClass.SettingChanges(); 

                // since the cable config of all the channels has been changed from reference plane 
                // setting we need to commit.

                for (ChannelEnum i = ChannelEnum.Channel1 ;
                        i < ChannelEnum.NumOfChannel ; i++)
                {
                  if (this.SysCtrl.ChannelCollection[(int) i].IsDisplay)
                  {
                    ((Hold) HoldList[(int) i]).ActionClass.UnHoldFunction =
                        DspConst.UNHOLD_FUNCTION.UNHOLD_FUNC_CONT;
                    ((Hold) HoldList[(int) i]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendUnHoldSweep);
                    ((Hold) HoldList[(int) i]).ActionClass.SettingChanges();
                    // The active channel is skipped for the commit, matching the single-sweep
                    // path.
                    if (i != this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber)
                    {
                      this.SysCtrl.ChannelCollection[(int) i].TransmisionReflection.Commit();
                    }
                  }
                }
            }
            else
            {
                ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.UnHoldFunction =
                    DspConst.UNHOLD_FUNCTION.UNHOLD_FUNC_CONT;
                ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.ActionFlag.SetOn(ActionBitField.Flag.SendUnHoldSweep);
                ((Hold)HoldList[(int)this.SysCtrl.ChannelCollection.ActiveChannel.ChannelNumber]).ActionClass.SettingChanges();
            }
        }

        /// <summary>
        /// this is called by preset state. Preset state first set all channel's hold function to continous
        /// and then live on with the current active setting we don't want to increase its state by
        /// copy from global one.
        /// </summary>
        /// <param name="func"></param>
        internal void SetAllChannelHoldFunctionOnInitialization(HoldFunctionEnum func)
        {
            // Goes through SetHoldFunctionWithoutListening so the function is set without copying
            // from the global value.
            for (ChannelEnum i = ChannelEnum.Channel1;
                  i < ChannelEnum.NumOfChannel; i++)
            {
                ((Hold)HoldList[(int)i]).SetHoldFunctionWithoutListening(func, this.HoldCondition.DutAut);
            }

        }
        #endregion
    }
}
