namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// A channel as the channel collection drives it: the layout shows or hides it.
    /// </summary>
    internal interface IIChannel
    {
        bool IsDisplay { get; set; }
    }
}
