/*
 * Enumerates family variants LITE and REGULAR, plus an UnAssigned value.
 */
namespace SolriFen.Options_Framework
{
    public enum VectorStarFamily
    {
        LITE = 0,
        REGULAR,
        UnAssigned
    }
}
