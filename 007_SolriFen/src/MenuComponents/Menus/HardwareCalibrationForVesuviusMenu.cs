using System.Windows.Forms;

using AC_CommonPublic;
using AC_CommonPublic.DiagnosticTools;

using SolriFen.Tools;
using SolriFen.Menu;
using SolriFen.SampleConditions;
using SolriFen.TablesDialogsComponents.Dialogs;

using AC_MiddleTier.SystemControl.Diagnostics.HardwareCal;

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
