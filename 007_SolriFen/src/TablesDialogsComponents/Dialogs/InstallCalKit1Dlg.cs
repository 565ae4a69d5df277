namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// First step of installing a calibration kit (manual, AutoCal or both, CalKitSelectionType): the screen InstallCalKit1DlgVectorStar lays out.
    /// </summary>
    public class InstallCalKit1Dlg : SolriFen.TablesDialogsComponents.VectorStarDialogs.InstallCalKit1DlgVectorStar
    {
        public InstallCalKit1Dlg()
            : base()
        {
        }
    }
}
