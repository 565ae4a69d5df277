using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// The four port roles I, J, X and Y of a mixed-mode port configuration (PortSetup).
    /// </summary>
    public interface IPortSetup
    {
        MTEnum.PortNumberEnum PortI { get; set; }
        MTEnum.PortNumberEnum PortJ { get; set; }
        MTEnum.PortNumberEnum PortX { get; set; }
        MTEnum.PortNumberEnum PortY { get; set; }
        void AssignPorts(MTEnum.PortNumberEnum i, MTEnum.PortNumberEnum j, MTEnum.PortNumberEnum x, MTEnum.PortNumberEnum y);
    }
}
