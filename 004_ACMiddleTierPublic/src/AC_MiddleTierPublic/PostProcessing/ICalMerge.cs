/*
 * Exposes read-only path names for a first and a second file.
 */
namespace AC_MiddleTierPublic.PostProcessing
{
    public interface ICalMerge
    {
        string FirstFilePathName { get; }

        string SecondFilePathName { get; }

    }
}
