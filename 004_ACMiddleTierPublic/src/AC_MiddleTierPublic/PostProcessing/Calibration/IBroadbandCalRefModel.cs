namespace AC_MiddleTierPublic.PostProcessing.Calibration
{
    /// <summary>
    /// The reference models (open, shorts, load) of one sex of a broadband calibration connector.
    /// </summary>
    public interface IBroadbandCalRefModel
    {
        string TestPortLabel { get; }
        string Label { get; }
        CalKitConst.BroadbandCalConnectorId Id { get; set; }
        MTEnum.ConnectorSex Sex { get; set; }
        IShortModelCollection ShortsModel { get; set; }
        IShortModel ShortModel { get; set; }
        IOpenModel OpenModel { get; set; }
        ILoadModel LoadModel { get; set; }
        void RestoreFactoryCoef(CalKitConst.BroadbandCalConnectorId id, MTEnum.ConnectorSex connectorSex);
    }
}
