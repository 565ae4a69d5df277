using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.PostProcessing.Calibration;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The connector list of the save, install and restore cal kit dialogs: ConnectorList on the
    /// shared object factory, with the Vesuvius kit list (four factory kits, then eight
    /// user-defined kits, each as a male and a female entry).
    /// </summary>
    public class saveCalKitConnectorList : ConnectorList
    {
        /// <summary>
        /// Factory kits of the Vesuvius list, in their order.
        /// </summary>
        private static readonly CalKitConst.SOLXConnectorId[] vesuviusFactoryKits =
        {
            CalKitConst.SOLXConnectorId.CoaxFactoryPC292,
            CalKitConst.SOLXConnectorId.CoaxFactory2_4mm,
            CalKitConst.SOLXConnectorId.CoaxFactory1_85mm,
            CalKitConst.SOLXConnectorId.CoaxFactory7mm
        };

        public saveCalKitConnectorList()
            : base(RootFactory.Instance.GetFactory(""))
        {
        }

        /// <summary>
        /// Fills ConnectorType with the Vesuvius kit list.
        /// </summary>
        public void getCorrectConnectorTypeVesuvius()
        {
            getCorrectDetailConnectorTypeVesuvius();
        }

        /// <summary>
        /// Index of the first user-defined entry of the Vesuvius kit list.
        /// </summary>
        public int UserDefineStartIndexVesuvius()
        {
            return vesuviusFactoryKits.Length * 2;
        }

        /// <summary>
        /// The kit of an entry of the Vesuvius kit list; even entries are the male models, odd
        /// ones the female models (ConnectorSex is set to match).
        /// </summary>
        public CalKitConst.SOLXConnectorId DecodeCoaxSOLX_Vesuvius(int ConnectorIndex)
        {
            bool isMale = (ConnectorIndex % 2) == 0;
            int kit = ConnectorIndex / 2;
            if (kit >= vesuviusFactoryKits.Length)
                return DecodeCoaxSOLXForVesuvius(kit - vesuviusFactoryKits.Length, isMale);
            ConnectorSex = isMale ? MTEnum.ConnectorSex.Male : MTEnum.ConnectorSex.Female;
            return vesuviusFactoryKits[kit];
        }
    }
}
