/*
 * Declares two settable path names, NetworkVNAB1PathName and NetworkEmbedVNAB1PathName.
 */
using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace AC_MiddleTierPublic
{
    public interface INoiseFigureNetworkPath4PortDUT
    {
        string NetworkVNAB1PathName { get; set; }
        string NetworkEmbedVNAB1PathName { get; set; }
    }
}
