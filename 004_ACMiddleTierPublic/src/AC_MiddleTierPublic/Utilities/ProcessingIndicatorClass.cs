/*
 * Animates a status message by appending a growing row of dots. On each tick of a
 * System.Timers.Timer, it raises DisplayMessageEvent with the result. StartDisplayMessageTimer
 * begins the cycle. Each Elapsed stops the timer, raises the next frame and then restarts the
 * timer unless DisplayMessageTimerStop is true. Clear raises an empty message and rewinds to the
 * first frame.
 */
using System;
using System.Collections.Generic;
using System.Timers;

namespace AC_MiddleTierPublic.Utilities
{
    public class ProcessingIndicatorClass
    {
        /// <summary>
        /// Holds ten frames, from no dots up to nine. The index walks them in order and wraps back
        /// to the empty frame.
        /// </summary>
        private readonly List<string> spinnerStringList;
        private int currSpinnerStringIndex;
        
        public int CurrSpinnerStringIndex
        {
            get { return currSpinnerStringIndex; }
            set { currSpinnerStringIndex = value; }
        }

        // Timer for displaying ... animation while DSP is working                
        private System.Timers.Timer messageTimer;
        private bool displayMessageTimerStop;
        
        private string message;

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public event EventHandler<TwoParamEventArgs<string, MTEnum.DisplayInfoType>> DisplayMessageEvent;

        public ProcessingIndicatorClass(string message)
        {
            this.spinnerStringList = new List<string>();
            Initialize();
            this.message = message;
        }

        private void Initialize()
        {
            this.spinnerStringList.Add("");
            this.spinnerStringList.Add(".");
            this.spinnerStringList.Add("..");
            this.spinnerStringList.Add("...");
            this.spinnerStringList.Add("....");
            this.spinnerStringList.Add(".....");
            this.spinnerStringList.Add("......");
            this.spinnerStringList.Add(".......");
            this.spinnerStringList.Add("........");
            this.spinnerStringList.Add(".........");
            this.currSpinnerStringIndex = 0;
            //create a timer to update the ... animation
            this.messageTimer = new System.Timers.Timer();
            this.messageTimer.Elapsed += new ElapsedEventHandler(messageTimer_Elapsed);
        }


        /// <summary>
        /// Leaves message null, so until Message is set each frame is only the dots, because
        /// appending to a null string yields just the appended text.
        /// </summary>
        public ProcessingIndicatorClass()
        {
            this.spinnerStringList = new List<string>();
            Initialize();
        }

        // Message timer elapsed
        private void messageTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // No SynchronizingObject is set, so Elapsed runs on a thread-pool thread.
            // DisplayMessageEvent handlers run there too and must marshal any UI work themselves.
            this.StopDisplayMessageTimer();

            this.DisplayProcessingMessage();

            // StopDisplayMessageTimer leaves this flag unchanged. To end the animation,
            // DisplayMessageTimerStop must be set to true, or a tick already in progress will
            // start the timer again.
            if (!this.displayMessageTimerStop)
            {
                this.StartDisplayMessageTimer();
            }
        }

        public System.Timers.Timer DisplayMessageTimer
        {
            get { return this.messageTimer; }
            // A timer assigned here lacks the Elapsed handler that Initialize attaches, so it
            // produces no frames.
            set { this.messageTimer = value; }
        }

        public bool DisplayMessageTimerStop
        {
            get { return this.displayMessageTimerStop; }
            set { this.displayMessageTimerStop = value; }
        }

        private void DisplayProcessingMessage()
        {
            string message = this.message;

            // Wraps before reading. With message "Busy", ticks show "Busy", "Busy." and so on up
            // to nine dots. The index then reaches 10, so the eleventh tick shows "Busy" again.
            if (this.currSpinnerStringIndex >= this.spinnerStringList.Count)
            {
                this.currSpinnerStringIndex = 0;
            }
            message += this.spinnerStringList[this.currSpinnerStringIndex];
            this.currSpinnerStringIndex++;

            if (this.DisplayMessageEvent != null)
            {
                DisplayMessageEvent(this, 
                                    new TwoParamEventArgs<string, MTEnum.DisplayInfoType>(message, MTEnum.DisplayInfoType.Info));
            }
        }

        /// <summary>
        /// This method clears the message
        /// </summary>
        public void Clear()
        {
            // Does not stop the timer, so a running animation resumes from the empty frame on its
            // next tick.
            this.currSpinnerStringIndex = 0;
            string message = "";

            if (this.DisplayMessageEvent != null)
            {
                DisplayMessageEvent(this, 
                                    new TwoParamEventArgs<string, MTEnum.DisplayInfoType>(message, MTEnum.DisplayInfoType.Info));
            }
        }

        //Start timer to display message
        public void StartDisplayMessageTimer()
        {
            // Locks on the timer itself, the same object StopDisplayMessageTimer locks, so a start
            // and a stop cannot interleave.
            lock (this.DisplayMessageTimer)
            {
                this.DisplayMessageTimer.Start();
                this.displayMessageTimerStop = false;
            }
        }

        //Stop message timer
        public void StopDisplayMessageTimer()
        {
            lock (this.DisplayMessageTimer)
            {
                this.DisplayMessageTimer.Stop();
            }
        }

        // This will set the interval to the desired value.
        public double Interval
        {
            get { return this.DisplayMessageTimer.Interval; }
            set { this.DisplayMessageTimer.Interval = value; }
        }
    }
}
