/*
 * Looks up one DSP channel by its integer index.
 */
namespace AC_IntCommonInterfaces
{
    public interface IDspChannelCollection
    {
        IDspChannel GetChannel(int ch);
    }
}
