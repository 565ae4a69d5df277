/*
 * Holds a flat record of text values, one string per field, plus two growable lists of strings.
 * The constructor sets every string to "" and creates both lists empty, so a fresh instance never
 * hands back null. The properties only store and return what they are given, with no parsing,
 * range check or check that related fields agree, so any validation is left to the code that fills
 * or reads the record.
 */
using System.Collections.Generic;

namespace SystemVariables
{
    /// <summary>
    /// Every property is read-write, so any caller can overwrite a value at any time; the last
    /// assignment wins.
    /// </summary>
    public class VSXMLData
    {
        /* private fields to hold all variables accessed by the XML parser */
        private string channelnum;
        private string portnum;
        private string targetstartpower;
        private string targetstoppower;
        private string numfreqpts;
        private string powerpoints;
        private string startpower;
        private string stoppower;
        private string sourceatten;
        private string poweroffset;
        /// <summary>
        /// The date and time are kept as six separate strings; nothing here joins them or checks
        /// that they form a real moment, so a month of "13" is stored as readily as "12".
        /// </summary>
        private string year, month, day, hour, minute, second;
        private string lpc_version;
        private string checksum;

        /// <summary>
        /// FreqTable and OffsetTable are public fields rather than properties, so callers may add
        /// to, clear or even replace these lists directly; nothing here keeps their lengths equal
        /// to each other or to NumFreqPts.
        /// </summary>
        public List<string> FreqTable;
        public List<string> OffsetTable;

        /// <summary>
        /// Starting every field at "" lets a reader test for an unset value with a simple
        /// empty-string check; a setter can still store null later, because none of them check
        /// their input.
        /// </summary>
        public VSXMLData()
        {
            channelnum = "";
            portnum = "";
            targetstartpower = "";
            targetstoppower = "";
            numfreqpts = "";
            powerpoints = "";
            startpower = "";
            stoppower = "";
            sourceatten = "";
            poweroffset = "";
            year = "";
            month = "";
            day = "";
            hour = "";
            minute = "";
            second = "";
            lpc_version = "";
            checksum = "";

            // Both lists exist from construction, so callers can call Add at once without a null
            // check, unless one of them has since been assigned null.
            FreqTable = new List<string>();
            OffsetTable = new List<string>();
        }

        /* define setters / getters for all private variables in our class. If a variable
         * holds a number, caller must convert the string handed back to the proper
         * numerical type.
         */

        public string ChannelNum
        {
            get
            {
                return channelnum;
            }
            set
            {
                channelnum = value;
            }
        }

        public string PortNum
        {
            get
            {
                return portnum;
            }
            set
            {
                portnum = value;
            }
        }

        public string TargetStartPower
        {
            get
            {
                return targetstartpower;
            }
            set
            {
                targetstartpower = value;
            }
        }

        public string TargetStopPower
        {
            get
            {
                return targetstoppower;
            }
            set
            {
                targetstoppower = value;
            }
        }

        /// <summary>
        /// The point count is kept as text and is never compared with FreqTable.Count, so the two
        /// can disagree; for example, "5" here with three entries in the list is accepted.
        /// </summary>
        public string NumFreqPts
        {
            get
            {
                return numfreqpts;
            }
            set
            {
                numfreqpts = value;
            }
        }

        public string PowerPoints
        {
            get
            {
                return powerpoints;
            }
            set
            {
                powerpoints = value;
            }
        }

        public string StartPower
        {
            get
            {
                return startpower;
            }
            set
            {
                startpower = value;
            }
        }

        public string StopPower
        {
            get
            {
                return stoppower;
            }
            set
            {
                stoppower = value;
            }
        }

        public string SourceAtten
        {
            get
            {
                return sourceatten;
            }
            set
            {
                sourceatten = value;
            }
        }

        public string PowerOffset
        {
            get
            {
                return poweroffset;
            }
            set
            {
                poweroffset = value;
            }
        }

        public string Year
        {
            get
            {
                return year;
            }
            set
            {
                year = value;
            }
        }

        public string Month
        {
            get
            {
                return month;
            }
            set
            {
                month = value;
            }
        }

        public string Day
        {
            get
            {
                return day;
            }
            set
            {
                day = value;
            }
        }

        public string Hour
        {
            get
            {
                return hour;
            }
            set
            {
                hour = value;
            }
        }

        public string Minute
        {
            get
            {
                return minute;
            }
            set
            {
                minute = value;
            }
        }

        public string Second
        {
            get
            {
                return second;
            }
            set
            {
                second = value;
            }
        }

        public string LPC_Version
        {
            get
            {
                return lpc_version;
            }
            set
            {
                lpc_version = value;
            }
        }

        /// <summary>
        /// The checksum is only stored; no code here computes it from the other fields or compares
        /// it with them.
        /// </summary>
        public string Checksum
        {
            get
            {
                return checksum;
            }
            set
            {
                checksum = value;
            }
        }

    }
}
