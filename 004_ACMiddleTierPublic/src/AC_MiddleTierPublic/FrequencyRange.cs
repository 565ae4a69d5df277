namespace AC_MiddleTierPublic
{
    /*---------------------------------------------------------------------
     Structure Name      : FrequencyRange
     Description         : <summary>Holds the start and stop frequency of a range.</summary>
     -----------------------------------------------------------------------*/
    public struct FrequencyRange
    {
        public double StopFrequency;
        public double StartFrequency;
    }
}
