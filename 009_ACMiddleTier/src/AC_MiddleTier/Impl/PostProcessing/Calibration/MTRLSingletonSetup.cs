/*
 * Stores the singleton LRX calibration setup and persists it by name through custom serialization.
 * The setup covers where the thru sits, which port is the singleton port, which reflect type is
 * used, and the open and short models. Both constructors guarantee non-null open and short models,
 * and SetToDefault resets every setting and both models in place.
 */
using System;
using System.Runtime.Serialization;
using static AC_MiddleTierPublic.MTEnum;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    [Serializable()]
    class MTRLSingletonSetup : IMTRLSingletonSetup, ISerializable
    {
        /// <summary>
        /// Not assigned by the public constructor, so it holds the enum's default value until it is
        /// set, deserialized or reset by SetToDefault.
        /// </summary>
        private LRXSingletonThruLocation thruLocation;
        private IShortModel shortModel;
        private IOpenModel openModel;
        private LRXSingletonReflectType reflectType = LRXSingletonReflectType.LRXSINGLETONREFLECTTYPE_SHORTONLY_FIXEDSHORTMODEL;
        /// <summary>
        /// Serialized under the key SingleEndedPort rather than under the property name.
        /// </summary>
        private PortNumberEnum singletonPort = PortNumberEnum.PORT_2;

        public MTRLSingletonSetup()
        {
            shortModel = new ShortModel();
            openModel = new OpenModel();
        }



        #region Serialization

        /// <summary>
        /// Any error is swallowed, so fields read before the failure stay set and the rest keep
        /// defaults; models that could not be read are replaced with new default models.
        /// </summary>
        protected MTRLSingletonSetup(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The models are read last, so any failure on an earlier key leaves both of them
                // null. The checks below then create fresh default models.
                thruLocation = (LRXSingletonThruLocation)info.GetValue("ThruLocation", typeof(LRXSingletonThruLocation));
                singletonPort = (PortNumberEnum)info.GetValue("SingleEndedPort", typeof(PortNumberEnum));
                reflectType = (LRXSingletonReflectType)info.GetValue("ReflectType", typeof(LRXSingletonReflectType));
                openModel = (IOpenModel)info.GetValue("OpenModel", typeof(IOpenModel));
                shortModel = (IShortModel)info.GetValue("ShortModel", typeof(IShortModel));
            }
            catch
            { }
            if (openModel == null) openModel = new OpenModel();
            if (shortModel == null) shortModel = new ShortModel();
        }

        /// <summary>
        /// Models are reset in place rather than replaced, so callers already holding them through
        /// ShortModel and OpenModel see the reset. The casts require the concrete ShortModel and
        /// OpenModel types.
        /// </summary>
        internal void SetToDefault()
        {
            thruLocation = LRXSingletonThruLocation.MTLRXSingletonThru_OnPort1orPort3;
            ((ShortModel)shortModel).SetToDefault();
            ((OpenModel)openModel).SetToDefault();
            reflectType = LRXSingletonReflectType.LRXSINGLETONREFLECTTYPE_SHORTONLY_FIXEDSHORTMODEL;
            singletonPort = PortNumberEnum.PORT_2;
        }

        /// <summary>
        /// Any exception is swallowed, so only the keys added before it are written. On load, the
        /// constructor above then keeps initial values for the rest.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                info.AddValue("ThruLocation", thruLocation);
                info.AddValue("SingleEndedPort", singletonPort);
                info.AddValue("ReflectType", reflectType);
                info.AddValue("OpenModel", openModel);
                info.AddValue("ShortModel", shortModel);
            }
            catch
            { }
        }
        #endregion

        #region Properties
        /// <summary>
        /// The setter accepts null; only the constructors replace a null model with a default one.
        /// </summary>
        public IShortModel ShortModel
        {
            get
            {
                return shortModel;
            }
            set
            {
                shortModel = value;
            }
        }
        public IOpenModel OpenModel
        {
            get
            {
                return openModel;
            }
            set
            {
                openModel = value;
            }
        }

        public LRXSingletonReflectType ReflectType
        {
            get { return reflectType; }
            set { reflectType = value; }
        }

        public LRXSingletonThruLocation ThruLocation
        {
            get { return thruLocation; }
            set { thruLocation = value; }
        }
        public PortNumberEnum SingletonPort
        {
            get { return singletonPort; }
            set { singletonPort = value; }
        }
        #endregion
    }
}
