/*
 * Holds the state of the external-module control dialog. That state is the current module type,
 * the dictionaries that map zero-based band indexes 0 to 49 to the band checkbox and band setup
 * controls, and the multiple-source interfaces taken from the active channel's current
 * application. The constructor runs the designer setup, fills each dictionary from the numbered
 * controls and sets the module-type radio button labels. Setting ModuleType picks which group box
 * inside dataPanel is shown, and whether the VNA leveling group box appears, by checking a
 * per-mode flag. When the control becomes visible it reads the multiple-source state and hooks the
 * model's change events, and when it is hidden it unhooks them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Tables;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ExternalModuleCtrlDlg : BaseDialogControl
    {
        #region Fields

        /// <summary>
        /// Starts as OFF, but a field initializer does not run the ModuleType setter, so the panels
        /// keep their designer visibility until ModuleType is assigned.
        /// </summary>
        private MTEnum.ExtModuleCtrlType moduleType = MTEnum.ExtModuleCtrlType.OFF;
        /// <summary>
        /// Maps zero-based band index to the broadband checkboxes: AddBBSelections puts
        /// bbEnabledBand1 at key 0 through bbEnabledBand50 at key 49.
        /// </summary>
        private IDictionary<int, CheckBox> bbSelections = null;
        /// <summary>
        /// Written through AvailableBands, where any nonzero assignment empties the three band
        /// dictionaries and zero only stores the value.
        /// </summary>
        private uint availableBands = 0;
        /// <summary>
        /// This and msControl are taken from the active channel's current application each time
        /// SubscribeEvents(true) runs, and stay null until then.
        /// </summary>
        private IDefineMSBands defineBands = null;
        private IMultipleSourceControl msControl = null;

        // use these variables to remember the state of the modular band selection panel, since
        // the panel is disabled at level control, and does not take affect at pulse modulation
        private int lastModBBSelectedIndex = 0;
        private int lastModVDISelectedIndex = 0;
        /// <summary>
        /// Table for controlling the mapping of the broadband output connectors for
        /// RF levelling modules
        /// </summary>
        private MultiSouceTable multipleSrcTable = null;
        /// <summary>
        /// Band setup controls keyed 0 to 49, filled by AddModBBSelections from modBBBand1 to
        /// modBBBand50.
        /// </summary>
        private IDictionary<int, DialogItems.BandSetup> modBBSelections = null;
        /// <summary>
        /// Filled by AddModVDISelections with modVDIBand1 to modVDIBand50 at keys 0 to 49, and
        /// exposed through ModVDISelections.
        /// </summary>
        private IDictionary<int, DialogItems.VDIBandSetup> modMMSelections = null;
        /// <summary>
        /// Created in the constructor after the other dictionaries and filled by
        /// AddMmWaveDebugSelections; unlike the other three, AvailableBands never clears it.
        /// </summary>
        private IDictionary<int, DialogItems.DebugBandSetup> modMMDebugSelections = null;
        private bool insideModuleTypeCheckedChanged = false;

        #endregion

        
        /// <summary>
        /// Plain pass-through with no side effects; the table is not created in this file, so it
        /// stays null until a caller assigns it.
        /// </summary>
        public MultiSouceTable MultipleSrcTable
        {
            get { return multipleSrcTable; }
            set { multipleSrcTable = value; }
        }

        /// <summary>
        /// Assigned in SubscribeEvents; the unsubscribe branch detaches its handler from whatever
        /// value the last subscribe stored here.
        /// </summary>
        private IMultipleSourceControl MsControl
        {
            get
            {
                return msControl;
            }

            set
            {
                msControl = value;
            }
        }


        private IDefineMSBands DefineBands
        {
            get
            {
                return defineBands;
            }

            set
            {
                defineBands = value;
            }
        }

        /// <summary>
        /// The setter has a side effect: a nonzero value resets the band dictionaries, a zero value
        /// does not.
        /// </summary>
        private uint AvailableBands
        {
            get
            {
                return availableBands;
            }

            set
            {
                availableBands = value;
                // Zero leaves the dictionaries and their control mappings intact.
                if (value != 0)
                {
                    // Each dictionary is created only if null, so an existing instance is reused
                    // and then cleared rather than replaced.
                    if (bbSelections == null)
                    {
                        bbSelections = new Dictionary<int, CheckBox>();
                    }

                    if (modBBSelections == null)
                    {
                        modBBSelections = new Dictionary<int, DialogItems.BandSetup>();
                    }

                    if (modMMSelections == null)
                    {
                        modMMSelections = new Dictionary<int, DialogItems.VDIBandSetup>();
                    }
                    // Clearing drops the control mappings the constructor added, so these three
                    // dictionaries hold no entries until something adds them again.
                    bbSelections.Clear();
                    modBBSelections.Clear();
                    modMMSelections.Clear();
                }
            }
        }

        /// <summary>
        /// The setters here replace the whole dictionary; an instance assigned through BbSelections
        /// is the one the AvailableBands setter later clears.
        /// </summary>
        private IDictionary<int, CheckBox> BbSelections
        {
            get
            {
                return bbSelections;
            }

            set
            {
                bbSelections = value;
            }
        }

        private IDictionary<int, DialogItems.BandSetup> ModBBSelections
        {
            get
            {
                return modBBSelections;
            }

            set
            {
                modBBSelections = value;
            }
        }

        /// <summary>
        /// Backed by the modMMSelections field, the same dictionary AddModVDISelections fills.
        /// </summary>
        private IDictionary<int, DialogItems.VDIBandSetup> ModVDISelections
        {
            get
            {
                return modMMSelections;
            }

            set
            {
                modMMSelections = value;
            }
        }

        private IDictionary<int, DialogItems.DebugBandSetup> ModMMDebugSelections
        {
            get
            {
                return modMMDebugSelections;
            }

            set
            {
                modMMDebugSelections = value;
            }
        }

        /// <summary>
        /// Reads the per-mode flag only when the SecondSource_031 option is present, indexing
        /// IsExtModRFVNALevelingAllowed by the integer value of mode. Without the option the result
        /// is false and msControl is not read at all. With the option, msControl must already be
        /// set, which SubscribeEvents does.
        /// </summary>
        private bool IsVNALevelingSelectionAllowed(MTEnum.CondorMode mode)
        {
            if (SystemControl.Configuration.OptionsAvailable.SecondSource_031)
            {
                return msControl.IsExtModRFVNALevelingAllowed[(int)mode];
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Updates mutual exclusive of radio buttons....Workaround due to Visual Studio issues
        /// with radio buttons
        /// </summary>
        /// <param name="btn"></param>
        private void UpdateRadioButton(RadioButton btn)
        {   
            // Windows Forms does not group radio buttons that sit in different containers, so both
            // group boxes are scanned here to make them act as one group: btn is checked and every
            // other radio button in either box is unchecked.
            Control ct;
            // Controls that are not radio buttons are skipped; a btn that lives in neither box
            // leaves every radio button in both boxes unchecked.
            foreach (object c in moduleTypeGrpBox.Controls)
            {
                ct = (Control)c;
                if (ct is RadioButton)
                {
                    if (ct == btn)
                    {
                        ((RadioButton)ct).Checked = true;
                    }
                    else
                    {
                        ((RadioButton)ct).Checked = false;
                    }
                }
            }

            // Same pass over the second box, so a button picked in one box also clears any checked
            // button in the other.
            foreach (object c in modularGrpBox.Controls)
            {
                ct = (Control)c;
                if (ct is RadioButton)
                {
                    if (ct == btn)
                    {
                        ((RadioButton)ct).Checked = true;
                    }
                    else
                    {
                        ((RadioButton)ct).Checked = false;
                    }
                }
            }
        }

        public MTEnum.ExtModuleCtrlType ModuleType
        {
            get
            {
                return moduleType;
            }

            // The value is stored before the switch, so a type with no case still changes what the
            // getter returns while leaving every panel and radio button as it was.
            internal set
            {
                moduleType = value;
                switch (value)
                {
                    // OFF hides dataPanel as a whole and leaves bbGrpBox, modularBBGrpBox and
                    // modularVDIGrpBox at their previous visibility.
                    case MTEnum.ExtModuleCtrlType.OFF:
                        dataPanel.Visible = false;
                        UpdateRadioButton(offModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = false;
                        break;

                    // Broadband shows only bbGrpBox, and the VNA leveling box is hidden for this
                    // type regardless of the option.
                    case MTEnum.ExtModuleCtrlType.BROADBAND:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = true;
                        modularBBGrpBox.Visible = false;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(broadbandModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = false;
                        break;

                    // Every modular broadband variant shows modularBBGrpBox. The variants differ
                    // only in the radio button and in which CondorMode flag decides the VNA
                    // leveling box: C50 here and for E-band and W-band, C145 for the two EXT
                    // types, and C220 for the two 220 types.
                    case MTEnum.ExtModuleCtrlType.MODULAR_BB:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = true;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(modularBBModuleType);
                        // For example, with SecondSource_031 present and
                        // IsExtModRFVNALevelingAllowed[(int)C50] true, the leveling box appears;
                        // without the option it stays hidden whatever the flag says.
                        VNALevelingSelectionWhenInRFGrpBox.Visible = IsVNALevelingSelectionAllowed(MTEnum.CondorMode.C50);
                        break;

                    case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = true;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(modularBBExtModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = IsVNALevelingSelectionAllowed(MTEnum.CondorMode.C145);
                        break;

                    case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_BANDED:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = true;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(modularBBExtBandedModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = IsVNALevelingSelectionAllowed(MTEnum.CondorMode.C145);
                        break;

                    case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = true;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(modularBBExt220ModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = IsVNALevelingSelectionAllowed(MTEnum.CondorMode.C220);
                    break;

                    case MTEnum.ExtModuleCtrlType.MODULAR_BB_EXT_220_BANDED:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = true;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(modularBBExt220BandedModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = IsVNALevelingSelectionAllowed(MTEnum.CondorMode.C220);
                        break;


                    case MTEnum.ExtModuleCtrlType.MODULAR_EBAND:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = true;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(modularEBandModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = IsVNALevelingSelectionAllowed(MTEnum.CondorMode.C50);
                        break;

                    case MTEnum.ExtModuleCtrlType.MODULAR_WBAND:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = true;
                        modularVDIGrpBox.Visible = false;
                        UpdateRadioButton(modularWBandModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = IsVNALevelingSelectionAllowed(MTEnum.CondorMode.C50);
                        break;

                    // The mmWave modular type shows only modularVDIGrpBox and, like BROADBAND and
                    // OFF, hides the VNA leveling box.
                    case MTEnum.ExtModuleCtrlType.MODULAR_MM:
                        dataPanel.Visible = true;
                        bbGrpBox.Visible = false;
                        modularBBGrpBox.Visible = false;
                        modularVDIGrpBox.Visible = true;
                        UpdateRadioButton(modularMMModuleType);
                        VNALevelingSelectionWhenInRFGrpBox.Visible = false;
                        break;
                }
            }
        }

        //----------------------------------------------------------------------
        #region Construction/Initialization

        /// <summary>
        /// Constructs an instance of this class
        /// </summary>
        public ExternalModuleCtrlDlg()
        {
            // Must run first, because the label assignments and the fill methods below use the
            // designer-created controls, which are null before this call.
            InitializeComponent();

            // The fields start as null, so these checks normally create fresh dictionaries. The
            // fill methods use Add, which throws ArgumentException on a key already present, so
            // each dictionary must lack keys 0 to 49 when they run.
            if (bbSelections == null)
            {
                bbSelections = new Dictionary<int, CheckBox>();
            }

            if (modBBSelections == null)
            {
                modBBSelections = new Dictionary<int, DialogItems.BandSetup>();
            }

            if (modMMSelections == null)
            {
                modMMSelections = new Dictionary<int, DialogItems.VDIBandSetup>();
            }

            // let's set the text label of the groupboxes properly to components that are available
            modularEBandModuleType.Text = "E-Band 56 GHz to 95 GHz";
            // These default labels have no suffix; UpdateTextLabelForCondorSwitched replaces them
            // with versions whose lower edge can follow the switched frequency.
            modularWBandModuleType.Text = "W-Band 65 GHz to 110 GHz";
            modularBBModuleType.Text = "Broadband to 125 GHz";
            modularMMModuleType.Text = "mmWave" + System.Environment.NewLine + "[3739]"; ;
            broadbandModuleType.Text = "mmWave" + System.Environment.NewLine + "[3738]"; ;
            modularBBExtModuleType.Text = "Broadband to 145 GHz";
            modularBBExtBandedModuleType.Text = "54 GHz to 145 GHz";
            modularBBExt220ModuleType.Text = "Broadband to 220 GHz";
            modularBBExt220BandedModuleType.Text = "54 GHz to 220 GHz";

            // The order of these calls does not matter, since each method writes only its own
            // dictionary.
            AddBBSelections();
            AddModBBSelections();
            AddModVDISelections();


            // The debug dictionary is created and filled last, under the same null check and the
            // same rule that Add rejects repeated keys.
            if (modMMDebugSelections == null)
            {
                modMMDebugSelections = new Dictionary<int, DialogItems.DebugBandSetup>();
            }
            AddMmWaveDebugSelections();
        }

        //----------------------------------------------------------------------
        private void UpdateTextLabelForCondorSwitched()
        {
            // Rebuilds the labels from SystemControl's switched frequency: a band whose fixed
            // lower edge is below that frequency shows the switched value as its lower edge
            // instead.
            string switchedFreqInGHzStr = SystemControl.CondorSrcSwitchedFreqInGHz.ToString() + " GHz";
            // The thresholds are written in Hz (56e9 for 56 GHz), while the label text uses
            // CondorSrcSwitchedFreqInGHz. For example, a switched frequency of 60e9 starts the
            // E-band label at the switched GHz text, while 50e9 keeps 56 GHz.
            string lowFreqEndStr = ((SystemControl.CondorSrcSwitchedFreq > 56e9)?(switchedFreqInGHzStr):("56 GHz"));

            modularEBandModuleType.Text = "E-Band " + lowFreqEndStr + " to 95 GHz (374xx)";

            // Same rule for W-band with a 65 GHz threshold; at 60e9 this label keeps 65 GHz even
            // though the E-band label above already took the switched value.
            lowFreqEndStr = ((SystemControl.CondorSrcSwitchedFreq > 65e9) ? (switchedFreqInGHzStr) : ("65 GHz"));
            modularWBandModuleType.Text = "W-Band " + lowFreqEndStr + " to 110 GHz (374xx)";
            modularBBModuleType.Text = "Broadband to 125 GHz (374xx)";
            modularMMModuleType.Text = "mmWave" + System.Environment.NewLine + "[3739]"; ;
            broadbandModuleType.Text = "mmWave" + System.Environment.NewLine + "[3738]"; ;
            modularBBExtModuleType.Text = "Broadband to 145 GHz (MA25300A)";
            modularBBExt220ModuleType.Text = "Broadband to 220 GHz (MA25400A)";

            // The threshold sits just above 54e9, so a switched frequency of exactly 54 GHz still
            // prints the fixed 54 GHz text. One lowFreqEndStr is shared by both banded labels, so
            // they always start at the same value.
            lowFreqEndStr = ((SystemControl.CondorSrcSwitchedFreq > 5.4000000001e10) ? (switchedFreqInGHzStr) : ("54 GHz"));
            modularBBExtBandedModuleType.Text = lowFreqEndStr + " to 145 GHz (MA25300A)";
            modularBBExt220BandedModuleType.Text = lowFreqEndStr + " to 220 GHz (MA25400A)";
        }


        /// <summary>
        /// Link the GUI checkboxes to the broadband band selections
        /// </summary>
        private void AddBBSelections()
        {
            // Keys run from 0 to 49 in blocks of ten, with nextIndex reset to 10, 20, 30 and 40,
            // so bbEnabledBandN lands at key N-1. Calling this again on a dictionary that still
            // holds these keys throws on the first Add.
            int nextIndex = 0;
            bbSelections.Add(nextIndex, bbEnabledBand1);
            bbSelections.Add(nextIndex + 1, bbEnabledBand2);
            bbSelections.Add(nextIndex + 2, bbEnabledBand3);
            bbSelections.Add(nextIndex + 3, bbEnabledBand4);
            bbSelections.Add(nextIndex + 4, bbEnabledBand5);
            bbSelections.Add(nextIndex + 5, bbEnabledBand6);
            bbSelections.Add(nextIndex + 6, bbEnabledBand7);
            bbSelections.Add(nextIndex + 7, bbEnabledBand8);
            bbSelections.Add(nextIndex + 8, bbEnabledBand9);
            bbSelections.Add(nextIndex + 9, bbEnabledBand10);

            nextIndex = 10;
            bbSelections.Add(nextIndex, bbEnabledBand11);
            bbSelections.Add(nextIndex + 1, bbEnabledBand12);
            bbSelections.Add(nextIndex + 2, bbEnabledBand13);
            bbSelections.Add(nextIndex + 3, bbEnabledBand14);
            bbSelections.Add(nextIndex + 4, bbEnabledBand15);
            bbSelections.Add(nextIndex + 5, bbEnabledBand16);
            bbSelections.Add(nextIndex + 6, bbEnabledBand17);
            bbSelections.Add(nextIndex + 7, bbEnabledBand18);
            bbSelections.Add(nextIndex + 8, bbEnabledBand19);
            bbSelections.Add(nextIndex + 9, bbEnabledBand20);

            nextIndex = 20;
            bbSelections.Add(nextIndex, bbEnabledBand21);
            bbSelections.Add(nextIndex + 1, bbEnabledBand22);
            bbSelections.Add(nextIndex + 2, bbEnabledBand23);
            bbSelections.Add(nextIndex + 3, bbEnabledBand24);
            bbSelections.Add(nextIndex + 4, bbEnabledBand25);
            bbSelections.Add(nextIndex + 5, bbEnabledBand26);
            bbSelections.Add(nextIndex + 6, bbEnabledBand27);
            bbSelections.Add(nextIndex + 7, bbEnabledBand28);
            bbSelections.Add(nextIndex + 8, bbEnabledBand29);
            bbSelections.Add(nextIndex + 9, bbEnabledBand30);

            nextIndex = 30;
            bbSelections.Add(nextIndex, bbEnabledBand31);
            bbSelections.Add(nextIndex + 1, bbEnabledBand32);
            bbSelections.Add(nextIndex + 2, bbEnabledBand33);
            bbSelections.Add(nextIndex + 3, bbEnabledBand34);
            bbSelections.Add(nextIndex + 4, bbEnabledBand35);
            bbSelections.Add(nextIndex + 5, bbEnabledBand36);
            bbSelections.Add(nextIndex + 6, bbEnabledBand37);
            bbSelections.Add(nextIndex + 7, bbEnabledBand38);
            bbSelections.Add(nextIndex + 8, bbEnabledBand39);
            bbSelections.Add(nextIndex + 9, bbEnabledBand40);

            nextIndex = 40;
            bbSelections.Add(nextIndex, bbEnabledBand41);
            bbSelections.Add(nextIndex + 1, bbEnabledBand42);
            bbSelections.Add(nextIndex + 2, bbEnabledBand43);
            bbSelections.Add(nextIndex + 3, bbEnabledBand44);
            bbSelections.Add(nextIndex + 4, bbEnabledBand45);
            bbSelections.Add(nextIndex + 5, bbEnabledBand46);
            bbSelections.Add(nextIndex + 6, bbEnabledBand47);
            bbSelections.Add(nextIndex + 7, bbEnabledBand48);
            bbSelections.Add(nextIndex + 8, bbEnabledBand49);
            bbSelections.Add(nextIndex + 9, bbEnabledBand50);
        }

        /// <summary>
        /// Same layout as AddBBSelections: modBBBandN goes to key N-1, covering keys 0 to 49.
        /// </summary>
        private void AddModBBSelections()
        {
            int index = 0;
            modBBSelections.Add(index, modBBBand1);
            modBBSelections.Add(index + 1, modBBBand2);
            modBBSelections.Add(index + 2, modBBBand3);
            modBBSelections.Add(index + 3, modBBBand4);
            modBBSelections.Add(index + 4, modBBBand5);
            modBBSelections.Add(index + 5, modBBBand6);
            modBBSelections.Add(index + 6, modBBBand7);
            modBBSelections.Add(index + 7, modBBBand8);
            modBBSelections.Add(index + 8, modBBBand9);
            modBBSelections.Add(index + 9, modBBBand10);
            index = 10;
            modBBSelections.Add(index, modBBBand11);
            modBBSelections.Add(index + 1, modBBBand12);
            modBBSelections.Add(index + 2, modBBBand13);
            modBBSelections.Add(index + 3, modBBBand14);
            modBBSelections.Add(index + 4, modBBBand15);
            modBBSelections.Add(index + 5, modBBBand16);
            modBBSelections.Add(index + 6, modBBBand17);
            modBBSelections.Add(index + 7, modBBBand18);
            modBBSelections.Add(index + 8, modBBBand19);
            modBBSelections.Add(index + 9, modBBBand20);
            index = 20;
            modBBSelections.Add(index, modBBBand21);
            modBBSelections.Add(index + 1, modBBBand22);
            modBBSelections.Add(index + 2, modBBBand23);
            modBBSelections.Add(index + 3, modBBBand24);
            modBBSelections.Add(index + 4, modBBBand25);
            modBBSelections.Add(index + 5, modBBBand26);
            modBBSelections.Add(index + 6, modBBBand27);
            modBBSelections.Add(index + 7, modBBBand28);
            modBBSelections.Add(index + 8, modBBBand29);
            modBBSelections.Add(index + 9, modBBBand30);
            index = 30;
            modBBSelections.Add(index, modBBBand31);
            modBBSelections.Add(index + 1, modBBBand32);
            modBBSelections.Add(index + 2, modBBBand33);
            modBBSelections.Add(index + 3, modBBBand34);
            modBBSelections.Add(index + 4, modBBBand35);
            modBBSelections.Add(index + 5, modBBBand36);
            modBBSelections.Add(index + 6, modBBBand37);
            modBBSelections.Add(index + 7, modBBBand38);
            modBBSelections.Add(index + 8, modBBBand39);
            modBBSelections.Add(index + 9, modBBBand40);
            index = 40;
            modBBSelections.Add(index, modBBBand41);
            modBBSelections.Add(index + 1, modBBBand42);
            modBBSelections.Add(index + 2, modBBBand43);
            modBBSelections.Add(index + 3, modBBBand44);
            modBBSelections.Add(index + 4, modBBBand45);
            modBBSelections.Add(index + 5, modBBBand46);
            modBBSelections.Add(index + 6, modBBBand47);
            modBBSelections.Add(index + 7, modBBBand48);
            modBBSelections.Add(index + 8, modBBBand49);
            modBBSelections.Add(index + 9, modBBBand50);
        }

        /// <summary>
        /// Same layout again: modVDIBandN goes to key N-1 in modMMSelections, covering keys 0 to
        /// 49.
        /// </summary>
        private void AddModVDISelections()
        {
            int index = 0;
            modMMSelections.Add(index, modVDIBand1);
            modMMSelections.Add(index + 1, modVDIBand2);
            modMMSelections.Add(index + 2, modVDIBand3);
            modMMSelections.Add(index + 3, modVDIBand4);
            modMMSelections.Add(index + 4, modVDIBand5);
            modMMSelections.Add(index + 5, modVDIBand6);
            modMMSelections.Add(index + 6, modVDIBand7);
            modMMSelections.Add(index + 7, modVDIBand8);
            modMMSelections.Add(index + 8, modVDIBand9);
            modMMSelections.Add(index + 9, modVDIBand10);
            index = 10;
            modMMSelections.Add(index, modVDIBand11);
            modMMSelections.Add(index + 1, modVDIBand12);
            modMMSelections.Add(index + 2, modVDIBand13);
            modMMSelections.Add(index + 3, modVDIBand14);
            modMMSelections.Add(index + 4, modVDIBand15);
            modMMSelections.Add(index + 5, modVDIBand16);
            modMMSelections.Add(index + 6, modVDIBand17);
            modMMSelections.Add(index + 7, modVDIBand18);
            modMMSelections.Add(index + 8, modVDIBand19);
            modMMSelections.Add(index + 9, modVDIBand20);
            index = 20;
            modMMSelections.Add(index, modVDIBand21);
            modMMSelections.Add(index + 1, modVDIBand22);
            modMMSelections.Add(index + 2, modVDIBand23);
            modMMSelections.Add(index + 3, modVDIBand24);
            modMMSelections.Add(index + 4, modVDIBand25);
            modMMSelections.Add(index + 5, modVDIBand26);
            modMMSelections.Add(index + 6, modVDIBand27);
            modMMSelections.Add(index + 7, modVDIBand28);
            modMMSelections.Add(index + 8, modVDIBand29);
            modMMSelections.Add(index + 9, modVDIBand30);
            index = 30;
            modMMSelections.Add(index, modVDIBand31);
            modMMSelections.Add(index + 1, modVDIBand32);
            modMMSelections.Add(index + 2, modVDIBand33);
            modMMSelections.Add(index + 3, modVDIBand34);
            modMMSelections.Add(index + 4, modVDIBand35);
            modMMSelections.Add(index + 5, modVDIBand36);
            modMMSelections.Add(index + 6, modVDIBand37);
            modMMSelections.Add(index + 7, modVDIBand38);
            modMMSelections.Add(index + 8, modVDIBand39);
            modMMSelections.Add(index + 9, modVDIBand40);
            index = 40;
            modMMSelections.Add(index, modVDIBand41);
            modMMSelections.Add(index + 1, modVDIBand42);
            modMMSelections.Add(index + 2, modVDIBand43);
            modMMSelections.Add(index + 3, modVDIBand44);
            modMMSelections.Add(index + 4, modVDIBand45);
            modMMSelections.Add(index + 5, modVDIBand46);
            modMMSelections.Add(index + 6, modVDIBand47);
            modMMSelections.Add(index + 7, modVDIBand48);
            modMMSelections.Add(index + 8, modVDIBand49);
            modMMSelections.Add(index + 9, modVDIBand50);
        }

        /// <summary>
        /// Adds debugBand1 to debugBand50 so that keys 0 to 49 are each used exactly once, so none
        /// of these Add calls throws on a freshly created dictionary.
        /// </summary>
        private void AddMmWaveDebugSelections()
        {
            int index = 0;
            modMMDebugSelections.Add(index, debugBand1);
            modMMDebugSelections.Add(index + 1, debugBand2);
            modMMDebugSelections.Add(index + 2, debugBand3);
            modMMDebugSelections.Add(index + 3, debugBand4);
            modMMDebugSelections.Add(index + 4, debugBand5);
            modMMDebugSelections.Add(index + 5, debugBand6);
            modMMDebugSelections.Add(index + 6, debugBand7);
            modMMDebugSelections.Add(index + 7, debugBand8);
            modMMDebugSelections.Add(index + 8, debugBand9);
            modMMDebugSelections.Add(index + 9, debugBand10);

            index = 10;
            modMMDebugSelections.Add(index + 1, debugBand11);
            modMMDebugSelections.Add(index + 2, debugBand12);
            modMMDebugSelections.Add(index + 3, debugBand13);
            modMMDebugSelections.Add(index + 4, debugBand14);
            modMMDebugSelections.Add(index + 5, debugBand15);
            modMMDebugSelections.Add(index + 6, debugBand16);
            modMMDebugSelections.Add(index + 7, debugBand17);
            modMMDebugSelections.Add(index + 8, debugBand18);
            modMMDebugSelections.Add(index + 9, debugBand19);

            modMMDebugSelections.Add(index, debugBand20);
            index = 20;
            modMMDebugSelections.Add(index, debugBand21);
            modMMDebugSelections.Add(index + 1, debugBand22);
            modMMDebugSelections.Add(index + 2, debugBand23);
            modMMDebugSelections.Add(index + 3, debugBand24);
            modMMDebugSelections.Add(index + 4, debugBand25);
            modMMDebugSelections.Add(index + 5, debugBand26);
            modMMDebugSelections.Add(index + 6, debugBand27);
            modMMDebugSelections.Add(index + 7, debugBand28);
            modMMDebugSelections.Add(index + 8, debugBand29);
            modMMDebugSelections.Add(index + 9, debugBand30);

            index = 30;
            modMMDebugSelections.Add(index, debugBand31);
            modMMDebugSelections.Add(index + 1, debugBand32);
            modMMDebugSelections.Add(index + 2, debugBand33);
            modMMDebugSelections.Add(index + 3, debugBand34);
            modMMDebugSelections.Add(index + 4, debugBand35);
            modMMDebugSelections.Add(index + 5, debugBand36);
            modMMDebugSelections.Add(index + 6, debugBand37);
            modMMDebugSelections.Add(index + 7, debugBand38);
            modMMDebugSelections.Add(index + 8, debugBand39);
            modMMDebugSelections.Add(index + 9, debugBand40);

            index = 40;
            modMMDebugSelections.Add(index, debugBand41);
            modMMDebugSelections.Add(index + 1, debugBand42);
            modMMDebugSelections.Add(index + 2, debugBand43);
            modMMDebugSelections.Add(index + 3, debugBand44);
            modMMDebugSelections.Add(index + 4, debugBand45);
            modMMDebugSelections.Add(index + 5, debugBand46);
            modMMDebugSelections.Add(index + 6, debugBand47);
            modMMDebugSelections.Add(index + 7, debugBand48);
            modMMDebugSelections.Add(index + 8, debugBand49);
            modMMDebugSelections.Add(index + 9, debugBand50);
        }

        /// <summary>
        /// Derived from the three leveling radio buttons: Mixed wins if checked, then RF, and
        /// anything else reads as OFF, including VNA checked or nothing checked.
        /// </summary>
        private MTEnum.ExtModuleCtrlRFVNALevelingUsageMode VNALevelingUsage
        {
            get
            {
                if (MixedLevelingForRFSel.Checked)
                {
                    return MTEnum.ExtModuleCtrlRFVNALevelingUsageMode.XOR;
                }
                else if (RFLevelingForRFSel.Checked)
                {
                    return MTEnum.ExtModuleCtrlRFVNALevelingUsageMode.ON;
                }
                
                return MTEnum.ExtModuleCtrlRFVNALevelingUsageMode.OFF;
            }
            set
            {
                // Uses Invoke, which blocks until the update has run on the UI thread, so the
                // setter can be called from the model's change event on any thread; on the UI
                // thread it updates directly.
                MethodInvoker method = delegate()
                {
                    UpdateVNALevelingUsageSelection(value);
                };

                if (this.InvokeRequired)
                {
                    Invoke(method);
                }
                else
                {
                    UpdateVNALevelingUsageSelection(value);
                }
            }
        }

        private void UpdateVNALevelingUsageSelection(MTEnum.ExtModuleCtrlRFVNALevelingUsageMode value)
        {
            // Only one radio button is set true for each value; an enum value with no case leaves
            // the selection unchanged.
            switch (value)
            {
                case MTEnum.ExtModuleCtrlRFVNALevelingUsageMode.XOR:
                    MixedLevelingForRFSel.Checked = true;
                    break;

                case MTEnum.ExtModuleCtrlRFVNALevelingUsageMode.ON:
                    RFLevelingForRFSel.Checked = true;
                    break;

                case MTEnum.ExtModuleCtrlRFVNALevelingUsageMode.OFF:
                    VNALevelingForRFSel.Checked = true;
                    break;
            }
        }


        #endregion // #region Construction/Initialization

        //----------------------------------------------------------------------
        private void SubscribeEvents(bool subscribe)
        {
            // CurrentApp must be taken from the active channel first, because MsControl,
            // DefineBands and both event sources all come from it.
            if (subscribe)
            {
                // use the active channel
                CurrentApp = Channels.ActiveChannel.CurrentApplication;

                MsControl = CurrentApp.MultipleSource;
                DefineBands = MsControl.DefineBands;
                // Syncs the radio buttons with the model before the change event is attached, so
                // later changes arrive through the handler.
                VNALevelingUsage = MsControl.ExtModRFVNALevelingUsage;
                
                // Each show attaches these handlers and each hide detaches them, so alternating
                // visibility keeps a single attachment.
                MsControl.ExtModCtrlRFVNALevelingUsageChangedEvent += new EventHandler<ThreeParamEventArgs<MTEnum.ExtModuleCtrlRFVNALevelingUsageMode>>(MsControl_ExtModCtrlRFVNALevelingUsageChangedEvent);
                CurrentApp.ModularSetup.HighStabilityHB3StateEvent += new EventHandler<ThreeParamEventArgs<bool>>(ModularSetup_HighStabilityHB3StateEvent);

                // Runs after MsControl and DefineBands are set, so it works against the current
                // application's objects.
                updateLocalVariables(); // defined in the partial class

                // In SPP control format band 1 is forced on: its enable flag is set, its checkbox
                // is disabled so it cannot be turned off, and its panel is enabled. In any other
                // format the checkbox is editable and the panel follows the current EnableBand
                // value.
                if (MsControl.ControlFormat == MTEnum.ControlFormatState.SPP)
                {
                    modBBBand1.EnableBand = true;
                    modBBBand1.SetBand1CheckboxEnable(false);
                    modBBBand1.SetModBBBandPanelEnable(true);
                }
                else
                {
                    modBBBand1.SetBand1CheckboxEnable(true);
                    modBBBand1.SetModBBBandPanelEnable(modBBBand1.EnableBand);
                }
            }
            else
            {
                // Removing with a newly built delegate works because delegates compare equal by
                // target and method. Detaching uses MsControl from the last subscribe and
                // CurrentApp as it is now.
                MsControl.ExtModCtrlRFVNALevelingUsageChangedEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.ExtModuleCtrlRFVNALevelingUsageMode>>(MsControl_ExtModCtrlRFVNALevelingUsageChangedEvent);
                CurrentApp.ModularSetup.HighStabilityHB3StateEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ModularSetup_HighStabilityHB3StateEvent);
            }
        }

        private void MsControl_ExtModCtrlRFVNALevelingUsageChangedEvent(object sender, ThreeParamEventArgs<MTEnum.ExtModuleCtrlRFVNALevelingUsageMode> e)
        {
            // Routed through the VNALevelingUsage setter, which moves onto the UI thread when
            // needed.
            VNALevelingUsage = e.ParamValue;
        }

        private void ModularSetup_HighStabilityHB3StateEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Passes the model's new HB3 state straight to HighStabilityHB3State.
            HighStabilityHB3State = e.ParamValue;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call runs first, so VisibleChanged handlers fire before the model events
            // are hooked or unhooked.
            base.OnVisibleChanged(e);

            // need the channels to be available for this to work
            if (Channels != null)
            {
                // Visible true subscribes and refreshes from the model, and false unsubscribes.
                // When Channels is null nothing happens, so that visibility change neither hooks
                // nor unhooks.
                SubscribeEvents(this.Visible);
            }
        }

	}
}
