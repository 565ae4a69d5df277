namespace AC_MiddleTierPublic.PostProcessing
{
    /// <summary>
    /// Collection of PostProcessing objects indexed by their Key field
    /// </summary>
    public interface IPostProcessingCollection
    {
        /// <summary>
        /// The key is typed object, so lookups depend on the implementation's key equality. A
        /// mismatched key type is not caught at compile time.
        /// </summary>
        IPostProcessing this[object key] { get; set; }
    }
}
