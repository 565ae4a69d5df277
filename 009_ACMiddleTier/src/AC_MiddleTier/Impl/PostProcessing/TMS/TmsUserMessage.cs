/*
 * Builds status-bar progress text for TMS or source processing: a prefix naming the mode and
 * channel plus a spinner of zero to five dots. DisplayProcessingMessage adds up processed points
 * and advances the spinner once points times 1/ifbw reaches 0.125. Reset shows the prefix with a
 * given suffix, and Blank sends an empty message. Every message goes to SystemControl with
 * suppression ignored.
 */
using System;
using System.Collections.Generic;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.TMS
{
    public class TmsUserMessage
    {
        /// <summary>
        /// Six spinner strings, from empty to five dots, shown in turn.
        /// </summary>
        List<string> spinnerStringList;
        int currSpinnerStringIndex;
        string messagePrefix;
        int dataProcessingCount;
        ChannelEnum currentChannel;
        string userMessage;

        /// <summary>
        /// The prefix starts without a channel name; the channel stays NONE until
        /// DisplayProcessingMessage sees a different one.
        /// </summary>
        public TmsUserMessage(TMSState tmsMode)
        {
            spinnerStringList = new List<string>();
            spinnerStringList.Add("");
            spinnerStringList.Add(".");
            spinnerStringList.Add("..");
            spinnerStringList.Add("...");
            spinnerStringList.Add("....");
            spinnerStringList.Add(".....");
            currSpinnerStringIndex = 0;
            dataProcessingCount = 0;
            currentChannel = ChannelEnum.NONE;
            if (tmsMode == TMSState.SOURCE_PROCESSING)
            {
                messagePrefix = "Source Processing";
            }
            else
            {
                messagePrefix = "TMS Processing";
            }
            userMessage = messagePrefix;
            
        }

        public void DisplayProcessingMessage(ChannelEnum channel, int numProcessingPoints, double ifbw, TMSState tmsMode)
        {
            // The prefix is rebuilt only when the channel changes, so a mode change on the same
            // channel keeps the old prefix.
            if (currentChannel != channel)
            {
                currentChannel = channel;
                if (tmsMode == TMSState.SOURCE_PROCESSING)
                {
                    messagePrefix = "Source Processing " + currentChannel.ToString() + " ";
                }
                else
                {
                    messagePrefix = "TMS Processing " + currentChannel.ToString() + " ";
                }
            }
            dataProcessingCount += numProcessingPoints;
            // With ifbw 1000 each point weighs 1 ms, so 125 accumulated points reach 0.125 and
            // trigger an update. With ifbw 0 any positive count gives infinity and passes, while a
            // zero count gives NaN and fails.
            if (dataProcessingCount * (1.0/ifbw) >= .125)
            {
                dataProcessingCount = 0;
                // Wraps the index before it is used, so the dots cycle from none up to five and
                // back.
                if (currSpinnerStringIndex >= spinnerStringList.Count)
                {
                    currSpinnerStringIndex = 0;
                }
                userMessage = messagePrefix + spinnerStringList[currSpinnerStringIndex];
                currSpinnerStringIndex++;
                SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(userMessage, DisplayInfoType.StatusBarMessageArea);
            }
        }

        /// <summary>
        /// Rebuilds the prefix from the stored channel and the given mode, then shows prefix plus
        /// suffix at once. It restarts the spinner and the point count.
        /// </summary>
        public void Reset(string suffix, TMSState tmsMode)
        {
            if (tmsMode == TMSState.SOURCE_PROCESSING)
            {
                messagePrefix = "Source Processing " + currentChannel.ToString() + " ";
            }
            else
            {
                messagePrefix = "TMS Processing  " + currentChannel.ToString() + " ";
            }
            userMessage = messagePrefix + suffix;
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(userMessage, DisplayInfoType.StatusBarMessageArea);
            currSpinnerStringIndex = 0;
            dataProcessingCount = 0;
        }

        /// <summary>
        /// Rebuilds the prefix but sends an empty message. The spinner index and count are kept, so
        /// the next update continues the cycle.
        /// </summary>
        public void Blank(TMSState tmsMode)
        {
            if (tmsMode == TMSState.SOURCE_PROCESSING)
            {
                messagePrefix = "Source Processing " + currentChannel.ToString() + " ";
            }
            else
            {
                messagePrefix = "TMS Processing  " + currentChannel.ToString() + " ";
            }
            userMessage = "";
            SystemControl.Instance.InformClientOfDisplayMessageIgnoringSuppress(userMessage, DisplayInfoType.StatusBarMessageArea);
        }
    }

    
}
