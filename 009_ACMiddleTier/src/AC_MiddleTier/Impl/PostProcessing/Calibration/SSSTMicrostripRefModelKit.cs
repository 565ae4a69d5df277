using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;


namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Serializable SSST Microstrip kit.
    /// </summary>
    [Serializable]
    class SSSTMicrostripRefModelKit : CalKit, ISSSTMicrostripRefModelKit
    {
        /// <summary>
        /// A microstrip kit has a single model, created with ConnectorSex.Unknown, not a male and
        /// female pair.
        /// </summary>
        private ISSSTRefModel model;
        private CalKitConst.SSSTConnectorId kitId;

        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SSSTMicrostripRefModelKit"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="kit">The kit access point.</param>
        public SSSTMicrostripRefModelKit(CalKitConst.SSSTConnectorId id, ICalKitAccessPoint kit)
            : base(kit)
        {
            // Uses the same name table as the coaxial kit, indexed by the numeric id.
            this.Label = CalKitConst.SSSLTKitName[(int)id];
            this.KitId = id;
            this.Model = new SSSTRefModel(id, ConnectorSex.Unknown, kit);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SSSTMicrostripRefModelKit"/> class.
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        private SSSTMicrostripRefModelKit(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

            try
            {
                // Reads back the "Model" and "KitId" entries under the names written in
                // GetObjectData.
                model = (ISSSTRefModel)
                     info.GetValue("Model", typeof(ISSSTRefModel));
                kitId = (CalKitConst.SSSTConnectorId)
                   info.GetValue("KitId", typeof(CalKitConst.SSSTConnectorId));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSSTMicrostripRefModelKit.", e);
                // Rethrown so a partly restored kit is never returned.
                throw e;
            }
        }

        #endregion
        #region ISerializable Implementation
        
        /// <summary>
        /// Gets the serializable data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {

            // The order of AddValue calls does not matter, since values are looked up by name when
            // read back.
            try
            {
                // get base class data
                base.GetObjectData(info, context);
                // Add the rest of our specific data.
                info.AddValue("KitId", this.kitId);
                info.AddValue("Model", this.model);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSSTMicrostripRefModelKit.", e);
                throw e;
            }
        }
        #endregion
        #region Properities
        public ISSSTRefModel Model
        {
            get { return model; }
            set { model = value; }
        }
        /// <summary>
        /// The kit id.
        /// </summary>
        public CalKitConst.SSSTConnectorId KitId
        {
            get { return kitId; }
            set { kitId = value; }
        }
        #endregion
    }

}
