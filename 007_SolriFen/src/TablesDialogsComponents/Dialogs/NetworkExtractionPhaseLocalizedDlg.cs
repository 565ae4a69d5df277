/*
 * Declares the control fields and a few state fields of a partial dialog class derived from
 * BaseDialogControl, and overrides Dispose so the components container is released when the dialog
 * is disposed. The control fields are plain references: none is created here, and each stays null
 * until assigned. Besides the controls, the class keeps an extraction status, a dominant-path
 * setting, a sorted list of mixed-mode pattern strings with the current pattern, the reflect port
 * choice, and one open and one save file dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using BrireZo;

using MTEnum = AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Implements the Phase Localized Network Extraction Dialog
    /// </summary>
    public partial class NetworkExtractionPhaseLocalizedDlg : BaseDialogControl
    {
        #region Fields
        /// <summary>
        /// Frame controls of the dialog: a status strip with its label, nested panels and the close
        /// and extraction buttons. Like every control field in this region they start as null
        /// references, so any code that touches them needs them assigned first.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel savePanel;
        private System.Windows.Forms.Panel extractPanel;
        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button performNtwkExtractionBtn;
        private System.Windows.Forms.Panel bodyPanel;

        /// <summary>
        /// Options and numeric inputs. The NumericUpDown fields here and below expose their values
        /// as decimal, so code reading them gets decimal values and must convert them before using
        /// them as double.
        /// </summary>
        private System.Windows.Forms.CheckBox zeroMatchCheckBox;
        private System.Windows.Forms.Panel EstimatedFixtureDelayPanel;
        private System.Windows.Forms.Label EstimatedFixtureDelayLO;
        private System.Windows.Forms.NumericUpDown EstimatedDelayPE;
        private System.Windows.Forms.RichTextBox instrTxtBox;
        private System.Windows.Forms.GroupBox ReflectControlGroupBox;
        private System.Windows.Forms.RadioButton ReflectManualControlBtn;
        private System.Windows.Forms.RadioButton ReflectAutomaticProcessingBtn;
        private System.Windows.Forms.GroupBox MeasurementTypeGroupBox;
        private System.Windows.Forms.RadioButton ReflectMeasurementBtn;
        private System.Windows.Forms.RadioButton ThruMeasurementBtn;
        private System.Windows.Forms.GroupBox DominantPathGroupBox;
        /// <summary>
        /// Three dominant-path radio buttons are declared here and three more near the end of the
        /// region, six in all. They sit beside the dominantPaths field, which holds the path as an
        /// enum value.
        /// </summary>
        private System.Windows.Forms.RadioButton Port14_23DominantPathBtn;
        private System.Windows.Forms.RadioButton Port13_24DominantPathBtn;
        private System.Windows.Forms.RadioButton Port12_34DominantPathBtn;
        /// <summary>
        /// Six port-pair radio buttons, one for each pair that can be drawn from four ports (4 × 3
        /// / 2 = 6).
        /// </summary>
        private System.Windows.Forms.GroupBox portPairSelectionGrpBox;
        private System.Windows.Forms.RadioButton port34;
        private System.Windows.Forms.RadioButton port24;
        private System.Windows.Forms.RadioButton port23;
        private System.Windows.Forms.RadioButton port14;
        private System.Windows.Forms.RadioButton port13;
        private System.Windows.Forms.RadioButton port12;
        /// <summary>
        /// Thru and reflect standard inputs come as magnitude and length pairs, each with a label
        /// and a picture box next to the length.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ThruMagnitudePE;
        private System.Windows.Forms.Label ThruMagnitudeLabel;
        private System.Windows.Forms.Panel PortSelectionPanel;
        private System.Windows.Forms.PictureBox ThruPsToMMPictureBox;
        private System.Windows.Forms.Label ThruOffsetLengthLO;
        private System.Windows.Forms.NumericUpDown ThruLengthPE;
        private System.Windows.Forms.PictureBox ReflectPsToMMPictureBox;
        private System.Windows.Forms.Label ReflectOffsetLengthLabel;
        private System.Windows.Forms.NumericUpDown ReflectLengthPE;
        private System.Windows.Forms.NumericUpDown ReflectMagnitudePE;
        private System.Windows.Forms.Label ReflectMagnitudeLabel;
        /// <summary>
        /// File location groups one to four share one layout: a group box holding a text box, a
        /// browse button and a label. File2, File3 and File4 repeat the same set of controls.
        /// </summary>
        private System.Windows.Forms.GroupBox File1LocationGroupBox;
        private System.Windows.Forms.TextBox File1LocationTextBox;
        private System.Windows.Forms.Button File1LocationBrowseButton;
        private System.Windows.Forms.Label File1LocationLabel;
        private System.Windows.Forms.GroupBox SaveFileGroupBox;
        private System.Windows.Forms.GroupBox File2LocationGroupBox;
        private System.Windows.Forms.TextBox File2LocationTextBox;
        private System.Windows.Forms.Button File2LocationBrowseButton;
        private System.Windows.Forms.Label File2LocationLabel;
        /// <summary>
        /// Impedance entry: a check box and a read-only-named text box for the reference value,
        /// next to a numeric entry for a new impedance.
        /// </summary>
        private System.Windows.Forms.GroupBox InnerPlaneImpedanceGroupBox;
        private System.Windows.Forms.CheckBox UseRefImpedanceCheckBox;
        private System.Windows.Forms.Label ImpedanceEntryLabel;
        private System.Windows.Forms.NumericUpDown NewImpedancePE;
        private System.Windows.Forms.TextBox ReferenceImpedanceReadOnlyTextBox;
        private System.Windows.Forms.Panel ImpedanceEntryPanel;
        private System.Windows.Forms.GroupBox File4LocationGroupBox;
        private System.Windows.Forms.TextBox File4LocationTextBox;
        private System.Windows.Forms.Button File4LocationBrowseButton;
        private System.Windows.Forms.Label File4LocationLabel;
        private System.Windows.Forms.GroupBox File3LocationGroupBox;
        private System.Windows.Forms.TextBox File3LocationTextBox;
        private System.Windows.Forms.Button File3LocationBrowseButton;
        private System.Windows.Forms.Label File3LocationLabel;
        /// <summary>
        /// Reflect port choice: port X, port Y or both. The typeDReflectPortToUse field further
        /// down keeps its own enum value apart from these buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox ReflectPortSelectionGroupBox;
        private System.Windows.Forms.RadioButton ReflectBothPortsSelectionButton;
        private System.Windows.Forms.RadioButton ReflectPortYSelectionButton;
        private System.Windows.Forms.RadioButton ReflectPortXSelectionButton;
        /// <summary>
        /// Four central fixture port location delays, each with its own panel, numeric entry and
        /// label.
        /// </summary>
        private System.Windows.Forms.GroupBox CentralFixtureGroupBox;
        private System.Windows.Forms.Panel CentralFixtureFourthPortLocationDelayPanel;
        private System.Windows.Forms.NumericUpDown CentralFixtureFourthPortLocationDelayPE;
        private System.Windows.Forms.Label CentralFixtureFourthPortLocationDelayLabel;
        private System.Windows.Forms.Panel CentralFixtureThirdPortLocationDelayPanel;
        private System.Windows.Forms.NumericUpDown CentralFixtureThirdPortLocationDelayPE;
        private System.Windows.Forms.Label CentralFixtureThirdPortLocationDelayLabel;
        private System.Windows.Forms.Panel CentralFixtureSecondPortLocationDelayPanel;
        private System.Windows.Forms.NumericUpDown CentralFixtureSecondPortLocationDelayPE;
        private System.Windows.Forms.Label CentralFixtureSecondPortLocationDelayLabel;
        private System.Windows.Forms.Panel CentralFixtureFirstPortLocationDelayPanel;
        private System.Windows.Forms.NumericUpDown CentralFixtureFirstPortLocationDelayPE;
        private System.Windows.Forms.Label CentralFixtureFirstPortLocationDelayLabel;

        /// <summary>
        /// Readonly, so these two file dialogs can only be assigned in a field initializer or
        /// constructor. The same instances are then kept for the life of the dialog.
        /// </summary>
        private readonly OpenFileDialog recallDialog;
        private readonly SaveFileDialog saveDialog;

        private System.Windows.Forms.Label EnsureProperConnectionLO;
        private System.Windows.Forms.PictureBox DiagramPictureBox;
        private System.Windows.Forms.Label ThruMagnitudeNote;
        private System.Windows.Forms.Label ReflectMagnitudeNote;
        private System.Windows.Forms.Panel EstimatedFixtureDelayPanel2;
        private System.Windows.Forms.Label EstimatedFixtureDelay2LO;
        private System.Windows.Forms.NumericUpDown EstimatedDelay2PE;

        /// <summary>
        /// Quick extract option with its note, plus a separate check box for the coupling terms.
        /// </summary>
        private System.Windows.Forms.CheckBox QuickExtractCheckBox;
        private System.Windows.Forms.Label QuickExtractNote;
        private System.Windows.Forms.CheckBox zeroCouplingTermsCheckbox;

        /// <summary>
        /// Reflect configuration: either a standard defined by numeric entries or an S1P file
        /// chosen through its own location text box and browse button.
        /// </summary>
        private System.Windows.Forms.GroupBox ReflectConfigGroupBox;
        private System.Windows.Forms.RadioButton ReflectS1PFileBtn;
        private System.Windows.Forms.RadioButton ReflectStandardBtn;
        private System.Windows.Forms.Label ReflectRefFreqLabel;
        private System.Windows.Forms.NumericUpDown ReflectRefFreqPE;
        private System.Windows.Forms.Label ReflectLossLabel;
        private System.Windows.Forms.NumericUpDown ReflectLossPE;
        private System.Windows.Forms.GroupBox ReflectS1PGroupBox;
        private System.Windows.Forms.TextBox ReflectS1PLocationTextBox;
        private System.Windows.Forms.Button ReflectS1PLocationBrowseButton;
        private System.Windows.Forms.Label ReflectS1PLocationLabel;
        /// <summary>
        /// Port assignment choice between the current file's ports and the first file's ports, with
        /// a note label.
        /// </summary>
        private System.Windows.Forms.Panel PortAssignmentsPanel;
        private System.Windows.Forms.Label CurrentPortAssignmentNote;
        private System.Windows.Forms.RadioButton useCurrFilePortRadioButton;
        private System.Windows.Forms.RadioButton useFirstFilePortRadioButton;
        private System.Windows.Forms.Panel ThruStandardInfoPanel;

        /// <summary>
        /// Thru configuration mirrors the reflect one: a standard or an S2P file with its location
        /// text box and browse button.
        /// </summary>
        private System.Windows.Forms.GroupBox ThruS2PGroupBox;
        private System.Windows.Forms.TextBox ThruS2PLocationTextBox;
        private System.Windows.Forms.Button ThruS2PLocationBrowseButton;
        private System.Windows.Forms.Label ThruS2PLocationLabel;
        private System.Windows.Forms.GroupBox ThruConfigGroupBox;
        private System.Windows.Forms.RadioButton ThruS2PFileBtn;
        private System.Windows.Forms.RadioButton ThruStandardBtn;
        private System.Windows.Forms.CheckBox MixedModeCheckBox;
        /// <summary>
        /// Protected rather than private, unlike every other control in this region, so derived
        /// classes can reach the mixed-mode combo box directly.
        /// </summary>
        protected System.Windows.Forms.ComboBox MixedModeSelectionComboBox;
        private System.Windows.Forms.Panel MixedModePanel;
        /// <summary>
        /// A second reflect standard has its own set of numeric entries, S1P location controls and
        /// picture box. The selection buttons choose the first, the second or both.
        /// </summary>
        private System.Windows.Forms.GroupBox ReflectStandardSelectionGroupBox;
        private System.Windows.Forms.RadioButton ReflectStandardSelectionButton;
        private System.Windows.Forms.RadioButton Reflect2StandardSelectionButton;
        private System.Windows.Forms.RadioButton ReflectStandardBothSelectionButton;
        private System.Windows.Forms.GroupBox ReflectStandardInfoGroupBox;
        private System.Windows.Forms.GroupBox Reflect2StandardInfoGroupBox;
        private System.Windows.Forms.Label Reflect2RefFreqLabel;
        private System.Windows.Forms.Label Reflect2MagnitudeLabel;
        private System.Windows.Forms.NumericUpDown Reflect2RefFreqPE;
        private System.Windows.Forms.NumericUpDown Reflect2MagnitudePE;
        private System.Windows.Forms.Label Reflect2LossLabel;
        private System.Windows.Forms.NumericUpDown Reflect2LengthPE;
        private System.Windows.Forms.NumericUpDown Reflect2LossPE;
        private System.Windows.Forms.Label Reflect2OffsetLengthLabel;
        private System.Windows.Forms.Label Reflect2MagnitudeNote;
        private System.Windows.Forms.PictureBox Reflect2PsToMMPictureBox;
        private System.Windows.Forms.GroupBox Reflect2S1PGroupBox;
        private System.Windows.Forms.TextBox Reflect2S1PLocationTextBox;
        private System.Windows.Forms.Button Reflect2S1PLocationBrowseButton;
        private System.Windows.Forms.Label Reflect2S1PLocationLabel;

        /// <summary>
        /// Starts at NetPhLocPerformed, so until another value is assigned, anything reading this
        /// field sees that status.
        /// </summary>
        private MTEnum.NtwkExtractionStatus errMsg = MTEnum.NtwkExtractionStatus.NetPhLocPerformed;
        /// <summary>
        /// Defaults to ONLY_1423_DOMINANT. As a plain field it does not follow the dominant-path
        /// radio buttons on its own; the two agree only when code copies one into the other.
        /// </summary>
        private MTEnum.PhaseLocalizedDominantPath dominantPaths = MTEnum.PhaseLocalizedDominantPath.ONLY_1423_DOMINANT;

        /// <summary>
        /// Only the reference is readonly: the list object is fixed, but its entries can still be
        /// added or removed. SortedList keeps entries ordered by the enum key and throws
        /// ArgumentException when Add gets a duplicate key, so each pattern maps to at most one
        /// string.
        /// </summary>
        private readonly SortedList<MTEnum.MixedModePattern, String> mixedModePatternList;
        /// <summary>
        /// No initializer, so it holds the zero value of MixedModePattern until assigned.
        /// </summary>
        private MTEnum.MixedModePattern mixedModeSelection;

        /// <summary>
        /// Also has no initializer, so it starts at the zero value of ReflectPortToUse.
        /// </summary>
        private MTEnum.ReflectPortToUse typeDReflectPortToUse;

        /// <summary>
        /// Tab control with one page for the thru configuration and one for the reflect
        /// configuration.
        /// </summary>
        private System.Windows.Forms.TabControl StandardConfigurationTabControl;
        private System.Windows.Forms.TabPage ThruConfigTabPage;
        private System.Windows.Forms.TabPage ReflectConfigTabPage;
        /// <summary>
        /// A third measurement-type option beside the reflect and thru buttons, followed by two
        /// pairs of measure button and check box.
        /// </summary>
        private System.Windows.Forms.RadioButton BothMeasurementBtn;
        private System.Windows.Forms.CheckBox Measure2CheckBox;
        private System.Windows.Forms.Button Measure2Button;
        private System.Windows.Forms.CheckBox Measure1CheckBox;
        private System.Windows.Forms.Button Measure1Button;
        private System.Windows.Forms.Panel Measure2Panel;
        /// <summary>
        /// Thru weight entry with its own panel, label and note.
        /// </summary>
        private System.Windows.Forms.Panel ThruWeightPanel;
        private System.Windows.Forms.Label ThruWeightLabel;
        private System.Windows.Forms.Label ThruWeightNote;
        private System.Windows.Forms.NumericUpDown ThruWeightPE;
        private System.Windows.Forms.RadioButton Port12_43DominantPathBtn;
        private System.Windows.Forms.RadioButton Port14_32DominantPathBtn;
        private System.Windows.Forms.RadioButton Port13_42DominantPathBtn;

        #endregion

        /// <summary>
        /// See <see cref="System.Windows.Forms.Control.Dispose(bool)"/>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call. On the finalizer path, managed
            // objects such as the container must not be touched, so this block is skipped there.
            if (disposing)
            {
                // The container may never have been created, so the null check avoids a
                // NullReferenceException. Disposing the container disposes the components it
                // holds.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths, so the base control always releases its own resources, such as
            // its window handle, whichever way Dispose was reached.
            base.Dispose(disposing);
        }
    }
}
