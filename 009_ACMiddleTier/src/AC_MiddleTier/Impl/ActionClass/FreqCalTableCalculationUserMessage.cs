/*
 * Shows a repeating progress message while a frequency table is being calculated. Each timer tick
 * stops the timer and sends "Calculating Frequency Table for <channel>" to the client, followed by
 * a growing row of dots and any extrapolation note. The timer then restarts unless
 * DisplayMessageTimerStop is set. InitDisplayMessageTimer sets the channel and tick interval and
 * is meant to be called before StartDisplayMessageTimer. Blank ends the display by showing one
 * last message and then clearing it. Starting the timer subscribes to power cal extrapolation
 * events and stopping it unsubscribes, so the extrapolation text can change between ticks.
 */
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using static AC_MiddleTierPublic.MTEnum;
using Timer = System.Timers.Timer;

namespace AC_MiddleTier.Impl.ActionClass
{
    /// <summary>
    /// Class to support the updating of user message regarding the frequency table calculation period.
    /// </summary>
    public class FreqCalTableCalculationUserMessage
    {
        /// <summary>
        /// Ten spinner strings, from empty up to nine dots; one is appended per tick in turn, so
        /// the message appears to grow and then restart.
        /// </summary>
        private readonly List<string> spinnerStringList;
        private int currSpinnerStringIndex;
        private ChannelEnum currentChannel;
        private Timer freqTableCalcMessageTimer;
        /// <summary>
        /// Starts true; in this class only StartDisplayMessageTimer and the public setter change
        /// it, and the Elapsed handler restarts the timer only while it is false.
        /// </summary>
        private bool displayMessageTimerStop = true;
        /// <summary>
        /// Extra text appended after the dots; set by the power cal extrapolation handler and reset
        /// to empty by Blank.
        /// </summary>
        private string powerCalExtrapolation = "";
        /// <summary>
        /// Appended last in the message; when non-empty, it also switches the power cal text to its
        /// shorter joining form.
        /// </summary>
        public  string receiverCalExtrapolation = "";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FreqCalTableCalculationUserMessage()
        {
            spinnerStringList = new List<string>();
            spinnerStringList.Add("");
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
            currentChannel = ChannelEnum.NONE;
            freqTableCalcMessageTimer = new Timer();
            freqTableCalcMessageTimer.Elapsed += freqTableCalcMessageTimer_Elapsed;
        }


        /// <summary>
        /// Accessor to freqTableCalcMessageTimer.
        /// </summary>
        public Timer DisplayMessageTimer
        {
            get { return freqTableCalcMessageTimer; }
            set { freqTableCalcMessageTimer = value; }
        }

        /// <summary>
        /// Accessor to displayMessageTimerStop.
        /// </summary>
        public bool DisplayMessageTimerStop
        {
            get { return displayMessageTimerStop; }
            set { displayMessageTimerStop = value; }
        }

        /// <summary>
        /// Stopping first halts further ticks and unsubscribes the extrapolation handler while the
        /// message is sent; the restart resubscribes it, so across ticks the handler stays attached
        /// once rather than being added again each time.
        /// </summary>
        private void freqTableCalcMessageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            StopDisplayMessageTimer();                     
            DisplayProcessingMessage();
            if (!displayMessageTimerStop)
            {
                StartDisplayMessageTimer();
            }
        }

        private void DisplayProcessingMessage()
        {
            var displayMessage = "Calculating Frequency Table for " + currentChannel + " ";
            // Wraps the index once it passes the last spinner entry: after index 9 shows nine dots
            // the index becomes 10, so the next call resets it to 0 and shows no dots, giving a
            // cycle of ten messages.
            if (currSpinnerStringIndex >= spinnerStringList.Count)
            {
                currSpinnerStringIndex = 0;
            }  
            string displayString = displayMessage + spinnerStringList[currSpinnerStringIndex] + powerCalExtrapolation + receiverCalExtrapolation;
            currSpinnerStringIndex++;
       
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(displayString, DisplayInfoType.Misc);
        }

        /// <summary>
        /// Blank out the message shown from the message on the graph.
        /// </summary>
        public void Blank()
        {
            // Shows one more frame and holds it for 500 ms on the calling thread before clearing;
            // the index and both extrapolation texts are then reset, so the next calculation
            // starts from an empty spinner with no extrapolation note.
            DisplayProcessingMessage();
            Thread.Sleep(500); //to keep "()..." on screen at least for a short while
            currSpinnerStringIndex = 0;
            var displayClearString = "";
            powerCalExtrapolation = "";
            receiverCalExtrapolation = "";
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(displayClearString, DisplayInfoType.Misc);
        }

        /// <summary>
        /// Start the MessageTimer.
        /// </summary>
        public void StartDisplayMessageTimer()
        {
            // In simulation mode nothing happens: the timer is not started, the stop flag is left
            // as it is and no event subscription is made.
            lock (DisplayMessageTimer)
            {
                if (!SystemControl.Instance.IsSimulationMode)
                {
                    DisplayMessageTimer.Start();
                    displayMessageTimerStop = false;
                    SystemControl.Instance.DisplayInfoUtil.PowerCalExtrapolationEvent += DisplayInfoUtil_PowerCalExtrapolationEvent;
                }
                
            }
        }

        /// <summary>
        /// Stop the MessageTimer.
        /// </summary>
        public void StopDisplayMessageTimer()
        {
            lock (DisplayMessageTimer)
            {
                DisplayMessageTimer.Stop();
                // Removes the subscription added by StartDisplayMessageTimer, so each start/stop
                // pair leaves the event with the same handlers it had before.
                SystemControl.Instance.DisplayInfoUtil.PowerCalExtrapolationEvent -= DisplayInfoUtil_PowerCalExtrapolationEvent;
            }
        }

        private void DisplayInfoUtil_PowerCalExtrapolationEvent(object sender, AC_MiddleTierPublic.DisplayInfoOneParamEventArgs<double> e)
        {
            // Picks the wording by whether a receiver cal note is already present; the event's
            // value argument is not used.
            if (receiverCalExtrapolation.Equals(""))
            {
                powerCalExtrapolation = "  Power Cal extrapolating. ";
            }
            else
            {
                powerCalExtrapolation = "  Power Cal and";
            }
        }

        /// <summary> Sets up the  freqTableCalcMessageTimer</summary>
        public void InitDisplayMessageTimer(ChannelEnum channel, double interval)
        {
            if (currentChannel != channel)
            {
                currentChannel = channel;
            }

            // System.Timers.Timer takes the interval in milliseconds and requires it to be
            // positive; a zero or negative value throws here.
            DisplayMessageTimer.Interval = interval;
        }
    }
}
