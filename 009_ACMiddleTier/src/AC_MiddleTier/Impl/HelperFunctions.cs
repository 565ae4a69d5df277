/*
 * Static helpers for conversions and checks across the middle tier, nearly all of them pure
 * functions of their arguments. Version text either becomes one sortable long (ConvertVersionNum,
 * through IdentifyVersioningScheme and the VT and DF parsers) or is split into an
 * IVersionBreakDown that IsValidVersion and IsValidVesuviusVersion compare field by field. Graph,
 * port, calibration and modular band enums are mapped to axis units, chart groups and to each
 * other. Frequency lists use a -1 end marker that SortAndDedupeFreqList writes and CheckInRange
 * stops at, so they need one spare slot. Outside state touched: a configuration XML, a text dump,
 * the event log and SystemControl.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters.Binary;
using CenterSpace.NMath.Core;
using CenterSpace.NMath.Matrix;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Sweep;
using AC_MiddleTierPublic.Utilities;
using static AC_MiddleTierPublic.Utilities.Terminator;
using AC_MiddleTier.Impl.Sweep;

namespace AC_MiddleTier.Impl
{
    internal static partial class HelperFunctions
    {
        /// <summary>
        /// Returns false when the name is empty or only whitespace and true otherwise; it checks
        /// neither the characters nor the disk. Trim throws on a null argument, so callers must
        /// pass a string. Example: "  " trims to an empty string and gives false, while " a.txt "
        /// gives true.
        /// </summary>
        public static bool IsValidFileName(string tmp)
        {
            bool isValid = true;
            string trimmedTmp = tmp.Trim();
            if (trimmedTmp.Length == 0)
            {
                isValid = false;
            }
            else if (trimmedTmp == "")
            {
                isValid = false;
            }
            return isValid;

        }

        /// <summary>
        /// True only when the name passes IsValidFileName and File.Exists then finds a file at that
        /// path, so a whitespace-only name is rejected before the disk is touched. File.Exists also
        /// answers false for a directory or for a path it cannot check, so a false result does not
        /// say which of these happened.
        /// </summary>
        public static bool IsValidFile(string tmp)
        {
            bool isValid = true;

            //First we are going to check it file name is valid
            if (IsValidFileName(tmp))
            {
                if (File.Exists(tmp))
                {
                    isValid = true;
                }
                else
                {
                    isValid = false;
                }

            }
            else
            {
                isValid = false;
            }
            return isValid;

        }

        /// <summary>
        /// Reports whether the list holds more unused capacity than
        /// MTConstants.MaxGenericListLength; callers use the answer to decide whether TrimExcess is
        /// worth calling. Example: capacity 4096 with count 100 leaves a spare of 3996, and the
        /// answer is true only if that exceeds the constant. It only answers; the trimming is left
        /// to the caller.
        /// </summary>
        public static bool CallTrimExcess(List<FloatComplex> l)
        {
            bool call = false;
            long left = l.Capacity - l.Count;
            if(left > MTConstants.MaxGenericListLength)
                call = true;
            return call;
        }

        /// <summary>
        /// Same spare-capacity test as the FloatComplex overload, for float lists.
        /// </summary>
        public static bool CallTrimExcess(List<float> l)
        {
            bool call = false;
            long left = l.Capacity - l.Count;
            if (left > MTConstants.MaxGenericListLength)
                call = true;
            return call;
        }

        /// <summary>
        /// Generic form of the same test, used by ComputeNewListSize after a shrink. The difference
        /// is computed as a long, and since a List never has Capacity below Count it is never
        /// negative.
        /// </summary>
        public static bool CallTrimExcess<t>(List<t> l)
        {
            bool call = false;
            long left = l.Capacity - l.Count;
            if (left > MTConstants.MaxGenericListLength)
                call = true;
            return call;
        }

        /// <summary>
        /// Every port value counts as valid except EightPorts and FortyEightPorts, which give
        /// false; any other value, including one outside the named members, gives true.
        /// </summary>
        public static bool IsPortValid(MTEnum.PortNumberEnum p)
        {
            bool isValid = true;
            if (p == MTEnum.PortNumberEnum.EightPorts ||
                p == MTEnum.PortNumberEnum.FortyEightPorts)
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Reads two boolean switches, useFakeMeasData and bypassPhaseLckCheck, from HamConfig.xml
        /// and writes them into the ref arguments. When the file is absent both arguments keep the
        /// values the caller passed in, so callers should set their defaults before calling. The
        /// results come back through the ref arguments.
        /// </summary>
        public static bool ReadHamConfig(ref bool useFakeMeasData, ref bool bypassPhaseLckCheck)
        {
            bool exist = false;
            string file = @"";
            string filePath = @"";

            // The folder path is built with a trailing separator; the file ends up at
            // Dependencies\Serialization\HamConfig.xml inside that application data folder.
            filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            filePath += @"\Rendalor Company\AC-VNA-Shockline\";
            // LastIndexOf finds the trailing separator added above, so Remove drops only that one
            // character; without the trailing separator the last folder name would be cut off
            // instead.
            int trim = filePath.LastIndexOf(@"\");
            if (trim != -1)
            {
                string parentFolder = filePath.Remove(trim, filePath.Length - trim);
                file = parentFolder + @"\Dependencies\Serialization\HamConfig.xml";
            }
            
            //Test file
            if (File.Exists(file))
            {
                // Two readers are opened one after the other because ReadToFollowing only moves
                // forward: reopening the file starts the second search from the top, so the two
                // elements may appear in either order.
                using (XmlTextReader hamSetup = new XmlTextReader(file))
                {
                    // A null XmlResolver stops the reader from fetching external resources, such
                    // as a DTD, that the file refers to.
                    hamSetup.XmlResolver = null;
                    // If the element is missing, ReadToFollowing returns false and leaves the
                    // reader at the end of the file, and ReadElementContentAsBoolean then throws
                    // instead of giving a default; the content must be an xs:boolean value such as
                    // true, false, 1 or 0.
                    hamSetup.ReadToFollowing("useFakeMeasData");
                    useFakeMeasData = hamSetup.ReadElementContentAsBoolean();
                }
                using (XmlTextReader hamSetup = new XmlTextReader(file))
                {
                    hamSetup.XmlResolver = null;
                    hamSetup.ReadToFollowing("bypassPhaseLckCheck");
                    bypassPhaseLckCheck = hamSetup.ReadElementContentAsBoolean();
                }
            }

            return exist;
        }

        /// <summary>
        /// Returns the useSimulatedData flag from HamConfig.xml, or false when the file is absent.
        /// The folder depends on the model value: the four listed values use the common application
        /// data folder, every other value uses the executable's startup folder, and in both cases
        /// the file sits under Dependencies\Serialization.
        /// </summary>
        public static bool ReadHamConfig(AC_MiddleTierPublic.MTEnum.ValleNor enumValleNor)
        {
            bool exist = false;
            string file = @"";
            string filePath = @"";

            if ((enumValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.VNA37XXX) ||
               (enumValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.VNA37XXXB) ||
               (enumValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.ME7838A4) ||
               (enumValleNor == AC_MiddleTierPublic.MTEnum.ValleNor.ME7838A5))
            {
                filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                filePath += @"\Rendalor Company\AC-VNA-Shockline\";
            }
            else
            {
                // For other models the path ends with a separator, so the trim below drops only
                // that separator before the relative path is appended.
                filePath = System.Windows.Forms.Application.StartupPath + @"\";
            }
            int trim = filePath.LastIndexOf(@"\");
            if (trim != -1)
            {
                string parentFolder = filePath.Remove(trim, filePath.Length - trim);
                file = parentFolder + @"\Dependencies\Serialization\HamConfig.xml";
            }

            //Test file
            if (File.Exists(file))
            {
                // A file without a useSimulatedData element makes ReadElementContentAsBoolean
                // throw rather than return false; only a missing file yields false.
                using (XmlTextReader hamSetup = new XmlTextReader(file))
                {
                    hamSetup.XmlResolver = null;
                    hamSetup.ReadToFollowing("useSimulatedData");
                    exist = hamSetup.ReadElementContentAsBoolean();
                }
            }

            return exist;
        }

        /// <summary>
        /// Unpacks a packed 32-bit version into text: bits 24-31 give major, 20-23 minor, 16-19
        /// maint, 14-15 a phase code and 0-9 the release number, while bits 10-13 are not read.
        /// Example: 0x03120073 gives major 3, minor 1, maint 2, phase code 0 and release 115. The
        /// text is assigned to niosVer, replacing whatever it held.
        /// </summary>
        public static void ConvertVesuviusVersion(ref string niosVer, uint verName, bool includePhase)
        {
            char phase;

            uint major = (verName >> 24) & 0xff;
            uint minor = (verName >> 20) & 0xf;
            uint maint = (verName >> 16) & 0xf;
            uint phaseInNum = ((verName >> 14) & 0x3);
            uint rNum = (verName) & 0x3ff;

            // The two-bit code maps 0 to 'd', 1 to 'a', 2 to 'b' and 3 to 'f', the same four
            // letters isAlphabet accepts, so a string built with the phase can be split again by
            // TruncateVesuviusVersionNum.
            switch (phaseInNum)
            {
                case 0:
                    phase = 'd';
                    break;
                case 1:
                    phase = 'a';
                    break;
                case 2:
                    phase = 'b';
                    break;
                case 3:
                    phase = 'f';
                    break;
                default:
                    phase = 'd';
                    break;
            }
            // With the phase all five fields appear, so 0x03120073 gives "3.1.2d115"; without it
            // minor and phase are left out and maint is written directly before the release number
            // with no separator, giving "3.2115".
            if (includePhase)
            {
                //The following format should be used 2.2d2, 3.18d115 
                niosVer = major.ToString() + "." + minor.ToString() + "." + maint.ToString() + phase.ToString() + rNum.ToString();
            }
            else
            {
                //This will match the Version of the Mimick, just remove the Minor and phase.
                //Format 3.133
                niosVer = major.ToString() + "." + maint.ToString() + rNum.ToString();
            }
        }
        /// <summary>
        /// This function breaks down the version number into its components, Major, Minor,
        /// Maint, Phase, Rnum and InstrumentType.  This function is used strictly for Vesuvius
        /// </summary>
        /// <param name="version">The version string, this is used to compare</param>
        /// <param name="is100KMode">Parameter used to set whether instrument is in 100K/170K mode</param>
        /// <param name="versionBreakDown">The version class to store the output.</param>
        /// <param name="instrType">The instrument type</param>
        /// <returns>
        //    True - Successful
        //    False - Failed
        /// </returns>
        public static bool TruncateVesuviusVersionNum(string version, bool is100KMode, 
                         IVersionBreakDown versionBreakDown, MTEnum.InstrumentType instrType)
        {
            bool success = true;
            int split = 4;
            // Splitting on '.' and on each phase letter a, b, d and f turns a four-field string
            // such as "3.1.2d115" into the parts 3, 1, 2 and 115; the second d in the delimiter
            // text adds nothing. Any other part count, such as the three parts of "3.18d115",
            // returns false before versionBreakDown is touched.
            string delimiter = ".dabfd";
            bool digitFound = false;
            bool alphabetFound = false;

            char[] delimiterChars = delimiter.ToCharArray();

            string[] splitString = version.Split(delimiterChars); //This is used both for DF and VT/VF.

            if (splitString.Length < split || splitString.Length > split)
            {
                //Stop we have an invalid string length
                success = false;
                return success;
            }

            // Each field keeps only its digit characters through GetDigitFromString, so stray
            // characters inside a part are dropped and a part with no digits gives 0. The
            // digit-found flags are not consulted, so once the part count is right the method
            // returns true.
            versionBreakDown.Major = HelperFunctions.GetDigitFromString(splitString[0], ref digitFound);
            versionBreakDown.Minor = HelperFunctions.GetDigitFromString(splitString[1], ref digitFound);
            versionBreakDown.Maint = HelperFunctions.GetDigitFromString(splitString[2], ref alphabetFound);
            // The phase is searched in the whole string rather than in one part, and is the last
            // a, b, d or f found, or '\0' when there is none.
            versionBreakDown.Phase = HelperFunctions.GetAlphabetFromString(version, ref alphabetFound); 
            versionBreakDown.ReleaseNum = HelperFunctions.GetDigitFromString(splitString[3], ref digitFound);            
            // The mode flag and instrument type are copied as given; IsValidVersion compares both
            // against the current breakdown later.
            versionBreakDown.Is100KSetup = is100KMode;            
            versionBreakDown.InstrumentType = instrType;            

            return true;
        }

        /// <summary>
        /// This function breaks down the version number into its components, Major, Minor,
        /// Maint, Phase, Rnum and InstrumentType.  Use for NIVNA.
        /// </summary>
        /// <param name="version">The version string, this is used to compare</param>
        /// <param name="is100KMode">Parameter used to set whether instrument is in 100K/170K mode</param>
        /// <param name="versionBreakDown">The version class to store the output.</param>
        /// <param name="instrType">The instrument type</param>
        /// true - valid
        /// false - invalid
        /// <returns></returns>
        public static bool TruncateVersionNum(string version, bool is100KMode, 
                                              IVersionBreakDown versionBreakDown, 
                                              MTEnum.InstrumentType instrType)
        {

            bool success = true;
            int split = 3;
            // Expects exactly three dot-separated fields, as in "2.5.b107", which gives major 2,
            // minor 5, release 107 and phase 'b'; a string with one dot or three dots returns
            // false and leaves versionBreakDown untouched.
            string[] splitString = version.Split('.'); //This is used both for DF and VT/VF.
            bool digitFound = false;
            bool phaseFound = false;

            if (splitString.Length < split || splitString.Length > split)
            {
                //Stop we have an invalid string length
                success = false;
                return success;
            }

            // Fields keep only their digits, and in the third field the digits on both sides of a
            // letter are joined, so "3d4" would give release 34. The phase is the first letter of
            // any kind in that field (GetPhaseFromVersionNum), unlike the a/b/d/f rule of
            // GetAlphabetFromString used by TruncateVesuviusVersionNum.
            versionBreakDown.Major = HelperFunctions.GetDigitFromString(splitString[0], ref digitFound);
            versionBreakDown.Minor = HelperFunctions.GetDigitFromString(splitString[1], ref digitFound);
            versionBreakDown.ReleaseNum = HelperFunctions.GetDigitFromString(splitString[2], ref digitFound);
            versionBreakDown.Phase = HelperFunctions.GetPhaseFromVersionNum(splitString[2], ref phaseFound);
            versionBreakDown.Is100KSetup = is100KMode;
            versionBreakDown.InstrumentType = instrType;

            return true;
        }

        /// <summary>
        /// Turns a version string into one long so that versions can be ordered numerically: the
        /// scheme number from IdentifyVersioningScheme times 10^12, plus the weighted fields from
        /// the matching parser. Schemes without a branch here set error to true and return only the
        /// scheme term. Results of one scheme sort above every result of a lower-numbered scheme
        /// while the weighted part stays below 10^12.
        /// </summary>
        public static long ConvertVersionNum(string version, ref bool error)
        {
            long ReturnVal = 0;
            error = false;

            int versionType = IdentifyVersioningScheme(version);
            // With weights {11,9,5,0} the VT part stays below 10^12 while its first field is a
            // single digit; with {9,7,5,0} the DF part does so while major is below 1000.
            ReturnVal += (long)(System.Math.Pow(10, 12) * versionType);

            switch ((MTEnum.VersionScheme)versionType)
            {
                // ThreeVerNTS strings go to the VT parser, which drops the leading T or V before
                // reading the fields.
                case MTEnum.VersionScheme.VersionThreeVerNTS:
                    {                    
                        ReturnVal += ConvertVersionStringVT(version, new int[] { 11, 9, 5, 0 });
                        break;
                    }
                // DF weights place major at 10^9, minor at 10^7, maint at 10^5 and release at
                // 10^0, so minor and maint must stay below 100 and the release below 100000, or a
                // field spills into the one above it.
                case MTEnum.VersionScheme.VersionDabfd:
                    {
                        ReturnVal += ConvertVersionStringDF(version, new int[] { 9, 7, 5, 0 });
                        break;
                    }
                // VersionThreeVer strings (the "T01..." form) and None both land here, giving
                // error true and a result holding only the scheme term.
                default:
                    {
                        error = true;
                        break;
                    }
            }
            return ReturnVal;
        }

        /// <summary>
        /// This identifies the beginning of the version String, dictates the Version Scheme used.
        /// </summary>
        /// <param name="Version">The version string, ex: T02.02.03, 3.18d115</param>
        /// <returns>
        /// VersionDabfd = 1
        /// VersionThreeVerNTS = 2
        /// VersionThreeVer = 3
        /// </returns>
        public static int IdentifyVersioningScheme(string version)
        {
            // Only the first two characters decide for T or V strings: a '0' in second place gives
            // VersionThreeVer (as in T01.02.03), anything else VersionThreeVerNTS. An empty string
            // throws IndexOutOfRangeException at version[0], and a one-character "T" or "V" throws
            // at version[1].
            if (version[0] == 'T' || version[0] == 'V') //ThreeVer Scheme
            {
                if (version[1] == '0') //T01, T02, V01 case
                {
                    return (int)MTEnum.VersionScheme.VersionThreeVer;
                }
                else //T0XD107
                {
                    return (int)MTEnum.VersionScheme.VersionThreeVerNTS;
                }                
            }
            // Other strings are judged by the text after the last dot: "3.18d115" gives "18d115",
            // which holds a d, so VersionDabfd. Phases a and b alone are not matched, so "3.1.2a5"
            // gives None; a string without dots is checked as a whole.
            string[] temp = version.Split(new char[] { '.' });
            string rNum = temp[temp.Length - 1];

            if (rNum.Contains("d") || rNum.Contains("f"))//DABFD Scheme
            {
                return (int)MTEnum.VersionScheme.VersionDabfd;
            }
            
            return (int)MTEnum.VersionScheme.None;
        }
        /// <summary>
        /// This function parses the version string and returns a weighted integer, this function
        /// supports both VT or VF Versioning scheme.
        /// </summary>
        /// <param name="version">The Firmware Version "T01.03.04" or "V01.03.04" (Strings)</param>
        /// <param name="weighting">Indicates what weighting used - Ex: VersionControlParamIndices.Minor * 1, .Major * 10 , .Maint * 1</param>
        /// <returns></returns>
        public static long ConvertVersionStringVT(string version, int[] weighting)
        {
            // Substring(1) drops the T or V before splitting, so "T01.03.04" becomes the fields
            // 01, 03 and 04.
            string[] splitInputVersion = version.Substring(1).Split(new char[] { '.' }); //TXX, VXX //Skip T or V
            long ReturnVal = 0;

            // More fields than weights returns 0 instead of indexing past the weighting array;
            // fewer fields are accepted and use only the leading weights.
            if (weighting.Length < splitInputVersion.Length) return 0;
                       
            try
            {
                for (int i = 0; i < splitInputVersion.Length; i++)
                {
                    // Each field is parsed as a whole number and scaled: with {11,9,5,0},
                    // "01.03.04" gives 1*10^11 + 3*10^9 + 4*10^5 = 103000400000. A field that is
                    // not a number throws inside the try and the whole result becomes 0.
                    ReturnVal += System.Convert.ToInt64(splitInputVersion[i]) * (long)System.Math.Pow(10, weighting[i]);
                }
                // A T version adds half of 10^weighting[Length-2], which is 10^5/2 = 50000 with
                // these weights, so T01.03.04 gives 103000450000: above V01.03.04 at 103000400000
                // and below V01.03.05 at 103000500000.
                if (version[0] == 'T')
                {
                    //T versions sit halfway above the second to last weighting
                    ReturnVal += System.Convert.ToInt64((long)System.Math.Pow(10, weighting[weighting.Length - 2]) / 2);
                }
            }
            catch(Exception e)
            {
                // Any failure is logged through MtELWrapper and 0 is returned, which orders below
                // every successfully parsed version.
                ReturnVal = 0;
                MtELWrapper.WriteErrorToEventLog("Error in ConvertVersionStringVT.", e);
            }

            return ReturnVal;
        }

        /// <summary>
        /// This function parses the version string and returns a weighted integer, this function
        /// supports the DF Versioning scheme.
        /// </summary>
        /// <param name="version">The version """3.18d115""</param>
        /// <param name="weighting">Indicates what weighting used - Ex: VersionControlParamIndices.Minor * 1, .Major * 10 , .Maint * 1</param>
        /// <returns></returns>
        public static long ConvertVersionStringDF(string version, int[] weighting)
        {
            long ReturnVal = 0;
            bool phaseFound = false;
            // Expects three dot-separated parts with the phase letter in the third, as in
            // "3.1.18d115"; fewer parts or non-numeric text throw FormatException or
            // IndexOutOfRangeException, and nothing in this method catches them.
            string[] splitInputVersion = version.Split(new char[] { '.' }); //3.18d115

            //Create an array to store all the values
            int[] tempArray = new int[4];
            tempArray[0] = Convert.ToInt32(splitInputVersion[0]);
            tempArray[1] = Convert.ToInt32(splitInputVersion[1]);

            // The phase is the last a, b, d or f anywhere in the string, and the third part is
            // then split on that letter into maint and release; without any such letter maint and
            // release stay 0.
            char phase = HelperFunctions.GetAlphabetFromString(version, ref phaseFound); //We know it's in the string        

            if (phaseFound)
            {
                // Splitting "18d115" on 'd' gives 18 and 115; if the letter occurs more than once
                // in the part, only the first two pieces are used.
                splitInputVersion = splitInputVersion[2].Split(new char[] { phase }); //18d115
                tempArray[2] = Convert.ToInt32(splitInputVersion[0]);
                tempArray[3] = Convert.ToInt32(splitInputVersion[1]);
            }

            // Worked through with weights {9,7,5,0}: 3*10^9 + 1*10^7 + 18*10^5 + 115 = 3011800115
            // for "3.1.18d115". The loop runs over weighting.Length, so the weighting array must
            // not be longer than the four stored fields.
            for (int i = 0; i < weighting.Length; i++)
            {
                ReturnVal += Convert.ToInt32(tempArray[i]) * (long)System.Math.Pow(10, weighting[i]);
            }

            // An f phase adds half of 10^weighting[2], 50000 here, so "3.1.18f115" gives
            // 3011850115, above the d, a and b forms with the same numbers as long as the release
            // stays below 50000.
            if(phase == 'f')
            {
                //If it's a fine adj, we will compensate with the R
                ReturnVal += (long)System.Math.Pow(10, weighting[2]) / 2;
            }

            return ReturnVal;
        }

        /// <summary>
        /// Returns the first character char.IsLetter accepts, any letter and not only a, b, d or f,
        /// and sets found; for "b107" that is 'b'. With no letter it returns '\0' and found stays
        /// false.
        /// </summary>
        public static char GetPhaseFromVersionNum(string item, ref bool found)
        {
            found = false;
            int length = item.Length;
            for (int i = 0; i < length; i++)
            {
                if (char.IsLetter(item[i]))
                {
                    found = true;
                    return item[i];
                }
            }
            return '\0';
        }

        /// <summary>
        /// Collects every '0'-'9' character in order and parses them as one number, so digits on
        /// both sides of a letter are joined: "18d115" gives 18115 and "01" gives 1. Returns 0 with
        /// digitFound false when there is no digit; a digit run above int.MaxValue makes
        /// Convert.ToInt32 throw OverflowException.
        /// </summary>
        public static int GetDigitFromString(string item, ref bool digitFound)
        {
            StringBuilder stb = new StringBuilder();
            int number = 0;

            digitFound = false;
            int j = 0;
            for (int i = 0; i < item.Length; i++)
            {                
                if (isDigit(item[i]))
                {
                    digitFound = true;
                    // j always equals the builder's current length, so this Insert appends.
                    stb.Insert(j, item[i]);
                    j++;
                }
            }
            if (digitFound)
            {
                number = Convert.ToInt32(stb.ToString());
            }
            return number;
        }

        /// <summary>
        /// Scans the whole string and keeps the last a, b, d or f it meets (isAlphabet), so
        /// "1.2b3d4" gives 'd'; uppercase and other letters are ignored. Returns '\0' with
        /// alphabetFound false when none is present.
        /// </summary>
        public static char GetAlphabetFromString(string item, ref bool alphabetFound)
        {
            char result = '\0';

            alphabetFound = false;
            int count = 0;
            for (int i = 0; i < item.Length; i++)
            {
                if (isAlphabet(item[i]))
                {
                    alphabetFound = true;
                    result = item[i];
                    count++;
                }  
            }
            return result;
        }

        /// <summary>
        /// This Function checks the recalled version is within the compatibility limit.
        /// Compares for Vesuvius only, don't check any mode.
        /// </summary>
        /// <param name="current">The Current Firmware Version</param>
        /// <param name="recalled">The Recalled Firmware Version</param>
        /// <param name="pcLastCompatible">The Minimum PC Software Version</param>
        /// <param name="fwLastCompatible">The Firmware Version that the "recalled" depends on</param>
        /// <returns>small OR equal to current, real comparison with minimum</returns>
        public static bool IsValidVesuviusVersion(IVersionBreakDown current, IVersionBreakDown recalled,
                                     IVersionBreakDown pcLastCompatible, IVersionBreakDown fwLastCompatible)
        {
            // Each field is tested on its own rather than in order of significance: major and
            // minor must each lie between pcLastCompatible and current, independently of one
            // another. Example: recalled 3.1.150 against current 3.2.100 and pcLastCompatible
            // 3.0.120 passes both the major and minor tests and then reaches the release test.
            if(recalled.Major > current.Major)
            {
                return false;
            }
            if (recalled.Major < pcLastCompatible.Major)
            {
                return false;
            }
            if(recalled.Minor > current.Minor)
            {
                return false;
            }
            if (recalled.Minor < pcLastCompatible.Minor)
            {
                return false;
            }
            // A release above current's passes only when fwLastCompatible and pcLastCompatible
            // carry the same release number, and then the lower bound is not applied; otherwise
            // the release must not be below pcLastCompatible's. With current 100 and
            // pcLastCompatible 120, recalled 150 passes when fwLastCompatible is 120 and fails
            // when it is 130.
            if(recalled.ReleaseNum > current.ReleaseNum)
            {
                if (fwLastCompatible.ReleaseNum != pcLastCompatible.ReleaseNum)
                {
                    return false;
                }
            }
            else if (recalled.ReleaseNum < pcLastCompatible.ReleaseNum)
            {
                return false;
            }                 
            // Phase, instrument type and the 100K mode flag take no part in this check.
            return true;
        }

        /// <summary>
        /// This Function checks the recalled version is within the compatibility limit, compares for
        /// 37347D, S820, and S800.
        /// </summary>
        /// <param name="current">The Current Firmware Version</param>
        /// <param name="recalled">The Recalled Firmware Version</param>
        /// <param name="lastCompatible">The minimum FW version required for this file</param>
        /// <param name="incompatiableMode">This variable indicates whether the 100K/170K mode is compatible</param>
        /// <returns>small OR equal to current, real comparison with minimum</returns>
        public static bool IsValidVersion(IVersionBreakDown current, IVersionBreakDown recalled,
                                          IVersionBreakDown lastCompatible, ref bool incompatiableMode)
        {
            //First check if the CURRENT version is higher, if not use the normal compatibility check
            if (recalled.Major > current.Major)
            {
                // Against current the fields are compared in order of significance: a higher major
                // or minor fails at once and a lower one succeeds at once. That early true skips
                // the instrument type, lastCompatible and mode checks and leaves incompatiableMode
                // as the caller set it.
                return false;
            }
            else if (recalled.Major < current.Major)
            {
                return true;
            }

            if(recalled.Minor > current.Minor)
            {
                return false;
            }
            else if (recalled.Minor < current.Minor)
            {
                return true;
            }

            // Reached only when major and minor equal current's; the release must then not exceed
            // current's, so recalled 3.2.105 against current 3.2.100 fails.
            if(recalled.ReleaseNum > current.ReleaseNum)
            {
                return false;
            }

            // With major and minor equal to current's and the release not above it, the recalled
            // instrument type must match the current one.
            if (recalled.InstrumentType != current.InstrumentType)
            {
                return false;
            }

            //Compare the Major first
            if (lastCompatible.Major > recalled.Major)
            {
                // lastCompatible is then compared with recalled in the same significance order: a
                // higher field fails, and a lower major or minor succeeds at once with
                // incompatiableMode unchanged. Example: lastCompatible 3.1.x with recalled 3.2.x
                // returns true here.
                return false;
            }

            else if (lastCompatible.Major < recalled.Major)
            {
                return true;
            }

            //Compare the Minor
            if (lastCompatible.Minor > recalled.Minor)
            {
                return false;
            }
            else if (lastCompatible.Minor < recalled.Minor)
            {
                return true;
            }

            // With major and minor equal, the recalled release must be at least lastCompatible's;
            // equal releases pass.
            if (lastCompatible.ReleaseNum > recalled.ReleaseNum)
            {
                return false;
            }

            if (recalled.InstrumentType != current.InstrumentType)
            {
                return false;
            }

            // This is the only place that sets incompatiableMode: true when the mode flags differ,
            // false when they match, and the result is true either way.
            if(recalled.Is100KSetup != current.Is100KSetup)
            {
                //Do not return false, let it return true and let the other
                //function handle the incompatible mode   
                //Recall still takes action even if 100K mode isn't matched (in which case
                //the user can pick a new compatible mode or what have you.
                incompatiableMode = true;
            }
            else
            {
                incompatiableMode = false;
            }

            return true;
        }

        /// <summary>
        /// Check for '0' to '9' characters
        /// </summary>
        /// <param name="val"></param>
        /// <returns> 
        /// val is valid digit (True)
        /// val is not valid digit (False) 
        /// </returns>
        public static bool isDigit(char val)
        {
            // Accepts only the ASCII digits '0'-'9', unlike char.IsDigit, which also accepts other
            // Unicode decimal digits; GetDigitFromString uses it, so the text it hands to
            // Convert.ToInt32 holds only ASCII digits.
            bool isValid = false; 
            switch (val)
            {
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                   isValid = true;
                   break;
                default:
                   isValid = false;
                   break;
            }
            return isValid; 
        }

        /// <summary>
        /// Check for 'a', 'b', 'd', 'f' characters
        /// </summary>
        /// <param name="val"></param>
        /// <returns> 
        /// val is valid alphabet (True)
        /// val is not valid alphabet (False) 
        /// </returns>
        public static bool isAlphabet(char val)
        {
            // Only the lowercase phase letters a, b, d and f count; 'c', 'e' and uppercase 'D'
            // give false, so "3.1.2D5" yields no phase in GetAlphabetFromString.
            bool isValid = false; 
            switch (val)
            {
                case 'a':
                case 'b':
                case 'd':
                case 'f':
                    isValid = true;
                    break;
                default:
                    isValid = false;
                    break;
            }
            return isValid;
        }

        public static MTEnum.DataUsage GetDataUsagePerGraphType(MTEnum.GraphTypeEnum type)
        {
            // Unlisted types keep None. ComplexNumber goes to exactly the types GetGraphTypeGroup
            // puts in SrcBand or Prime, so a type added to either group there needs adding here as
            // well; MagLin covers the four types in the first case.
            MTEnum.DataUsage usage = MTEnum.DataUsage.None;

            switch (type)
            {                
                case MTEnum.GraphTypeEnum.RectangularPhase:case MTEnum.GraphTypeEnum.CircularRQ:
                case MTEnum.GraphTypeEnum.CircularPAEPct:case MTEnum.GraphTypeEnum.CircularRSmith:
                    usage = MTEnum.DataUsage.MagLin;
                    break;
                case MTEnum.GraphTypeEnum.RectangularMagPhase:case MTEnum.GraphTypeEnum.CircularPAEDe:
                case MTEnum.GraphTypeEnum.CircularRXdBmMag:case MTEnum.GraphTypeEnum.CircularRVSWR:
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_50:case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_37:
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_37:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_50:case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_37:
                case MTEnum.GraphTypeEnum.CircularPolarCBarRLC:
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL:case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_37:
                case MTEnum.GraphTypeEnum.CircularNFMag:
                    usage = MTEnum.DataUsage.ComplexNumber;
                    break;                
                default:
                    break;
            }
            return usage;
        }

        public static MTEnum.GraphTypeGroup GetGraphTypeGroup(MTEnum.GraphTypeEnum type)
        {

            // Explicit cases are checked first, so a listed type keeps its group even when its
            // value lies inside one of the ranges tested in the default branch.
            MTEnum.GraphTypeGroup grpType = MTEnum.GraphTypeGroup.None;

            switch(type)
            {
                case MTEnum.GraphTypeEnum.RectangularMagPhase:
                case MTEnum.GraphTypeEnum.CircularPAEDe:
                case MTEnum.GraphTypeEnum.CircularRXdBmMag:
                case MTEnum.GraphTypeEnum.CircularRVSWR:
                    grpType = MTEnum.GraphTypeGroup.SrcBand;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_50:
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_37:
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_37:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_37:
                case MTEnum.GraphTypeEnum.CircularPolarCBarRLC:
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL:
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_37:
                case MTEnum.GraphTypeEnum.CircularNFMag:
                    grpType = MTEnum.GraphTypeGroup.Prime;
                    break;
                // The display formats (LogMag up to LastGraphType): the Smith and polar ones are
                // circular, the two-value ones double rectangular, the rest rectangular.
                case MTEnum.GraphTypeEnum.LogMagAndPhase:
                case MTEnum.GraphTypeEnum.LinMagAndPhase:
                case MTEnum.GraphTypeEnum.RealAndImag:
                case MTEnum.GraphTypeEnum.ImpedanceRealImag:
                    grpType = MTEnum.GraphTypeGroup.DoubleRectGraph;
                    break;
                default:
                    // The default branch depends on the enum's declared order: values from
                    // StartCircular through LastCircularGraphType, both included, are circular,
                    // and values from LogMag up to but not including LastGraphType are
                    // rectangular, with the circular test winning where the ranges overlap.
                    // Anything else stays None, so a new enum value placed outside these bounds
                    // ends up ungrouped.
                    if (type >= MTEnum.GraphTypeEnum.StartCircular && type <= MTEnum.GraphTypeEnum.LastCircularGraphType)
                        grpType = MTEnum.GraphTypeGroup.CircularGraph;
                    else if (type >= MTEnum.GraphTypeEnum.LogMag && type < MTEnum.GraphTypeEnum.LastGraphType)
                        grpType = MTEnum.GraphTypeGroup.RectangularGraph;
                    break;
            }
            return grpType;
        }


        //The following function utilizes the graphType to calculate and set the appropriate unit.
        //This function doesn't deal with Circular Chart, please use GetYAxisUnitPerCircularGraphType method
        public static TerminatorType GetYAxisUnitPerRectGraphType(MTEnum.GraphTypeEnum graphType, ref bool useUpper)
        {
            useUpper = true; //Regardless, we use the upper terminator object
            // Unlisted types, and Imag, keep the Mag default; useUpper is cleared only by the
            // cases that set it. Example: CircularRSmith gives VSWR with useUpper false,
            // CircularRLOG gives MagLin on the upper terminator.
            TerminatorType tmType = TerminatorType.Mag;
            switch (graphType)
            {
                case MTEnum.GraphTypeEnum.LogMag:
                    tmType = TerminatorType.PowerUnit;
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    tmType = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.GroupDelay:
                    tmType = TerminatorType.TimeUnit;
                    break;
                case MTEnum.GraphTypeEnum.Imag:
                    // Imag keeps the Mag unit and only moves to the lower terminator.
                    useUpper = false;
                    break;
                case MTEnum.GraphTypeEnum.CircularRLIN:
                case MTEnum.GraphTypeEnum.CircularRLOG:
                    tmType = TerminatorType.MagLin;
                    break;
                case MTEnum.GraphTypeEnum.CircularRQ:
                    tmType = TerminatorType.ImpedanceN;
                    useUpper = false;
                    break;
                case MTEnum.GraphTypeEnum.RectangularMagdBm:
                case MTEnum.GraphTypeEnum.CircularGDelay:
                case MTEnum.GraphTypeEnum.RectangularRXdBmMag:
                    tmType = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.CircularPAEPct:
                    tmType = TerminatorType.MagdBm;
                    useUpper = false;
                    break;
                case MTEnum.GraphTypeEnum.RectangularMag:
                case MTEnum.GraphTypeEnum.RectangularRUNITm:
                    tmType = TerminatorType.Mag; //Use the default value
                    break;
                case MTEnum.GraphTypeEnum.RectangularPhase:
                case MTEnum.GraphTypeEnum.RectangularRUNITd:
                    tmType = TerminatorType.Phase;
                    useUpper = false;
                    break;
                case MTEnum.GraphTypeEnum.RectangularRVSWR:
                case MTEnum.GraphTypeEnum.CircularRAdmittanceSmith:
                    tmType = TerminatorType.VSWR;
                    break;
                case MTEnum.GraphTypeEnum.CircularRSmith:
                    tmType = TerminatorType.VSWR;
                    useUpper = false;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHat:
                    tmType = TerminatorType.SusceptanceN;
                    useUpper = false;
                    break;
                case MTEnum.GraphTypeEnum.CircularKCStar:
                    tmType = TerminatorType.ReactanceN;
                    useUpper = false;
                    break;
                default:
                    break;
            }
            return tmType;
        }

        public static bool CheckIfUseUpperPerRectGraphType(MTEnum.GraphTypeEnum type)
        {
            // Answers only the upper/lower question for rectangular charts: the seven listed types
            // give false and every other type true.
            bool useUpper = true;

            switch (type)
            {
                case MTEnum.GraphTypeEnum.RectangularPhase:case MTEnum.GraphTypeEnum.CircularRQ:
                case MTEnum.GraphTypeEnum.CircularPAEPct:case MTEnum.GraphTypeEnum.CircularRSmith:
                case MTEnum.GraphTypeEnum.CircularJHat:case MTEnum.GraphTypeEnum.CircularKCStar:
                case MTEnum.GraphTypeEnum.Imag:
                    {
                        useUpper = false;
                        break;
                    }
                default:
                    break;
            }
            return useUpper;
        }

        /// <summary>
        /// This method populates the upper and lower terminator type - SPECIFICALLY FOR DOUBLE RECT CHARTING
        /// </summary>
        /// <param name="graphType"></param>
        /// <param name="upper"></param>
        /// <param name="lower"></param>
        public static void GetYAxisUnitPerDoubleRectGraphType(MTEnum.GraphTypeEnum graphType, ref TerminatorType upper, ref TerminatorType lower)
        {
            // Both outputs are overwritten first with Mag over Phase, so the caller's values never
            // survive; LinMagAndPhase, ImpedanceRealImag and unlisted types keep that pair.
            // Example: LogMagAndPhase gives PowerUnit over Phase, RealAndImag gives Mag over Mag.
            upper = TerminatorType.Mag;
            lower = TerminatorType.Phase;

            switch (graphType)
            {
                case MTEnum.GraphTypeEnum.LogMagAndPhase:
                    upper = TerminatorType.PowerUnit;
                    break;
                case MTEnum.GraphTypeEnum.RealAndImag:
                    lower = TerminatorType.Mag;
                    break;
                case MTEnum.GraphTypeEnum.CircularPAEDe:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularRXdBmMag:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.RectangularMagPhase:
                    upper = TerminatorType.Mag;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularRVSWR:
                    upper = TerminatorType.VSWR;
                    lower = TerminatorType.VSWR;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This method populates the upper and lower terminator type - SPECIFICALLY FOR CIRCULAR CHARTING
        /// </summary>
        /// <param name="graphType"></param>
        /// <param name="upper"></param>
        /// <param name="lower"></param>
        public static void GetYAxisUnitPerCircularGraphType(MTEnum.GraphTypeEnum graphType, ref TerminatorType upper, ref TerminatorType lower)
        {
            // Graph types not listed below keep MagRef (unitless) over Phase.
            upper = TerminatorType.MagRef;
            // Both outputs are always overwritten before the switch, so nothing the caller passed
            // survives. Example: SmithImpedance gives OhmUnit for both terminators,
            // LinearPolarRealImag gives MagRef over Mag.
            lower = TerminatorType.Phase;
            switch (graphType)
            {
                case MTEnum.GraphTypeEnum.SmithImpedance:
                    upper = lower = TerminatorType.OhmUnit;
                    break;
                case MTEnum.GraphTypeEnum.SmithAdmittance:
                    upper = lower = TerminatorType.SiemensUnit;
                    break;
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                    upper = TerminatorType.PowerUnit;
                    break;
                case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                case MTEnum.GraphTypeEnum.LogPolarRealImag:
                case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                    lower = TerminatorType.Mag;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_37:
                    upper = TerminatorType.Mag;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularNFMag:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_50:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_37:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_37:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_50:
                    upper = TerminatorType.Mag;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularPolarCBarRLC:
                    upper = TerminatorType.VSWR;
                    lower = TerminatorType.VSWR;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_37:
                    upper = TerminatorType.EmptyPos;
                    lower = TerminatorType.EmptyPos;
                    break;
                default:
                    break;
            }
        }

        //The following function utilizes the graphType to calculate and set the appropriate unit.
        public static void GetYAxisUnitPerGraphType(MTEnum.GraphTypeEnum graphType, ref TerminatorType upper, ref TerminatorType lower)
        {
            // Covers rectangular and circular types in one table starting from Mag over Phase;
            // each case changes only the terminators it names. Example: CircularRSmith keeps Mag
            // above and gets VSWR below, while GetYAxisUnitPerRectGraphType gives VSWR for the
            // same type on the lower terminator.
            upper = TerminatorType.Mag;
            lower = TerminatorType.Phase;
            switch (graphType)
            {
                case MTEnum.GraphTypeEnum.CircularRLIN:
                case MTEnum.GraphTypeEnum.CircularRLOG:
                    upper = TerminatorType.MagLin;
                    break;
                case MTEnum.GraphTypeEnum.CircularRQ:
                    lower = TerminatorType.ImpedanceN;
                    upper = TerminatorType.ImpedanceN;
                    break;
                case MTEnum.GraphTypeEnum.RectangularMagdBm:
                case MTEnum.GraphTypeEnum.CircularGDelay:
                case MTEnum.GraphTypeEnum.RectangularRXdBmMag:
                    upper = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.CircularPAEPct:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.CircularPAEDe:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularRXdBmMag:
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularNFMag:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.RectangularMagPhase:
                    upper = TerminatorType.Mag;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.RectangularMag:
                case MTEnum.GraphTypeEnum.RectangularRUNITm:
                    upper = TerminatorType.Mag;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL_Coupled_37:
                    upper = TerminatorType.Mag;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.RectangularPhase:
                case MTEnum.GraphTypeEnum.RectangularRUNITd:
                    upper = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatNBarMIL:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_50:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_50:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_37:
                    upper = TerminatorType.MagdBm;
                    lower = TerminatorType.MagdBm;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_37:
                case MTEnum.GraphTypeEnum.CircularJHatNBarRLC_Coupled_50:
                    upper = TerminatorType.Mag;
                    lower = TerminatorType.Phase;
                    break;
                case MTEnum.GraphTypeEnum.CircularPolarCBarRLC:
                    upper = TerminatorType.VSWR;
                    lower = TerminatorType.VSWR;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHatPrimeNBar_Coupled_37:
                    upper = TerminatorType.EmptyPos;
                    lower = TerminatorType.EmptyPos;
                    break;
                case MTEnum.GraphTypeEnum.RectangularRVSWR:
                case MTEnum.GraphTypeEnum.CircularRAdmittanceSmith:
                    upper = TerminatorType.VSWR;
                    break;
                case MTEnum.GraphTypeEnum.CircularRSmith:
                    lower = TerminatorType.VSWR;
                    break;
                case MTEnum.GraphTypeEnum.CircularRVSWR:
                    upper = TerminatorType.VSWR;
                    lower = TerminatorType.VSWR;
                    break;
                case MTEnum.GraphTypeEnum.CircularJHat:
                    lower = TerminatorType.SusceptanceN;
                    break;
                case MTEnum.GraphTypeEnum.CircularKCStar:
                    lower = TerminatorType.ReactanceN;
                    break;
                default:
                    break;
            }
        }

        public static string GetMarkerNumString(MTEnum.MarkerEnum num)
        {
            // Unlisted values return the empty string. M1 to M9 carry a trailing space, which
            // makes them three characters wide like M10 to M12.
            string retStr = ""; 
            switch(num)
            {
                case MTEnum.MarkerEnum.M1:
                    retStr = "M1 ";
                    break;
                case MTEnum.MarkerEnum.M2:
                    retStr = "M2 ";
                    break;
                case MTEnum.MarkerEnum.M3:
                    retStr = "M3 ";
                    break;
                case MTEnum.MarkerEnum.M4:
                    retStr = "M4 ";
                    break;
                case MTEnum.MarkerEnum.M5:
                    retStr = "M5 ";
                    break;
                case MTEnum.MarkerEnum.M6:
                    retStr = "M6 ";
                    break;
                case MTEnum.MarkerEnum.M7:
                    retStr = "M7 ";
                    break;
                case MTEnum.MarkerEnum.M8:
                    retStr = "M8 ";
                    break;
                case MTEnum.MarkerEnum.M9:
                    retStr = "M9 ";
                    break;
                case MTEnum.MarkerEnum.M10:
                    retStr = "M10";
                    break;
                case MTEnum.MarkerEnum.M11:
                    retStr = "M11";
                    break;
                case MTEnum.MarkerEnum.M12:
                    retStr = "M12";
                    break;
                case MTEnum.MarkerEnum.Reference:
                    retStr = "R    ";
                    break;
            }
            return retStr;
        }

        public static bool IsFractionalValue(float index)
        {
            // Subtracting the value from its ceiling gives zero only for whole numbers: 2.5 gives
            // 0.5 and true, 3.0 gives 0 and false, and -2.5 has ceiling -2 and difference 0.5, so
            // true. NaN and the infinities also give true, since their difference is NaN.
            double ceil = Math.Ceiling(index);
            double sub = ceil - index;
            if(sub != 0)
            {
                return true;
            }
            return false;
        }

        public static TerminatorType CheckIfVoltsTerminatorNeeded(TerminatorType upperTmType, 
                                    MTEnum.GraphTypeEnum graphType, IResponse r, MTEnum.SystemStateEnum state)
        {

            // upperTmType passes through unchanged except for the two RX dBm graph types: when the
            // response is S11 driven from port one while the system is in calibration, the upper
            // unit becomes VoltsdBm. r is read only for those two graph types.
            if (graphType == MTEnum.GraphTypeEnum.RectangularRXdBmMag || 
                    graphType == MTEnum.GraphTypeEnum.CircularRXdBmMag)
            {
                if ((r.ParamName == MTEnum.ResponseEnum.S11) &&
                   (r.DrivingPort == MTEnum.PortNumberEnum.OnePort) && 
                   (state == MTEnum.SystemStateEnum.InCal))
                {
                    upperTmType = TerminatorType.VoltsdBm; //dBmV Support
                }
            }
            return upperTmType;
        }

        public static void CloneMultipleSrcBands(List<IMultipleSrcBand> from, List<IMultipleSrcBand> to, MultipleSourceControl parent)
        {
            // to is cleared first and refilled with one new MultipleSrcBand per entry of from,
            // built by the copy constructor with parent as the new owner. Every entry of from must
            // be a MultipleSrcBand or the cast throws InvalidCastException; passing one list as
            // both from and to empties it before anything is copied.
            to.Clear();
            IMultipleSrcBand msB;
            for(int i = 0; i < from.Count; i++)
            {
                msB = new MultipleSrcBand((MultipleSrcBand)from[i], parent);
                to.Add(msB);
            }
        }

        public static void CloneSegmentList(List<IFrequencySweepSegment> from, List<IFrequencySweepSegment> to, 
            MTEnum.SegSweepType type, ref int totalPoints, 
            SegmentedSweepBase parent, AC_MiddleTierPublic.MTEnum.ValleNor valleNor, IIApplicationAccessPoint appAp)
        {
            // Rebuilds to as copies of from and sums the copied segments' point counts into
            // totalPoints, which is reset to 0 first.
            to.Clear();
            totalPoints = 0;
            IFrequencySweepSegment newSeg;
            // numTP is 2 unless the model is the one tested below with the external ports test set
            // on, when it is 4; every copied segment receives it. appAp is read only for that
            // model, because the && stops after the first comparison otherwise.
            int numTP = 2;          
                       
            if (valleNor == AC_MiddleTierPublic.MTEnum.ValleNor.VNA37XXX && appAp.SysControl.Configuration.IsExternalPortsTestSetOn)
            {
                numTP = 4;
            }

            for(int i = 0; i < from.Count; i++)
            {
                // Index sweeps copy into IndexBasedSweepSegment and count NumPoints; any other
                // sweep type copies into FrequencyBaseSweepSegment and counts FreqNumPoints.
                // Example: index segments of 101 and 51 points give totalPoints 152.
                if(type == MTEnum.SegSweepType.Index)
                {
                    newSeg = new IndexBasedSweepSegment(parent, (FrequencySweepSegment)from[i], numTP, valleNor, appAp);
                    totalPoints = totalPoints + from[i].NumPoints;
                }
                else
                {
                    newSeg = new FrequencyBaseSweepSegment(parent, (FrequencySweepSegment)from[i], numTP, valleNor, appAp);
                    totalPoints = totalPoints + from[i].FreqNumPoints;
                }
                // Each copy after the first is linked both ways to the copy before it; this loop
                // sets no PrevSegment on the first copy and no NextSegment on the last.
                if(i > 0)
                {                    
                    //We need to hook up the references here
                    ((FrequencySweepSegment)(newSeg)).PrevSegment = (FrequencySweepSegment)(to[i - 1]);
                    ((FrequencySweepSegment)(to[i - 1])).NextSegment = (FrequencySweepSegment)(newSeg);
                }
                to.Add(newSeg);
            }
        }

        private static double GetMid(double min, double max)
        {
            // Written as min plus half the span. GetClosestIFBW compares against it with a strict
            // greater-than, so a value exactly at the midpoint goes to the lower step.
            return min + (max - min) / 2;
        }


        public static int FindNumPortValidInCal(MTEnum.CalType type)
        {
            // Returns 1 for TrlEcalOpen, TrlSOLT and TrlEcalThruOffsetLine; 2 for
            // ResponseIsolation, the two one-way types, the three TFR types, TrlEcalThru and
            // TrlSolPlusThru; and 0 for any other cal type.
            int retVal = 0;
            switch(type)
            {
                case MTEnum.CalType.ResponseIsolation:
                    retVal = 2;
                    break;
                case MTEnum.CalType.TrlEcalOpen:
                case MTEnum.CalType.TrlSOLT:
                case MTEnum.CalType.TrlEcalThruOffsetLine:
                    retVal = 1;
                    break;
                case MTEnum.CalType.TwoPort_FullOneWay_1:
                case MTEnum.CalType.TwoPort_FullOneWay_2:
                    retVal = 2;
                    break;
                case MTEnum.CalType.TFR_Full:
                case MTEnum.CalType.TFR_Iso:
                case MTEnum.CalType.TFR_Enhanced:
                    retVal = 2;
                    break;
                case MTEnum.CalType.TrlEcalThru:
                case MTEnum.CalType.TrlSolPlusThru:
                    retVal = 2;
                    break;
                default:
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// This API takes an input IFBW in Hz, it will find the closest IFBW value
        /// </summary>
        /// <param name="ifbw">The input IFBW value representing center</param>
        /// <returns>The closest IFBW value</returns>
        public static double GetClosestIFBW(double ifbw, ref MTEnum.IFBWEnum enumVal)
        {
            // Snaps the request to the 1-2-3-5-7 ladder from 1 Hz to 1 MHz: the else-if chain
            // finds the bracket that holds the value, and the upper step is taken only when the
            // value lies strictly above the bracket's midpoint. Example: 4 Hz sits in 3 to 5 with
            // midpoint 4, so it gives 3 Hz and Hz_3, while 4.1 Hz gives 5 Hz and Hz_5.
            double retVal = ifbw;
            double min = 1;
            double max = 1000000;

            // Neighbouring brackets share their end points, but the first matching branch wins, so
            // an exact step such as 2 Hz is handled by the 1 to 2 bracket and comes back as 2 Hz
            // through its upper side.
            if(ifbw >= 1 && ifbw <= 2)
            {
                min = 1;
                max = 2;
                if(ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.HzTwo;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz;
                }
            }
            else if(ifbw >= 2 && ifbw <= 3)
            {
                min = 2;
                max = 3;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_3;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.HzTwo;
                }
            }
            else if(ifbw >= 3 && ifbw <= 5)
            {
                min = 3;
                max = 5;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_5;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_3;
                }
            }
            else if (ifbw >= 5 && ifbw <= 7)
            {
                min = 5;
                max = 7;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_7;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_5;
                }
            }
            else if (ifbw >= 7 && ifbw <= 10)
            {
                min = 7;
                max = 10;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.HzTen;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_7;
                }
            }
            else if (ifbw >= 10 && ifbw <= 20)
            {
                min = 10;
                max = 20;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_20;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.HzTen;
                }
            }
            else if (ifbw >= 20 && ifbw <= 30)
            {
                min = 20;
                max = 30;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_30;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_20;
                }
            }
            else if (ifbw >= 30 && ifbw <= 50)
            {
                min = 30;
                max = 50;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_50;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_30;
                }
            }
            else if (ifbw >= 50 && ifbw <= 70)
            {
                min = 50;
                max = 70;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_70;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_50;
                }
            }
            else if (ifbw >= 70 && ifbw <= 100)
            {
                min = 70;
                max = 100;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.HunHz;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_70;
                }
            }
            else if (ifbw >= 100 && ifbw <= 200)
            {
                min = 100;
                max = 200;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.HundHz;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.HunHz;
                }
            }
            else if (ifbw >= 200 && ifbw <= 300)
            {
                min = 200;
                max = 300;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_300;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.HundHz;
                }
            }
            else if (ifbw >= 300 && ifbw <= 500)
            {
                min = 300;
                max = 500;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_500;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_300;
                }
            }
            else if (ifbw >= 500 && ifbw <= 700)
            {
                min = 500;
                max = 700;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.Hz_700;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_500;
                }
            }
            else if (ifbw >= 700 && ifbw <= 1000)
            {
                min = 700;
                max = 1000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.Hz_700;
                }
            }
            else if (ifbw >= 1000 && ifbw <= 2000)
            {
                min = 1000;
                max = 2000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHzTwo;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz;
                }
            }
            else if (ifbw >= 2000 && ifbw <= 3000)
            {
                min = 2000;
                max = 3000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_3;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHzTwo;
                }
            }

            else if (ifbw >= 3000 && ifbw <= 5000)
            {
                min = 3000;
                max = 5000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_5;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_3;
                }
            }
            else if (ifbw >= 5000 && ifbw <= 7000)
            {
                min = 5000;
                max = 7000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_7;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_5;
                }
            }
            else if (ifbw >= 7000 && ifbw <= 10000)
            {
                min = 7000;
                max = 10000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHzTen;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_7;
                }
            }
            else if (ifbw >= 10000 && ifbw <= 20000)
            {
                min = 10000;
                max = 20000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_20;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHzTen;
                }
            }
            else if (ifbw >= 20000 && ifbw <= 30000)
            {
                min = 20000;
                max = 30000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_30;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_20;
                }
            }
            else if (ifbw >= 30000 && ifbw <= 50000)
            {
                min = 30000;
                max = 50000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_50;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_30;
                }
            }
            else if (ifbw >= 50000 && ifbw <= 70000)
            {
                min = 50000;
                max = 70000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_70;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_50;
                }
            }
            else if (ifbw >= 70000 && ifbw <= 100000)
            {
                min = 70000;
                max = 100000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHunHz;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_70;
                }
            }
            else if (ifbw >= 100000 && ifbw <= 200000)
            {
                min = 100000;
                max = 200000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHundHz;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHunHz;
                }
            }
            else if (ifbw >= 200000 && ifbw <= 300000)
            {
                min = 200000;
                max = 300000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_300;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHundHz;
                }
            }
            else if (ifbw >= 300000 && ifbw <= 500000)
            {
                min = 300000;
                max = 500000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_500;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_300;
                }
            }
            else if (ifbw >= 500000 && ifbw <= 700000)
            {
                min = 500000;
                max = 700000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.KHz_700;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_500;
                }
            }
            else if (ifbw >= 700000 && ifbw <= 1000000)
            {
                min = 700000;
                max = 1000000;
                if (ifbw > GetMid(min, max))
                {
                    retVal = max;
                    enumVal = MTEnum.IFBWEnum.MHz;
                }
                else
                {
                    retVal = min;
                    enumVal = MTEnum.IFBWEnum.KHz_700;
                }
            }

            // Below 1 Hz, above 1 MHz or for NaN no branch matches: the input comes back unchanged
            // and enumVal keeps whatever the caller passed in.
            return retVal;
        }

        /// <summary>
        /// This function sorts the freq array in accending order and removed the duplicated freqs.
        /// This function will remove the duplicates by moving the array up.
        /// </summary>
        /// <param name="freqList">The frequency list</param>
        /// <param name="numPoints">The number of valid indexes</param>
        public static void SortAndDedupeFreqList(ref List<double> freqList, ref int numPoints)
        {
            // Sorts the first numPoints entries in ascending order, removes exact duplicates, sets
            // numPoints to the number kept and writes -1 just after the last kept entry as an end
            // marker. The list needs at least numPoints + 1 elements, because the marker goes at
            // index numPoints; any exception is caught and logged, and the list may then be partly
            // processed. A real frequency of -1 cannot be kept, since the scans stop at the first
            // -1.
            try
            {
                bool swapped = true;                
                // Bubble sort over indices 0 to numPoints - 1. After each pass the bound shrinks
                // to the position of that pass's last swap, since everything beyond it is already
                // in order; a pass with no swap ends the loop.
                int iterations = numPoints - 1;
                int swapIdx = iterations;
                double temp;
                int i;

                while (swapped)
                {
                    swapped = false;
                    for (i = 0; i < iterations; ++i)
                    {
                        if (freqList[i] > freqList[i + 1])
                        {
                            temp = freqList[i];                                    
                            freqList[i] = freqList[i + 1];
                            freqList[i + 1] = temp;
                            swapped = true;                            

                            swapIdx = i;
                        }
                    }
                    iterations = swapIdx; 
                }

                // The marker tells the duplicate scan below where to stop, so it needs no count.
                // Example: numPoints 3 over 5, 3, 3 sorts to 3, 3, 5, and the list then reads 3,
                // 3, 5, -1.
                freqList[numPoints] = -1;               

                // On a duplicate, every entry from i up to and including the marker moves down one
                // place, and i is stepped back so the same slot is compared again, which also
                // catches runs of three or more. Continuing the example: 3, 3, 5, -1 becomes 3, 5,
                // -1, -1, the scan stops at index 2, numPoints becomes 2 and the marker is written
                // again at index 2.
                for (i = 0; freqList[i] != -1; ++i)
                {
                    if (freqList[i + 1] == freqList[i])
                    {
                        //Move all higher values down
                        iterations = i;                    
                        for (; freqList[iterations] != -1; ++iterations)
                        {
                            freqList[iterations] = freqList[iterations + 1];
                        }                        
                        i -= 1;                        
                    }                    
                }


                // i stops on the marker, so it equals the number of distinct values; with
                // numPoints 0 the marker goes to index 0 and the count stays 0.
                numPoints = i;
                freqList[numPoints] = -1;
                
            }
            catch(Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in DedupeFreqList.", e);
            }
        }


        public static bool CheckInRange(List<double> freqs, double min, double max)
        {
            // True when every entry before the first -1 lies within [min, max], both ends
            // included; the first entry outside stops the scan with false. The loop ends one short
            // of the list's last element, so that element is never tested, and a list of zero or
            // one elements gives true.
            bool inRange = true;
            double freq;
            for (int i = 0; i < freqs.Count - 1; i++)
            {
                if (freqs[i] == -1) break;
                freq = freqs[i];
                if(freq < min)
                {
                    inRange = false;
                    break;
                }
                if(freq > max)
                {
                    inRange = false;
                    break;
                }
            }
            return inRange;
        }

        public static float CalculateMag(FloatComplex val)
        {
            // Magnitude as the square root of real squared plus imaginary squared, computed in
            // float: 3 + 4i gives 5. A component above about 1.8e19 makes its square overflow to
            // infinity before the root is taken.
            float result = NMathFunctions.Sqrt((val.Real * val.Real) + (val.Imag * val.Imag));
            return result;
        }

        /// <summary>
        /// This function checks for frequency difference
        /// </summary>
        /// <param name="L1">First Freq List</param>
        /// <param name="L2">Second Freq List</param>
        /// <param name="itemCount">Item Count</param>
        /// <returns></returns>
        public static bool IsListItemDifferent(List<double> L1, List<double> L2, int itemCount)
        {
            // Compares the first itemCount positions and returns true at the first unequal pair.
            // The count is capped by L1.Count only, so L2 must hold at least that many items or
            // indexing throws; itemCount 0 or less means the lists count as equal.
            bool diff = false;
            if(L1.Count < itemCount)
            {
                itemCount = L1.Count;
            }
            for (int i = 0; i < itemCount; i++)
            {
                if(L1[i] != L2[i])
                {
                    diff = true;
                    break;
                }
            }
            return diff;
        }

        public static bool IsListItemDifferent(List<double> L1, List<double> L2, int itemCount, int L1Count)
        {
            // Unlike the overload above, a mismatch between L1Count and itemCount counts as a
            // difference before any item is read. L1Count comes from the caller, not from
            // L1.Count, so L1 and L2 must both hold itemCount items.
            bool diff = false;
            if (L1Count != itemCount)
            {
                return true;
            }
            for (int i = 0; i < itemCount; i++)
            {
                if (L1[i] != L2[i])
                {
                    diff = true;
                    break;
                }
            }
            return diff;
        }

        /// <summary>
        /// This function computes the new list size
        /// </summary>
        /// <param name="num"></param>
        public static void ComputeNewListSize<t>(int size, List<t> list, t dftVal)
        {
            // Resizes list to size and sets every element, old and new, to dftVal while holding a
            // lock on the list object; the lock only excludes other code that locks the same list.
            // Growing overwrites the existing items and then appends; shrinking removes the tail
            // first. A negative size makes RemoveRange throw ArgumentOutOfRangeException.
            lock (list)
            {
                int newSize = size;
                
                if (newSize > list.Count)
                {
                    int sizeDiff = newSize - list.Count;

                    for (int i = 0; i < list.Count; ++i)
                    {
                        list[i] = dftVal;                        
                    }
                    for (int i = 0; i < sizeDiff; ++i)
                    {
                        list.Add(dftVal);
                    }
                }
                else if (newSize < list.Count)
                {
                    int sizeDiff = list.Count - newSize;
                    int startIdx = newSize;
                    list.RemoveRange(startIdx, sizeDiff);

                    for (int i = 0; i < list.Count; ++i)
                    {
                        list[i] = dftVal;
                    }

                    // Runs only when CallTrimExcess finds spare capacity above
                    // MTConstants.MaxGenericListLength. TrimExcess leaves capacity alone while the
                    // list is still at least 90% full, so Capacity is then also set to Count to
                    // release the spare room in every case.
                    if (HelperFunctions.CallTrimExcess<t>(list))
                    {
                        list.TrimExcess();
                        list.Capacity = list.Count;
                    }
                }
                else
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        list[i] = dftVal;
                    }
                }                
            }
        }

        public static double GetFreqBaseOnUserEq(IMSEqnInfo eqInfo, double dut_freq)
        {
            double retVal = 0;
            double multiplier = (double)eqInfo.Multiplier;
            double divisor = eqInfo.Divisor;
            double offset = eqInfo.Offset;           

            // Applies (multiplier * f) / divisor + offset in double arithmetic: multiplier 2,
            // divisor 1 and offset 0 map 10 GHz to 20 GHz. A zero divisor gives infinity or NaN
            // rather than an exception.
            retVal = (multiplier * dut_freq) / divisor + offset;

            return retVal;            
        }

        public static int GetAppropNumPointWithDensity(int calPoints, int currentPoints)
        {
            int sweepPoints = 2;            
            // Density is the number of cal intervals per current interval, round((calPoints - 1) /
            // (currentPoints - 1)) and at least 1; the result is how many cal points are taken at
            // that step, ceil(calPoints / density). Example: 401 cal and 101 current points give
            // 400 / 100 = 4, then ceil(401 / 4) = 101.
            double callPointsDbl = (calPoints - 1);
            double currentPointsDbl = (currentPoints - 1);
            int density = 1;

            // Two or fewer current points are treated as a divisor of 2, so the division never
            // meets zero or a negative; 401 cal points then give density 200 and ceil(401 / 200) =
            // 3 points.
            if (currentPointsDbl <= 1)
                currentPointsDbl = 2;

            // Math.Round rounds halves to even by default: 401 cal and 161 current points give 400
            // / 160 = 2.5, which becomes 2, so ceil(401 / 2) = 201 points. Convert.ToInt16 throws
            // OverflowException for a density above 32767.
            double result = Math.Round(callPointsDbl / currentPointsDbl, 0);
            density = Convert.ToInt16(result);

            // Density drops below 1 when there are more current points than cal points, such as
            // 101 cal and 401 current giving round(0.25) = 0; lifted to 1, it makes the result
            // equal calPoints.
            if (density < 1)
                density = 1;

            callPointsDbl = calPoints;
            currentPointsDbl = density;

            sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            int maxPointCalc = density * (sweepPoints - 1);
            if (maxPointCalc > calPoints)
            {
                density -= 1;
                currentPointsDbl = density;
                sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            }

            return sweepPoints;
        }

        public static int GetAppropNumPointWithDensity(int calPoints, int currentPoints, List<double> freq, bool isCw, double startFreq, double stopFreq)
        {
            // Same density calculation as the two-argument overload; freq, isCw and the start and
            // stop frequencies can only lower its result.
            int sweepPoints = 2;
            double callPointsDbl = (calPoints - 1);
            double currentPointsDbl = (currentPoints - 1);
            int density = 1;

            if (currentPointsDbl <= 1)
                currentPointsDbl = 2;

            double result = Math.Round(callPointsDbl / currentPointsDbl, 0);
            density = Convert.ToInt16(result);

            if (density < 1)
                density = 1;

            callPointsDbl = calPoints;
            currentPointsDbl = density;
                        
            sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
                  

            int maxPointCalc = density * (sweepPoints - 1);
            if (maxPointCalc > calPoints)
            {
                density -= 1;
                currentPointsDbl = density;
                sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            }

            // For a swept (non-CW) range the count is also limited by how many cal points lie
            // between the cal indices nearest startFreq and stopFreq, stepping by density.
            // Example: indices 100 and 200 with density 4 visit 100, 104, ..., 200, which is 26
            // points, and the smaller of that and the density result is returned.
            if (!isCw)
            {
                int idxS = AC_MiddleTier.Impl.ActionClass.ActionHelper.FindClosestPositionalValue(startFreq, freq, 0);
                int idxE = AC_MiddleTier.Impl.ActionClass.ActionHelper.FindClosestPositionalValue(stopFreq, freq, 0);
                int calIndexCount = 0;
                for (int i = idxS; i <= idxE; i = i + density)
                {
                    calIndexCount++;
                }
                // At least two points are kept, which also covers a stop index below the start
                // index, where the loop counts nothing.
                if (calIndexCount < 2)
                    calIndexCount = 2;
                if(calIndexCount < sweepPoints)
                    sweepPoints = calIndexCount;
            }
            return sweepPoints;
        }

        /// <summary>
        /// This internal function calculates the number of points used for acquisition dependent on the
        /// density
        /// </summary>
        /// <param name="calPoints">Number of Calibratoin Points</param>
        /// <param name="currentPoints">Current number of points</param>
        /// <param name="maxPointAllow">The max point allowed, this is used for external test set</param>
        /// <returns>The number of points needed to satisfy the current density</returns>
        public static int GetAppropNumPointWithDensity(int calPoints, int currentPoints, int maxPointAllow)
        {

            // Same density result as the two-argument overload, then limited by maxPointAllow by
            // raising the density one step.
            int sweepPoints = 2;            
            double callPointsDbl = (calPoints - 1);
            double currentPointsDbl = (currentPoints - 1);
            int density = 1;

            if (currentPointsDbl <= 1)
                currentPointsDbl = 2;

            double result = Math.Round(callPointsDbl / currentPointsDbl, 0);
            density = Convert.ToInt16(result);

            if (density < 1)
                density = 1;

            callPointsDbl = calPoints;
            currentPointsDbl = density;

            sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            int maxPointCalc = density * (sweepPoints - 1);
            if (maxPointCalc > calPoints)
            {
                density -= 1;
                currentPointsDbl = density;
                sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            }

            // Only one step is taken, so the result can stay above maxPointAllow. Example: 401 cal
            // and 401 current points give density 1 and 401 points; with maxPointAllow 201 the
            // density becomes 2 and ceil(401 / 2) = 201, while with maxPointAllow 101 the same
            // step still gives 201.
            if (sweepPoints > maxPointAllow)
            {
                density += 1;
                currentPointsDbl = density;

                sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            }

            return sweepPoints;
        }


        /// <summary>
        /// This internal function calculates the density using the input calPoints and currentPoints
        /// </summary>
        /// <param name="calPoints">Input number of cal points</param>
        /// <param name="currentPoints">Input number of current points</param>
        /// <param name="density">Output density</param>
        /// <returns>Number of sweep points</returns>
        public static int GetAppropDensity(int calPoints, int currentPoints, ref int density)
        {
            // Same calculation as the two-argument GetAppropNumPointWithDensity, also handing back
            // the density it settled on. Example: 201 cal and 51 current points give density 4 and
            // ceil(201 / 4) = 51 sweep points.
            int sweepPoints = 2;            
            double callPointsDbl = (calPoints - 1);
            double currentPointsDbl = (currentPoints - 1);
            density = 1;

            if (currentPointsDbl <= 1)
                currentPointsDbl = 2;

            double result = Math.Round(callPointsDbl / currentPointsDbl, 0);
            density = Convert.ToInt16(result);

            if (density < 1)
                density = 1;

            callPointsDbl = calPoints;
            currentPointsDbl = density;

            sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            int maxPointCalc = density * (sweepPoints - 1);
            if (maxPointCalc > calPoints)
            {
                density -= 1;
                currentPointsDbl = density;
                sweepPoints = (int)Math.Ceiling(callPointsDbl / currentPointsDbl);
            }
                     
            return sweepPoints;
        }

        public static MTEnum.SlopeEnum GetSlope(float d1, float d2)
        {
            // Rising from d1 to d2 is Positive, falling is Negative and equal is Zero. If either
            // value is NaN every comparison is false and the initial Zero is returned.
            MTEnum.SlopeEnum retVal = MTEnum.SlopeEnum.Zero;
            if(d1 < d2)
            {
                retVal = MTEnum.SlopeEnum.Positive;
            }
            else if(d1 > d2)
            {
                retVal = MTEnum.SlopeEnum.Negative;
            }
            else if (d1 == d2)
            {
                retVal = MTEnum.SlopeEnum.Zero;
            }
            return retVal;
        }

        public static MTEnum.MarkerSearchDirection GetAppropriateTargetDirection(MTEnum.MarkerTargetSearchType type)
        {
            // Left and Right map to the same-named search directions; NA and any value outside the
            // enum give NA.
            MTEnum.MarkerSearchDirection retVal = MTEnum.MarkerSearchDirection.NA;
            switch (type)
            {
                case MTEnum.MarkerTargetSearchType.Left:
                    retVal = MTEnum.MarkerSearchDirection.Left;
                    break;
                case MTEnum.MarkerTargetSearchType.Right:
                    retVal = MTEnum.MarkerSearchDirection.Right;
                    break;
                case MTEnum.MarkerTargetSearchType.NA:
                    retVal = MTEnum.MarkerSearchDirection.NA;
                    break;
                default:
                    break; 
            }
            return retVal;
        }

        public static MTEnum.MarkerSearchDirection GetAppropriatePeakDirection(MTEnum.MarkerPeakSearchType type)
        {
            // Peak-search counterpart of GetAppropriateTargetDirection, with the same mapping and
            // NA for anything unlisted.
            MTEnum.MarkerSearchDirection retVal = MTEnum.MarkerSearchDirection.NA;
            switch(type)
            {
                case MTEnum.MarkerPeakSearchType.Left:
                    retVal = MTEnum.MarkerSearchDirection.Left;
                    break;
                case MTEnum.MarkerPeakSearchType.Right:
                    retVal = MTEnum.MarkerSearchDirection.Right;
                    break;
                case MTEnum.MarkerPeakSearchType.NA:
                    retVal = MTEnum.MarkerSearchDirection.NA;
                    break;
                default:
                    break; 
            }
            return retVal;
        }

        public static double FloatToDouble(float value)
        {
            // Widening float to double is exact, so the double holds the float's binary value
            // rather than its shortest decimal form: 0.1f becomes 0.100000001490116...
            double newValue = Convert.ToDouble(value);
            return newValue;           
        }

        public static string GetMixModeSingletonPortStr(MTEnum.MixedModeSingleEndedPortEnum p)
        {
            // Gives the digits 1 to 4 for the four single ports and a single space for
            // ExternalPorts; unlisted values fall back to "1".
            string retStr = "1";
            switch (p)
            {
                case AC_MiddleTierPublic.MTEnum.MixedModeSingleEndedPortEnum.ExternalPorts:
                    retStr = " ";
                    break;
                case MTEnum.MixedModeSingleEndedPortEnum.OnePort:
                    retStr = "1";
                    break;
                case MTEnum.MixedModeSingleEndedPortEnum.TwoPort:
                    retStr = "2";
                    break;
                case MTEnum.MixedModeSingleEndedPortEnum.ThreePort:
                    retStr = "3";
                    break;
                case MTEnum.MixedModeSingleEndedPortEnum.FourPort:
                    retStr = "4";
                    break;
                default:
                    retStr = "1";
                    break;
            }
            return retStr;
        }
        public static string GetMixModePortPairStr(MTEnum.MixedModePortPairEnum p)
        {
            // Renders a pair as "(x:y)" in the pair's own order, so TwoPort_OnePort gives "(2:1)";
            // ExternalPorts gives "(NA)" and unlisted values "(1:2)". The only-one-port and
            // only-two-ports variants render the same text as the plain pairs with those ports.
            string retStr = "(1:2)";
            switch(p)
            {
                case MTEnum.MixedModePortPairEnum.CS_Extended_4_1:
                    retStr = "(4:1)";
                    break;
                case MTEnum.MixedModePortPairEnum.CS_Extended_4_3:
                    retStr = "(4:3)";
                    break;
                case MTEnum.MixedModePortPairEnum.CS_Extended_4_2:
                    retStr = "(4:2)";
                    break;
                case MTEnum.MixedModePortPairEnum.ExternalPorts:
                    retStr = "(NA)";
                    break;
                case MTEnum.MixedModePortPairEnum.OnePort_FourPort:
                    retStr = "(1:4)";
                    break;
                case MTEnum.MixedModePortPairEnum.OnePort_ThreePort:
                    retStr = "(1:3)";
                    break;
                case MTEnum.MixedModePortPairEnum.OnlyOnePortAvailable_OnePort_TwoPort:
                    retStr = "(1:2)";
                    break;
                case MTEnum.MixedModePortPairEnum.OnlyOnePortAvailable_ThreePort_FourPort:
                    retStr = "(3:4)";
                    break;
                case MTEnum.MixedModePortPairEnum.OnlyTwoPortsAvailable_OnePort_TwoPort:
                    retStr = "(1:2)";
                    break;
                case MTEnum.MixedModePortPairEnum.OnlyTwoPortsAvailable_ThreePort_FourPort:
                    retStr = "(3:4)";
                    break;
                case MTEnum.MixedModePortPairEnum.TwoPort_FourPort:
                    retStr = "(2:4)";
                    break;
                case MTEnum.MixedModePortPairEnum.TwoPort_OnePort:
                    retStr = "(2:1)";
                    break;
                case MTEnum.MixedModePortPairEnum.TwoPort_ThreePort:
                    retStr = "(2:3)";
                    break;
                default:
                    retStr = "(1:2)";
                    break;
            }
            return retStr;
        }

        public static MTEnum.TransmissionPort ConvertTwoPortToTransmissionPort(MTEnum.PortNumberEnum pX, MTEnum.PortNumberEnum pY)
        {
            // The mapping ignores order, so (ThreePort, OnePort) and (OnePort, ThreePort) both
            // give Port13. The same port twice, or a port outside one to four, leaves the Port12
            // default.
            MTEnum.TransmissionPort retVal = MTEnum.TransmissionPort.Port12;
            switch(pX)
            {
                case MTEnum.PortNumberEnum.OnePort:
                    if (pY == MTEnum.PortNumberEnum.TwoPort)
                    {
                        retVal = MTEnum.TransmissionPort.Port12;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.ThreePort)
                    {
                        retVal = MTEnum.TransmissionPort.Port13;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.FourPort)
                    {
                        retVal = MTEnum.TransmissionPort.Port14;
                        break;
                    }
                    else
                    {
                        break;
                    }
                case MTEnum.PortNumberEnum.TwoPort:
                    if (pY == MTEnum.PortNumberEnum.OnePort)
                    {
                        retVal = MTEnum.TransmissionPort.Port12;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.ThreePort)
                    {
                        retVal = MTEnum.TransmissionPort.Port23;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.FourPort)
                    {
                        retVal = MTEnum.TransmissionPort.Port24;
                        break;
                    }
                    else
                    {
                        break;
                    }
                case MTEnum.PortNumberEnum.ThreePort:
                    if (pY == MTEnum.PortNumberEnum.OnePort)
                    {
                        retVal = MTEnum.TransmissionPort.Port13;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.TwoPort)
                    {
                        retVal = MTEnum.TransmissionPort.Port23;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.FourPort)
                    {
                        retVal = MTEnum.TransmissionPort.Port34;
                        break;
                    }
                    else
                    {
                        break;
                    }
                case MTEnum.PortNumberEnum.FourPort:
                    if (pY == MTEnum.PortNumberEnum.OnePort)
                    {
                        retVal = MTEnum.TransmissionPort.Port14;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.TwoPort)
                    {
                        retVal = MTEnum.TransmissionPort.Port24;
                        break;
                    }
                    else if (pY == MTEnum.PortNumberEnum.ThreePort)
                    {
                        retVal = MTEnum.TransmissionPort.Port34;
                        break;
                    }
                    else
                    {
                        break;
                    }
                default:
                    break;
            }
            return retVal;
        }

        public static MTEnum.TransmissionPort ConvertsCalPortToTransmissionPort(MTEnum.CalPort p)
        {
            // Maps the six two-port pairs one to one; single ports, multi-port groups and any
            // other value give Port12, the same result as a real Port12.
            MTEnum.TransmissionPort retVal = MTEnum.TransmissionPort.Port12;
            switch(p)
            {
                case MTEnum.CalPort.Port12:
                    retVal = MTEnum.TransmissionPort.Port12;
                    break;
                case MTEnum.CalPort.Port13:
                    retVal = MTEnum.TransmissionPort.Port13;
                    break;
                case MTEnum.CalPort.Port14:
                    retVal = MTEnum.TransmissionPort.Port14;
                    break;
                case MTEnum.CalPort.Port23:
                    retVal = MTEnum.TransmissionPort.Port23;
                    break;
                case MTEnum.CalPort.Port24:
                    retVal = MTEnum.TransmissionPort.Port24;
                    break;
                case MTEnum.CalPort.Port34:
                    retVal = MTEnum.TransmissionPort.Port34;
                    break;
                default:
                    break;
            }
            return retVal;
        }

        public static MTEnum.CalPort ConvertTransmissionPortToCalPort(MTEnum.TransmissionPort p)
        {
            // Inverse of ConvertsCalPortToTransmissionPort for the six pairs; unlisted values give
            // Port12.
            MTEnum.CalPort retVal = MTEnum.CalPort.Port12;
            switch (p)
            {
                case MTEnum.TransmissionPort.Port12:
                    retVal = MTEnum.CalPort.Port12;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    retVal = MTEnum.CalPort.Port13;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    retVal = MTEnum.CalPort.Port14;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    retVal = MTEnum.CalPort.Port23;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    retVal = MTEnum.CalPort.Port24;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    retVal = MTEnum.CalPort.Port34;
                    break;
                default:
                    break;
            }
            return retVal;
        }

        public static MTEnum.CalPort ConvertHybridCalResultantPortToCalPort(MTEnum.HybridCalResultantCalPorts p)
        {
            // Each s-named pair or group, from s12 up to s1234, maps to the CalPort with the same
            // digits; unlisted values give Port12.
            MTEnum.CalPort retVal = MTEnum.CalPort.Port12;
            switch(p)
            {
                case MTEnum.HybridCalResultantCalPorts.s12:
                    retVal = MTEnum.CalPort.Port12;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s13:
                    retVal = MTEnum.CalPort.Port13;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s14:
                    retVal = MTEnum.CalPort.Port14;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s23:
                    retVal = MTEnum.CalPort.Port23;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s24:
                    retVal = MTEnum.CalPort.Port24;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s34:
                    retVal = MTEnum.CalPort.Port34;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s123:
                    retVal = MTEnum.CalPort.Port123;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s124:
                    retVal = MTEnum.CalPort.Port124;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s134:
                    retVal = MTEnum.CalPort.Port134;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s234:
                    retVal = MTEnum.CalPort.Port234;
                    break;
                case MTEnum.HybridCalResultantCalPorts.s1234:
                    retVal = MTEnum.CalPort.Port1234;
                    break;
                default:
                    break;
            }            
            return retVal;
        }

        public static void GetPortEnumPairFromTransmissionPort(ref MTEnum.PortNumberEnum pX, ref MTEnum.PortNumberEnum pY, MTEnum.TransmissionPort p)
        {
            // Writes the lower port to pX and the higher to pY, so Port24 gives TwoPort and
            // FourPort; an unlisted value leaves both arguments as the caller passed them.
            MTEnum.TransmissionPort current = p;
            switch (current)
            {
                case MTEnum.TransmissionPort.Port12:
                    pX = MTEnum.PortNumberEnum.OnePort;
                    pY = MTEnum.PortNumberEnum.TwoPort;
                    break;
                case MTEnum.TransmissionPort.Port13:
                    pX = MTEnum.PortNumberEnum.OnePort;
                    pY = MTEnum.PortNumberEnum.ThreePort;
                    break;
                case MTEnum.TransmissionPort.Port14:
                    pX = MTEnum.PortNumberEnum.OnePort;
                    pY = MTEnum.PortNumberEnum.FourPort;
                    break;
                case MTEnum.TransmissionPort.Port23:
                    pX = MTEnum.PortNumberEnum.TwoPort;
                    pY = MTEnum.PortNumberEnum.ThreePort;
                    break;
                case MTEnum.TransmissionPort.Port24:
                    pX = MTEnum.PortNumberEnum.TwoPort;
                    pY = MTEnum.PortNumberEnum.FourPort;
                    break;
                case MTEnum.TransmissionPort.Port34:
                    pX = MTEnum.PortNumberEnum.ThreePort;
                    pY = MTEnum.PortNumberEnum.FourPort;
                    break;
                default:
                    break;
            }
        }

        public static void GetPortEnumPairFromCalPort(ref MTEnum.PortNumberEnum pX, ref MTEnum.PortNumberEnum pY, MTEnum.CalPort p)
        {
            // Same as GetPortEnumPairFromTransmissionPort for the six CalPort pairs; single ports
            // and groups leave pX and pY untouched.
            MTEnum.CalPort current = p;
            switch(current)
            {
                case MTEnum.CalPort.Port12:
                    pX = MTEnum.PortNumberEnum.OnePort;
                    pY = MTEnum.PortNumberEnum.TwoPort;
                    break;
                case MTEnum.CalPort.Port13:
                    pX = MTEnum.PortNumberEnum.OnePort;
                    pY = MTEnum.PortNumberEnum.ThreePort;
                    break;
                case MTEnum.CalPort.Port14:
                    pX = MTEnum.PortNumberEnum.OnePort;
                    pY = MTEnum.PortNumberEnum.FourPort;
                    break;
                case MTEnum.CalPort.Port23:
                    pX = MTEnum.PortNumberEnum.TwoPort;
                    pY = MTEnum.PortNumberEnum.ThreePort;
                    break;
                case MTEnum.CalPort.Port24:
                    pX = MTEnum.PortNumberEnum.TwoPort;
                    pY = MTEnum.PortNumberEnum.FourPort;
                    break;
                case MTEnum.CalPort.Port34:
                    pX = MTEnum.PortNumberEnum.ThreePort;
                    pY = MTEnum.PortNumberEnum.FourPort;
                    break;
                default:
                    break;
            }
        }

        public static MTEnum.CalType ConvertTwoPortCalTypeToCalType(MTEnum.TwoPortCalType type)
        {
            // The three listed two-port cal types map to the same-named CalType; every other value
            // gives TwoPort_FullTwoWay.
            MTEnum.CalType retVal = MTEnum.CalType.TwoPort_FullTwoWay;
            switch(type)
            {
                case MTEnum.TwoPortCalType.ResponseIsolation:
                    retVal = MTEnum.CalType.ResponseIsolation;
                    break;
                case MTEnum.TwoPortCalType.TwoPort_FullOneWay_1:
                    retVal = MTEnum.CalType.TwoPort_FullOneWay_1;
                    break;
                case MTEnum.TwoPortCalType.TwoPort_FullOneWay_2:
                    retVal = MTEnum.CalType.TwoPort_FullOneWay_2;
                    break;
                default:
                    break;
            }
            return retVal; 
        }
        public static MTEnum.CalType ConvertTFRCalTypeToCalType(MTEnum.TFRCalType type)
        {
            // The three TFR types map to the same-named CalType; unlisted values give
            // TFR_Enhanced.
            MTEnum.CalType retVal = MTEnum.CalType.TFR_Enhanced;
            switch(type)
            {
                case MTEnum.TFRCalType.TFR_Enhanced:
                    retVal = MTEnum.CalType.TFR_Enhanced;
                    break;
                case MTEnum.TFRCalType.TFR_Full:
                    retVal = MTEnum.CalType.TFR_Full;
                    break;
                case MTEnum.TFRCalType.TFR_Iso:
                    retVal = MTEnum.CalType.TFR_Iso;
                    break;
                default:
                    break;
            }
            return retVal;
        }

        public static MTEnum.CalPort ConvertPortNumToCalPort(MTEnum.PortNumberEnum p)
        {
            // Any port other than one to four, including the eight-port and forty-eight-port
            // values, becomes OnePort.
            MTEnum.CalPort retVal = MTEnum.CalPort.OnePort;
            switch(p)
            {
                case MTEnum.PortNumberEnum.OnePort:
                    retVal = MTEnum.CalPort.OnePort;
                    break;
                case MTEnum.PortNumberEnum.TwoPort:
                    retVal = MTEnum.CalPort.TwoPort;
                    break;
                case MTEnum.PortNumberEnum.ThreePort:
                    retVal = MTEnum.CalPort.ThreePort;
                    break;
                case MTEnum.PortNumberEnum.FourPort:
                    retVal = MTEnum.CalPort.FourPort;
                    break;
                default:
                    retVal = MTEnum.CalPort.OnePort; //just set it to something
                    break;
            }
            return retVal;
        }

        public static MTEnum.CalType GetAppropriateCalTypeBaseOnExtTestSet(MTEnum.CalType type, bool ExtTestSetConnected)
        {
            // With an external test set connected each listed family collapses to one type: TRL
            // eCal types to TrlEcalThruOffsetLine, two-port types to TwoPort_FullTwoWay, TRL SOL
            // types to TrlSolPlusThruOffsetLine and TFR types to TFR_Enhanced_Response_ISO.
            // Without it the type comes back as given, except that ResponseIsolation and
            // TwoPort_FullTwoWay both become ResponseIsolation. RefOnly, SOLT and unlisted types
            // always come back unchanged.
            MTEnum.CalType retVal = type;

            switch (type)
            {
                case MTEnum.CalType.RefOnly:
                    retVal = MTEnum.CalType.RefOnly;
                    break;
                case MTEnum.CalType.TrlEcalOpen:
                case MTEnum.CalType.TrlEcalThru:
                case MTEnum.CalType.TrlEcalThruOffsetLine:
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TrlEcalThruOffsetLine;
                    }
                    else
                    {
                        retVal = type;
                    }
                    break;                        
                case MTEnum.CalType.SOLT:
                    retVal = MTEnum.CalType.SOLT;
                    break;
                case MTEnum.CalType.ResponseIsolation:
                case MTEnum.CalType.TwoPort_FullTwoWay:
                    //2-port cals
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TwoPort_FullTwoWay;
                    }
                    else
                    {
                        retVal = MTEnum.CalType.ResponseIsolation;
                    }
                    break;
                case MTEnum.CalType.TwoPort_FullOneWay_1:
                case MTEnum.CalType.TwoPort_FullOneWay_2:
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TwoPort_FullTwoWay;
                    }
                    else
                    {
                        retVal = type;
                    }
                    break;
                case MTEnum.CalType.TrlSOLT:
                case MTEnum.CalType.TrlSolPlusThruOffsetLine:
                case MTEnum.CalType.TrlSolPlusThru:
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TrlSolPlusThruOffsetLine;
                    }
                    else
                    {
                        retVal = type;
                    }
                    break;
                case MTEnum.CalType.TFR_Iso:
                case MTEnum.CalType.TFR_Full:
                case MTEnum.CalType.TFR_Enhanced:
                case MTEnum.CalType.TFR_Enhanced_Response_ISO:                    
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TFR_Enhanced_Response_ISO;
                    }
                    else
                    {
                        retVal = type;
                    }
                    break;
            }
            return retVal;
        }
        public static MTEnum.CalType GetAppropriateCalTypeBaseOnExtTestSet(MTEnum.CalType type, bool ExtTestSetConnected, AC_MiddleTierPublic.PostProcessing.Calibration.ICommonRFCalParams existingCal)
        {
            // Same collapse when the test set is connected; without it the result is rebuilt from
            // existingCal rather than from type, so existingCal must not be null for the TRL, TFR
            // and two-port families. Unlisted types come back unchanged.
            MTEnum.CalType retVal = type;
            
            switch (type)
            {
                case MTEnum.CalType.RefOnly:
                    retVal = MTEnum.CalType.RefOnly;
                    break;
                case MTEnum.CalType.TrlEcalOpen:
                case MTEnum.CalType.TrlEcalThru:
                case MTEnum.CalType.TrlEcalThruOffsetLine:
                    // Without the test set, a Port12 selection on the existing cal gives
                    // TrlEcalThru and any other selection TrlEcalOpen, whichever of the three TRL
                    // eCal types was requested.
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TrlEcalThruOffsetLine;
                    }
                    else if (existingCal.PortSelection == MTEnum.CalPort.Port12)
                    {
                        retVal = MTEnum.CalType.TrlEcalThru;
                    }
                    else
                    {
                        retVal = MTEnum.CalType.TrlEcalOpen;
                    }
                    break;
                case MTEnum.CalType.SOLT:
                    retVal = MTEnum.CalType.SOLT;
                    break;
                case MTEnum.CalType.TFR_Iso:
                case MTEnum.CalType.TFR_Full:
                case MTEnum.CalType.TFR_Enhanced:
                case MTEnum.CalType.TFR_Enhanced_Response_ISO:
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TFR_Enhanced_Response_ISO;
                    }
                    else
                    {
                        // The TFR type comes from the existing cal's Port12 subset; a subset type
                        // not listed leaves the requested type.
                        switch (existingCal.TFRCalSubSets[MTEnum.TransmissionPort.Port12].CalType)
                        {
                            case MTEnum.TFRCalType.TFR_Enhanced:
                                retVal = MTEnum.CalType.TFR_Enhanced;
                                break;
                            case MTEnum.TFRCalType.TFR_Full:
                                retVal = MTEnum.CalType.TFR_Full;
                                break;
                            case MTEnum.TFRCalType.TFR_Iso:
                                retVal = MTEnum.CalType.TFR_Iso;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                case MTEnum.CalType.ResponseIsolation:
                case MTEnum.CalType.TwoPort_FullOneWay_1:
                case MTEnum.CalType.TwoPort_FullOneWay_2:
                case MTEnum.CalType.TwoPort_FullTwoWay:
                    //2-port cals
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TwoPort_FullTwoWay;
                    }
                    else
                    {
                        // Likewise the Cal1 two-port subset picks ResponseIsolation or one of the
                        // one-way types; a subset type not listed leaves the requested type.
                        switch (existingCal.TwoPortSubSets[MTEnum.CalNum.Cal1].CalType)
                        {
                            case MTEnum.TwoPortCalType.ResponseIsolation:
                                retVal = MTEnum.CalType.ResponseIsolation;
                                break;
                            case MTEnum.TwoPortCalType.TwoPort_FullOneWay_1:
                                retVal = MTEnum.CalType.TwoPort_FullOneWay_1;
                                break;
                            case MTEnum.TwoPortCalType.TwoPort_FullOneWay_2:
                                retVal = MTEnum.CalType.TwoPort_FullOneWay_2;
                                break;
                            default:
                                break;
                        }                                           
                    }
                    break;
                case MTEnum.CalType.TrlSOLT:
                case MTEnum.CalType.TrlSolPlusThruOffsetLine:
                case MTEnum.CalType.TrlSolPlusThru:
                    // Without the test set, a Port12 selection on the existing cal gives
                    // TrlSolPlusThru and any other selection TrlSOLT.
                    if (ExtTestSetConnected)
                    {
                        retVal = MTEnum.CalType.TrlSolPlusThruOffsetLine;
                    }
                    else if (existingCal.PortSelection == MTEnum.CalPort.Port12)
                    {
                        retVal = MTEnum.CalType.TrlSolPlusThru;
                    }
                    else
                    {
                        retVal = MTEnum.CalType.TrlSOLT;
                    }
                    break;
                default:
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// This function will create a new float complex list based off the size supplied.  This will
        /// handle cases where the size of the list couldn't handle the new size.  It will resize it.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="size"></param>
        public static void CreateNewFloatComplexList(List<FloatComplex> list, int size)
        {
            // Resizes list to size and fills every element with IntMTConstants.OneComplex, locking
            // on the list as ComputeNewListSize does. When size already equals Count neither
            // branch runs and the existing values are kept; after growing, Count equals size, so
            // the second test is false.
            lock (list)
            {
                int newSize = size;
                if (newSize > list.Count)
                {
                    int sizeDiff = newSize - list.Count;

                    for (int i = 0; i < list.Count; ++i)
                    {
                        list[i] = IntMTConstants.OneComplex;
                    }
                    for (int i = 0; i < sizeDiff; ++i)
                    {
                        list.Add(IntMTConstants.OneComplex);
                    }
                }
                if (newSize < list.Count)
                {
                    int sizeDiff = list.Count - newSize;
                    int startIdx = newSize;
                    list.RemoveRange(startIdx, sizeDiff);

                    for (int i = 0; i < list.Count; ++i)
                    {
                        list[i] = IntMTConstants.OneComplex;                        
                    }

                    // Uses the FloatComplex overload of CallTrimExcess; Capacity is then set to
                    // Count because TrimExcess leaves capacity alone while the list is at least
                    // 90% full.
                    if (HelperFunctions.CallTrimExcess(list))
                    {
                        list.TrimExcess();
                        list.Capacity = list.Count;
                    }
                }        
            }
        }

        /// <summary>
        /// Checks if the term supplied is transmissive type or not
        /// </summary>
        /// <param name="term"></param>
        /// <returns></returns>
        public static bool IsTermTransmissive(MTEnum.SparamSXPEnum term)
        {
            // Only the four diagonal reflection terms S11, S22, S33 and S44 give false; every
            // other term, including a value outside the named members, counts as transmissive.
            bool retVal = true;
            switch(term)
            {
                case MTEnum.SparamSXPEnum.S11:
                case MTEnum.SparamSXPEnum.S22:
                case MTEnum.SparamSXPEnum.S33:
                case MTEnum.SparamSXPEnum.S44:
                    retVal = false;
                    break;
                default:
                    retVal = true;
                    break; 
            }
            return retVal;
        }

        /// <summary>
        /// The measurement applications that measure through the IF digitizer: the pulse
        /// application and advanced fast CW.
        /// </summary>
        public static bool IsApplicationUsingIFDigitizer(MTEnum.ApplicationMeasurementEnum app)
        {
            // Exactly three application values give true; every other application gives false.
            return app == MTEnum.ApplicationMeasurementEnum.Pulse ||
                   app == MTEnum.ApplicationMeasurementEnum.PulseApp ||
                   app == MTEnum.ApplicationMeasurementEnum.AdvancedFAsTCW;
        }

        /// <summary>
        /// The advanced fast CW mode a digitizer processing mode stands for: profiling is the
        /// non-interpolated profile, every other mode the non-interpolated C sweep.
        /// </summary>
        public static MTEnum.AdvancedFastCWMode GetAppropriateAdvancedFastCWModeGivenDigitizerProcessMode(MTEnum.DigitizerProcessingMode mode)
        {
            if (mode == MTEnum.DigitizerProcessingMode.Profile)
            {
                return MTEnum.AdvancedFastCWMode.NonInterpolatedProfile;
            }
            return MTEnum.AdvancedFastCWMode.NonInterpolatedCSweep;
        }

        /// <summary>
        /// The optical type a calibration gets when an optical measurement of the requested type
        /// is applied over the existing one: a calibration that already holds another optical
        /// measurement holds both (EOOEO); else the requested type.
        /// </summary>
        internal static MTEnum.OpticalCalType GetAppropriateEOOEOType(MTEnum.OpticalCalType requested, MTEnum.OpticalCalType existing)
        {
            // Example: with an existing Raw, Uncal or Unknown cal the requested type is returned
            // as is; an existing type equal to the requested one stays; an existing type that
            // differs from the requested one gives EOOEO, and an existing EOOEO stays EOOEO
            // whatever is requested.
            switch (existing)
            {
                case MTEnum.OpticalCalType.Uncal:
                case MTEnum.OpticalCalType.Unknown:
                case MTEnum.OpticalCalType.Raw:
                    return requested;
                case MTEnum.OpticalCalType.EOOEO:
                    return MTEnum.OpticalCalType.EOOEO;
                default:
                    return existing == requested ? requested : MTEnum.OpticalCalType.EOOEO;
            }
        }

        /// <summary>The number written in a name ("B2" gives 2, "Port1" gives 1); 0 if none.</summary>
        internal static int GetNumberFromString(string text)
        {
            StringBuilder digits = new StringBuilder();
            // All digits are joined wherever they sit, so "B2C3" gives 23. Null counts as empty; a
            // name with no digits, or a digit run too long for int, makes TryParse fail and gives
            // 0.
            foreach (char c in text ?? string.Empty)
            {
                if (char.IsDigit(c))
                    digits.Append(c);
            }
            int number;
            return int.TryParse(digits.ToString(), out number) ? number : 0;
        }

        /// <summary>A name without its digits ("B2" gives "B").</summary>
        internal static string RemoveNumberFromString(string text)
        {
            // Digits are removed from anywhere in the text, so "Port1A" gives "PortA"; null gives
            // the empty string.
            StringBuilder letters = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (!char.IsDigit(c))
                    letters.Append(c);
            }
            return letters.ToString();
        }

        /// <summary>True for the line measurements of the LRX devices (Device1Line to Device4Line).</summary>
        internal static bool IsMeasurementTypeSetToDeviceLine(MTEnum.CalMeasurementType measurement)
        {
            switch (measurement)
            {
                case MTEnum.CalMeasurementType.Device1Line:
                case MTEnum.CalMeasurementType.Device2Line:
                case MTEnum.CalMeasurementType.Device3Line:
                case MTEnum.CalMeasurementType.Device4Line:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The cal kit standard that holds the line data of an LRX / MTRL device.
        /// </summary>
        public static MTEnum.StdType ConvertLRXDeviceNumToStdType(MTEnum.LRXDevicesNum num)
        {
            // LINE1 is treated the same as Device1; any other value gives StdType.None.
            switch (num)
            {
                case MTEnum.LRXDevicesNum.Device1:
                case MTEnum.LRXDevicesNum.LINE1:
                    return MTEnum.StdType.Device1Line;
                case MTEnum.LRXDevicesNum.Device2:
                    return MTEnum.StdType.Device2Line;
                case MTEnum.LRXDevicesNum.Device3:
                    return MTEnum.StdType.Device3Line;
                case MTEnum.LRXDevicesNum.Device4:
                    return MTEnum.StdType.Device4Line;
                default:
                    return MTEnum.StdType.None;
            }
        }

        /// <summary>
        /// True for the cal types of the mixer (frequency converting) cals.
        /// </summary>
        public static bool IsMixerCalType(MTEnum.CalType type)
        {
            // Seven cal types count as mixer cals: the forward and reverse match and gain types,
            // MixerMatch and the two broadband conversion types.
            switch (type)
            {
                case MTEnum.CalType.MixerMatchFoward:
                case MTEnum.CalType.MixerMatchReverse:
                case MTEnum.CalType.MixerGainFoward:
                case MTEnum.CalType.MixerGainReverse:
                case MTEnum.CalType.MixerMatch:
                case MTEnum.CalType.BROADBAND_MIXER_CONVERSION_GAIN_CAL:
                case MTEnum.CalType.BROADBAND_MIXER_CONVERSION_LOSS_CAL:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for the trace views that show or use the memory trace.
        /// </summary>
        internal static bool RequireMemoryTrace(MTEnum.ViewTraceEnum mode)
        {
            // The list spans several naming styles of the view enum, seventeen values in all; any
            // view not listed gives false.
            switch (mode)
            {
                case MTEnum.ViewTraceEnum.Memory:
                case MTEnum.ViewTraceEnum.DataAndMemory:
                case MTEnum.ViewTraceEnum.DataMemoryMath:
                case MTEnum.ViewTraceEnum.DataAndMemoryToWindow:
                case MTEnum.ViewTraceEnum.DataOverMemory:
                case MTEnum.ViewTraceEnum.MemoryOverData:
                case MTEnum.ViewTraceEnum.Both:
                case MTEnum.ViewTraceEnum.VIEW_MEM:
                case MTEnum.ViewTraceEnum.ViewTrace_DataAndMemory:
                case MTEnum.ViewTraceEnum.ViewTrace_DataByMem:
                case MTEnum.ViewTraceEnum.ViewTrace_MemoryOnly:
                case MTEnum.ViewTraceEnum.DataAndMem:
                case MTEnum.ViewTraceEnum.MemOnly:
                case MTEnum.ViewTraceEnum.MemoryMath:
                case MTEnum.ViewTraceEnum.OnlyMemory:
                case MTEnum.ViewTraceEnum.TraceAndMemory:
                case MTEnum.ViewTraceEnum.TraceMathMemory:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The calibration port (CalPort) of a single port bit (CalPortBit): PORT1 is Port1 and so
        /// on up to PORT4; any other value is not a single port and is refused.
        /// </summary>
        internal static MTEnum.CalPort GetCalPortFromCalPortBit(MTEnum.CalPortBit port)
        {
            // Any value other than the four listed throws ArgumentOutOfRangeException carrying the
            // offending value, so a caller holding several bits must pass them one at a time.
            switch (port)
            {
                case MTEnum.CalPortBit.PORT1: return MTEnum.CalPort.Port1;
                case MTEnum.CalPortBit.PORT2: return MTEnum.CalPort.Port2;
                case MTEnum.CalPortBit.PORT3: return MTEnum.CalPort.Port3;
                case MTEnum.CalPortBit.PORT4: return MTEnum.CalPort.Port4;
                default:
                    throw new ArgumentOutOfRangeException("port", port, "Not a single calibration port.");
            }
        }

        /// <summary>
        /// True for the mixed-mode (differential) reflection parameters of a sequential extraction.
        /// </summary>
        public static bool IsSequentialExtractionParamMixedMode(MTEnum.SequentialExtractionReflectParameters val)
        {
            // Five SDD values give true; every other reflection parameter gives false.
            switch (val)
            {
                case MTEnum.SequentialExtractionReflectParameters.SDD12:
                case MTEnum.SequentialExtractionReflectParameters.SDD13:
                case MTEnum.SequentialExtractionReflectParameters.SDD14:
                case MTEnum.SequentialExtractionReflectParameters.SDD23:
                case MTEnum.SequentialExtractionReflectParameters.SDD24:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The key of a broadband-cal connector's kit in the coax kit collection, which holds its
        /// kits under the connector id's value (see BroadbandCalCoaxRefModelKitCollection).
        /// </summary>
        public static AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.BroadbandCalCoaxialConnectorId GetAppropriateConnectorId(
            AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.BroadbandCalConnectorId id)
        {
            // A plain cast on the underlying number, so it depends on both enums keeping matching
            // values; an id with no counterpart passes through as an undefined coaxial id without
            // any error.
            return (AC_MiddleTierPublic.PostProcessing.Calibration.CalKitConst.BroadbandCalCoaxialConnectorId)id;
        }

        /// <summary>
        /// True for the LRX cal methods.
        /// </summary>
        public static bool isLRXCalMethod(MTEnum.CalMethod method)
        {
            return method == MTEnum.CalMethod.LRX || method == MTEnum.CalMethod.LRX4;
        }

        /// <summary>
        /// The port of a source (A1..A4) or receiver (R1A1..R4A4) parameter: each is one bit, the
        /// receiver bits four places above the source bits. Any other parameter leaves port as given.
        /// </summary>
        internal static void GetPortEnumFromParamDefEnum(MTEnum.ParamDefEnum param, ref MTEnum.PortNumberEnum port)
        {
            // Source values from A1 to A4 give the base-2 logarithm of their value, the position
            // of their one set bit; receiver values from G_R1A1 to G_R4A4 are first shifted right
            // by four so they line up with the source bits. The uint cast truncates the logarithm
            // before it becomes a PortNumberEnum. The range tests use ParamDefEnum's numeric
            // order, so any value lying between the end points is included.
            if ((int)param >= (int)MTEnum.ParamDefEnum.A1 && (int)param <= (int)MTEnum.ParamDefEnum.A4)
                port = (MTEnum.PortNumberEnum)(uint)(Math.Log((float)param) / Math.Log(2.0F));
            else if ((int)param >= (int)MTEnum.ParamDefEnum.G_R1A1 && (int)param <= (int)MTEnum.ParamDefEnum.G_R4A4)
                port = (MTEnum.PortNumberEnum)(uint)(Math.Log((uint)param >> 4) / Math.Log(2.0F));
        }

        /// <summary>
        /// The trace a name stands for: a TraceEnum name in any case ("tr2", "Trace2") or "tr" and
        /// the 1-based trace number; None when it names no trace.
        /// </summary>
        internal static MTEnum.TraceEnum GetTraceName(string name)
        {
            MTEnum.TraceEnum trace;
            string trimmed = (name ?? string.Empty).Trim();
            // A parsed name counts only when IsDefined confirms it, because Enum.TryParse also
            // accepts plain numbers such as "99" that match no member.
            if (Enum.TryParse(trimmed, true, out trace) && Enum.IsDefined(typeof(MTEnum.TraceEnum), trace))
                return trace;
            // Otherwise "tr" or "trace", with an optional underscore, followed by a number n is
            // accepted in any case and gives (TraceEnum)(n - 1), so n counts from 1: "trace_3"
            // gives (TraceEnum)2 when that text is not itself a member name. n below 1 or above
            // TraceMax's value gives None.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(trimmed, @"^tr(?:ace)?_?(\d+)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            int traceNumber;
            if (m.Success && int.TryParse(m.Groups[1].Value, out traceNumber) && traceNumber >= 1 && traceNumber <= (int)MTEnum.TraceEnum.TraceMax)
                return (MTEnum.TraceEnum)(traceNumber - 1);
            return MTEnum.TraceEnum.None;
        }

        /// <summary>
        /// The broadband receiver configurations of the modular millimetre-wave setups.
        /// </summary>
        internal static bool IsModularBroadBandType(MTEnum.ModularRcvrConfig config)
        {
            if (config == MTEnum.ModularRcvrConfig.MODULAR_RCVR_CONFIG_NO_MIXER)
                return true;
            // Besides NO_MIXER the answer comes from the value's name: "Broadband" in any case, or
            // "BB" in uppercase, marks a broadband configuration. Renaming a member therefore
            // changes the answer, and a value with no name formats as a number and gives false.
            string name = config.ToString();
            return name.IndexOf("Broadband", StringComparison.OrdinalIgnoreCase) >= 0 || name.Contains("BB");
        }

        /// <summary>
        /// The application line of a saved file's header, in the style of the channel line.
        /// </summary>
        internal static string BuildApplicationHeader(MTEnum.ApplicationEnum appName, IIApplicationAccessPoint channelComponents)
        {
            // The enum name is upper-cased with the invariant culture, so the header text does not
            // change with the machine's locale; a member named Sweep would give
            // "APPLICATION.SWEEP".
            return "APPLICATION." + appName.ToString().ToUpper(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The external module control type that drives the modular broadband hardware for a modular band.
        /// E and W bands have their own types; the broadband bands use the extended (to 150 GHz) or the
        /// 220 GHz type, banded where the band is. Any other band gets the plain modular BB type.
        /// </summary>
        internal static MTEnum.ExtModuleCtrlType GetAppropriateExtModuleCntrlType(MTEnum.ModularBand band)
        {
            // Bands not listed, including the Bw220 values, fall through to MODULAR_BB.
            switch (band)
            {
                case MTEnum.ModularBand.EBand:
                case MTEnum.ModularBand.EBand199:
                case MTEnum.ModularBand.Modular_060To90:
                    return MTEnum.ExtModuleCtrlType.MODULAR_EBAND;
                case MTEnum.ModularBand.WBand:
                case MTEnum.ModularBand.WBand199:
                case MTEnum.ModularBand.Modular_075To115:
                    return MTEnum.ExtModuleCtrlType.MODULAR_WBAND;
                case MTEnum.ModularBand.Broadband150G:
                case MTEnum.ModularBand.Modular_050To150_BroadBand:
                    return MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT;
                case MTEnum.ModularBand.Broadband150GBanded:
                case MTEnum.ModularBand.Modular_050To150_Lowband:
                    return MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_BANDED;
                case MTEnum.ModularBand.Broadband220G:
                case MTEnum.ModularBand.Modular_080_086_200To220_BroadBand:
                case MTEnum.ModularBand.Modular_080_086_200To175_BroadBand:
                    return MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220;
                case MTEnum.ModularBand.Broadband220GBanded:
                case MTEnum.ModularBand.Modular_070To220_Lowband:
                case MTEnum.ModularBand.Modular_080_086_200To175_Lowband:
                    return MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220_BANDED;
                default:
                    return MTEnum.ExtModuleCtrlType.MODULAR_BB;
            }
        }

        /// <summary>
        /// True for the modular broadband / E / W band module types; false for the modular mm-wave
        /// (VDI) type and for every non modular type.
        /// </summary>
        internal static bool IsModularModTypeButNotModMM(MTEnum.ExtModuleCtrlType type)
        {
            // Thirteen values give true: the plain and extended broadband types with their banded
            // and attenuator forms, and the E and W band types; a new modular type must be added
            // here to count.
            switch (type)
            {
                case MTEnum.ExtModuleCtrlType.MODULAR_BB:
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT:
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_BANDED:
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220:
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220_BANDED:
                case MTEnum.ExtModuleCtrlType.MODULAR_EBAND:
                case MTEnum.ExtModuleCtrlType.MODULAR_WBAND:
                case MTEnum.ExtModuleCtrlType.ModularBBExtAtten:
                case MTEnum.ExtModuleCtrlType.ModularBBExtAttenBanded:
                case MTEnum.ExtModuleCtrlType.ModularBBExt220Atten:
                case MTEnum.ExtModuleCtrlType.ModularBBExt220AttenBanded:
                case MTEnum.ExtModuleCtrlType.Modular2UsEBand:
                case MTEnum.ExtModuleCtrlType.Modular2UsWBandExtAtten:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The sweep limits of a modular band. The caller passes the system's modular (Condor) limits in
        /// high / low; a band with its own limits replaces them: the E band is the WR12 waveguide band,
        /// the W band the WR10 one, the broadband bands end at 150, 175, 220 or 226 GHz (110 GHz with the
        /// 086 broadband option), as the band names and the setup dialogs give them.
        /// </summary>
        internal static void GetModularBandHighLowFreq(MTEnum.ModularBand band, ref double high, ref double low)
        {
            // Only the E and W bands set both limits; the broadband cases set high alone and keep
            // the caller's low, and bands not listed leave both values as passed. Example:
            // Broadband220G gives high 220e9 with low unchanged, or 110e9 when the 086 broadband
            // option is present.
            switch (band)
            {
                case MTEnum.ModularBand.EBand:
                case MTEnum.ModularBand.Modular_060To90:
                    high = TestSetConst.WR12_BandStop;
                    low = TestSetConst.WR12_BandStart;
                    break;
                case MTEnum.ModularBand.EBand199:
                    high = 95e9;
                    low = 56e9;
                    break;
                case MTEnum.ModularBand.WBand:
                case MTEnum.ModularBand.Modular_075To115:
                    high = TestSetConst.WR10_BandStop;
                    low = TestSetConst.WR10_BandStart;
                    break;
                case MTEnum.ModularBand.WBand199:
                    high = 110e9;
                    low = 65e9;
                    break;
                case MTEnum.ModularBand.Broadband150G:
                case MTEnum.ModularBand.Broadband150GBanded:
                case MTEnum.ModularBand.Modular_050To150_BroadBand:
                case MTEnum.ModularBand.Modular_050To150_Lowband:
                case MTEnum.ModularBand.Bw220JER54:
                case MTEnum.ModularBand.Bw145:
                    // The option check runs on every call and caps each broadband stop at 110e9
                    // when the option is present.
                    high = Is086BroadbandOption() ? 110e9 : 150e9;
                    break;
                case MTEnum.ModularBand.Bw220E_Band:
                case MTEnum.ModularBand.Bw220W_Band75:
                case MTEnum.ModularBand.Modular_080_086_200To175_BroadBand:
                case MTEnum.ModularBand.Modular_080_086_200To175_Lowband:
                    high = Is086BroadbandOption() ? 110e9 : 175e9;
                    break;
                case MTEnum.ModularBand.Broadband220G:
                case MTEnum.ModularBand.Broadband220GBanded:
                case MTEnum.ModularBand.Modular_070To220_Lowband:
                case MTEnum.ModularBand.Modular_080_086_200To220_BroadBand:
                    high = Is086BroadbandOption() ? 110e9 : 220e9;
                    break;
                case MTEnum.ModularBand.Bw220JER56:
                case MTEnum.ModularBand.Bw220E_Band65:
                    high = Is086BroadbandOption() ? 110e9 : 226e9;
                    break;
                case MTEnum.ModularBand.Bw220NotConfigured:
                    // Without the option this case leaves high as the caller passed it.
                    if (Is086BroadbandOption())
                        high = 110e9;
                    break;
            }
        }

        /// <summary>
        /// The sweep limits for a modular module type: the E / W band types take their band's limits,
        /// the extended and 220 GHz broadband types those of the broadband band they drive; the plain
        /// modular BB type keeps the limits the caller passes.
        /// </summary>
        internal static void GetModularBandHighLowFreq(MTEnum.ExtModuleCtrlType type, ref double high, ref double low)
        {
            // Each type family borrows the limits of one representative band through the band
            // overload, so both overloads give the same numbers; MODULAR_BB and unlisted types
            // leave high and low untouched. Example: ModularBBExt220Atten reads Broadband220G and
            // gets high 220e9, or 110e9 with the option.
            switch (type)
            {
                case MTEnum.ExtModuleCtrlType.MODULAR_EBAND:
                case MTEnum.ExtModuleCtrlType.Modular2UsEBand:
                    GetModularBandHighLowFreq(MTEnum.ModularBand.EBand, ref high, ref low);
                    break;
                case MTEnum.ExtModuleCtrlType.MODULAR_WBAND:
                case MTEnum.ExtModuleCtrlType.Modular2UsWBandExtAtten:
                    GetModularBandHighLowFreq(MTEnum.ModularBand.WBand, ref high, ref low);
                    break;
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT:
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_BANDED:
                case MTEnum.ExtModuleCtrlType.ModularBBExtAtten:
                case MTEnum.ExtModuleCtrlType.ModularBBExtAttenBanded:
                    GetModularBandHighLowFreq(MTEnum.ModularBand.Broadband150G, ref high, ref low);
                    break;
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220:
                case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220_BANDED:
                case MTEnum.ExtModuleCtrlType.ModularBBExt220Atten:
                case MTEnum.ExtModuleCtrlType.ModularBBExt220AttenBanded:
                    GetModularBandHighLowFreq(MTEnum.ModularBand.Broadband220G, ref high, ref low);
                    break;
            }
        }

        private static bool Is086BroadbandOption()
        {
            // False when there is no SystemControl instance or no configuration yet, so band
            // limits computed before setup use the values without the option.
            return SystemControl.Instance != null && SystemControl.Instance.Configuration != null
                && SystemControl.Instance.Configuration.OptionsAvailable.ModularBB_086;
        }

        /// <summary>
        /// When value and constraint are whole multiples of each other (an ADC clock that divides
        /// 1 GHz, or is a multiple of it), the value is moved off that relation by the twiddle factor
        /// (a fraction of the value); otherwise it is returned as it is.
        /// </summary>
        internal static ulong AddTwiddleFactorIfInteger(ulong value, ulong constraint, double twiddle)
        {
            // Zero in either argument returns the value unchanged, which also keeps the integer
            // modulo below from dividing by zero.
            if (value == 0 || constraint == 0)
                return value;
            // The smaller number is tested as a divisor of the larger, and equal values count too.
            // Example: value 250000000 with constraint 1000000000 divides evenly, so twiddle 0.001
            // gives round(250000000 * 1.001) = 250250000; value 300000000 leaves a remainder of
            // 100000000 and is returned unchanged. The product is formed in double, so values
            // above 2^53 lose their lowest digits.
            bool isInteger = constraint >= value ? constraint % value == 0 : value % constraint == 0;
            if (isInteger)
                return (ulong)Math.Round(value * (1.0 + twiddle));
            return value;
        }

        /// <summary>
        /// The receiver frequency for a DUT frequency: the receiver equation of the multiple source
        /// band that holds the frequency, as the receiver frequency list is computed per band; a
        /// frequency above every band uses the last band.
        /// </summary>
        public static double GetFreqBaseOnUserEq(double dutFreq, IMultipleSourceControl multipleSourceControl)
        {
            // multipleSourceControl must be a MultipleSourceControl; the cast throws
            // InvalidCastException otherwise.
            MultipleSourceControl msControl = (MultipleSourceControl)multipleSourceControl;
            int numBandToUse = msControl.GetAppropriateNumBands;
            IMultipleSrcBand band = null;
            // The first band, in the order GetAppropriateBandToUse gives, whose StopFreq is at or
            // above the DUT frequency is chosen; when none qualifies, band is left on the last one
            // tried. Example: bands stopping at 20e9 and 40e9 send 25e9 to the second band, and
            // 50e9 to the second as well.
            for (int i = 0; i < numBandToUse; i++)
            {
                band = msControl.GetAppropriateBandToUse(i);
                if (dutFreq <= band.StopFreq)
                    break;
            }
            // With no bands to use, band stays null and the DUT frequency comes back as it is.
            if (band == null)
                return dutFreq;
            // Only the receiver equation for ExtSrc1 of the chosen band is applied, through the
            // IMSEqnInfo overload.
            return GetFreqBaseOnUserEq(band.MSEquations[MTEnum.MSEqnSrc.Receiver][MTEnum.SrcEnum.ExtSrc1], dutFreq);
        }

        /// <summary>
        /// The two single ports of a two-port cal port pair (Port12 gives Port1 and Port2 ...); any
        /// other value leaves port1 and port2 as they are.
        /// </summary>
        public static void GetTwoPortsFromCalPorts(MTEnum.CalPort calPort, ref MTEnum.CalPort port1, ref MTEnum.CalPort port2)
        {
            // The lower-numbered port always goes to port1 and the higher to port2.
            switch (calPort)
            {
                case MTEnum.CalPort.Port12: port1 = MTEnum.CalPort.Port1; port2 = MTEnum.CalPort.Port2; break;
                case MTEnum.CalPort.Port13: port1 = MTEnum.CalPort.Port1; port2 = MTEnum.CalPort.Port3; break;
                case MTEnum.CalPort.Port14: port1 = MTEnum.CalPort.Port1; port2 = MTEnum.CalPort.Port4; break;
                case MTEnum.CalPort.Port23: port1 = MTEnum.CalPort.Port2; port2 = MTEnum.CalPort.Port3; break;
                case MTEnum.CalPort.Port24: port1 = MTEnum.CalPort.Port2; port2 = MTEnum.CalPort.Port4; break;
                case MTEnum.CalPort.Port34: port1 = MTEnum.CalPort.Port3; port2 = MTEnum.CalPort.Port4; break;
            }
        }

        /// <summary>
        /// Writes a data buffer out as text, one "real,imaginary" point a line, to
        /// name.txt in the application data folder that ReadHamConfig reads its setup from.
        /// </summary>
        public static void WriteBuffer(string name, List<CenterSpace.NMath.Core.FloatComplex> buffer)
        {
            // CreateDirectory does nothing when the folder already exists, so the write works on a
            // first run too; StreamWriter replaces any earlier file of the same name, and an empty
            // buffer leaves an empty file.
            string folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),
                "Rendalor Company", "AC-VNA-Shockline");
            Directory.CreateDirectory(folder);
            using (StreamWriter writer = new StreamWriter(Path.Combine(folder, name + ".txt")))
            {
                foreach (CenterSpace.NMath.Core.FloatComplex point in buffer)
                {
                    // The invariant culture keeps '.' as the decimal point on every locale, so the
                    // comma between the two numbers cannot be mistaken for a decimal comma.
                    writer.WriteLine(point.Real.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                        point.Imag.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Whether the application, running in modular broadband, sweeps above the frequency where
        /// the source is switched to the modular BB band. containsALongTrace is set when the sweep
        /// starts below that frequency, so it spans both bands.
        /// </summary>
        public static bool IfContainsModBB(ref bool containsALongTrace, IApplication app)
        {
            // A null application, or one not in modular broadband, returns false and leaves
            // containsALongTrace untouched, as does a stop frequency at or below the switch
            // frequency.
            if (app == null || !app.IsInModBB)
            {
                return false;
            }
            double startFreq = 0;
            double stopFreq = 0;
            app.GetAppropriateStartStopFreq(ref startFreq, ref stopFreq);
            double switchFreq = SystemControl.Instance.CondorSrcSwitchedFreq;
            if (stopFreq <= switchFreq)
            {
                return false;
            }
            // Example: with the switch at 100e9, a sweep of 10e9 to 150e9 returns true and sets
            // containsALongTrace, while 105e9 to 150e9 returns true and clears it; a start exactly
            // at the switch frequency counts as spanning both bands.
            containsALongTrace = startFreq <= switchFreq;
            return true;
        }
    }
}
