using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class SpectrumAnalysisSetupDlg : BaseDialogControl
    {
    }
}
