/*
 * Nests a private enum in the three-port coaxial dialog that numbers four port pairings from zero.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;


namespace SolriFen.TablesDialogsComponents.Dialogs
{
  public partial class ThreePortCalLRLCoaxial : BaseRFCalDlg
  {
    enum PortPair
    {
      OneThree = 0,
      OneFour = 1,
      TwoThree = 2,
      TwoFour = 3
    }
  }
}
