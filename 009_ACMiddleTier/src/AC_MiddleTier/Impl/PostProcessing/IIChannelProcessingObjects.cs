namespace AC_MiddleTier.Impl.PostProcessing
{
    /// <summary>
    /// The post-processing blocks of one application of a channel, in processing order.
    /// ChannelProcessingObjects implements it.
    /// </summary>
    internal interface IIChannelProcessingObjects
    {
        IIPostProcessingControl FactoryRcvrCal { get; set; }
        IIPostProcessingControl SParameter { get; set; }
        IIPostProcessingControl Averaging { get; set; }
        IIPostProcessingControl UsrRcvrCal { get; set; }
        IIPostProcessingControl RFCal { get; set; }
        IIPostProcessingControl EmbeddingDeembedding { get; set; }
        IIPostProcessingControl ReferencePlane { get; set; }
        IIPostProcessingControl ImpedTransformation { get; set; }
        IIPostProcessingControl TraceProcessing { get; set; }
    }
}
