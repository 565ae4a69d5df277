/*
 * Holds the state of one option (its name, type, status, promotional flag, expiration and
 * installation dates, description, number, display text, included flag and a dependency table)
 * behind plain get and set properties for IVectorStarOption. Both ordinary constructors give every
 * field the same neutral start and differ only in the name and type. Through ISerializable,
 * GetObjectData writes each field under a fixed string key and the serialization constructor reads
 * the same keys back, so the two lists must change together. Failures on either path are written
 * to the ManagedEventLog rather than thrown.
 */
using SolriFen.Options_Framework_NotUsed;
using static SolriFen.Options_Framework_NotUsed.Constants;
namespace SolriFen.Options_Framework
{
    using System;
    using System.Collections;
    using System.Runtime.Serialization;
    using AC_MiddleTierPublic.Utilities;
    using BrireZo;

    /// <summary>
    /// This is an implementation of the IVectorStarOption class hierarchy for a Option Type. As of Now there are no different types
    /// of options, and hence this class isn't part of any hierarchy, and is a base class for all concrete option types.
    /// </summary>
    [Serializable()]
    class VectorStarOption: IVectorStarOption, ISerializable
    {
        /// <summary>
        /// Construcs the options areas and initializes it so. This initialization would be a replacement for virtual CTORs.
        /// </summary>
        /// <param name="enumName">The name of the Option.</param>
        /// <param name="enumOptionType">The type of the Option.</param>
        public VectorStarOption(Options enumName, OptionType enumOptionType)
        {
            // Name and type come from the caller; every other field starts neutral: undetermined
            // status, not promotional, both dates at DateTime.MinValue, empty strings, option
            // number 0 and not included.
            m_eName = enumName;
            // The dependency table starts null rather than empty, so code that reads
            // OptionDependency has to check for null before enumerating it.
            m_htOptionDependency = null;
            m_eStatus = OptionStatus.stUndetermined;
            m_ePromotion = PromotionalStatus.stNo;
            // An option that is never given dates reports DateTime.MinValue for both, not the
            // current time.
            m_dtExpirationDate = DateTime.MinValue;
            m_dtInstallationDate = DateTime.MinValue;
            m_strDescription = string.Empty;
            m_eOptionType = enumOptionType;
            m_lOptionNumber = 0;
            m_strDisplayOptionStatus = string.Empty;
            m_bIncluded = false;
            // The event log is fetched in every constructor because GetObjectData and the
            // serialization constructor log through it.
            m_EventLog = ManagedEventLog.GetInstance();
        }

        /// <summary>
        /// The default CTOR
        /// </summary>
        public VectorStarOption()
        {
            // Same start as the two-argument constructor, except that the name is Options.stNone
            // and the type is OptionType.stNonApplicable.
            m_eName = Options.stNone;
            m_htOptionDependency = null;
            m_eStatus = OptionStatus.stUndetermined;
            m_ePromotion = PromotionalStatus.stNo;
            m_dtExpirationDate = DateTime.MinValue;
            m_dtInstallationDate = DateTime.MinValue;
            m_strDescription = string.Empty;
            m_eOptionType = OptionType.stNonApplicable;
            m_lOptionNumber = 0;
            m_strDisplayOptionStatus = string.Empty;
            m_bIncluded = false;
            m_EventLog = ManagedEventLog.GetInstance();
        }

        /// <summary>
        /// This is the ISerializable constructor and de-serializes the object from a byte stream.
        /// </summary>
        /// <param name="info">The header and body of the stream that we are trying to de-serialize.</param>
        /// <param name="context">The context of the stream.</param>
        public VectorStarOption(SerializationInfo info, StreamingContext context)
        {
            // This constructor sets no defaults of its own: when a read fails, that field and
            // every later one keep the runtime defaults, so the strings are null rather than empty
            // and the enums hold their zero value.
            try
            {
                // The event log is fetched before any read so that the SerializationException
                // handler can still log when the very first key is missing.
                m_EventLog = ManagedEventLog.GetInstance();
                // Each key must match the one written in GetObjectData; a missing key raises
                // SerializationException and skips the rest of the block.
                m_eName = (Options)info.GetValue("Name", typeof(Options));
                // A table that was null when written comes back as null here.
                m_htOptionDependency = (Hashtable)info.GetValue("OptionDependency", typeof(Hashtable));
                m_eStatus = (OptionStatus)info.GetValue("Status", typeof(OptionStatus));
                m_ePromotion = (PromotionalStatus)info.GetValue("Promotion", typeof(PromotionalStatus));
                m_dtExpirationDate = info.GetDateTime("ExpirationDate");
                m_dtInstallationDate = info.GetDateTime("InstallationDate");
                m_strDescription = info.GetString("Description");
                m_eOptionType = (OptionType)info.GetValue("OptionType", typeof(OptionType));
                // The number is read as a long, matching the long that GetObjectData stores.
                m_lOptionNumber = (long)info.GetValue("OptionNumber", typeof(long));
                m_strDisplayOptionStatus = (string)info.GetValue("DisplayOptionStatus", typeof(string));
                m_bIncluded = info.GetBoolean("Included");
            }
            catch (SerializationException S)
            {
                // The exception text is appended straight after the message and the constructor
                // returns normally with a partly filled object; any other exception type is
                // dropped by the empty catch without logging.
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "Option DeSerialization failed" + S.ToString());
            }
            catch(Exception)
            {}
        }

