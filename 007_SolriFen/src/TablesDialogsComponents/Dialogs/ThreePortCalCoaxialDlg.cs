namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Full three-port calibration setup (coaxial), the base of the microstrip, waveguide and SSST variants: the port and load layout FourPortCalCoaxial builds.
    /// </summary>
    public class ThreePortCalCoaxialDlg : FourPortCalCoaxial
    {
        public ThreePortCalCoaxialDlg()
            : base()
        {
        }
    }
}
