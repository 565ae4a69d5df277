/*
 * Holds the IF path deembed file name, its on/off flag and its direction.
 */
namespace AC_MiddleTierPublic
{
    public interface INByNIFPath
    {
        string IFPathDeembedPathName { get; set; }
        bool IsIFPathDeembed { get; set; }
        MTEnum.ApplicationDirection IFPathDirection { get; set; }
    }
}
