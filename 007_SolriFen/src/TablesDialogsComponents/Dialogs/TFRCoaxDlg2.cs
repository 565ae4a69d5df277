namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Transmission frequency response setup (coaxial) of the default models, the base of the waveguide variant: the screen TFRTwoPortCoaxDlgVectorStar lays out (reference impedance, thru directions, apply/cancel).
    /// </summary>
    public class TFRCoaxDlg2 : SolriFen.TablesDialogsComponents.VectorStarDialogs.TFRTwoPortCoaxDlgVectorStar
    {
        public TFRCoaxDlg2()
            : base()
        {
        }
    }
}
