using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Full three-port calibration setup (coaxial), the base of the microstrip, waveguide and
    /// SSST variants: the port, standard, load and thru layout FourPortCalCoaxial builds, with the
    /// three calibrated ports X, Y and Z in its first three port groups and the fourth hidden.
    /// The variants reach the controls under the three-port names below.
    /// </summary>
    public class ThreePortCalCoaxialDlg : FourPortCalCoaxial
    {
        public ThreePortCalCoaxialDlg()
            : base()
        {
            port4GroupBox.Visible = false;
            port1GroupBox.Text = "Test Port X";
            port2GroupBox.Text = "Test Port Y";
            port3GroupBox.Text = "Test Port Z";
        }

        protected GroupBox portXGroupBox { get { return port1GroupBox; } }
        protected GroupBox portYGroupBox { get { return port2GroupBox; } }
        protected GroupBox portZGroupBox { get { return port3GroupBox; } }
        protected GroupBox loadTypeGrpBox { get { return calALoadTypeGrpBox; } }
        protected GroupBox selectThruGrpBox { get { return selectDirGrpBox; } }
        protected GroupBox selectPortCalAGrpBox { get { return testPortGroupBox; } }
        protected Panel pXSelectBBLoadPanel { get { return p1SelectBBLoadPanel; } }
        protected Panel pYSelectBBLoadPanel { get { return p2SelectBBLoadPanel; } }
        protected Panel pZSelectBBLoadPanel { get { return p3SelectBBLoadPanel; } }
        protected ComboBox standardSelPY { get { return standardSel2; } }
        protected Button standardInfoBtnPY { get { return standardInfoButton2; } }
        protected Label selectStandardLabelPx { get { return selectStandardLabel; } }
        protected Label selectStandardLOPY { get { return selectStandardLabel2; } }
        protected Label selectStandardLabelPZ { get { return selectStandardLabel3; } }
        protected Button LoadCalKitPortX { get { return LoadCalKitPort1; } }
        protected Button LoadCalKitPortY { get { return LoadCalKitPort2; } }
        protected Button LoadCalKitPortZ { get { return LoadCalKitPort3; } }

        protected override void updateThisForm()
        {
            base.updateThisForm();
            Text = "Full Three Port Cal Setup" + NameOfDialog();
        }
    }
}
