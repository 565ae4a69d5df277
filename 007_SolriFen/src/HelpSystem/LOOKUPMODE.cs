/*
 * Ways help can be looked up, with NOTASSIGNED as the last value.
 */
namespace SolriFen.HelpSystem
{
    internal enum LOOKUPMODE
    {
        SEARCH,
        INDEX,
        CONTENTS,
        FAVORITES,
        CONTEXTSENSITIVE,
        BROWSE,
        NOTASSIGNED
    }
}
