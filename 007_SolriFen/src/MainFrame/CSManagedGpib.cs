/*
 * Forwards instrument events from the system-control object to a CManagedGpib instance, which then
 * hears about address and port changes, service-log entries, limit failures, RF unlevel, lock
 * errors, presets and parser language changes. InitCSGpib must run before any handler or
 * front-panel method, because it creates mGpib and subscribes the handlers. Each handler makes a
 * single mGpib call. Limit results are first packed into a channel bitmask and passed on only when
 * that mask changes.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using BrireZo;
using ManagedGpib;

namespace SolriFen.MainFrame
{
    public class CSManagedGpib
    {
        CManagedGpib mGpib;
        /// <summary>
        /// Bitmask of failing channels last sent to mGpib, with 0 meaning none. InitCSGpib resets
        /// it, so the first nonzero result after setup is forwarded.
        /// </summary>
        int lastfailedchans = 0;

        public CSManagedGpib()
        {
        }
        public void InitCSGpib(ISystemControl MTSystem)
        {
            // Each call creates a fresh CManagedGpib, and a second call also subscribes every
            // handler a second time.
            mGpib = new CManagedGpib();
            mGpib.InitGpib(MTSystem);
            lastfailedchans = 0;
            MTSystem.GpibSetup.SystemGPIBAddressChangeEvent += new EventHandler<OneParamEventArg<int>>(GpibAddressChange);
            MTSystem.NetworkSetup.TCPPortChangedEvent += new EventHandler<OneParamEventArg<int>>(IPPortChange);
            MTSystem.NetworkSetup.TCPPortUpdateRequestedEvent += new EventHandler(UpdateTCPPort);
            ManagedServiceLog.GetInstance().NewServiceLogEntryEvent += new EventHandler(NewServiceLogEntry);
            MTSystem.SystemLimitController.LimitTestResult += new EventHandler<TwoParamEventArgs<bool, List<MTEnum.ChannelEnum>>>(CatchLimitsFailures);
            MTSystem.AlcUnlevelOccuredEvent += new EventHandler<OneParamEventArg<bool>>(RFUnlevelOccurred);
            MTSystem.GpibSetup.RemoteLanguageSelectionChangeEvent += new EventHandler<OneParamEventArg<MTEnum.RemoteLanguageSel>>(NewParserLanguage);
            MTSystem.LockErrEvent += new EventHandler<OneParamEventArg<string>>(UnlockOccurred);
            MTSystem.PresetStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>>(PresetOccurred);
        }
        public void CatchLimitsFailures(object sender, TwoParamEventArgs<Boolean, List<MTEnum.ChannelEnum>> e)
        {
            Int32 failedchans = 0;
            List<MTEnum.ChannelEnum> failedChans = e.Arg2;
            if (failedChans.Count > 0)
            {
                for (int i = 0; i < failedChans.Count; i++)
                {
                    // Each channel sets the bit at its enum value, so channels 0 and 2 give 0b101
                    // = 5. A duplicate sets the same bit again, and values of 32 or more wrap
                    // because C# masks the shift count to five bits.
                    failedchans |= 1 << (int)(failedChans[i]);
                }
            }
            // A repeated mask is dropped, so a steady result reaches mGpib once. An empty list
            // gives 0, which reports the return to passing.
            if (failedchans != lastfailedchans)
            {
                lastfailedchans = failedchans;
                mGpib.LimitsFailuresOccurred(failedchans);
            }
        }
        public void NewServiceLogEntry(object sender, EventArgs e)
        {
            mGpib.ServiceLogEntryOccurred();
        }
        public void UpdateTCPPort(object sender, EventArgs e)
        {
            mGpib.UpdateTCPPort();
        }

        public void IPPortChange(object sender, OneParamEventArg<int> e)
        {
            int newport = e.Arg1;
            mGpib.ChangeIPPort(newport);
        }
        public void GpibAddressChange(object sender, OneParamEventArg<int> e)
        {
            int newaddress = e.Arg1;
            mGpib.ChangeGPIBAddress(newaddress);
        }
        public void GoToLocalPushed()
        {
            mGpib.GoToLocalPushed();
        }
        public void FPKeyPushed(int key)
        {
            mGpib.FrontPanelKeystroke(key);
        }

        public void RFUnlevelOccurred(object sender, OneParamEventArg<bool> e)
        {
            mGpib.RFUnlevelOccurred();
        }
        public void NewParserLanguage(object sender, OneParamEventArg<MTEnum.RemoteLanguageSel> e)
        {
            // The language selection is passed as its underlying integer value.
            mGpib.NewGPIBLanguage((int)e.Arg1);
        }
        public void UnlockOccurred(object sender, OneParamEventArg<string> e)
        {
            mGpib.UnlockOccurred();
        }
        public void PresetOccurred(object sender, OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
            // Every preset state change is forwarded as a reset, whatever its value.
            mGpib.ResetOccurred();
        }
    }

}
