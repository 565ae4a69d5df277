namespace SolriFen
{
    /// <summary>
    /// Unit multipliers the gate impedance dialog scales its loss and distance values by.
    /// </summary>
    public static class AC_DataModelConstants
    {
        public const double Kilo = 1.0e3;
        public const double Mega = 1.0e6;
        public const double Giga = 1.0e9;
        public const double Tera = 1.0e12;
    }
}
