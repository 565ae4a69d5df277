/*
 * Reads and writes, for one calibration standard, whether a cal kit uses S1P data and which S1P
 * file name it holds, for coax and microstrip kits under SOLT, SSLT and SSST methods. Each public
 * Set/Get entry point validates the session through the bridge and chooses coax or microstrip from
 * the line-type cal method. It then hands off to a Handle helper (write) or a Query helper (read).
 * Those helpers resolve the caller's short codes in three steps: connector id to a kit connector
 * enum, that kit plus male/female to a reference model, and the standard to one ICalModel. The
 * only state held here is the lazily created single instance; the settings live on ICalModel
 * objects reached through the session.
 */
using System;
using AC_MiddleTier;
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace AC_BridgeLayer
{

    /// <summary>
    /// Declared without an access modifier, so it is internal, and its only constructor is private;
    /// instances come from Instance(). Every member without a modifier below is private, so only
    /// the public Set/Get methods in the last region are callable from other types.
    /// </summary>
    class S1PCalibration
    {
        # region Helper Method Implementations - Passed in enums are mapped to MiddleTier enums

        /// <summary>
        /// Single shared instance, created on the first Instance() call and reused afterwards;
        /// nothing in this class resets it.
        /// </summary>
        private static S1PCalibration instance;
        /// <summary>
        /// Private so that other code cannot construct the class and must go through Instance().
        /// </summary>
        private S1PCalibration() { }

        /// <summary>
        /// Creates the object on the first call and returns the same object on every later call.
        /// This is the class's only field, so the instance carries no per-session data; the session
        /// is passed into every public method instead.
        /// </summary>
        public static S1PCalibration Instance()
        {
            if (instance == null)
            {
                instance = new S1PCalibration();
            }
            return instance;
        }
        #region Get CalKit AtlasEnum - This must agree with MiddleTierPublic\PostProcessing\Calibration\CalKitConst.cs

        /// <summary>
        /// Maps the bridge connector id onto the SSST coaxial connector enum that is used as the
        /// key into CalKitAccess.SSSTCoaxKits. UserDefined1 through UserDefined8 each map to the
        /// member with the same name.
        /// </summary>
        CalKitConst.SSSTCoaxialConnectorId GetSSSTCoaxialConnectorId(S1PConnectorId connectorId)
        {
            // Default set before the switch: the argument usually arrives as a cast short, and a
            // value matching no case falls through every branch and returns UserDefined8.
            CalKitConst.SSSTCoaxialConnectorId coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined8;

            switch (connectorId)
            {
                case S1PConnectorId.UserDefined1:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined1;
                    break;
                case S1PConnectorId.UserDefined2:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined2;
                    break;
                case S1PConnectorId.UserDefined3:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined3;
                    break;
                case S1PConnectorId.UserDefined4:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined4;
                    break;
                case S1PConnectorId.UserDefined5:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined5;
                    break;
                case S1PConnectorId.UserDefined6:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined6; 
                    break;
                case S1PConnectorId.UserDefined7:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined7;
                    break;
                case S1PConnectorId.UserDefined8:
                    coaxConnectorId = CalKitConst.SSSTCoaxialConnectorId.UserDefined8; 
                    break;
            }
            return coaxConnectorId;
        }
        /// <summary>
        /// Same name-for-name mapping as the SSST coaxial version, but into the SSLT coaxial enum
        /// that keys SSLTCoaxKits. Unmatched input again yields UserDefined8 through the default
        /// below.
        /// </summary>
        CalKitConst.SSLTCoaxialConnectorId GetSSLTCoaxialConnectorId(S1PConnectorId connectorId)
        {
            CalKitConst.SSLTCoaxialConnectorId coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined8;

            switch (connectorId)
            {
                case S1PConnectorId.UserDefined1:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined1;
                    break;
                case S1PConnectorId.UserDefined2:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined2;
                    break;
                case S1PConnectorId.UserDefined3:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined3;
                    break;
                case S1PConnectorId.UserDefined4:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined4;
                    break;
                case S1PConnectorId.UserDefined5:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined5;
                    break;
                case S1PConnectorId.UserDefined6:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined6; 
                    break;
                case S1PConnectorId.UserDefined7:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined7;
                    break;
                case S1PConnectorId.UserDefined8:
                    coaxConnectorId = CalKitConst.SSLTCoaxialConnectorId.UserDefined8; 
                    break;
            }
            return coaxConnectorId;
        }
        /// <summary>
        /// Name-for-name mapping into the SOLX coaxial enum that keys SOLXCoaxKits. It is used by
        /// both the SOLT setter and the SOLT getter, and unmatched input yields UserDefined8.
        /// </summary>
        CalKitConst.SOLXCoaxialConnectorId GetSOLXCoaxialConnectorId(S1PConnectorId connectorId)
        {
            CalKitConst.SOLXCoaxialConnectorId coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined8; 

            switch (connectorId)
            {
                case S1PConnectorId.UserDefined1:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined1;
                    break;
                case S1PConnectorId.UserDefined2:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined2;
                    break;
                case S1PConnectorId.UserDefined3:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined3;
                    break;
                case S1PConnectorId.UserDefined4:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined4;
                    break;
                case S1PConnectorId.UserDefined5:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined5;
                    break;
                case S1PConnectorId.UserDefined6:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined6;
                    break;
                case S1PConnectorId.UserDefined7:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined7; 
                    break;
                case S1PConnectorId.UserDefined8:
                    coaxConnectorId = CalKitConst.SOLXCoaxialConnectorId.UserDefined8; 
                    break;
            }
            return coaxConnectorId;
        }

        /// <summary>
        /// Name-for-name mapping into the SSST microstrip enum that keys SSSTMicrostripKits. A
        /// value matching no case keeps the UserDefined8 default.
        /// </summary>
        CalKitConst.SSSTMicrostripConnectorId GetSSSTMicrostripConnectorId(S1PConnectorId connectorId)
        {
            CalKitConst.SSSTMicrostripConnectorId mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined8; 

            switch (connectorId)
            {
                case S1PConnectorId.UserDefined1:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined1;
                    break;
                case S1PConnectorId.UserDefined2:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined2;
                    break;
                case S1PConnectorId.UserDefined3:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined3;
                    break;
                case S1PConnectorId.UserDefined4:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined4;
                    break;
                case S1PConnectorId.UserDefined5:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined5;
                    break;
                case S1PConnectorId.UserDefined6:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined6;
                    break;
                case S1PConnectorId.UserDefined7:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined7; 
                    break;
                case S1PConnectorId.UserDefined8:
                    mscConnectorId = CalKitConst.SSSTMicrostripConnectorId.UserDefined8; 
                    break;
            }
            return mscConnectorId;
        }
        /// <summary>
        /// Name-for-name mapping into the SSLT microstrip enum that keys SSLTMicrostripKits. A
        /// value matching no case keeps the UserDefined8 default.
        /// </summary>
        CalKitConst.SSLTMicrostripConnectorId GetSSLTMicrostripConnectorId(S1PConnectorId connectorId)
        {
            CalKitConst.SSLTMicrostripConnectorId mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined8;

            switch (connectorId)
            {
                case S1PConnectorId.UserDefined1:
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined1;
                    break;
                case S1PConnectorId.UserDefined2:
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined2;
                    break;
                case S1PConnectorId.UserDefined3:
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined3;
                    break;
                case S1PConnectorId.UserDefined4:
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined4;
                    break;
                case S1PConnectorId.UserDefined5:
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined5;
                    break;
                case S1PConnectorId.UserDefined6:
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined6;
                    break;                
                case S1PConnectorId.UserDefined7:
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined7; 
                    break;                
                case S1PConnectorId.UserDefined8:                    
                    mscConnectorId = CalKitConst.SSLTMicrostripConnectorId.UserDefined8; 
                    break;
            }
            return mscConnectorId;
        }
        /// <summary>
        /// Name-for-name mapping into the SOLX microstrip enum that keys SOLXMicrostripKits. A
        /// value matching no case keeps the UserDefined8 default.
        /// </summary>
        CalKitConst.SOLXMicrostripConnectorId GetSOLXMicrostripConnectorId(S1PConnectorId connectorId)
        {
            CalKitConst.SOLXMicrostripConnectorId mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined8;

            switch (connectorId)
            {
                case S1PConnectorId.UserDefined1:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined1;
                    break;
                case S1PConnectorId.UserDefined2:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined2;
                    break;
                case S1PConnectorId.UserDefined3:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined3;
                    break;
                case S1PConnectorId.UserDefined4:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined4;
                    break;
                case S1PConnectorId.UserDefined5:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined5;
                    break;
                case S1PConnectorId.UserDefined6:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined6;
                    break;
                case S1PConnectorId.UserDefined7:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined7;
                    break;
                case S1PConnectorId.UserDefined8:
                    mscConnectorId = CalKitConst.SOLXMicrostripConnectorId.UserDefined8;
                    break;
            }
            return mscConnectorId;
        }

        #endregion

        #region Get CalKit RefModel

        /// <summary>
        /// A microstrip kit exposes a single Model, so Male and Female both return that same object
        /// and the gender argument does not change which standards are read or written. Any other
        /// MaleFemale value leaves the result null.
        /// </summary>
        ISSSTRefModel GetSSSTMicrostripRefModel(ISSSTMicrostripRefModelKit modelKit, MaleFemale model)
        {
            ISSSTRefModel refModel = null;
            
            switch (model)
            {
                case MaleFemale.Male:
                    refModel = modelKit.Model;
                    break;
                case MaleFemale.Female:
                    refModel = modelKit.Model;
                    break;
            }
            return refModel;
        }
        /// <summary>
        /// Coax kits keep separate male and female reference models: Male returns MaleModel and
        /// Female returns FemaleModel, so the same connector and standard can carry different S1P
        /// settings per gender. Any other value returns null.
        /// </summary>
        ISSSTRefModel GetSSSTCoaxRefModel(ISSSTCoaxRefModelKit modelKit, MaleFemale model)
        {
            ISSSTRefModel refModel = null;
            
            switch (model)
            {
                case MaleFemale.Male:
                    refModel = modelKit.MaleModel;
                    break;
                case MaleFemale.Female:
                    refModel = modelKit.FemaleModel;
                    break;
            }
            return refModel;
        }
        /// <summary>
        /// SSLT coax version of the gender choice: MaleModel or FemaleModel from the kit, and null
        /// for any other value.
        /// </summary>
        ISSLTRefModel GetSSLTCoaxRefModel(ISSLTCoaxRefModelKit modelKit, MaleFemale model)
        {
            ISSLTRefModel refModel = null;

            switch (model)
            {
                case MaleFemale.Male:
                    refModel = modelKit.MaleModel;
                    break;
                case MaleFemale.Female:
                    refModel = modelKit.FemaleModel;
                    break;
            }
            return refModel;
        }


        /// <summary>
        /// SSLT microstrip kits, like the other microstrip kits, have one Model returned for both
        /// genders. Any other value returns null.
        /// </summary>
        ISSLTRefModel GetSSLTMicrostripRefModel(ISSLTMicrostripRefModelKit modelKit, MaleFemale model)
        {
            ISSLTRefModel refModel = null;

            switch (model)
            {
                case MaleFemale.Male:
                    refModel = modelKit.Model;
                    break;
                case MaleFemale.Female:
                    refModel = modelKit.Model;
                    break;
            }
            return refModel;
        }
        /// <summary>
        /// SOLX coax version of the gender choice, used by both SOLT entry points: MaleModel or
        /// FemaleModel, and null for any other value.
        /// </summary>
        ISOLXRefModel GetSOLXCoaxRefModel(ISOLXCoaxRefModelKit modelKit, MaleFemale model)
        {
            ISOLXRefModel refModel = null;

            switch (model)
            {
                case MaleFemale.Male:
                    refModel = modelKit.MaleModel;
                    break;
                case MaleFemale.Female:
                    refModel = modelKit.FemaleModel;
                    break;
            }
            return refModel;
        }
        /// <summary>
        /// SOLX microstrip kits return their single Model for both Male and Female. Any other value
        /// returns null.
        /// </summary>
        ISOLXRefModel GetSOLXMicrostripRefModel(ISOLXMicrostripRefModelKit modelKit, MaleFemale model)
        {
            ISOLXRefModel refModel = null;

            switch (model)
            {
                case MaleFemale.Male:
                    refModel = modelKit.Model;
                    break;
                case MaleFemale.Female:
                    refModel = modelKit.Model;
                    break;
            }
            return refModel;
        }

        #endregion

        #region Get Cal Standard CalModels

        /// <summary>
        /// Picks one short standard from an SSST reference model by position: Short1, Short2 and
        /// Short3 read ShortsModel[0], [1] and [2]. For example, Short2 returns ShortsModel[1]. Any
        /// other value returns null. The indexing assumes ShortsModel holds at least three entries.
        /// </summary>
        ICalModel GetSSSTModel(ISSSTRefModel ssstRefModel, CalStandardSSST calStandardSSST)
        {
            ICalModel calModel = null;

            switch (calStandardSSST)
            {
                case CalStandardSSST.Short1:
                    calModel = ssstRefModel.ShortsModel[0];
                    break;

                case CalStandardSSST.Short2:
                    calModel = ssstRefModel.ShortsModel[1];
                    break;

                case CalStandardSSST.Short3:
                    calModel = ssstRefModel.ShortsModel[2];
                    break;
            }
            return calModel;
        }
        /// <summary>
        /// SSLT reference models mix named and indexed standards. Load1 and Load2 come from the
        /// LoadModel1 and LoadModel2 properties, while Short1 and Short2 come from ShortsModel[0]
        /// and [1]. Any other value returns null.
        /// </summary>
        ICalModel GetSSLTModel(ISSLTRefModel ssltRefModel, CalStandardSSLT calStandardSSLT)
        {
            ICalModel calModel = null;

            switch (calStandardSSLT)
            {
                case CalStandardSSLT.Load1:
                    calModel = ssltRefModel.LoadModel1;
                    break;

                case CalStandardSSLT.Load2:
                    calModel = ssltRefModel.LoadModel2;
                    break;

                case CalStandardSSLT.Short1:
                    calModel = ssltRefModel.ShortsModel[0];
                    break;

                case CalStandardSSLT.Short2:
                    calModel = ssltRefModel.ShortsModel[1];
                    break;
            }
            return calModel;
        }
        /// <summary>
        /// SOLX reference models expose each standard as its own property, so the two loads, the
        /// short and the open map directly with no indexing. The standard is given as a
        /// CalStandardSOLT value, and any other value returns null.
        /// </summary>
        ICalModel GetSOLXModel(ISOLXRefModel solxRefModel, CalStandardSOLT calStandardSOLT)
        {
            ICalModel calModel = null;

            switch (calStandardSOLT)
            {
                case CalStandardSOLT.Load1:
                    calModel = solxRefModel.LoadModel1;
                    break;

                case CalStandardSOLT.Load2:
                    calModel = solxRefModel.LoadModel2;
                    break;

                case CalStandardSOLT.Short:
                    calModel = solxRefModel.ShortModel;
                    break;

                case CalStandardSOLT.Open:
                    calModel = solxRefModel.OpenModel;
                    break;
            }
            return calModel;
        }
        #endregion

        #region Query S1P Configuration

        /// <summary>
        /// Casts the short arguments to the bridge enums and resolves them to the kit's connector
        /// key, then the male or female reference model in the session's CalKitAccess, then one
        /// ICalModel. For example, connector UserDefined3, model Female and standard Short2 end at
        /// SSSTCoaxKits[UserDefined3].FemaleModel.ShortsModel[1].
        /// </summary>
        void QueryCoaxSSSTS1PConfiguration(                
                ISessionObj sessionObject,
                short connectorId,
                short model,
                short calstandard,
                ref bool useS1P,
                ref string strFileName)
        {
            CalKitConst.SSSTCoaxialConnectorId coaxConnectorId = GetSSSTCoaxialConnectorId((S1PConnectorId)connectorId);
            ISSSTRefModel refModel = GetSSSTCoaxRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSSTCoaxKits[coaxConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSSTModel(refModel, (CalStandardSSST)calstandard);

            // The ref arguments are written only here, after every lookup has finished. If an
            // earlier step throws, they still hold the caller's values.
            useS1P = calModel.UseS1PData;
            strFileName = calModel.S1PFileName;
        }
        /// <summary>
        /// Same chain as the coax SSST query, but the kit comes from SSSTMicrostripKits and the
        /// single microstrip model is used for either gender. The standard is still chosen among
        /// the three shorts.
        /// </summary>
        void QueryMicrostripSSSTS1PConfiguration(                
                ISessionObj sessionObject,
                short connectorId,
                short model,
                short calstandard,
                ref bool useS1P,
                ref string strFileName)
        {
            CalKitConst.SSSTMicrostripConnectorId mscConnectorId = GetSSSTMicrostripConnectorId((S1PConnectorId)connectorId);
            ISSSTRefModel refModel = GetSSSTMicrostripRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSSTMicrostripKits[mscConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSSTModel(refModel, (CalStandardSSST)calstandard);

            useS1P = calModel.UseS1PData;
            strFileName = calModel.S1PFileName;
        }
        /// <summary>
        /// SSLT coax read. The connector selects an SSLTCoaxKits entry, the gender picks its male
        /// or female model, and the standard picks a load or a short from it before the flag and
        /// file name are copied out.
        /// </summary>
        void QueryCoaxSSLTS1PConfiguration(                
                ISessionObj sessionObject,
                short connectorId,
                short model,
                short calstandard,
                ref bool useS1P,
                ref string strFileName)
        {
            CalKitConst.SSLTCoaxialConnectorId coaxConnectorId = GetSSLTCoaxialConnectorId((S1PConnectorId)connectorId);
            ISSLTRefModel refModel = GetSSLTCoaxRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSLTCoaxKits[coaxConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSLTModel(refModel, (CalStandardSSLT)calstandard);

            useS1P = calModel.UseS1PData;
            strFileName = calModel.S1PFileName;
        }
        /// <summary>
        /// SSLT microstrip read. It uses the same chain as the SSLT coax query, but on
        /// SSLTMicrostripKits with the kit's single model.
        /// </summary>
        void QueryMicrostripSSLTS1PConfiguration(                
                ISessionObj sessionObject,
                short connectorId,
                short model,
                short calstandard,
                ref bool useS1P,
                ref string strFileName)
        {
            CalKitConst.SSLTMicrostripConnectorId mscConnectorId = GetSSLTMicrostripConnectorId((S1PConnectorId)connectorId);
            ISSLTRefModel refModel = GetSSLTMicrostripRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSLTMicrostripKits[mscConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSLTModel(refModel, (CalStandardSSLT)calstandard);

            useS1P = calModel.UseS1PData;
            strFileName = calModel.S1PFileName;
        }
        /// <summary>
        /// Write counterpart of the microstrip SSST query. It walks the same connector, reference
        /// model and standard chain, then assigns the flag and file name on the resolved ICalModel.
        /// It returns nothing, so the public setter reports its own status code.
        /// </summary>
        void HandleMicrostripSSSTS1PConfiguration(                
                ISessionObj sessionObject,            
                short connectorId,
                short model,
                short calstandard,
                bool useS1P,
                string strFileName)
        {
            CalKitConst.SSSTMicrostripConnectorId mscConnectorId = GetSSSTMicrostripConnectorId((S1PConnectorId)connectorId);
            ISSSTRefModel refModel = GetSSSTMicrostripRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSSTMicrostripKits[mscConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSSTModel(refModel, (CalStandardSSST)calstandard);

            // No check ties the two values together: each is written exactly as given, whatever
            // the other holds.
            calModel.UseS1PData = useS1P;
            calModel.S1PFileName = strFileName;
        }
        /// <summary>
        /// Writes to the coax SSST kit. Male and Female reach different reference models, so a
        /// write for one gender leaves the other gender's standard unchanged.
        /// </summary>
        void HandleCoaxSSSTS1PConfiguration(                
                ISessionObj sessionObject,            
                short connectorId,
                short model,
                short calstandard,
                bool useS1P,
                string strFileName)
        {
            CalKitConst.SSSTCoaxialConnectorId coaxConnectorId = GetSSSTCoaxialConnectorId((S1PConnectorId)connectorId);
            ISSSTRefModel refModel = GetSSSTCoaxRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSSTCoaxKits[coaxConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSSTModel(refModel, (CalStandardSSST)calstandard);

            calModel.UseS1PData = useS1P;
            calModel.S1PFileName = strFileName;
        }
        /// <summary>
        /// Writes to the SSLT microstrip kit's single model; either gender value reaches the same
        /// load or short.
        /// </summary>
        void HandleMicrostripSSLTS1PConfiguration(                
                ISessionObj sessionObject,            
                short connectorId,
                short model,
                short calstandard,
                bool useS1P,
                string strFileName)
        {
            CalKitConst.SSLTMicrostripConnectorId mscConnectorId = GetSSLTMicrostripConnectorId((S1PConnectorId)connectorId);
            ISSLTRefModel refModel = GetSSLTMicrostripRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSLTMicrostripKits[mscConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSLTModel(refModel, (CalStandardSSLT)calstandard);

            calModel.UseS1PData = useS1P;
            calModel.S1PFileName = strFileName;
        }
        /// <summary>
        /// Writes to the SSLT coax kit's male or female model, choosing a load or a short by the
        /// standard argument.
        /// </summary>
        void HandleCoaxSSLTS1PConfiguration(                
                ISessionObj sessionObject,            
                short connectorId,
                short model,
                short calstandard,
                bool useS1P,
                string strFileName)
        {
            CalKitConst.SSLTCoaxialConnectorId coaxConnectorId = GetSSLTCoaxialConnectorId((S1PConnectorId)connectorId);
            ISSLTRefModel refModel = GetSSLTCoaxRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SSLTCoaxKits[coaxConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSSLTModel(refModel, (CalStandardSSLT)calstandard);

            calModel.UseS1PData = useS1P;
            calModel.S1PFileName = strFileName;
        }
        /// <summary>
        /// Writes to the SOLX coax kit. The standard selects the load, short or open model on the
        /// gender's reference model.
        /// </summary>
        void HandleCoaxSOLTS1PConfiguration(                
                ISessionObj sessionObject,            
                short connectorId,
                short model,
                short calstandard,
                bool useS1P,
                string strFileName)
        {
            CalKitConst.SOLXCoaxialConnectorId coaxConnectorId = GetSOLXCoaxialConnectorId((S1PConnectorId)connectorId);
            ISOLXRefModel refModel = GetSOLXCoaxRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[coaxConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSOLXModel(refModel, (CalStandardSOLT)calstandard);

            calModel.UseS1PData = useS1P;
            calModel.S1PFileName = strFileName;
        }
        /// <summary>
        /// Writes to the SOLX microstrip kit's single model, selecting the load, short or open
        /// standard.
        /// </summary>
        void HandleMicrostripSOLTS1PConfiguration(                
                ISessionObj sessionObject,            
                short connectorId,
                short model,
                short calstandard,
                bool useS1P,
                string strFileName)
        {
            CalKitConst.SOLXMicrostripConnectorId mscConnectorId = GetSOLXMicrostripConnectorId((S1PConnectorId)connectorId);
            ISOLXRefModel refModel = GetSOLXMicrostripRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SOLXMicrostripKits[mscConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSOLXModel(refModel, (CalStandardSOLT)calstandard);

            calModel.UseS1PData = useS1P;
            calModel.S1PFileName = strFileName;
        }

        /// <summary>
        /// Read counterpart of HandleCoaxSOLTS1PConfiguration. It resolves the same SOLX coax
        /// standard and copies its flag and file name into the ref arguments.
        /// </summary>
        void QueryCoaxSOLTS1PConfiguration(                
                ISessionObj sessionObject,
                short connectorId,
                short model,
                short calstandard,
                ref bool useS1P,
                ref string strFileName)
        {
            CalKitConst.SOLXCoaxialConnectorId coaxConnectorId = GetSOLXCoaxialConnectorId((S1PConnectorId)connectorId);
            ISOLXRefModel refModel = GetSOLXCoaxRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SOLXCoaxKits[coaxConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSOLXModel(refModel, (CalStandardSOLT)calstandard);

            useS1P = calModel.UseS1PData;
            strFileName = calModel.S1PFileName;
        }
        /// <summary>
        /// Read counterpart of HandleMicrostripSOLTS1PConfiguration, working on the single
        /// microstrip model of the SOLX microstrip kit.
        /// </summary>
        void QueryMicrostripSOLTS1PConfiguration(                
                ISessionObj sessionObject,
                short connectorId,
                short model,
                short calstandard,
                ref bool useS1P,
                ref string strFileName)
        {
            CalKitConst.SOLXMicrostripConnectorId mscConnectorId = GetSOLXMicrostripConnectorId((S1PConnectorId)connectorId);
            ISOLXRefModel refModel = GetSOLXMicrostripRefModel(sessionObject.TRApp.RFCalibrator.CalKitAccess.SOLXMicrostripKits[mscConnectorId], (MaleFemale)model);
            ICalModel calModel = GetSOLXModel(refModel, (CalStandardSOLT)calstandard);

            useS1P = calModel.UseS1PData;
            strFileName = calModel.S1PFileName;
        }
        #endregion

        #endregion

        #region S1P Configuration Set Get Functions

        //This method sets the calkit UseS1P flag and S1PFileName in the CalModel portion of the Calibration.CalKit class.
        public uint SetUseS1PSOLTCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, bool useS1P, string strFileName)        
        {
            // Replaced by the ValidateSession result. When validation reports an error, the method
            // skips the kit and returns that code unchanged, so the caller sees the bridge's own
            // error.
            uint errorCode = (uint)ERROR.NOERROR;;
            NIVNAProduct vnaProduct = NIVNAProduct.Unassigned;
                     
            try
            {          
                //validate the session
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                // The product check runs before the error check. A zero product value therefore
                // returns 1022 even when ValidateSession also reported an error, and no kit is
                // touched.
                if (vnaProduct == 0){return 1022u;}
                // Only a session that validated without error reaches a kit. Otherwise control
                // falls through to the final return with the validation code.
                if (errorCode == (uint)ERROR.NOERROR)
                {
                    //Possible LinetypeCalMethod constants
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_REFLECT  ='1'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_LINETHRU ='2'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_MSTRIP_T_REFLECT='3'

                    if (linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_Reflect ||  
                        linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_LineThru)
                    {
                        // Both coax cal methods share the coax kit collection, so T-Reflect and
                        // T-LineThru write the same SOLX coax standard.
                        HandleCoaxSOLTS1PConfiguration(sessionObject, connectorId, model, calstandard, useS1P, strFileName);
                    }
                    else if (linetypeCalMethod == (short)LineDeviceCalMethod.Microstrip_T_Reflect)
                    {
                        // Microstrip T-Reflect is the only method code routed to the microstrip
                        // kits.
                        HandleMicrostripSOLTS1PConfiguration(sessionObject, connectorId, model, calstandard, useS1P, strFileName);
                    }
                    else
                    {
                        // Any other method code returns 1022 without writing anything, the same
                        // code used for a zero product value.
                        return 1022u;
                    }
                }
            }
            catch(Exception)
            {
                // Rethrows with the original stack. Exceptions from ValidateSession or any kit
                // lookup reach the caller as they are, with no error code produced for them.
                throw;
            }
            // Reached with NOERROR after a successful write, or with the validation error when
            // validation failed.
            return errorCode;
        }

        /// <summary>
        /// Read counterpart of SetUseS1PSOLTCalibration with the same validation and method
        /// dispatch. Results come back only through useS1P and strFileName. Whenever a code other
        /// than NOERROR is returned no Query helper runs, so both ref arguments keep the values the
        /// caller passed in.
        /// </summary>
        public uint GetUseS1PSOLTCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, ref bool useS1P, ref string strFileName)         
        {
            uint errorCode = (uint)ERROR.NOERROR; ;
            NIVNAProduct vnaProduct = NIVNAProduct.Unassigned;
                       
            try
            {
                //Query the useS1P flag from the Vesuvius CalKit for the matching
                //connector, model and calstandard

                //Validate session
                errorCode= bridge.ValidateSession(sessionId, out vnaProduct);
                // As in the setter, a zero product value returns 1022 before the validation code
                // is looked at.
                if (vnaProduct == 0){return 1022u;}
                if (errorCode == (uint)ERROR.NOERROR)
                {
                    //Possible LinetypeCalMethod constants
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_REFLECT  ='1'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_LINETHRU ='2'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_MSTRIP_T_REFLECT='3'

                    if (linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_Reflect ||  
                        linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_LineThru)
                    {
                        // Coax T-Reflect and T-LineThru both read from the SOLX coax kits.
                        QueryCoaxSOLTS1PConfiguration(sessionObject, connectorId, model, calstandard, ref useS1P, ref strFileName);
                    }
                    else if (linetypeCalMethod == (short)LineDeviceCalMethod.Microstrip_T_Reflect)
                    {
                        QueryMicrostripSOLTS1PConfiguration(sessionObject, connectorId, model, calstandard, ref useS1P, ref strFileName);
                    }
                    else
                    {
                        // An unrecognised method code returns 1022, leaving the ref arguments
                        // untouched.
                        return 1022u;
                    }
                }
            }
            catch(Exception)
            {
                // Rethrown unchanged; the ref arguments keep their earlier values if a lookup
                // threw before the final assignments in the Query helper.
                throw;
            }
            return errorCode;
        }

        /// <summary>
        /// Same validation and coax/microstrip dispatch as the SOLT setter, but it writes into the
        /// SSLT kits. Here the normal return sits inside the try, which gives the same results as
        /// returning after it.
        /// </summary>
        public uint SetUseS1PSSLTCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, bool useS1P, string strFileName)        
        {
            uint errorCode = (uint)ERROR.NOERROR;;
            NIVNAProduct vnaProduct = NIVNAProduct.Unassigned;
                       
            try
            {
                //validate the session
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                // A zero product value returns 1022 before the validation result is checked.
                if (vnaProduct == 0){return 1022u;}
                if (errorCode == (uint)ERROR.NOERROR)
                {
                    //Possible LinetypeCalMethod constants
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_REFLECT  ='1'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_LINETHRU ='2'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_MSTRIP_T_REFLECT='3'

                    if (linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_Reflect ||  
                        linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_LineThru)
                    {
                        // Both coax methods write the SSLT coax kit's load or short standard.
                        HandleCoaxSSLTS1PConfiguration(sessionObject, connectorId, model, calstandard, useS1P, strFileName);
                    }
                    else if (linetypeCalMethod == (short)LineDeviceCalMethod.Microstrip_T_Reflect)
                    {
                        HandleMicrostripSSLTS1PConfiguration(sessionObject, connectorId, model, calstandard, useS1P, strFileName);
                    }
                    else
                    {
                        // Unrecognised method codes return 1022 and nothing is written.
                        return 1022u;
                    }
                }
                // Returns NOERROR after a write, or the validation error when the session failed
                // validation.
                return errorCode;
            }
            catch(Exception)
            {
                // Exceptions from validation or kit lookups propagate to the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Reads the SSLT settings with the same validation and dispatch as the SSLT setter. The
        /// ref arguments are filled only on the NOERROR path.
        /// </summary>
        public uint GetUseS1PSSLTCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, ref bool useS1P, ref string strFileName)         
        {
            uint errorCode = (uint)ERROR.NOERROR;;
            NIVNAProduct vnaProduct = NIVNAProduct.Unassigned;
                       
            try
            {
                //Query the useS1P flag from the Vesuvius CalKit for the matching
                //connector, model and calstandard

                //Validate session
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                // A zero product value returns 1022 before the validation code is examined, and
                // the ref arguments stay as passed.
                if (vnaProduct == 0){return 1022u;}
                if (errorCode == (uint)ERROR.NOERROR) 
                {
                    //Possible LinetypeCalMethod constants
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_REFLECT  ='1'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_LINETHRU ='2'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_MSTRIP_T_REFLECT='3'

                    if (linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_Reflect ||  
                        linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_LineThru)
                    {
                        // Both coax methods read from the SSLT coax kits.
                        QueryCoaxSSLTS1PConfiguration(sessionObject, connectorId, model, calstandard, ref useS1P, ref strFileName);
                    }
                    else if (linetypeCalMethod == (short)LineDeviceCalMethod.Microstrip_T_Reflect)
                    {
                        QueryMicrostripSSLTS1PConfiguration(sessionObject, connectorId, model, calstandard, ref useS1P, ref strFileName);
                    }
                    else
                    {
                        // This branch assigns 1022 and leaves through the shared return below,
                        // rather than returning at once as the sibling methods do. The caller
                        // still sees 1022 and unchanged ref arguments.
                        errorCode = 1022u;
                    }
                }
                // Returns NOERROR after a read, the validation error, or 1022 from the branch
                // above.
                return errorCode;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes SSST settings using the same validation order and dispatch as the other setters.
        /// SSST standards are only the three shorts, so calstandard selects among ShortsModel[0] to
        /// [2].
        /// </summary>
        public uint SetUseS1PSSSTCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, bool useS1P, string strFileName)        
        {
            uint errorCode = (uint)ERROR.NOERROR;;
            NIVNAProduct vnaProduct = NIVNAProduct.Unassigned;
                       
            try
            {
                //validate the session
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                // A zero product value returns 1022 before the validation result is checked.
                if (vnaProduct == 0){return 1022u;}
                if (errorCode == (uint)ERROR.NOERROR)
                {
                    //Possible LinetypeCalMethod constants
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_REFLECT  ='1'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_LINETHRU ='2'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_MSTRIP_T_REFLECT='3'

                    if (linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_Reflect ||
                        linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_LineThru)
                    {
                        // Both coax methods write the SSST coax kit, whose male and female models
                        // are separate.
                        HandleCoaxSSSTS1PConfiguration(sessionObject, connectorId, model, calstandard, useS1P, strFileName);
                    }
                    else if (linetypeCalMethod == (short)LineDeviceCalMethod.Microstrip_T_Reflect)
                    {
                        HandleMicrostripSSSTS1PConfiguration(sessionObject, connectorId, model, calstandard, useS1P, strFileName);
                    }
                    else
                    {
                        // Unrecognised method codes return 1022 without writing anything.
                        return 1022u;
                    }
                }
                // Returns NOERROR after a write, or the validation error when validation failed.
                return errorCode;
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads SSST settings. The ref arguments are filled only when validation succeeds and the
        /// method code names a coax or microstrip method.
        /// </summary>
        public uint GetUseS1PSSSTCalibration(IBridgeClass bridge, ISessionObj sessionObject, uint sessionId, short linetypeCalMethod, short connectorId, short model, short calstandard, ref bool useS1P, ref string strFileName)         
        {
            uint errorCode = (uint)ERROR.NOERROR;;
            NIVNAProduct vnaProduct = NIVNAProduct.Unassigned;;
                       
            try
            {
                //Query the useS1P flag from the Vesuvius CalKit for the matching
                //connector, model and calstandard

                //Validate session
                errorCode = bridge.ValidateSession(sessionId, out vnaProduct);
                // A zero product value returns 1022 ahead of the validation code.
                if (vnaProduct == 0){return 1022u;}
                if (errorCode == (uint)ERROR.NOERROR)
                {
                    //Possible LinetypeCalMethod constants
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_REFLECT  ='1'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_COAX_T_LINETHRU ='2'
                    //VESUVIUS_LINE_TYPE_CAL_METHOD_MSTRIP_T_REFLECT='3'

                    if (linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_Reflect ||
                        linetypeCalMethod == (short)LineDeviceCalMethod.Coax_T_LineThru)
                    {
                        // Both coax methods read from the SSST coax kits.
                        QueryCoaxSSSTS1PConfiguration(sessionObject, connectorId, model, calstandard, ref useS1P, ref strFileName);
                    }
                    else if (linetypeCalMethod == (short)LineDeviceCalMethod.Microstrip_T_Reflect)
                    {
                        QueryMicrostripSSSTS1PConfiguration(sessionObject, connectorId, model, calstandard, ref useS1P, ref strFileName);
                    }
                    else
                    {
                        // Unrecognised method codes return 1022 and leave the ref arguments as
                        // passed.
                        return 1022u;
                    }
                }
                return errorCode;
            }
            catch(Exception)
            {
                // Exceptions from validation or kit lookups propagate unchanged; no error code is
                // returned for them.
                throw;
            }
        }
        #endregion
    }
}
