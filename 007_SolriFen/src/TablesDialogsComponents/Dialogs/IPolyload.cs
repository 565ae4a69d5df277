using SolriFen.TablesDialogsComponents.Dialogs.Utilities;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// A polynomial load model (PolyLoad): base value and three polynomial terms each of
    /// capacitance, inductance and length.
    /// </summary>
    public interface IPolyload
    {
        double Capacitance { get; set; }
        double Capacitance1 { get; set; }
        double Capacitance2 { get; set; }
        double Capacitance3 { get; set; }
        double Inductance { get; set; }
        double Inductance1 { get; set; }
        double Inductance2 { get; set; }
        double Inductance3 { get; set; }
        double Length { get; set; }
        double Length1 { get; set; }
        double Length2 { get; set; }
        double Length3 { get; set; }
        void updateFromPolyDlg(PolynomialLoadTerms terms);
    }
}
