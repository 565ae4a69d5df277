/*
 * Contract for the state machine's controller: queueing of channel and system settings,
 * start/stop, channel serialization, run/commit/setting-change entry points, and switching among
 * registered states.
 */
using System.Collections.Generic;

namespace AC_MiddleTier.Impl.StateMachine
{
    using static AC_MiddleTierPublic.MTEnum;

    internal interface IStateController
    {
        void DequeueChannels();//deque pending Application plus Subsystem settings
        void DequeueSystem();

        void Start();
        void Stop();

        void SerializeAllChannels(string pathName);

        void SerializeAllChannelsAsync();

        void SerializeChannel(ChannelEnum index);


        void OnRun();
        void OnImmediateCommit();
        void OnSettingChanged();

        void OnCommit();

        void OnRun(ChannelEnum ch);

        bool IsSystemStart
        {
            get;
            set;
        }

        //used by others
        void SwitchState(StateEnum state);

        /// <summary>
        /// Keyed by StateEnum, where PostProcessing and InitialState share value 0 and so name the
        /// same entry.
        /// </summary>
        IDictionary<StateEnum, IState> States
        {
            get;
        }

        ICommandQueue GetDspCommandQueue();

        bool InImmediateCommit
        {
            get;
        }
    }
}
