/*
 * Overrides the base layout toggle so that the config B panel and every control in lstConfigBThru
 * are shown, whatever value bShow has.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class FactoryRFCalCalibrateDlg4P : SolriFen.TablesDialogsComponents.Dialogs.FactoryRFCalCalibrateDlg
    {
        protected override void ShowFullLayout(bool bShow)
        {
            //Force the config B controls visible
            plConfigB.Visible = true;
            foreach (System.Windows.Forms.Control conf in this.lstConfigBThru)
                conf.Visible = true;
        }
    }
}
