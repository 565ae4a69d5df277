namespace AC_MiddleTier.Impl.VectorStar
{
    using static AC_MiddleTierPublic.MTEnum;

    /// <summary>
    /// ALC state machine step together with the band and port it applies to.
    /// </summary>
    internal interface IAlcSequence
    {
        /// <summary>
        /// Attribute for alc state machine 
        /// </summary>
        ALCSequenceType Step { get; set; }

        /// <summary>
        /// for dynamic range boosting
        /// </summary>
        LowHighCalBand BandType { get; set; }

        PortNumberEnum PortUse { get; set; } //ALC members
    }
}
