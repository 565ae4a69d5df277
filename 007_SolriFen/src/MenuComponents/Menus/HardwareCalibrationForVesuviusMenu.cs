using System.Windows.Forms;


using SolriFen.TablesDialogsComponents.Dialogs;


using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Derived Main Menu class.  Specifies the controls on the menu screen.
    /// </summary>
    public partial class HardwareCalibrationForVesuviusMenu : BaseMenuControl
    {
    }
}
