using System;
using System.Linq;
using AC_MiddleTierPublic;

namespace SolriFen.Options_Framework_NotUsed
{
    /// <summary>
    /// A container for constants and nested enums only; it has no instance fields.
    /// </summary>
    public struct Constants
    {
        public const string
           INSTALLED = "Installed",
           NOT_INSTALLED = "Not Installed",
           INSTALL_NOW = "Install Now",
           UNINSTALL_NOW = "UnInstall Now",
           INCLUDED = "Included";

        /// <summary>
        /// static readonly rather than const, so other assemblies read the value at run time
        /// instead of copying it in at build time.
        /// </summary>
        public static readonly int
            NUMBER_OF_OPTIONS = 10;

        public static readonly string
            ONEHUNDREDK_SERIALIZATION_PATH = @"C:\Program Files\Rendalor Company\VectorStar_100k\Dependencies\Serialization\",
            TWENTYFIVEK_SERIALIZATION_PATH = @"C:\Program Files\Rendalor Company\VectorStar\Dependencies\Serialization\",
            LICENSE_FILE = "syscom.dat",
            PASWRDHASH = @"<PASSWORD_HASH>";

        /// <summary>
        /// Explicit values with gaps. Casts to and from int use these numbers, so renumbering
        /// changes what any stored number means.
        /// </summary>
        public enum Options
        {
           TimeDomain_002 = 1,
           ReceiverOffset_007 = 3,
           DirectAccessLoops_051 = 4,
           ActiveMeasurementSuite_061 = 5,
           ActiveMeasurementSuite_062 = 6,
           LowEndFrequencyExtension_070 = 7,
           Unassigned = 12
        }

        /// <summary>
        /// The enums from here on number from 0. An unset field of one of these types therefore
        /// reads as its first member, for example Pass for Result, not Unassigned.
        /// </summary>
        public enum OptionStatus
        {
            Available,
            NotAvailable,
            NotAvailableInThisModel,
            Unassigned
        }

        public enum OptionType
        {
            SWOnly,
            HWOnly,
            SWAndHW,
            NotSWNotHW,
            Unassigned, 
        }

        public enum PromotionalStatus
        {
            Yes, 
            No,
            Unassigned
        }

        public enum VectorStarModelType
        {
            MS2642A_10M_20G,
            MS2644A_10M_40G,
            MS2645A_10M_50G,
            MS2647A_10M_70G,
            Unassigned
        }

        public enum Result
        {
            Pass,
            Fail,
            Indeterminate,
            Unassigned
        }

        public enum ErrorStatus
        {
            Success,
            Error,
            InDeterminate,
            Unassigned
        }

        public enum SearchFunction
        {
            Alter, 
            Lookup, 
            Unassigned
        }

        public enum Stream
        {
            File,
            Memory
        }

        public enum UserType
        {
            Admin, 
            Standard,
            ListViewDisplay,  
            Unassigned
        }

        public enum AllowUse
        {
            Yes, 
            No, 
            Unassigned
        }

    }
}
