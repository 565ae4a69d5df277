/*
 * Converts option-file text into Constants enums, bools, longs and DateTimes, and checks or
 * produces salted hashes through one shared hash helper built from a SHA384Managed instance. Each
 * string converter first writes a default to its out parameter and returns early on an empty
 * string. Otherwise it matches the input exactly and case-sensitively, so unknown text falls back
 * to Unassigned, false or 0. The hash methods all delegate to m_HashAlgo, and each one turns an
 * exception into a Fail result before rethrowing it. The AreOptionsDefined overloads just forward
 * to VectorStarOptionController to report whether an options source exists.
 */
using AC_MiddleTierPublic.Utilities;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using AC_MiddleTierPublic;
using AC_DisplayControl;
using SolriFen;
using SolriFen.Options_Framework;
using SolriFen.Options_Framework_NotUsed;
using CHashAlgorithmImpl = SolriFen.Options_Framework_NotUsed.CHashAlgorithmImpl;

namespace SolriFen.Options_Framework
{
    /// <summary>
    /// Every member is static, and the only state is the hash helper at the bottom, which the three
    /// hash methods share.
    /// </summary>
    class Utilities
    {
        /// <summary>
        /// Checks user-typed text against the stored Constants.PASWRDHASH, using the fixed salt
        /// below. The verdict comes from m_HashAlgo.CompareHash writing enumResult through ref, so
        /// it stays Unassigned if that call returns without setting it.
        /// </summary>
        public static void AuthenticatePswrd(string strUserText, out Constants.Result enumResult)
        {
            // An out parameter must be assigned before it can be passed by ref, so Unassigned is
            // written first.
            enumResult = Constants.Result.Unassigned;
            try
            {
                string sPasswordSalt = @"<PASSWORD_SALT>";
                m_HashAlgo.CompareHash(strUserText, sPasswordSalt, Constants.PASWRDHASH, ref enumResult);
            }
            catch (Exception e)
            {
                // Fail is written to the caller's variable before the same exception propagates,
                // so a caller that catches it and reads that variable sees Fail.
                enumResult = Constants.Result.Fail;
                throw e;
            }
        }

        /// <summary>
        /// Same flow as AuthenticatePswrd, but the caller supplies the salt and the expected hash.
        /// A hash made earlier by getHashedString from a text and salt can be checked here with the
        /// same salt.
        /// </summary>
        public static void CompareHash(string strUserText, string strSalt, string strHashedString, out Constants.Result enumResult)
        {
            enumResult = Constants.Result.Unassigned;
            try
            {
                m_HashAlgo.CompareHash(strUserText, strSalt, strHashedString, ref enumResult);
            }
            catch (Exception e)
            {
                enumResult = Constants.Result.Fail;
                throw e;
            } 
        }

        /// <summary>
        /// Returns Pass whenever it returns normally. A ComputeHash failure leaves through the
        /// rethrown exception, so Fail is never seen as a return value. strHashedString is filled
        /// by ComputeHash's own out parameter.
        /// </summary>
        public static Constants.Result getHashedString(string strUserText, string strSalt, out string strHashedString)
        {
            Constants.Result enumResult = Constants.Result.Unassigned;
            try
            {
                m_HashAlgo.ComputeHash(strUserText, strSalt, out strHashedString);
                enumResult = Constants.Result.Pass;
            }
            catch (Exception e)
            {
                enumResult = Constants.Result.Fail;
                throw e;
            }

            return enumResult;
        }

