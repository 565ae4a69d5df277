using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;
using static AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
    /// <summary>
    /// Serializable SSST kit.
    /// </summary>
    [Serializable]
    class SSSTCoaxRefModelKit : CalKit, ISSSTCoaxRefModelKit
    {
        /// <summary>
        /// The female and male models are kept apart, one per connector sex.
        /// </summary>
        private ISSSTRefModel femaleModel;
        private ISSSTRefModel maleModel;
        private CalKitConst.SSSTConnectorId kitId;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SSSTCoaxRefModelKit"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="kitAccess">The kit access point.</param>
        public SSSTCoaxRefModelKit(CalKitConst.SSSTConnectorId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            // Takes the label from SSSLTKitName by the numeric id, so the id must lie inside that
            // array's range.
            this.Label = CalKitConst.SSSLTKitName[(int)id];
            this.KitId = id;
            this.FemaleModel = new SSSTRefModel(id, ConnectorSex.Female, kitAccess);
            this.MaleModel = new SSSTRefModel(id, ConnectorSex.Male, kitAccess);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="SSSTCoaxRefModelKit"/> class.
        /// Serialization constructor.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        private SSSTCoaxRefModelKit(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

            try
            {
                // These keys must match the names written in GetObjectData.
                femaleModel = (ISSSTRefModel)
                    info.GetValue("FemaleModel", typeof(ISSSTRefModel));
                maleModel = (ISSSTRefModel)
                    info.GetValue("MaleModel", typeof(ISSSTRefModel));
                kitId = (CalKitConst.SSSTConnectorId)
                    info.GetValue("KitId", typeof(CalKitConst.SSSTConnectorId));
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSSTCoaxRefModelKit.", e);
                throw e;
            }
        }

        #endregion

        #region ISerializable Implementation
        /// <summary>
        /// Sets the ISerializable data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {

            try
            {
                // get base class data
                base.GetObjectData(info, context);
                // Add the rest of our specific data.
                info.AddValue("FemaleModel", this.femaleModel);
                info.AddValue("MaleModel", this.maleModel);
                info.AddValue("KitId", this.kitId);
            }
            catch (Exception e)
            {
                MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSSTCoaxRefModelKit.", e);
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// Initializes from clone.
        /// </summary>
        /// <param name="clone">The clone.</param>
        internal void InitializeFromClone(ISSSTCoaxRefModelKit clone)
        {
            try
            {
                base.InitializeFromClone((CalKit)clone);
                // The source's KitId replaces this kit's own id along with the copied settings.
                this.kitId = clone.KitId; 
                ((SSSTRefModel)this.FemaleModel).InitializeFromClone(clone.FemaleModel);
                ((SSSTRefModel)this.MaleModel).InitializeFromClone(clone.MaleModel);
            }
            catch (Exception e)
            {
                // Swallowed after logging, so if one model fails the other may be left uncopied.
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSSTCoaxRefModelKit.", e);
                // swallow because no one can do anything about errors in this routine
            }
        }

        #region Properities

        /// <summary>
        /// The female ref model.
        /// </summary>
        public ISSSTRefModel FemaleModel
        {
            get { return femaleModel; }
            set { femaleModel = value; }
        }
        /// <summary>
        /// The kit id.
        /// </summary>
        public CalKitConst.SSSTConnectorId KitId
        {
            get { return kitId; }
            set { kitId = value; }
        }
        /// <summary>
        /// The male ref model.
        /// </summary>
        public ISSSTRefModel MaleModel
        {
            get { return maleModel; }
            set { maleModel = value; }
        }
        #endregion
        /// <summary>
        /// Restores the factory coef.
        /// </summary>
        public void RestoreFactoryCoef()
        {
            this.SerialNumber = "XXXXXX";
            // The 2.4mm kit shares its W1 model with other kits, so the shared W1 is restored once
            // here and the linked kits are restored without it, rather than each restoring W1
            // itself.
            if (this.kitId == CalKitConst.SSSTConnectorId.SSST_Coaxial_2_4mm)
            {
                // w1-2.4mm model is the same for the SSLT-2.4mm and SSST-2.4mm
                // call w1 kit restore factory directly
                ((W1RefModelKit)this.KitAccessPoint.W1Kit).RestoreFactoryCoef();
                // and call the SSLT-2.4mm kit restore factory coef without w1
                ((SSLTCoaxRefModelKit)KitAccessPoint.SSLTCoaxKits[CalKitConst.SSLTCoaxialConnectorId.SSLT_Coaxial_2_4mm]).RestoreFactoryCoefExclW1();
                // and call the SOLX kit restore factory coef without w1
                ((SOLXCoaxRefModelKit)KitAccessPoint.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.SOLX_Coaxial_Type_N_Female]).RestoreFactoryCoefExclW1();
            }
            // Runs for every kit id, including the 2.4mm case after the shared resets above.
            this.RestoreFactoryCoefExclW1();
        }
        /// <summary>
        /// Resets only this kit's own male and female models, leaving the shared W1 kit untouched.
        /// </summary>
        internal void RestoreFactoryCoefExclW1()
        {
            ((SSSTRefModel)this.MaleModel).RestoreFactoryCoef(this.kitId, ConnectorSex.Male);
            ((SSSTRefModel)this.FemaleModel).RestoreFactoryCoef(this.kitId, ConnectorSex.Female);
        }

        private bool isLstCalKit;
        /// <summary>True when the kit is an LST cal kit, as for the broadband kits.</summary>
        public bool IsLstCalKit
        {
            get { return isLstCalKit; }
            set { isLstCalKit = value; }
        }
    }
}
