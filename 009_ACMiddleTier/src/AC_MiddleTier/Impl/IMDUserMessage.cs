/*
 * Shows an animated status-bar message while IMD processing runs. A System.Timers.Timer fires at
 * the interval set by InitIMDDisplayMessageTimer. Each tick stops the timer, sends "IMD Processing
 * <channel> " plus one to nine dots to the client, and restarts the timer unless the stop flag is
 * set. Reset shows a fixed suffix and then either starts the ticking or stops it and blanks the
 * bar. Dots appear only while a fake trigger is set, the trigger mode is External, or an IMD
 * trigger has started with TriggerStatus zero.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;
using System.Timers;

namespace AC_MiddleTier.Impl
{
    public class IMDUserMessage
    {
        /// <summary>
        /// Nine strings of one to nine dots, shown in order and wrapping back to one dot.
        /// </summary>
        private List<String> spinnerStringList;
        private int currSpinnerStringIndex;
        private String messagePrefix;
        private MTEnum.ChannelEnum currentChannel;
        private String userMessage;
        private Timer imdDisplayMessageTimer;
        private bool imdDisplayMessageTimerON;
        private bool imdDisplayMessageTimerStop;
        /// <summary>
        /// Compared with zero in DisplayProcessingMessage; it matters only when the trigger mode is
        /// not External and no fake trigger is set.
        /// </summary>
        private UInt32 triggerStatus;

        // For testing timing of system for IMD - set bool to true to fake trigger
        public bool FakeExtTrigger;

        public IMDUserMessage()
        {
            spinnerStringList = new List<string>();
            spinnerStringList.Add(".");
            spinnerStringList.Add("..");
            spinnerStringList.Add("...");
            spinnerStringList.Add("....");
            spinnerStringList.Add(".....");
            spinnerStringList.Add("......");
            spinnerStringList.Add(".......");
            spinnerStringList.Add("........");
            spinnerStringList.Add(".........");
            currSpinnerStringIndex = 0;
            currentChannel = MTEnum.ChannelEnum.UninitializedChannel;
            messagePrefix = "IMD Processing";
            userMessage = messagePrefix;
            imdDisplayMessageTimer = new Timer();
            // Without a SynchronizingObject, Elapsed runs on a thread-pool thread, so the handler
            // can run alongside calls from other threads.
            imdDisplayMessageTimer.Elapsed += new ElapsedEventHandler(imdDisplayMessageTimer_Elapsed);
        }

        public UInt32 TriggerStatus
        {
            get { return triggerStatus; }
            set { triggerStatus = value; }
        }

        public Timer IMDDisplayMessageTimer
        {
            get { return imdDisplayMessageTimer; }
            set { imdDisplayMessageTimer = value; }
        }

        public bool IMDDisplayMessageTimerON
        {
            get { return imdDisplayMessageTimerON; }
            set { imdDisplayMessageTimerON = value; }
        }

        public bool IMDDisplayMessageTimerStop
        {
            get { return imdDisplayMessageTimerStop; }
            set { imdDisplayMessageTimerStop = value; }
        }

        private void imdDisplayMessageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped first so that a tick does not overlap the next one. It restarts
            // only if no caller set the stop flag while the message was being sent.
            StopIMDDisplayMessageTimer();
            DisplayProcessingMessage();
            if (imdDisplayMessageTimerStop == false)
            {
                StartIMDDisplayMessageTimer();
            }
        }

        private void DisplayProcessingMessage()
        {
            if (FakeExtTrigger ||
                SystemControl.Instance.Trigger.TriggerMode == MTEnum.TriggerMode.External ||
                (SystemControl.Instance.Trigger.TriggerIMDStarted == true && triggerStatus == 0))
            {
                // The prefix is rebuilt on each tick, so a channel change made through
                // InitIMDDisplayMessageTimer shows on the next message.
                messagePrefix = "IMD Processing " + currentChannel + " ";

                // Wraps after the ninth string. Index 9 resets to 0, so the bar shows one dot
                // through nine dots and then one dot again.
                if (currSpinnerStringIndex >= spinnerStringList.Count)
                {
                    currSpinnerStringIndex = 0;
                }

                userMessage = messagePrefix + spinnerStringList[currSpinnerStringIndex];
                // Advances only when a message was sent, so ticks that fail the trigger test keep
                // the same dot count.
                currSpinnerStringIndex++;

                // For example, on channel 1 with the index at 2, the bar shows the prefix followed
                // by "..." and the index becomes 3.
                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(userMessage, MTEnum.DisplayInfoType.StatusBar);
            }
        }

        public void Reset(string suffix, bool startTimer)
        {
            StopIMDDisplayMessageTimer();
            messagePrefix = "IMD Processing " + currentChannel + " ";
            userMessage = messagePrefix + suffix;
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(userMessage, MTEnum.DisplayInfoType.StatusBar);
            // Reset so that the first tick after Reset shows a single dot.
            currSpinnerStringIndex = 0;
            if (startTimer)
            {
                StartIMDDisplayMessageTimer();
            }
            else
            {
                // The stop flag keeps a tick already in progress from restarting the timer. Blank
                // then replaces the message just sent with an empty one.
                this.imdDisplayMessageTimerStop = true;
                Blank();
            }
        }

        public void Blank()
        {
            // Resets the dot count, so the next tick after a blank starts again at one dot.
            currSpinnerStringIndex = 0;
            userMessage = "";
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(userMessage, MTEnum.DisplayInfoType.StatusBar);
        }

        public void StartIMDDisplayMessageTimer()
        {
            lock (IMDDisplayMessageTimer)
            {
                // In simulation mode, nothing starts and neither flag changes.
                if (!SystemControl.Instance.IsSimulationMode)
                {
                    IMDDisplayMessageTimer.Start();
                    imdDisplayMessageTimerON = true;
                    imdDisplayMessageTimerStop = false;
                }
            }
        }

        public void StopIMDDisplayMessageTimer()
        {
            lock (IMDDisplayMessageTimer)
            {
                IMDDisplayMessageTimer.Stop();
                // The stop flag is left as it was. The Elapsed handler also calls this before
                // deciding whether to restart.
                imdDisplayMessageTimerON = false;
            }
        }

        public void InitIMDDisplayMessageTimer(MTEnum.ChannelEnum channel, double interval)
        {
            if (currentChannel != channel)
            {
                currentChannel = channel;
            }
            // Interval is in milliseconds. System.Timers.Timer throws ArgumentException for zero
            // or a negative value.
            imdDisplayMessageTimer.Interval = interval;
        }
    }
}