        /// <summary>
        /// The overloads named ConvertStringToEnum differ only in the enum type of their out
        /// parameter, which picks the overload. A null input is not equal to string.Empty, so it
        /// reaches the switch and falls to default, giving Unassigned.
        /// </summary>
        public static void ConvertStringToEnum(string strInput, out Constants.Options enumOptionName)
        {
            enumOptionName = Constants.Options.Unassigned;

            if (strInput == string.Empty)
                return;

            switch (strInput)
            {
                case @"TimeDomain_002":
                    {
                        enumOptionName = Constants.Options.TimeDomain_002;
                        break;
                    }
                case @"ReceiverOffset_007":
                    {
                        enumOptionName = Constants.Options.ReceiverOffset_007;
                        break;
                    }
                case @"DirectAccessLoops_051":
                    {
                        enumOptionName = Constants.Options.DirectAccessLoops_051;
                        break;
                    }
                case @"ActiveMeasurementSuite_061":
                    {
                        enumOptionName = Constants.Options.ActiveMeasurementSuite_061;
                        break;
                    }
                case @"ActiveMeasurementSuite_062":
                    {
                        enumOptionName = Constants.Options.ActiveMeasurementSuite_062;
                        break;
                    }
                case @"LowEndFrequencyExtension_070":
                    {
                        enumOptionName = Constants.Options.LowEndFrequencyExtension_070;
                        break;
                    }
                // These last three input strings carry suffixes that differ from the member names.
                // They map to the Gen2 members, which are 14, 15 and 16 in Constants.Options.
                case @"LowEndFrequencyExtension_005":
                    {
                        enumOptionName = Constants.Options.LowEndFrequencyExtension_Gen2;
                        break;
                    }
                case @"ExtendedPowerrange_008":
                    {
                        enumOptionName = Constants.Options.ExtendedPowerrange_Gen2;
                        break;
                    }
                case @"RealTimeMode_009":
                    {
                        enumOptionName = Constants.Options.RealTimeMode_Gen2;
                        break;
                    }
                default: enumOptionName = Constants.Options.Unassigned; break;
            }
        }

        /// <summary>
        /// Only these four exact spellings are recognised, so the other OptionType members, such as
        /// NEEDS_CONNECTOR, never come from text.
        /// </summary>
        public static void ConvertStringToEnum(string strInput, out Constants.OptionType enumOptionType)
        {
            enumOptionType = Constants.OptionType.Unassigned; 

            if (strInput == string.Empty)
                return;

            switch (strInput)
            {
                case @"SWOnly":
                    {
                        enumOptionType = Constants.OptionType.SWOnly;
                        break;
                    }
                case @"HWOnly":
                    {
                        enumOptionType = Constants.OptionType.HWOnly;
                        break;
                    }
                case @"SWAndHW":
                    {
                        enumOptionType = Constants.OptionType.SWAndHW;
                        break;
                    }
                case @"NotSWNotHW":
                    {
                        enumOptionType = Constants.OptionType.NotSWNotHW;
                        break;
                    }
                default: enumOptionType = Constants.OptionType.Unassigned; break;
            }
        }

        /// <summary>
        /// Only the first three statuses can come from text. Installed, NotInstalled, Disabled and
        /// the rest are never produced here.
        /// </summary>
        public static void ConvertStringToEnum(string strInput, out Constants.OptionStatus enumOptionStatus)
        {
            enumOptionStatus = Constants.OptionStatus.Unassigned; 

            if (strInput == string.Empty)
                return;

            switch (strInput)
            {
                case @"Available":
                    {
                        enumOptionStatus = Constants.OptionStatus.Available;
                        break;
                    }
                case @"NotAvailable":
                    {
                        enumOptionStatus = Constants.OptionStatus.NotAvailable;
                        break;
                    }
                case @"NotAvailableInThisModel":
                    {
                        enumOptionStatus = Constants.OptionStatus.NotAvailableInThisModel;
                        break;
                    }
                default: enumOptionStatus = Constants.OptionStatus.Unassigned; break;
            }
        }

        /// <summary>
        /// The match is case-sensitive, so "yes" or "NO" gives Unassigned rather than Yes or No.
        /// </summary>
        public static void ConvertStringToEnum(string strInput, out Constants.PromotionalStatus enumOptionPromotionalStatus)
        {
            enumOptionPromotionalStatus = Constants.PromotionalStatus.Unassigned;

            if (strInput == string.Empty)
                return;

            switch (strInput)
            {
                case @"Yes":
                    {
                        enumOptionPromotionalStatus = Constants.PromotionalStatus.Yes;
                        break;
                    }
                case @"No":
                    {
                        enumOptionPromotionalStatus = Constants.PromotionalStatus.No;
                        break;
                    }
                default: enumOptionPromotionalStatus = Constants.PromotionalStatus.Unassigned; break;
            }
        }

        /// <summary>
        /// Only the four MS264x names are recognised. ME7828A and ME7828B can be reached through
        /// ConvertMTModelToVSModel but not from text.
        /// </summary>
        public static void ConvertStringToEnum(string strInput, out Constants.VectorStarModelType enumModelType)
        {
            enumModelType = Constants.VectorStarModelType.Unassigned; 
            if (strInput == string.Empty)
                return;

            switch (strInput)
            {
                case @"MS2642A_10M_20G":
                    {
                        enumModelType = Constants.VectorStarModelType.MS2642A_10M_20G;
                        break;
                    }
                case @"MS2644A_10M_40G":
                    {
                        enumModelType = Constants.VectorStarModelType.MS2644A_10M_40G;
                        break;
                    }
                case @"MS2645A_10M_50G":
                    {
                        enumModelType = Constants.VectorStarModelType.MS2645A_10M_50G;
                        break;
                    }
                case @"MS2647A_10M_70G":
                    {
                        enumModelType = Constants.VectorStarModelType.MS2647A_10M_70G;
                        break;
                    }
                default: enumModelType = Constants.VectorStarModelType.Unassigned; break;
            }
        }

