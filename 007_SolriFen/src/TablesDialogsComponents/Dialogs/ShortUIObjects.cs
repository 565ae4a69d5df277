/*
 * Holds settable references to the controls of one dialog section for a short model, along with
 * the model they edit; every reference starts as null until a caller assigns it. The only logic,
 * UpdateShortModel, reads the numeric boxes and writes scaled values into the assigned model, so
 * callers must wire up the boxes and the model before calling it.
 */
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public class ShortUIObjects : IShortUIObjects
    {
        /// <summary>
        /// The buttons and picture box are only held here for other code to reach; this class
        /// attaches no handlers to them.
        /// </summary>
        public Button LoadS1PButton
        { get { return loadS1P; } set { loadS1P = value; } }
        Button loadS1P = null;

        public Button ViewS1PButton
        { get { return viewS1P; } set { viewS1P = value; } }
        Button viewS1P = null;

        /// <summary>
        /// The model is not created here: UpdateShortModel writes into whatever instance was
        /// assigned, and because it is an interface reference, the caller's object receives the new
        /// values.
        /// </summary>
        public AC_MiddleTierPublic.PostProcessing.Calibration.IShortModel Model
        {
            get { return model; }
            set { model = value; }
        }
        AC_MiddleTierPublic.PostProcessing.Calibration.IShortModel model = null;

        public Label Inductance0Label
        { get { return inductance0Label; } set { inductance0Label = value; } }
        public Label Inductance1Label
        { get { return inductance1Label; } set { inductance1Label = value; } }
        public Label Inductance2Label
        { get { return inductance2Label; } set { inductance2Label = value; } }
        public Label Inductance3Label
        { get { return inductance3Label; } set { inductance3Label = value; } }
        Label inductance0Label = null;
        Label inductance1Label = null;
        Label inductance2Label = null;
        Label inductance3Label = null;

        public SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Inductance0PE
        { get { return inductance0PE; } set { inductance0PE = value; } }
        public SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Inductance1PE
        { get { return inductance1PE; } set { inductance1PE = value; } }
        public SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Inductance2PE
        { get { return inductance2PE; } set { inductance2PE = value; } }
        public SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox Inductance3PE
        { get { return inductance3PE; } set { inductance3PE = value; } }
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox inductance0PE = null;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox inductance1PE = null;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox inductance2PE = null;
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox inductance3PE = null;

        public PictureBox PsToMMPictureBox
        { get { return psToMM; } set { psToMM = value; } }
        PictureBox psToMM = null;

        public Label OffsetLengthLabel
        { get { return offsetLengthLabel; } set { offsetLengthLabel = value; } }
        Label offsetLengthLabel = null;

        public SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox OffsetLengthPE
        { get { return offsetLengthPE; } set { offsetLengthPE = value; } }
        SolriFen.TablesDialogsComponents.Dialog_Items.NumericTextBox offsetLengthPE = null;

        public RadioButton DefineRadioButton
        { get { return defineRadioButton; } set { defineRadioButton = value; } }
        public RadioButton LoadShortFileRadioButton
        { get { return loadShortFileRadioButton; } set { loadShortFileRadioButton = value; } }
        RadioButton defineRadioButton = null;
        RadioButton loadShortFileRadioButton = null;

        /// <summary>
        /// Call this only after Model and the five numeric boxes are assigned, since any one still
        /// null throws a NullReferenceException. Each call overwrites all five model values, not
        /// just the ones that changed.
        /// </summary>
        public void UpdateShortModel()
        {
            // Each coefficient is divided by its own power of ten, from 1E12 up to 1E42. For
            // example, an entry of 5 in the first box stores 5E-12.
            this.Model.Inductance0 = this.Inductance0PE.Value / 1E12;
            this.Model.Inductance1 = this.Inductance1PE.Value / 1E24;
            this.Model.Inductance2 = this.Inductance2PE.Value / 1E33;
            this.Model.Inductance3 = this.Inductance3PE.Value / 1E42;
            // The offset length entry is divided by 1000, so an entry of 12 stores 0.012.
            this.Model.Length = this.OffsetLengthPE.Value / 1000d;
        }
    }
}