        /// <summary>
        /// Accessor function called to get data about the Serialized object.
        /// </summary>
        /// <param name="info">Contains information about the stream that we are using to serialize our object.</param>
        /// <param name="context">Context of the stream that we are using to serialize our object.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes every persisted field under the key the serialization constructor reads; the
            // event log reference is not written, since that constructor fetches it again.
            try
            {
                info.AddValue("Name", m_eName);
                // The Hashtable is added as an object, so its entries must themselves be
                // serializable for the stream to be produced.
                info.AddValue("OptionDependency", m_htOptionDependency);
                info.AddValue("Status", m_eStatus);
                info.AddValue("Promotion", m_ePromotion);
                info.AddValue("ExpirationDate", m_dtExpirationDate);
                info.AddValue("InstallationDate", m_dtInstallationDate);
                info.AddValue("Description", m_strDescription);
                info.AddValue("OptionType", m_eOptionType);
                info.AddValue("OptionNumber", m_lOptionNumber);
                info.AddValue("DisplayOptionStatus", m_strDisplayOptionStatus);
                info.AddValue("Included", m_bIncluded);
            }
            catch (Exception S)
            {
                // Failures are logged and not rethrown; keys after the failing AddValue are then
                // absent, and the serialization constructor hits a SerializationException when it
                // reaches them.
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.LOG_FILE, 
                    "Option Serialization failed" + S.ToString());
            }
        }


        #region Option Accessors

        /// <summary>
        /// Accessor method to get Option const name
        /// </summary>
        public Options Name
        {
            get
            {
                return m_eName;
            }

            set
            {
                m_eName = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option dependency.
        /// </summary>
        public Hashtable OptionDependency
        {
            get
            {
                return m_htOptionDependency;
            }

            // The setter keeps the caller's Hashtable reference, so later changes the caller makes
            // to that table are seen through this option and are serialized with it.
            set
            {
                m_htOptionDependency = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option set status.
        /// </summary>
        public OptionStatus Status
        {
            get
            {
                return m_eStatus;
            }

            // Status starts as stUndetermined and changes only through this setter or
            // deserialization.
            set
            {
                m_eStatus = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option Type.
        /// </summary>
        public OptionType OptionType
        {
            get
            {
                return m_eOptionType;
            }

            // The factory sets the type per option in PopulateOptionInfo; this setter accepts any
            // value.
            set
            {
                m_eOptionType = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option Number.
        /// </summary>
        public long OptionNumber
        {
            get
            {
                return m_lOptionNumber;
            }

            // Option number 0 is the constructors' start value; the factory's catch-all case uses
            // 1000000.
            set
            {
                m_lOptionNumber = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option Promotional status.
        /// </summary>
        public PromotionalStatus Promotional 
        { 
            get
            {
                return m_ePromotion;
            }

            set
            {
                m_ePromotion = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option Expiration date.
        /// </summary>
        public DateTime ExpirationDate
        {
            get
            {
                return m_dtExpirationDate;
            }

            set
            {
                m_dtExpirationDate = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option installation date.
        /// </summary>
        public DateTime InstallationDate
        {
            get
            {
                return m_dtInstallationDate;
            }

            set
            {
                m_dtInstallationDate = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option description.
        /// </summary>
        public string Description
        {
            get
            {
                return m_strDescription;
            }

            // Assigning null replaces the empty-string default, and GetObjectData then stores null
            // under Description.
            set
            {
                m_strDescription = value;
            }
        }

        /// <summary>
        /// Accessor method to set Option Displayed string.
        /// </summary>
        public string DisplayOptionStatus
        {
            get
            {
                return m_strDisplayOptionStatus;
            }

            set
            {
                m_strDisplayOptionStatus = value;
            }
        }

        /// <summary>
        /// Accessor method to set if Option is enabled.
        /// </summary>
        public bool Included
        {
            get
            {
                return m_bIncluded;
            }

            // Included starts false in both ordinary constructors and is carried through
            // serialization under the key Included.
            set
            {
                m_bIncluded = value;
            }
        }
        #endregion

        #region Member variables

        /// <summary>
        /// Data-member containing Option constant.
        /// </summary>
        private Options m_eName;

        /// <summary>
        /// Data-member containing Option dependence.
        /// </summary>
        private Hashtable m_htOptionDependency;

        /// <summary>
        /// Data-member containing Option status.
        /// </summary>
        private OptionStatus m_eStatus;

        /// <summary>
        /// Data-member containing Promotional status.
        /// </summary>
        private PromotionalStatus m_ePromotion;

        /// <summary>
        /// Data-member containing expiration date.
        /// </summary>
        private DateTime m_dtExpirationDate;

        /// <summary>
        /// Data-member containing installation date.
        /// </summary>
        private DateTime m_dtInstallationDate;

        /// <summary>
        /// Data-member containing description string.
        /// </summary>
        private string m_strDescription;

        /// <summary>
        /// Data-member containing Option type.
        /// </summary>
        private OptionType m_eOptionType;

        /// <summary>
        /// Data-member containing Option Number.
        /// </summary>
        private long m_lOptionNumber;

        /// <summary>
        /// Data-member containing Option Display Status.
        /// </summary>
        private string m_strDisplayOptionStatus;

        /// <summary>
        /// Data-member containing if Option is Included.
        /// </summary>
        private bool m_bIncluded;

        /// <summary>
        /// Data-Member that stores the reference to the event log object.
        /// </summary>
        private ManagedEventLog m_EventLog;
        #endregion
    }
}
