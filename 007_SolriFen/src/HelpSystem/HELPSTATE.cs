namespace SolriFen.HelpSystem
{
    /// <summary>
    /// States of the help viewer; NOTASSIGNED marks a state that has not been set.
    /// </summary>
    public enum HELPSTATE
    {
        SHOW,
        HIDE,
        LOOKUP,
        HIDE_VESUVIUS,
        NOTASSIGNED,
        BROWSE          // help browsing on Vesuvius instruments
    }
}
