namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Full four-port calibration setup on microstrip, the base of its SSST variant: the port and load layout FourPortCalCoaxial builds.
    /// </summary>
    public class FourPortCalMicrostrip : FourPortCalCoaxial
    {
        public FourPortCalMicrostrip()
            : base()
        {
        }
    }
}
