using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Transmission frequency response setup (coaxial), the base of the microstrip and waveguide
    /// variants: the screen TFRTwoPortCoaxDlgVectorStar lays out (reference impedance, thru
    /// directions, apply/cancel), which switches on the model itself.
    /// </summary>
    public class TFRTwoPortCoaxDlg : SolriFen.TablesDialogsComponents.VectorStarDialogs.TFRTwoPortCoaxDlgVectorStar
    {
        public TFRTwoPortCoaxDlg()
            : base()
        {
        }
    }

    /// <summary>
    /// The forward and reverse check boxes of one thru of a transmission response dialog.
    /// </summary>
    public interface ITFRObj
    {
        CheckBox Foward { get; set; }
        CheckBox Reverse { get; set; }
    }

    internal class TFRObj : ITFRObj
    {
        private CheckBox foward;
        private CheckBox reverse;

        public TFRObj(CheckBox fowardCheckBox, CheckBox reverseCheckBox)
        {
            foward = fowardCheckBox;
            reverse = reverseCheckBox;
        }

        public CheckBox Foward
        {
            get { return foward; }
            set { foward = value; }
        }

        public CheckBox Reverse
        {
            get { return reverse; }
            set { reverse = value; }
        }
    }
}
