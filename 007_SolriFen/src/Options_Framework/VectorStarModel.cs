/*
 * Holds the options of one model type in a dictionary keyed by option, and answers lookups,
 * availability checks and edits against it. Instance hands out one shared model and rebuilds it
 * whenever a different model type is asked for. The constructor reads the serial number through
 * system control and configuration, and gets an options factory that fills and rules the
 * collection. Get, exists and modify requests all go through one linear search; a modify passes
 * the new option to a change helper and then re-runs the factory rules. Custom serialization
 * writes the model type, the count, each option under a numbered key, the serial number and the
 * option version, and the serialization constructor reads them back in that order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using AC_MiddleTierPublic;
using SolriFen;
using BrireZo;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.CodeDom;
using AC_MiddleTier;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    /// <summary>
    /// With ISerializable the formatter calls GetObjectData to write and the (SerializationInfo,
    /// StreamingContext) constructor to read, instead of copying fields itself.
    /// </summary>
    [Serializable]
    class VectorStarModel : IVectorStarModel, ISerializable
    {
        private ManagedEventLog m_EventLog = null;
        /// <summary>
        /// DeSerializeOptionData adds each option by its own Name, so a duplicate name in the
        /// stream makes Add throw; that option is logged and skipped.
        /// </summary>
        private Dictionary<Constants.Options, IVectorStarOption> m_dicOptions = null;
        private VectorStarOptionFactoryBase m_OptionsFactory = null;
        private Constants.VectorStarModelType m_eVectorStarModel;
        private string m_strSerialNumber = "";
        /// <summary>
        /// Shared instance returned by Instance; it is replaced, not updated, when a different
        /// model type is requested.
        /// </summary>
        private static VectorStarModel m_sModel = null;
        private Constants.AllowUse m_AllowUse;
        /// <summary>
        /// Written into the serialized data; a zero is replaced by Constants.NUMBER_OF_OPTIONS both
        /// when writing and when reading.
        /// </summary>
        private int m_iNumberOfOptions;
        private ISystemControl m_iSystemControl = null;
        private ISystemConfiguration m_iSystemConfiguration = null;
        private IObjectFactory m_objectFactory = null;
        private string m_sOptionVersion = "";

        public Dictionary<Constants.Options, IVectorStarOption> OptionCollection
        {
            get { return m_dicOptions; }
        }

        public string SerialNumber
        {
            get { return m_strSerialNumber; }
        }

        public string OptionVersion
        {
            get { return m_sOptionVersion;}
        }

        public Constants.AllowUse AllowUse
        {
            get { return m_AllowUse; }
            set { m_AllowUse = value; }
        }

        public int NumberOfOptions
        {
            get { return m_iNumberOfOptions; }
            set { m_iNumberOfOptions = value; }
        }

        /// <summary>
        /// The status starts as general error, so a throw from the factory, including a null
        /// factory, leaves that value in place.
        /// </summary>
        public void CreateOptions(out Constants.ErrorStatus enumErrorStatus)
        {
            enumErrorStatus = Constants.ErrorStatus.error_Status_General_Error;
            try
            {
                m_OptionsFactory.CreateOptions(out enumErrorStatus);
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// A name that is not in the collection ends as unavailable. An empty collection, or an
        /// exception inside the search, yields unknown, because the search returns or catches
        /// before its normalization step.
        /// </summary>
        public void IsOptionAvailable(Constants.Options enumOptionName, out Constants.OptionStatus enumOptionStatus)
        {
            enumOptionStatus = Constants.OptionStatus.option_Is_Unavailable;
            
            Constants.ErrorStatus enumErrorStatus = Constants.ErrorStatus.error_Status_General_Error;
            try
            {
                IVectorStarOption DummyOptionsObject;
                EnumerateOptionsCollection(Constants.SearchFunction.search_Exists, enumOptionName, null, out DummyOptionsObject, out enumOptionStatus, out enumErrorStatus);
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// OptionsObject.Name picks the entry to change. A null argument throws here and is
        /// reported as a serious problem.
        /// </summary>
        public void AlterOption(IVectorStarOption OptionsObject, out Constants.ErrorStatus enumErrorStatus)
        {
            enumErrorStatus = Constants.ErrorStatus.error_Status_General_Error;
            Constants.OptionStatus DummyOptionStatus = Constants.OptionStatus.option_Is_Unknown;
            try
            {
                IVectorStarOption dummyOptionsObject;
                EnumerateOptionsCollection(Constants.SearchFunction.search_Modify, OptionsObject.Name, OptionsObject, out dummyOptionsObject, out DummyOptionStatus, out enumErrorStatus);
            }
            catch (Exception Ex)
            {
                enumErrorStatus = Constants.ErrorStatus.error_Status_Serious_Problem;
            }
        }

        /// <summary>
        /// Gives back the instance held in the collection together with its status. A missing name
        /// gives a null object and unavailable status.
        /// </summary>
        public void GetOption(Constants.Options enumOptionName, out IVectorStarOption OptionsObject, out Constants.OptionStatus enumOptionStatus)
        {
            enumOptionStatus = Constants.OptionStatus.option_Is_Unknown;
            OptionsObject = null;
            Constants.ErrorStatus enumErrorStatus = Constants.ErrorStatus.error_Status_General_Error;
            try
            {
                EnumerateOptionsCollection(Constants.SearchFunction.search_Get, enumOptionName, null, out OptionsObject, out enumOptionStatus, out enumErrorStatus);
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Scans the values one by one and compares each option's Name, stopping at the first
        /// match. Get returns the object, Modify hands AlterObject to OptionsChangeFacilitator and
        /// re-runs the rules, and Exists only reports the status. enumErrorStatus becomes the
        /// custom OK value only when a match is found.
        /// </summary>
        private void EnumerateOptionsCollection(Constants.SearchFunction enumSeachFunction, Constants.Options enumOptionName, IVectorStarOption AlterObject, out IVectorStarOption OptionsObject, out Constants.OptionStatus enumOptionStatus, out Constants.ErrorStatus enumErrorStatus)
        {
            OptionsObject = null;
            enumOptionStatus = Constants.OptionStatus.option_Is_Unknown;
            enumErrorStatus = Constants.ErrorStatus.error_Status_General_Error;
            try
            {
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)m_dicOptions.GetEnumerator();
                IVectorStarOption VectorStarOptionObject;
                Constants.ErrorStatus enumErrStatus = Constants.ErrorStatus.error_Status_General_Error;
                // An empty collection returns early with unknown status and skips the step that
                // turns non-available results into unavailable.
                if (m_dicOptions.Count == 0)
                {
                    OptionsObject = null;
                    enumOptionStatus = Constants.OptionStatus.option_Is_Unknown;
                    enumErrorStatus = Constants.ErrorStatus.error_Status_General_Error;
                    return;
                }
                while (enumerator.MoveNext())
                {
                    VectorStarOptionObject = (IVectorStarOption)enumerator.Value;
                    if (VectorStarOptionObject.Name == enumOptionName)
                    {
                        if (enumSeachFunction == Constants.SearchFunction.search_Get)
                        {
                            OptionsObject = VectorStarOptionObject;
                            enumErrorStatus = Constants.ErrorStatus.error_Status_Ok_Custom_Message;
                            enumOptionStatus = OptionsObject.Status;
                        }
                        else if (enumSeachFunction == Constants.SearchFunction.search_Modify)
                        {
                            // The helper takes the dictionary by ref and so may replace it. The
                            // break below ensures the enumerator is never advanced after the
                            // change.
                            OptionsChangeFacilitator.Instance().Modify(ref m_dicOptions, AlterObject);
                            // Rules run after every change. Their status lands in enumErrStatus
                            // and is not passed out.
                            ApplyRules(out enumErrStatus);
                            enumErrorStatus = Constants.ErrorStatus.error_Status_Ok_Custom_Message;
                            // The status reported is the one on the object passed in, not re-read
                            // from the collection after the rules ran.
                            enumOptionStatus = AlterObject.Status;
                        }
                        else if (enumSeachFunction == Constants.SearchFunction.search_Exists)
                        {
                            enumErrorStatus = Constants.ErrorStatus.error_Status_Ok_Custom_Message;
                            enumOptionStatus = VectorStarOptionObject.Status;
                        }
                        break;
                    }                        
                }
                // Every outcome other than available ends as unavailable. For example, Exists on a
                // name not present leaves the status unknown, and it becomes unavailable here.
                if (enumOptionStatus != Constants.OptionStatus.option_Is_Available)
                {
                    enumOptionStatus = Constants.OptionStatus.option_Is_Unavailable;
                }
            }
            catch (Exception Ex)
            {
                enumErrorStatus = Constants.ErrorStatus.error_Status_Possible_Serious_Problem;
            }
        }


        /// <summary>
        /// Builds the factory on demand when the field is null. This is the case after
        /// deserialization, because the serialization constructor does not set it.
        /// </summary>
        public void ApplyRules(out Constants.ErrorStatus enumErrorStatus)
        {
            enumErrorStatus = Constants.ErrorStatus.error_Status_General_Error;
            try
            {
                if (null == m_OptionsFactory)
                {
                    m_OptionsFactory = GetOptionFactory();
                }
                m_OptionsFactory.ApplyRules();
            }
            catch (Exception Ex)
            {
            }
        }

        public Constants.VectorStarModelType Model
        {
            get { return m_eVectorStarModel; }
            set { m_eVectorStarModel = value; }
        }

        public VectorStarOptionFactoryBase OptionFactory
        {
            get { return m_OptionsFactory; }
        }

        /// <summary>
        /// Instance(A) builds a model, and a second Instance(A) returns that same object.
        /// Instance(B) then builds a new model, and the A model with its edits is no longer held
        /// here.
        /// </summary>
        public static VectorStarModel Instance(Constants.VectorStarModelType enumModelType)
        {
            if ((null == m_sModel) || (enumModelType != m_sModel.GetVectorStarModelType()))
            {
                m_sModel = new VectorStarModel(enumModelType);
            }
            return m_sModel;
        }
        
        public Constants.VectorStarModelType GetVectorStarModelType()
        {
            return m_eVectorStarModel;
        }

        /// <summary>
        /// Reads the fields in the order GetObjectData wrote them. The factory, system control and
        /// configuration are not restored, so ApplyRules creates the factory later and
        /// UpdateSerialNum takes its fallback branch.
        /// </summary>
        public VectorStarModel(SerializationInfo info, StreamingContext context)
        {

            try
            {
                m_EventLog = ManagedEventLog.GetInstance();
                m_eVectorStarModel = (Constants.VectorStarModelType)info.GetValue("VectorStarModelType", typeof(Constants.VectorStarModelType));
                m_iNumberOfOptions = info.GetInt32("NumberOfOptions");
                m_dicOptions = new Dictionary<Constants.Options, IVectorStarOption>();

                if (m_iNumberOfOptions == 0)
                {
                    // The loop then expects that many numbered entries; each missing or failing
                    // entry is logged on its own by DeSerializeOptionData.
                    m_iNumberOfOptions = Constants.NUMBER_OF_OPTIONS;
                }

                // Keys run from 1 up to the count, matching the 1-based numbering in
                // GetObjectData.
                for (int iCounter = 1; iCounter <= m_iNumberOfOptions; iCounter++)
                {
                    DeSerializeOptionData(info, iCounter);
                }
                m_strSerialNumber = info.GetString("SerialNumber");
                m_sOptionVersion = info.GetString("OptionVersion");

            }
            catch (SerializationException ex)
            {
                // When any read fails, the fields after it keep their defaults; only a
                // SerializationException is logged.
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "Model DeSerialization failed" + ex.ToString());
            }
            catch (Exception ex)
            {
            }
        }

        private void DeSerializeOptionData(SerializationInfo info, int iOptionNumber)
        {
            try
            {
                // This new VectorStarOption is replaced by the deserialized value on the next
                // lines.
                IVectorStarOption VectorStarOptionObject = new VectorStarOption();
                // The key format must match SerializeOptionData; for example, option 3 is stored
                // under VectorStarOption3.
                string strOptionNumber = "VectorStarOption" + iOptionNumber.ToString();
                VectorStarOptionObject = (IVectorStarOption)info.GetValue(strOptionNumber, typeof(IVectorStarOption));
                m_dicOptions.Add(VectorStarOptionObject.Name, VectorStarOptionObject);
            }
            catch (Exception ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "VectorStar Model -> DeSerializeOptionData failed" + ex.ToString());
            }
        }

        private void SerializeOptionData(SerializationInfo info, IVectorStarOption VectorStarOptionObject, int iOptionNumber)
        {
            try
            {
                string strOptionNumber = "VectorStarOption" + iOptionNumber.ToString();
                info.AddValue(strOptionNumber, VectorStarOptionObject);
            }
            catch (Exception ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "VectorStar Model -> SerializeOptionData failed" + ex.ToString());
            }
        }

        /// <summary>
        /// Options are written in dictionary enumeration order, numbered from 1. A zero count is
        /// set to the default both in the stream and in the field.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("VectorStarModelType", m_eVectorStarModel);
                if (m_iNumberOfOptions == 0)
                {
                    m_iNumberOfOptions = Constants.NUMBER_OF_OPTIONS;
                }
                info.AddValue("NumberOfOptions", m_iNumberOfOptions);                
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)m_dicOptions.GetEnumerator();
                IVectorStarOption VectorStarOptionObject;
                // Starts at 1 to match the loop in the serialization constructor.
                int iCounter = 1;
                while (enumerator.MoveNext())
                {
                    VectorStarOptionObject = (IVectorStarOption)enumerator.Value;
                    SerializeOptionData(info, VectorStarOptionObject, iCounter);
                    iCounter = iCounter + 1;
                }
                info.AddValue("SerialNumber", m_strSerialNumber);
                info.AddValue("OptionVersion", m_sOptionVersion);
            }
            catch (Exception ex)
            {
                m_EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.Common, "Model Serialization failed" + ex.ToString());
            }
        }

        /// <summary>
        /// Private, so other code gets a model only through Instance or through deserialization.
        /// The count is read after GetOptionFactory has received OptionCollection, so it reflects
        /// whatever the factory put there.
        /// </summary>
        private VectorStarModel(Constants.VectorStarModelType enumVectorStarModel)
        {
            m_EventLog = ManagedEventLog.GetInstance();
            m_dicOptions = new Dictionary<Constants.Options, IVectorStarOption>();
            m_eVectorStarModel = enumVectorStarModel;
            m_objectFactory = RootFactory.Instance.GetFactory("");
            m_iSystemControl = m_objectFactory.GetSystemControl(MainFrame.MainForm.Key);
            m_OptionsFactory = GetOptionFactory();
            m_iNumberOfOptions = OptionCollection.Count;
            m_iSystemConfiguration = m_iSystemControl.Configuration;
            m_strSerialNumber = m_iSystemConfiguration.SerialNum;
            m_sOptionVersion = "0.1.1";
        }

        /// <summary>
        /// Without a configuration, as after deserialization, the serial number is set to a fixed
        /// placeholder string.
        /// </summary>
        public void UpdateSerialNum()
        {
            if (null != m_iSystemConfiguration)
            {
                m_strSerialNumber = m_iSystemConfiguration.SerialNum;                
            }
            else
            {
                m_strSerialNumber = "SNINVALID";
            }
        }

        /// <summary>
        /// Passes the current model type and this model's dictionary to the factory. Any exception
        /// gives null, and ApplyRules tries again later when it finds the field null.
        /// </summary>
        private VectorStarOptionFactoryBase GetOptionFactory()
        {
            try
            {
                VectorStarOptionFactoryBase VectorStarOptionFactory = VectorStarOptionsFactory.Instance(Model, OptionCollection);
                return VectorStarOptionFactory;
            }
            catch (Exception Ex)
            {
                return null;
            }
        }
    }
}