        /// <summary>
        /// Only the exact lowercase text "true" yields true. "True", "TRUE", "1" and null all give
        /// false.
        /// </summary>
        public static void ConvertStringToBool(string strInput, out bool optionIncluded) 
        {
            optionIncluded = false; 
            if (strInput == string.Empty)
                return;
   
            optionIncluded = (strInput == @"true") ? true : false;
        }

        public static void ConvertStringToLong(string strInput, out long optionNumber)
        {
            optionNumber = 0;

            if (strInput == string.Empty)
                return;

            // NumberStyles.Any with the invariant culture accepts spaces, signs, thousands
            // separators, parentheses and exponents, so "1,234" gives 1234 and "12.0" gives 12.
            // Text that still fails, such as "12.5", or a value that overflows long leaves
            // optionNumber at 0, because TryParse writes 0 on failure and its result is ignored.
            long.TryParse(strInput, global::System.Globalization.NumberStyles.Any, global::System.Globalization.CultureInfo.InvariantCulture, out optionNumber); 
        }

        public static void ConvertStringToDateTime(string strInput, out DateTime OptionDate)
        {
            // Empty input yields the current local time. Non-empty text that DateTime.TryParse
            // rejects, or null, yields DateTime.MinValue instead, since TryParse overwrites the
            // out value on failure.
            OptionDate = DateTime.Now;

            if (strInput == string.Empty)
                return;

       
            // Parsing uses the current culture, unlike the invariant culture in
            // ConvertStringToLong, so the same date text can read differently on differently
            // configured machines.
            DateTime.TryParse(strInput, out OptionDate);
      
        }

        /// <summary>
        /// Maps four MTEnum models onto the MS264x values and two onto the ME7828 members of the
        /// same name. For example, ME7838B gives MS2647A_10M_70G. With no default case, any other
        /// model keeps the Unassigned written first.
        /// </summary>
        public static void ConvertMTModelToVSModel(MTEnum.Model enumModel, out Constants.VectorStarModelType enumVectorStarModelType)
        {
            enumVectorStarModelType = Constants.VectorStarModelType.Unassigned; 

            switch (enumModel)
            {
                case MTEnum.Model.ME7838A:
                    {
                        enumVectorStarModelType = Constants.VectorStarModelType.MS2642A_10M_20G;
                        break;
                    }
                case MTEnum.Model.ME7838E:
                    {
                        enumVectorStarModelType = Constants.VectorStarModelType.MS2644A_10M_40G;
                        break;
                    }
                case MTEnum.Model.ME7838D:
                    {
                        enumVectorStarModelType = Constants.VectorStarModelType.MS2645A_10M_50G;
                        break;
                    }
                case MTEnum.Model.ME7838B:
                    {
                        enumVectorStarModelType = Constants.VectorStarModelType.MS2647A_10M_70G;
                        break;
                    }
                case MTEnum.Model.ME7828A:
                    {
                        enumVectorStarModelType = Constants.VectorStarModelType.ME7828A;
                        break;
                    }
                case MTEnum.Model.ME7828B:
                    {
                        enumVectorStarModelType = Constants.VectorStarModelType.ME7828B;
                        break;
                    }
            }
        }

        /// <summary>
        /// Both overloads only pass the controller's answer through. The second hands over the
        /// given system path for the check.
        /// </summary>
        public static void AreOptionsDefined(out bool bDefined)
        {
            bDefined = VectorStarOptionController.DoesOptionsSourceExist();
        }

        public static void AreOptionsDefined(out bool bDefined, ISystemPath sysPath)
        {
            bDefined = VectorStarOptionController.DoesOptionsSourceExist(sysPath);
        }

        /// <summary>
        /// Created by the static field initializer before its first use and shared by all three
        /// hash methods.
        /// </summary>
        private static CHashAlgorithmImpl m_HashAlgo = CHashAlgorithmImpl.Instance(new SHA384Managed());

    }
}
