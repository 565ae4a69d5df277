namespace SolriFen
{
    /// <summary>
    /// Settings fixed for the Krakatoa models. The self test dialog reads
    /// RunSelfTestOneByOne to choose between testing the modules one by one and all at once.
    /// </summary>
    public static class KrakatoaConstants
    {
        public static bool RunSelfTestOneByOne = false;
    }
}
