using System;
using SolriFen.MainFrame;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework {
    /// <summary>
    /// Implements the functionality of the options controller.
    /// </summary>
    /// <remarks>This class is a singleton.</remarks>
    internal class VectorStarOptionController : OptionsControllerBase {
        
        private string m_strSerialNumber;
        private ISystemControl m_iSystemControl;
        private ISystemConfiguration m_iSystemConfiguration;
        private AC_MiddleTier.IObjectFactory m_objectFactory ;
        private BrireZo.ManagedEventLog m_EventLog ;
        private ISystemPath m_systemPath;
        private string m_strOptionVersion;
        private Constants.VectorStarModelType m_enumModelTypeFromBackupSource;
        private string m_strSerialNumberFromBackupSource = string.Empty;
        private bool m_bCorruptOptionsSource = false;

        //Public properties - gets
        public override bool CorruptOptionsSource { get { return (m_bCorruptOptionsSource); } }

        //Public methods
        /// <summary>
        /// Called to retieve information about an option from the options controller
        /// </summary>
        /// <param name="enumOptionName">Option name for which information is requested</param>
        /// <param name="OptionsObject">Information about the option requested - option name, status, 
        /// date of installation etc
        /// </param>
        /// <param name="enumOptionStatus">Status of the option - supported or not supported or to be installed.</param>
        /// <remarks>If the option is not supported <see cref="IOption.Included"/> will be false.
        /// If the option is supported <see cref="IOption.Included"/> will be true and 
        /// <see cref="IOption.InstallationDate"/> and <see cref="IOption.OptionNumber"/> are valid
        /// </remarks>
        public override void GetOptionData(Constants.Options enumOptionName,
                                        out IVectorStarOption OptionsObject,
                                        out Constants.OptionStatus enumOptionStatus) {

            OptionsObject = null;
            enumOptionStatus = Constants.OptionStatus.DONT_KNOW;


            try {
                if (m_Model == null)
                    CreateModel();
                bool bAuthorizedUser = true;
                IsAuthorizedUser(ref bAuthorizedUser);
                m_Model.GetOption(enumOptionName, out OptionsObject, out enumOptionStatus);
                // An unauthorized user still gets the option object, but its status is overwritten
                // here. The model's own copy is changed only if GetOption hands out the stored
                // instance.
                if (OptionsObject != null && !bAuthorizedUser)
                {
                    OptionsObject.Status = Constants.OptionStatus.NOT_SUPPORTED;
                    OptionsObject.DisplayOptionStatus = "User Authentication Failed";
                }
            }
            catch (Exception Ex) {
                // The exception is logged and rethrown for the caller to handle.
                m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::GetOptionData method" +  Ex.ToString());
                throw Ex;
            }
        }

        private void IsAuthorizedUser(ref bool bAuthorizedUser)
        {
            bAuthorizedUser = false;
            // Only AllowUse YES authorizes the user.
            bAuthorizedUser = (m_Model.AllowUse == Constants.AllowUse.YES) ? true : false;
            
        }

        /// <summary>
        /// Sets new option information to the options controller
        /// </summary>
        /// <param name="OptionsObject">Option information</param>
        /// <param name="enumErrorStatus">Error status</param>
        public override void SetOptionData(IVectorStarOption OptionsObject,
                                        out Constants.ErrorStatus enumErrorStatus) {

            enumErrorStatus = Constants.ErrorStatus.GENERAL_ERROR;
            try {
                if (m_Model == null)
                    CreateModel();
                // Changes are dropped silently while AllowUse is not YES, and enumErrorStatus then
                // stays GENERAL_ERROR.
                if (m_Model.AllowUse == Constants.AllowUse.YES) {
                    m_Model.AlterOption(OptionsObject, out enumErrorStatus);
                }
            }
            catch (Exception Ex) {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::SetOptionData method" + Ex.ToString());
            }
        }

        private void ConstructModelFromBackupData(string strWellFormedXML)
        {
            try
            {
                IVectorStarOption VSOption = null;
                int nOptNumNodes = 0;
                string strReadValue = string.Empty;
                bool bReadValue = false;
                DateTime dtReadValue = DateTime.Now;
                long lLongValue = 0;
                Constants.ErrorStatus enumErrorStatus = Constants.ErrorStatus.GENERAL_ERROR;
                Constants.Options enumReadOptionValue = Constants.Options.UNKNOWN;
                Constants.OptionStatus enumReadOptionStatusValue = Constants.OptionStatus.DONT_KNOW;
                Constants.OptionType enumReadOptionTypeValue = Constants.OptionType.SOFTWARE;
                Constants.PromotionalStatus enumReadOptionPromoStatusValue = Constants.PromotionalStatus.NO;

                XMLFileManipulation XMLFileObj = new XMLFileManipulation(strWellFormedXML);
                XMLFileObj.GetNodeCount("OptionConfig", out nOptNumNodes);

                string strCurrOptNode = string.Empty;
                // Option sections are numbered from 1 up to the node count, matching how
                // SaveBackupInfo writes them.
                for (int i = 1; i <= nOptNumNodes; i++)
                {

                    strCurrOptNode = "Option" + i.ToString();
                    VSOption = new VectorStarOption();
                    XMLFileObj.ReadNamedParameter("Name", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToEnum(strReadValue, out enumReadOptionValue);
                    VSOption.Name = enumReadOptionValue;
                    // Names that do not parse to a known option are skipped without reading their
                    // other fields.
                    if (VSOption.Name == Constants.Options.UNKNOWN)
                    {
                        continue;
                    }
                    XMLFileObj.ReadNamedParameter("Status", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToEnum(strReadValue, out enumReadOptionStatusValue);
                    VSOption.Status = enumReadOptionStatusValue;
                    XMLFileObj.ReadNamedParameter("Included", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToBool(strReadValue, out bReadValue);
                    VSOption.Included = bReadValue;
                    XMLFileObj.ReadNamedParameter("InstallDate", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToDateTime(strReadValue, out dtReadValue);
                    VSOption.InstallationDate = dtReadValue;
                    XMLFileObj.ReadNamedParameter("ExpirationDate", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToDateTime(strReadValue, out dtReadValue);
                    VSOption.ExpirationDate = dtReadValue;
                    XMLFileObj.ReadNamedParameter("Number", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToLong(strReadValue, out lLongValue);
                    VSOption.OptionNumber = lLongValue;
                    XMLFileObj.ReadNamedParameter("Type", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToEnum(strReadValue, out enumReadOptionTypeValue);
                    VSOption.OptionType = enumReadOptionTypeValue;
                    XMLFileObj.ReadNamedParameter("Promotional", strCurrOptNode, "OptionConfig", out strReadValue);
                    Utilities.ConvertStringToEnum(strReadValue, out enumReadOptionPromoStatusValue);
                    VSOption.Promotional = enumReadOptionPromoStatusValue;
                    XMLFileObj.ReadNamedParameter("Description", strCurrOptNode, "OptionConfig", out strReadValue);
                    VSOption.Description = strReadValue;
                    XMLFileObj.ReadNamedParameter("DisplayOptionStatus", strCurrOptNode, "OptionConfig", out strReadValue);
                    VSOption.DisplayOptionStatus = strReadValue;

                    if (VSOption.Name != Constants.Options.UNKNOWN)
                    {
                        // Each option goes through SetOptionData, so it is applied only if the
                        // model's AllowUse is YES at this point.
                        SetOptionData(VSOption, out enumErrorStatus);
                        VSOption = null;
                    }
                }
            }
            catch (Exception)
            {
            }
        
        
        }



        private void SaveBackupInfo()
        {
            try
            {
                // This writes the plain XML backup first. The encrypt branch then rereads it and
                // encrypts it in place under the same name.
                XMLFileManipulation XMLFileObj =
                    new XMLFileManipulation(m_systemPath.SerializationPath + Constants.BACKUP_FILE, false);
                XMLFileObj.StartSection("OptionConfig");
                // The version written here is the same literal the constructors put in
                // m_strOptionVersion.
                XMLFileObj.WriteNamedParameter("OptionVersion", "0.1.1");
                XMLFileObj.WriteNamedParameter("ModelNumber", m_iSystemConfiguration.ModelType.ToString());
                XMLFileObj.WriteNamedParameter("SerialNumber", m_iSystemConfiguration.SerialNum);

                if (m_Model != null)
                {
                    int i = 0;
                    IVectorStarOption VSOption;
                    System.Collections.IDictionaryEnumerator enumVector = (System.Collections.IDictionaryEnumerator)m_Model.OptionCollection.GetEnumerator();



                    while (enumVector.MoveNext())
                    {
                        VSOption = (IVectorStarOption)enumVector.Value;
                        ++i;
                        // Sections are numbered from 1 in enumeration order, which is the
                        // numbering that ConstructModelFromBackupData reads back.
                        XMLFileObj.StartSection("Option" + i.ToString());
                        XMLFileObj.WriteNamedParameter("Name", VSOption.Name.ToString());
                        XMLFileObj.WriteNamedParameter("Status", VSOption.Status.ToString());
                        XMLFileObj.WriteNamedParameter("Included", VSOption.Included.ToString());
                        XMLFileObj.WriteNamedParameter("InstallDate", VSOption.InstallationDate.ToString());
                        XMLFileObj.WriteNamedParameter("ExpirationDate", VSOption.ExpirationDate.ToString());
                        XMLFileObj.WriteNamedParameter("Number", VSOption.OptionNumber.ToString());
                        XMLFileObj.WriteNamedParameter("Type", VSOption.OptionType.ToString());
                        XMLFileObj.WriteNamedParameter("Promotional", VSOption.Promotional.ToString());
                        XMLFileObj.WriteNamedParameter("Description", VSOption.Description.ToString());
                        XMLFileObj.WriteNamedParameter("DisplayOptionStatus", VSOption.DisplayOptionStatus);
                        XMLFileObj.EndSection();
                    }
                }

                XMLFileObj.EndSection();
                XMLFileObj.CloseXMLWriter();
                // A completed backup write clears the corrupt-source flag.
                m_bCorruptOptionsSource = false;
                XMLFileObj = null;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Encrypts/Decrypts the data in the phyiscal source for backup
        /// </summary>
        /// <param name="bEncrypt">If true encrypts else decrypts</param>
        /// <returns>Wellformed XML that contains all the option information. Returns empty string
        /// if bEncrypt is true.
        /// </returns>
        public string EncryptwithCreateOrDecryptOptionsBackupSource(bool bEncrypt)
        {
            string OptionContentDecrypted = string.Empty;
            string strPlainDoc = string.Empty;
            try
            {
                AC_MiddleTierPublic.Utilities.XMLFileManipulation XMLFileObj;
                SolriFen.Options_Framework_NotUsed.RijndaelSymmetricEncryption RijndaelCipher;
                //This method is used in two instances:
                //1. Create a persistant backup file for the option information
                //2. The file created above may be called back  for decryption
                //Parameter bEncrypt decides which of the above two cases is to be executed,
                if (bEncrypt)
                {
                    //SaveBackupInfo saves the option information to the backup file.
                    SaveBackupInfo();
                    //Code segment to encrypt the saved backup option file
                    XMLFileObj = new XMLFileManipulation(m_systemPath.SerializationPath + Constants.BACKUP_FILE, true);
                    strPlainDoc = XMLFileObj.DOM.InnerXml;

                    RijndaelCipher = m_Cipher as SolriFen.Options_Framework_NotUsed.RijndaelSymmetricEncryption;
                    if (null != RijndaelCipher)
                        RijndaelCipher.Encrypt(m_systemPath.SerializationPath + Constants.BACKUP_FILE, strPlainDoc);
                }
                else
                {
                    //Code segment to decrypt the saved backup option file
                    RijndaelCipher = m_Cipher as SolriFen.Options_Framework_NotUsed.RijndaelSymmetricEncryption;
                    if (null != RijndaelCipher)
                        RijndaelCipher.Decrypt(m_systemPath.SerializationPath + Constants.BACKUP_FILE, out OptionContentDecrypted);
                }
            }

            catch (Exception Ex)
            {
                throw Ex;
            }
            return OptionContentDecrypted;
        }

        #region Public Static Methods

        /// <summary>
        /// Retrieve the instance of the serialization class. If the instance
        /// has not been created, one will be created.
        /// </summary>
        /// <returns>Instance of the object requested</returns>
        public static OptionsControllerBase Instance() {
            // The instance is created lazily and without locking. Whichever factory method runs
            // first decides how it is constructed.
            if (m_sOptionController == null)
                m_sOptionController = new VectorStarOptionController();
            return m_sOptionController;
        }

        /// <summary>
        /// Retrieve the instance of the serialization class using the system control.
        /// If the instance has not been created, one will be created.
        /// </summary>
        /// <returns>Instance of the object requested</returns>
        public static OptionsControllerBase InstanceWithSysCtrl(ISystemControl sysCtrl) {
            if (m_sOptionController == null)
                m_sOptionController = new VectorStarOptionController(sysCtrl);
            return m_sOptionController;
        }

        public static bool DoesOptionsSourceExist()
        {
            AC_MiddleTier.IObjectFactory objectFactory = AC_MiddleTier.RootFactory.Instance.GetFactory("");
            // This resolves the system control through the root factory with MainForm.Key, the
            // same way the parameterless constructor does.
            ISystemControl sysCtrl = objectFactory.GetSystemControl(MainForm.Key);
            ISystemPath syspath = sysCtrl.SystemPath;
            string licenseFileName = syspath.SerializationPath + Constants.LICENSE_FILE;
            bool fileExists = System.IO.File.Exists(licenseFileName);
            return fileExists;
        }
        
        //Same as the previous one another code version to pass system path instead of control
        public static bool DoesOptionsSourceExist(ISystemPath sysPath)
        {
            string licenseFileName = sysPath.SerializationPath + Constants.LICENSE_FILE;
            bool fileExists = System.IO.File.Exists(licenseFileName);
            return fileExists;
        }

        //The following methods manipulate the data in the options source file - at the M/c boot up and
        //when adding a new option. The data is in a native format when these methods are called. All they do
        //is to arrange them in the XML file and write it out to the physical source.

        /// <summary>
        /// Constructs an options model out of data in the options source
        /// </summary>
        /// <param name="bDefined">Is the data file already there. If not, we need to init the related data.</param>
        /// <returns>
        /// <see cref="Constants.ErrorStatus.OK"/> for successful completion
        /// <see cref="Constants.ErrorStatus.GENERAL_ERROR"/> for general errors</returns>
        public Constants.ErrorStatus RetrieveOptionsInfo(out bool bDefined) {
            Constants.ErrorStatus enumErrorStatus = Constants.ErrorStatus.GENERAL_ERROR;
            bDefined = false;
            try {
                if (m_iSystemControl != null) {
                    bDefined = (DoesOptionsSourceExist(m_iSystemControl.SystemPath)) ? true : false;
                } else {
                    bDefined = (DoesOptionsSourceExist()) ? true : false;
                }

                // The model is built whether or not the license file exists, so bDefined only
                // reports the file's presence.
                enumErrorStatus = ConstructModel();
            } catch (Exception Ex) {
                enumErrorStatus = Constants.ErrorStatus.CORRUPTED_OPTIONS_SOURCE;
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Unable to retrieve options information" +  Ex.ToString());
                
            }
            return enumErrorStatus;
        }
        #endregion


        //Subsidiary methods
        /// <summary>
        /// Create the option controller instance after setting the vectorstarmodel type.
        /// If the instance has not been created, one will be created.
        /// </summary>
        /// <returns>Instance of the object requested</returns>
        public static OptionsControllerBase InstanceWithCreate(Constants.VectorStarModelType enumVectorStarModelType)
        {
            // The singleton is replaced when it has no model or when the requested model type
            // differs from the current one.
            if ((m_sOptionController == null) || (m_sOptionController.IsModelValid() == false)||
                enumVectorStarModelType != m_sOptionController.GetVectorStarModelType())
            {
                m_sOptionController = new VectorStarOptionController();
                // The constructor may already have built a model from the stores, and this line
                // replaces it with the model for the requested type.
                m_sOptionController.m_Model = VectorStarModel.Instance(enumVectorStarModelType);
            }
            return m_sOptionController;
        }

        /// <summary>
        /// Returns interanl state of the validity of the vectorstarmodel object created.
        /// </summary>
        /// <returns> a bool indicating whether the internal vectorstar model cognizant of the model type is valid.
        /// </returns>
        public bool IsModelValid()
        {
            return (this.m_Model != null) ? true : false;
        }

        public override Constants.VectorStarModelType GetVectorStarModelType()
        {
            if (IsModelValid())
                return m_Model.Model;
            return default(Constants.VectorStarModelType);
        }

        #region private methods

        private VectorStarOptionController() {


            // Construction failures are only logged, so the instance can exist with its fields
            // null. Later calls then create missing workers on demand.
            try {
                m_EventLog = BrireZo.ManagedEventLog.GetInstance();
                m_objectFactory = AC_MiddleTier.RootFactory.Instance.GetFactory("");
                m_iSystemControl = m_objectFactory.GetSystemControl(MainForm.Key);
                m_iSystemConfiguration = m_iSystemControl.Configuration;
                m_systemPath = m_iSystemControl.SystemPath;
                m_strSerialNumber = m_iSystemConfiguration.SerialNum;
                m_strOptionVersion = "0.1.1";
                CreateSerializer();
                CreateCipher();
                CreateModel();
            } catch (Exception Ex) {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController constructor" +  Ex.ToString());
            }
        }

        private VectorStarOptionController(ISystemControl sysCtrl)
        {
            try
            {
                m_EventLog = BrireZo.ManagedEventLog.GetInstance();
                m_iSystemControl = sysCtrl;
                m_iSystemConfiguration = m_iSystemControl.Configuration;
                m_systemPath = m_iSystemControl.SystemPath;
                m_strSerialNumber = m_iSystemConfiguration.SerialNum;
                m_strOptionVersion = "0.1.1";
                CreateSerializer();
                // This overload builds the cipher from the supplied system control, not from the
                // default factory.
                CreateCipher(sysCtrl);
                CreateModel();
            }
            catch (Exception Ex)
            {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController constructor" +  Ex.ToString());
            }
        }


        private void CreateWorkerObjects() {
            try {
                if (m_Cipher == null)
                    CreateCipher();
                if (m_Serializer == null)
                    CreateSerializer();
                if (m_Model == null)
                    CreateModel();
            } catch (Exception) {
            }
        }

        

        /// <summary>
        /// Checks whether the Options file and the software version running are the same
        /// </summary>
        /// <param name="strOptionVersion">The version of the option file.</param>
        /// <returns>True is the versions match, false otherwise</returns>
        public bool CheckOptionVersionCompatibility(out string strOptionVersion)
        {
            bool bMatchOption = false;
            strOptionVersion = null;
            // With no model, or an empty expected version, the result is false and
            // strStrOptionVersion stays null.
            if (m_Model != null && 0 != m_strOptionVersion.Length)
            {
                bMatchOption = ((0 == m_strOptionVersion.CompareTo(m_Model.OptionVersion)) ? true : false);
                strOptionVersion = m_Model.OptionVersion;
            }
            return bMatchOption;
        }

        /// <summary>
        /// This methood is called in the constructor of the options controller.
        /// If the model has not already been created, this method attempts
        /// to retrieve the model contents from the source 
        /// and create the underlying model. 
        /// If it cannot read from the source it creates an
        /// empty model.
        /// </summary>
        private void CreateModel() {
            bool bDefined = false;
            String strOptionVersion = string.Empty;
            bool bOptionVersionMatch = false;
            try {
                // An existing model is never rebuilt here. InstanceWithCreate is the only path
                // that swaps it.
                if (m_Model != null)
                    return;
                if (m_Cipher == null)
                    CreateCipher();
                RetrieveOptionsInfo(out bDefined);
            } catch (Exception Ex) {
                m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::CreateModel() method" +  Ex.ToString());
                throw Ex;
            }
            // This runs only after the model was retrieved without an exception.
            bOptionVersionMatch = CheckOptionVersionCompatibility(out strOptionVersion);
        }

        private void CreateCipher() {
            try {
                m_Cipher = SolriFen.Options_Framework_NotUsed.RijndaelSymmetricEncryption.Instance();
            } catch (Exception Ex) {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::CreateCipher() method" +  Ex.ToString());
            }
        }

        private void CreateCipher(ISystemControl sysCtrl)
        {
            try
            {
                m_Cipher = SolriFen.Options_Framework_NotUsed.RijndaelSymmetricEncryption.InstanceWithSystemControl(sysCtrl);
            }
            catch (Exception Ex)
            {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::CreateCipher() method" + Ex.ToString());
            }
        }

        private void CreateSerializer() {
            try {
                m_Serializer = XMLSerializer.Instance();
            } catch (Exception Ex) {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::CreateSerializer() method" +  Ex.ToString());
            }
        }

        /// <summary>
        /// Setting NO also writes an error entry to the event log.
        /// </summary>
        private void SetAllowUse(Constants.AllowUse enumAllowUse) {
            m_Model.AllowUse = enumAllowUse;
            if (enumAllowUse == Constants.AllowUse.NO) {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Not a legal options user");
            }
        }

        /// <summary>
        /// A subsidiary function used to calculate the option payload.
        /// </summary>
        /// <param name="enumOptionName">The option item to be checked.</param>
        /// <param name="bStatus">status of enumOptionMatch is returned here</param>
        private void getOptionStatus(Constants.Options enumOptionName, out bool bStatus) {
            IVectorStarOption VSOption = new VectorStarOption();
            Constants.OptionStatus enumOptionStatus = Constants.OptionStatus.DONT_KNOW;
            bStatus = false;
            GetOptionData(enumOptionName,
                                    out VSOption,
                                    out enumOptionStatus);
            // A null option means this model has no such option, so the bit stays clear.
            if (VSOption == null) { 
                // This model is not supporting the option.
                // We do nothing here. Return with status false.
                return ;
            }
            // Only SUPPORTED counts as set. Every other status, including those forced to
            // NOT_SUPPORTED for an unauthorized user, leaves the bit clear.
            bStatus =  ((int)VSOption.Status == (int)Constants.OptionStatus.SUPPORTED) ? true : false;
        }
        /// <summary>
        /// A payload corresponds to the internal helath status of the box.
        /// This routine based on the options or this time is computing the payload and returning it to
        /// the caller.
        /// </summary>
        /// <param name="ulPayLoad">Return variable with the payload</param>
        public override void GetOptionPayLoad(out ulong ulPayLoad){
            
            try{
                bool bStatus = false;
                ulPayLoad = 0;
                // Start with the initial value of 0.
                // Check the option status for each item and add it to the payload for each item.
                // Finally, the payload contains the options that are supported.
                for (int i = 0; i < (int)Constants.Options.UNKNOWN; i++)
                {
                    //The construct i=(Constants.Options)0, and i++ did not work, hence doing this way rather than using the constant definition.
                    getOptionStatus((Constants.Options)i, out bStatus);
                    if (bStatus == true)
                    {
                        // Each option's enum value is its bit position, so option 0 adds 1, option
                        // 3 adds 8, and options 0 and 3 together give 9. Positions from 64 upward
                        // do not fit in a ulong.
                        ulPayLoad += (ulong)System.Math.Pow(2, i);
                    }
                }
            }
            catch(Exception Ex){
                // The payload is reset before the rethrow so that no partial bitmask escapes.
                ulPayLoad = 0;
                throw Ex;
                //This will be handled upstream with the payload
            }
        }

        private Constants.ErrorStatus ReadAuthenticationParamsFromBackup() {
            int nOptNumNodes = 0;
            string strReadValue = string.Empty;
            Constants.VectorStarModelType enumReadModelValue = Constants.VectorStarModelType.UNKNOWN;
            // An empty decrypted backup is treated as corruption, not as an empty option list.
            string strOptionContentDecrypted = EncryptwithCreateOrDecryptOptionsBackupSource(false);
            if (0 == strOptionContentDecrypted.Length) {
                return Constants.ErrorStatus.CORRUPTED_OPTIONS_SOURCE;
            }
            XMLFileManipulation XMLFileObj =
                        new XMLFileManipulation(strOptionContentDecrypted);
            XMLFileObj.GetNodeCount("OptionConfig", out nOptNumNodes);
            // The option version read from the backup replaces the one set in the constructor, and
            // CheckOptionVersionCompatibility compares against it.
            XMLFileObj.ReadNamedParameter("OptionVersion", out m_strOptionVersion);
            try {
                XMLFileObj.ReadNamedParameter("SerialNumber", out strReadValue);
                if (strReadValue == null) {
                    m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Serial Number not in the secondary source. ");
                }
                // A null value is stored as is. ConstructModel treats a null backup serial number
                // as matching.
                m_strSerialNumberFromBackupSource = strReadValue;
            } catch (Exception Ex) {
                m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Retrieving Serial Number from the secondary source failed. " + Ex.ToString());
            }
            try {
                XMLFileObj.ReadNamedParameter("ModelNumber", out strReadValue);
                if (strReadValue == null) {
                    m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Model not in the secondary source. ");
                }
                Utilities.ConvertStringToEnum(strReadValue, out enumReadModelValue);
                m_enumModelTypeFromBackupSource = enumReadModelValue;
            } catch (Exception Ex) {
                m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Retrieving Model number from the secondary source failed. " +  Ex.ToString());
            }

            XMLFileObj = null;
            return Constants.ErrorStatus.OK;
        }


        private Constants.ErrorStatus ConstructModel() {
            Constants.ErrorStatus enumErrorStatus = Constants.ErrorStatus.GENERAL_ERROR;
            string strReadValue = string.Empty;
            Constants.VectorStarModelType enumReadModelValue = Constants.VectorStarModelType.UNKNOWN;
            try {
                DecryptAndDeSerialize();
                // Check if we are coming after reboot. We check this by verifying
                // contents of model file.
                if (null == m_Model) {
                    // With no readable primary store, the encrypted backup file becomes the
                    // source. An empty decryption result marks the option source as corrupt and
                    // leaves m_Model null.
                    Constants.ErrorStatus OptErrStatus = ReadAuthenticationParamsFromBackup();
                    if (OptErrStatus == Constants.ErrorStatus.CORRUPTED_OPTIONS_SOURCE) {
                        m_bCorruptOptionsSource = true;
                        return OptErrStatus;
                    } else {
                        m_bCorruptOptionsSource = false;
                        // The model type comes from the live system configuration, not from the
                        // backup, so a backup from another model type cannot choose the option
                        // set.
                        Utilities.ConvertMTModelToVSModel(m_iSystemConfiguration.ModelType, out enumReadModelValue);
                        m_Model = VectorStarModel.Instance(enumReadModelValue);
                        // Backup options are replayed only when the backup serial number matches
                        // this instrument or the backup holds none. Otherwise the model keeps only
                        // the defaults of its model type.
                        if ((m_strSerialNumberFromBackupSource == m_strSerialNumber) ||
                            (null == m_strSerialNumberFromBackupSource))
                        {
                            string strOptionContentDecrypted = EncryptwithCreateOrDecryptOptionsBackupSource(false);

                            ConstructModelFromBackupData(strOptionContentDecrypted);
                        }
                        //Update back option source after all options have been added
                        //using SetOptionData() and ConstructModelFromBackupData().
                        SerializeAndEncrypt();
                    }
                }
                enumErrorStatus = Constants.ErrorStatus.OK;
            } catch (Exception Ex) {
                enumErrorStatus = Constants.ErrorStatus.CORRUPTED_OPTIONS_SOURCE;
                m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Unable to construct the model." + Ex.ToString());
            }
            return enumErrorStatus;
        }

        protected override void DecryptAndDeSerialize() {
            string strContent = string.Empty;
            try {
                if (m_Cipher == null)
                    CreateCipher();
                if (m_Serializer == null)
                    CreateSerializer();
                m_Cipher.Decrypt(out strContent);
                m_Model = (IVectorStarModel)m_Serializer.DeSerialize(strContent);
                if (IsModelValid()) {
                    // Options are usable only when the serial number stored in the model equals
                    // this instrument's serial number. Any mismatch sets AllowUse to NO.
                    m_Model.AllowUse = (m_Model.SerialNumber.CompareTo(m_strSerialNumber) == 0) ? 
                                        Constants.AllowUse.YES : Constants.AllowUse.NO;
                }
            } catch (Exception Ex) {
                // A failed decrypt or deserialize leaves any model that was already built unusable
                // before the exception is rethrown.
                if (m_Model != null) {
                    m_Model.AllowUse = Constants.AllowUse.NO;
                }
                m_EventLog.WriteInfoFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::DecryptAndDeSerialize() method" + 
                            Ex.ToString());
                throw Ex;
            }
        }

        public override void SerializeAndEncrypt() {
            string strContent = string.Empty;
            try{
                CreateWorkerObjects();
                //The serial number stored in the model is the one used when the software option no is generated.
                if (0 != m_Model.SerialNumber.CompareTo(m_iSystemConfiguration.SerialNum)) {
                    // m_Model is expected to be an instance of VectorStarModel. The VS factory
                    // using the options controller is expected to call SerializeAndEncrypt once
                    // the model is constructed.
                    //The check here is only for the programmer's sake.
                    VectorStarModel VectorStarModelObject = m_Model as VectorStarModel;
                    if (null != VectorStarModelObject) {
                        VectorStarModelObject.UpdateSerialNum();
                    }
                }
                // The order matters: serialize, then encrypt the primary store, then copy the
                // license file. The copy must see the freshly written file.
                m_Serializer.Serialize(m_Model, out strContent);
                m_Cipher.Encrypt(strContent);
                SynchronizeOptionData();
            } catch (Exception Ex) {
                m_EventLog.WriteErrorFromSource(BrireZo.ManagedEventLog.LogSources.LogSource4, "Exception in the OptionController::SerializeAndEncrypt() method" +
                                             Ex.ToString());
            }
        }
        /// <summary>
        /// Copies the updated license file from the current system path to one of the default
        /// system paths.
        /// Done for overcoming the license file regeneration bug - the license file is copied either to 
        /// the standard installed serialization location or to the simulator location.
        /// </summary>
        private void SynchronizeOptionData()
        {

            bool bK25Setup = m_iSystemControl.Configuration.Is100KSetup;          
            string SrcFileName = m_iSystemControl.SystemPath.SerializationPath + Constants.LICENSE_FILE;
            //Prepare destination file string for copying - all possibilities are discussed.
            string DstFileName = string.Empty;
            // The destination depends only on Is100KSetup: true selects the twenty-five K path,
            // false selects the one hundred K path. The existing file there is overwritten.
            DstFileName = ((bK25Setup) ? Constants.TWENTYFIVEK_SERIALIZATION_PATH :
                                    Constants.ONEHUNDREDK_SERIALIZATION_PATH);
            DstFileName += Constants.LICENSE_FILE;
            System.IO.File.Copy(SrcFileName, DstFileName, true);
             m_EventLog.WriteInfoFromSource(
                        BrireZo.ManagedEventLog.LogSources.LogSource4,
                        "Copied file from " + SrcFileName.ToString() + " to " + DstFileName.ToString());
           
        }
        
        /// <summary>
        /// Revisit the options that have been installed and verify that the options are valid. e.g:
        /// If the software is upgraded from a 25K to a 100K system one might have to upgrade one's options.
        /// This function uses the rules instance in the model underneath to ensure that the options instance
        /// would be consuming the rules.
        /// </summary>
        public override void ApplyRules()
        {
            Constants.ErrorStatus enumErr = Constants.ErrorStatus.GENERAL_ERROR;
            // The rule result status is discarded.
            m_Model.ApplyRules(out enumErr);
        }


        private static VectorStarOptionController m_sOptionController = null;
        #endregion

    }
}
