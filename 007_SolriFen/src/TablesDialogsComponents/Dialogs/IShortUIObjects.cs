/*
 * Declares the controls of a calibration short editor and the IShortModel they map to. These are
 * buttons to load and view an S1P file, four inductance label and numeric-box pairs, and an offset
 * length pair with a picture box. Radio buttons choose between defining values and loading a short
 * file.
 */
using AC_MiddleTierPublic.PostProcessing.Calibration;
using System.Windows.Forms;
using SolriFen.TablesDialogsComponents.Dialog_Items;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public interface IShortUIObjects
    {
        Button LoadS1PButton { get; set; }
        Button ViewS1PButton { get; set; }

        IShortModel Model { get; set; }
        
        Label Inductance0Label { get; set; }
        NumericTextBox Inductance0PE { get; set; }

        Label Inductance1Label { get; set; }
        NumericTextBox Inductance1PE { get; set; }

        Label Inductance2Label { get; set; }
        NumericTextBox Inductance2PE { get; set; }

        Label Inductance3Label { get; set; }
        NumericTextBox Inductance3PE { get; set; }

        PictureBox PsToMMPictureBox { get; set; }
        Label OffsetLengthLabel { get; set; }
        NumericTextBox OffsetLengthPE { get; set; }

        RadioButton DefineRadioButton { get; set; }
        RadioButton LoadShortFileRadioButton { get; set; }
        void UpdateShortModel();
    }
}
