namespace AC_MiddleTierPublic
{
    /// <summary>
    /// Names of the deembed and embed network files, each with a flag for whether a usable name is
    /// set.
    /// </summary>
    public interface IAbstractNoiseFigureNetworkPath
    {
        string NetworkPathName { get; set; }

        /// <summary>
        /// If false, this means that the NetworkPathName
        /// is "set" to "No network extraction" or we just
        /// don't have a valid filename at this point.
        /// </summary>
        bool IsNetworkPathName { get; set; }

        /// <summary>
        /// The file type is read-only here and is derived from the deembed file.
        /// </summary>
        MTEnum.SnPType DeembedsNpFileType { get; }

        string NetworkEmbedPathName { get; set; }

        /// <summary>
        /// If false, this means that the NetworkEmbedPathName
        /// is "set" to "No network extraction" or we just
        /// don't have a valid filename at this point.
        /// </summary>
        bool IsNetworkEmbedPathName { get; set; }

        /// <summary>
        /// The file type is read-only here and is derived from the embed file.
        /// </summary>
        MTEnum.SnPType EmbedsNpFileType { get; }

    }
}
