/*
 * Holds one SSLT microstrip calibration kit as a single SSLTRefModel of sex None, built for a
 * given connector id. It persists through ISerializable: GetObjectData stores the kit id and the
 * model next to the base CalKit data, and the serialization constructor reads the same keys back.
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
    internal class SSLTMicrostripRefModelKit : CalKit, ISSLTMicrostripRefModelKit
    {
        #region Member Data
        private ISSLTRefModel model = null;
        private CalKitConst.SSLTConnectorId kitId;
        #endregion /////////////

        #region Constructor
        public SSLTMicrostripRefModelKit(CalKitConst.SSLTConnectorId id, ICalKitAccessPoint kitAccess)
            : base(kitAccess)
        {
            // The label is looked up by the numeric value of id; an id past the end of the name
            // table throws.
            this.Label = CalKitConst.SSSLTKitName[(int)id];
            this.KitId = id;
            this.Model = new SSLTRefModel(id, ConnectorSex.None, kitAccess);
        }

		protected SSLTMicrostripRefModelKit(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
			try
			{
				// These keys must match GetObjectData; a missing key throws, and the exception is
				// logged and rethrown.
				model = (ISSLTRefModel)info.GetValue("Model", typeof(ISSLTRefModel));
				kitId = (CalKitConst.SSLTConnectorId)info.GetValue(
					"KitId", typeof(CalKitConst.SSLTConnectorId));
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in Serialization of SSLTMicrostripRefModelKit.", ex);
				throw ex;
			}
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			try
			{
				// Base CalKit values go into the same SerializationInfo, where the base
				// serialization constructor reads them back.
				base.GetObjectData(info, context);
				info.AddValue("KitId", kitId, kitId.GetType());
				info.AddValue("Model", model);
			}
			catch (Exception ex)
			{
				MtELWrapper.WriteErrorToEventLog("Error in GetObjectData of SSLTMicrostripRefModelKit.", ex);
				throw ex;
			}
		}
		#endregion

		#region ISSLTMicrostripRefModelKit Members

		public ISSLTRefModel Model
        {
            get { return this.model; }
            set { this.model = value; }
        }

        public CalKitConst.SSLTConnectorId KitId
        {
            get { return this.kitId; }
            set { this.kitId = value; }
        }
        #endregion ////////////
    }
}
