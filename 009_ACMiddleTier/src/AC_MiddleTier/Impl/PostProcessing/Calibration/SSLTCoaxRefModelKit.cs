/*
 * Holds one SSLT coaxial calibration kit as a female and a male SSLTRefModel, both created by the
 * public constructor for a given connector id. The kit persists through ISerializable:
 * GetObjectData writes the kit id and both models next to the base CalKit data, and the
 * serialization constructor reads the same keys back. InitializeFromClone copies into the existing
 * model objects rather than swapping them. RestoreFactoryCoef resets both models and, for one kit
 * id, also reaches related kits through KitAccessPoint.
 */
using System;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace AC_MiddleTier.Impl.PostProcessing.Calibration
{
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using AC_MiddleTierPublic.VNAException;
	using static AC_MiddleTierPublic.MTEnum;

	[Serializable]
    internal class SSLTCoaxRefModelKit : CalKit, ISSLTCoaxRefModelKit
    {
        #region Member Data
        /// <summary>
        /// Set by the public constructor, the property setter or deserialization.
        /// InitializeFromClone and RestoreFactoryCoefExclW1 cast it to SSLTRefModel, so any other
        /// ISSLTRefModel assigned through the setter makes those casts throw.
        /// </summary>
        private ISSLTRefModel femaleModel = null;
        private ISSLTRefModel maleModel = null;
        private CalKitConst.SSLTConnectorId kitId = CalKitConst.SSLTConnectorId.A10Mto2_4mmF_Coax;
        #endregion /////////////

        #region Constructor

        internal SSLTCoaxRefModelKit(CalKitConst.SSLTConnectorId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            KitAccessPoint = kitAccess;
            // The label is looked up by the numeric value of id, so the name table needs an entry
            // at that position or the lookup throws IndexOutOfRangeException.
            this.Label = CalKitConst.SSSLTKitName[(int)id];
            this.KitId = id;
            this.FemaleModel = new SSLTRefModel(id, ConnectorSex.Female, kitAccess);
            this.MaleModel = new SSLTRefModel(id, ConnectorSex.Male, kitAccess);
        }

		protected SSLTCoaxRefModelKit(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
			try
			{
				// These keys must match the ones GetObjectData writes; a missing key makes
				// GetValue throw, and the exception is logged and rethrown.
				femaleModel = (ISSLTRefModel)info.GetValue("FemaleModel", typeof(ISSLTRefModel));
				maleModel = (ISSLTRefModel)info.GetValue("MaleModel", typeof(ISSLTRefModel));
				kitId = (CalKitConst.SSLTConnectorId)info.GetValue("KitId", typeof(CalKitConst.SSLTConnectorId));
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSLTCoaxRefModelKit.", ex);
				throw ex;
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				base.GetObjectData(info, context);
				info.AddValue("KitId", kitId, kitId.GetType());
				info.AddValue("FemaleModel", femaleModel);
				info.AddValue("MaleModel", maleModel);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSLTCoaxRefModelKit.", ex);
				throw ex;
			}
		}
		internal void InitializeFromClone(ISSLTCoaxRefModelKit clone)
        {
            try
            {
                // Base fields are copied first, then the two models are updated in place, so
                // references held elsewhere to FemaleModel and MaleModel stay valid. Any
                // exception, including a failed cast, is logged and not rethrown, which can leave
                // the kit partly copied.
                base.InitializeFromClone((CalKit)clone);
                
                this.kitId = clone.KitId;
                ((SSLTRefModel)this.FemaleModel).InitializeFromClone(clone.FemaleModel);
                ((SSLTRefModel)this.MaleModel).InitializeFromClone(clone.MaleModel);
            }
            catch (Exception ex)
            {
                MtELWrapper.WriteErrorToEventLog("Exception caught in InitializeFromClone of SSLTCoaxRefModelKit.", ex);
            }
        }
        #endregion //////////


        #region ISSLTCoaxRefModelKit Members

        public ISSLTRefModel FemaleModel
        {
            get { return this.femaleModel; }
            set { this.femaleModel = value; }
        }

        public ISSLTRefModel MaleModel
        {
            get { return this.maleModel; }
            set { this.maleModel = value; }
        }

        public CalKitConst.SSLTConnectorId KitId
        {
            get { return this.kitId; }
            set { this.kitId = value; }
        }

        public void RestoreFactoryCoef()
        {
            // The serial number is set to a fixed text before any coefficients are restored.
            this.SerialNumber = "XXXXXX";

            // Only the A10Mto2_4mmF_Coax kit also restores the W1 kit, the W1shortened SSST coax
            // kit and the N_type SOLX coax kit. The last two use their ExclW1 methods; each cast
            // throws if the stored kit has another type.
            if (kitId == CalKitConst.SSLTConnectorId.A10Mto2_4mmF_Coax)
            {
                ((W1RefModelKit)this.KitAccessPoint.W1Kit).RestoreFactoryCoef();
                ((SSSTCoaxRefModelKit)this.KitAccessPoint.SSSTCoaxKits[CalKitConst.SSSTCoaxialConnectorId.W1shortened]).
                    RestoreFactoryCoefExclW1();
                ((SOLXCoaxRefModelKit)this.KitAccessPoint.SOLXCoaxKits[CalKitConst.SOLXCoaxialConnectorId.N_type]).
                    RestoreFactoryCoefExclW1();
            }

            // Every kit id ends here, restoring its own male model and then its female model.
            this.RestoreFactoryCoefExclW1();
        }

        /// <summary>
        /// Resets only this kit's two models, passing kitId and each model's sex, and touches no
        /// other kit reached through KitAccessPoint.
        /// </summary>
        internal void RestoreFactoryCoefExclW1()
        {
            ((SSLTRefModel)this.MaleModel).RestoreFactoryCoef(this.kitId, ConnectorSex.Male);
            ((SSLTRefModel)this.FemaleModel).RestoreFactoryCoef(this.kitId, ConnectorSex.Female);
        }

        #endregion ////////////
    }
}
