/*
 * Lets the user build a table of embedding or de-embedding networks for the active channel from
 * S2P and S4P files, and pushes that table to the channel when Apply is pressed. Each time the
 * control becomes visible it subscribes to active-channel changes and rebuilds itself through
 * updateLocalVariable. That rebuild picks the port-configuration list and the visible 2-port or
 * 4-port group box from the last network extraction type, then preloads rows from that
 * extraction's current file names. Every row, whether preloaded or added by hand, goes through
 * AddNetwork: createTableItem turns the form fields into a row string held in TableItemString, and
 * the row is then appended to a list-view group or replaces the row being modified.
 * sendNetworkToMT decodes every row, group by group, into circuit objects for the channel's
 * embedding/de-embedding object. Printing keeps paging state in fields that persist between
 * PrintPage callbacks.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTierPublic.PostProcessing;
using AC_MiddleTierPublic.VNAException;

using SolriFen.Globals;
using SolriFen.Properties;
using SolriFen.TablesDialogsComponents.Dialogs.Utilities;

using NtwkExtractionType = AC_MiddleTierPublic.MTEnum.NtwkExtractionType;
using EDEPortNum = AC_MiddleTierPublic.MTEnum.EDEPortNum;
using DUTType = AC_MiddleTierPublic.MTEnum.DUTType;
using PortNumberEnum = AC_MiddleTierPublic.MTEnum.PortNumberEnum;
using TransmissionPort = AC_MiddleTierPublic.MTEnum.TransmissionPort;
using MultiStandardDominantPath = AC_MiddleTierPublic.MTEnum.MultiStandardDominantPath;
using PhaseLocalizedDominantPath = AC_MiddleTierPublic.MTEnum.PhaseLocalizedDominantPath;
using PhaseLocalizedMeasurementType = AC_MiddleTierPublic.MTEnum.PhaseLocalizedMeasurementType;
using ReflectPortToUse = AC_MiddleTierPublic.MTEnum.ReflectPortToUse;
using SparamSXPEnum = AC_MiddleTierPublic.MTEnum.SparamSXPEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog control that keeps the table rows as plain strings in a grouped ListView and turns
    /// them back into circuit objects only on Apply; the string format itself is produced and
    /// parsed by HelperClassEmbedDeembed.
    /// </summary>
    public class QuickExtractDlg : BaseDialogControl
    {
        #region Members
        /// <summary>
        /// Static, so the last S2P folder is shared by every instance of the dialog for the life of
        /// the process; the load handler falls back to the type-specific data folder when it is
        /// null or no longer exists.
        /// </summary>
        private static string lastS2PDirectory;
        /// <summary>
        /// Same rule as lastS2PDirectory, kept separately so S2P and S4P browsing each reopen in
        /// their own last folder.
        /// </summary>
        private static string lastS4PDirectory;

        /// <summary>
        /// Passed by ref to the helper when a row is created; reset to the placeholder text on each
        /// reload and replaced by the chosen path when a file is picked through the load button.
        /// </summary>
        private string S2PFileName = "No File Loaded";
        private string S4PFileName = "No File Loaded";

        /// <summary>
        /// While true, the next AddNetwork replaces the row at itemIndexToModify instead of
        /// appending; normally changed through IsModifyItem so that the row colour follows the
        /// mode.
        /// </summary>
        private bool isModifyItem;
        /// <summary>
        /// Index of the row being edited, captured from the selection in ModifyNetworkButton_Click;
        /// the IsModifyItem setter indexes Items with it, so it must point at an existing row
        /// whenever that setter runs.
        /// </summary>
        private int itemIndexToModify;

        /// <summary>
        /// Holds the active channel's embedding/de-embedding object; it is nulled on an
        /// active-channel change and then immediately reassigned by updateLocalVariable.
        /// </summary>
        private IEmbeddingDeembedding embedDeembed = null; // used for embedding/deembedding

        /// <summary>
        /// Scratch row string shared by createTableItem, addItemToTable and replaceItemInTable: the
        /// first fills it, and the other two consume it, so they must run in that order.
        /// </summary>
        private string tableItemString;

        /// <summary>
        /// Print paging cursor, set to 1 before each print job and advanced by the helper across
        /// successive PrintPage callbacks.
        /// </summary>
        private int pageStartItem;
        /// <summary>
        /// Number of rows the print helper places on one page.
        /// </summary>
        private readonly int maxItemPerPage = 30;

        /// <summary>
        /// Print header offset, reset to 1 before each job and carried between pages by ref.
        /// </summary>
        private int headerOffset = 0;

        /// <summary>
        /// Each list-view group has a header flag and a group flag; all are cleared before a print
        /// job and passed by ref to the page helper, which can carry their values from one page to
        /// the next.
        /// </summary>
        private bool skipPort1GroupHeader;
        private bool skipPort1Group;
        private bool skipPort2GroupHeader;
        private bool skipPort2Group;
        private bool skipPort3GroupHeader;
        private bool skipPort3Group;
        private bool skipPort4GroupHeader;
        private bool skipPort4Group;
        // 2-port on 4 port VNA
        private bool skipPort12_34GroupHeader;
        /// <summary>
        /// Flags for the two-port-on-four-port groups, named after the port pair of the matching
        /// list-view group.
        /// </summary>
        private bool skipPort12_34Group;
        private bool skipPort13_24GroupHeader;
        private bool skipPort13_24Group;
        private bool skipPort14_23GroupHeader;
        private bool skipPort14_23Group;
        private bool skipPort23_14GroupHeader;
        private bool skipPort23_14Group;
        private bool skipPort24_13GroupHeader;
        private bool skipPort24_13Group;
        private bool skipPort34_12GroupHeader;
        private bool skipPort34_12Group;
        //4-Port by itself
        private bool skipPort12_43GroupHeader;
        /// <summary>
        /// Flags for the groups used when a 4-port network is placed by itself, again named after
        /// the matching list-view group.
        /// </summary>
        private bool skipPort12_43Group;
        private bool skipPort13_42GroupHeader;
        private bool skipPort13_42Group;
        private bool skipPort14_32GroupHeader;
        private bool skipPort14_32Group;
        private bool skipPort23_41GroupHeader;
        private bool skipPort23_41Group;
        private bool skipPort24_31GroupHeader;
        private bool skipPort24_31Group;
        private bool skipPort34_21GroupHeader;
        private bool skipPort34_21Group;

        /// <summary>
        /// Created lazily by EdeCirList, then cleared and refilled from the table on each Apply.
        /// </summary>
        List<IEdeCircuit> edeCirList = null;
        /// <summary>
        /// Width handed to the helper whenever a row is built or added, so preloaded rows and
        /// hand-made rows share one layout.
        /// </summary>
        readonly private int listViewItemWidth = 300;

        /// <summary>
        /// True only for the duration of ModifyNetworkButton_Click, so that the combo
        /// SelectedIndexChanged raised while a row is decoded does not cancel the edit mode just
        /// entered.
        /// </summary>
        private bool insideModifyRoutine = false;
        #endregion


        #region Construction
        /// <summary>
        /// Builds the designer controls and then gives the list view its single column.
        /// </summary>
        public QuickExtractDlg()
        {
            // Must come first, because the column is added to a list view created here.
            InitializeComponent();

            // ensure that there will be only one column
            embedDeembedTabelListView.Columns.Add(new ColumnHeader());
        }

        // This function is used to respond to the preset event by updating data structure
        internal void ListenToPresetEvent()
        {
            // Each call adds one more subscription and nothing here removes it; the handler only
            // resets the input fields.
            SystemControl.PresetStateChangeEvent += new EventHandler<OneParamEventArg<MTEnum.PresetStateEnum>>(SystemControl_PresetStateChangeEvent);
        }

        /// <summary>
        /// Reacts to a preset by returning the input fields to their defaults; table rows are left
        /// as they are.
        /// </summary>
        private void SystemControl_PresetStateChangeEvent(object sender, OneParamEventArg<MTEnum.PresetStateEnum> e)
        {
            SetDefaultValues();
        }


        // This function is used to respond to the recall event by updating data structure
        internal void ListenToRecallSetupEvent()
        {
            // Same pattern as the preset subscription, for setup recall requests.
            SystemControl.RecallRequestedEventHandle += new EventHandler<OneParamEventArg<MTEnum.ChannelEnum>>(SystemControl_RecallRequestedEventHandle);
        }
        /// <summary>
        /// Declared with plain EventArgs; parameter contravariance lets it bind to the generic
        /// EventHandler of the recall event.
        /// </summary>
        private void SystemControl_RecallRequestedEventHandle(object sender, EventArgs e)
        {
            SetDefaultValues();
        }

        // This function is used to respond to the recall embed deembed event by updating data structure
        internal void ListenToRecallEmbedDeembedEvent()
        {
            // Subscribes to the embedding/de-embedding recall notification; like the other
            // listeners, each call adds one more handler.
            SystemControl.EmbedDeembedRecallEvent += new EventHandler(SystemControl_EmbedDeembedRecallEvent);
        }
        /// <summary>
        /// Only the input fields are reset here; the table is not rebuilt from the recalled
        /// circuits.
        /// </summary>
        private void SystemControl_EmbedDeembedRecallEvent(object sender, EventArgs e)
        {
            SetDefaultValues();
            // "Apply" button is clicked after a successful recall
            // no need to send S-parameter file and all those
            // because they are in the correct embed/deembedding circuit structure already.
        }

        /// <summary>
        /// This property is used to find out if test set is part of VNA's config
        /// </summary>
        private bool ExtTestSetConnected
        {
            // Reads the external test set flag live from the system configuration each time, so it
            // is never cached.
            get
            {
                return SystemControl.Configuration.IsExternalPortsTestSetOn;
            }
        }

        // common setup before OnVisibleChanged is called
        protected virtual void SubscribeEvents(bool subscribe)
        {
            // Called with the new Visible value; becoming visible captures the active channel's
            // application, hooks channel changes and reloads everything, so each showing starts
            // from the extraction's files.
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                Channels.ActiveChannelChangeEvent += new EventHandler(Channels_ActiveChannelChangeEvent);
                updateLocalVariable();
            }
            else
            {
                // Removing a freshly created delegate still works, because delegates compare equal
                // when they share target and method.
                Channels.ActiveChannelChangeEvent -= new EventHandler(Channels_ActiveChannelChangeEvent);
            }
        }

        private void Channels_ActiveChannelChangeEvent(object sender, EventArgs e)
        {
            // Dropped before the reload so that no row built after this point refers to the
            // previous channel's object.
            embedDeembed = null; // kick out current contents in prep for update to active channel's contents
            updateLocalVariable();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first; subscription follows only when Channels is available,
            // which keeps construction-time visibility changes from touching it.
            base.OnVisibleChanged(e);
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base class releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Local Methods
        /// <summary>
        /// Full reload for the active channel, in this order: take the channel's object, clear file
        /// names and both text boxes, leave edit mode, select the first combo entry, empty the
        /// table and the object's list, return the buttons to add mode, rebuild the combo and group
        /// boxes for the extraction type, then preload rows.
        /// </summary>
        private void updateLocalVariable()
        {
            EmbedDeembed = Channels.ActiveChannel.TransmisionReflection.EmbeddingDeembedding;
            S2PFileName = "No File Loaded";
            s2PFileTB.Text = "";
            S4PFileName = "No File Loaded";
            s4pFileNameTxtBox.Text = "";
            isModifyItem = false;
            // Setting SelectedIndex raises vnaPortConfigSel_SelectedIndexChanged; isModifyItem is
            // already false here, so that handler only switches group-box visibility.
            defaultComboSelection();
            embedDeembedTabelListView.Items.Clear();
            EmbedDeembed.ClearListAndDefaultSetup();
            // Add enabled and Modify/Delete disabled, because the table was just emptied and
            // nothing is selected.
            enableApplyDisableModDelete(true);
            // Must run before LoadSnPFiles so that the visible group box and combo entries match
            // the extraction type before rows are added.
            UpdateSnPGroupBoxes();
            LoadSnPFiles();
        }

        /// <summary>
        /// Maps the last extraction type to a combo list: GeneralizedB and MultiStandardD1 get
        /// ports 1–2; PhaseLocalizedG, MultiStandardD4 and MultiStandardG get ports 1–4;
        /// PhaseLocalizedG1, PhaseLocalizedG2 and MultiStandardG2 get the twelve 4-port pairings.
        /// Any other type leaves the combo empty.
        /// </summary>
        private void UpdateSnPGroupBoxes()
        {
            vnaPortConfigSel.Items.Clear();

            switch (NtwkExtraction.LastTypePerform)
            {
                case NtwkExtractionType.GeneralizedB:
                case NtwkExtractionType.MultiStandardD1:
                    ConfigureVNAPortForTwoPortOnTwoPortVNA();
                    break;
                case NtwkExtractionType.PhaseLocalizedG:
                case NtwkExtractionType.MultiStandardD4:
                case NtwkExtractionType.MultiStandardG:
                    ConfigureVNAPortForTwoPortOnFourPortVNA();
                    break;
                case NtwkExtractionType.PhaseLocalizedG1:
                case NtwkExtractionType.MultiStandardG2:
                case NtwkExtractionType.PhaseLocalizedG2:
                    ConfigureVNAPortFor4Port();
                    break;
                case NtwkExtractionType.PhaseLocalizedD:
                    // For PhaseLocalizedD the external test set decides between four port entries
                    // and two port entries.
                    if (SystemControl.Configuration.IsExternalPortsTestSetOn)
                    {
                        ConfigureVNAPortForTwoPortOnFourPortVNA();
                    }
                    else
                    {
                        ConfigureVNAPortForTwoPortOnTwoPortVNA();
                    }
                    break;
            }
            // Re-selects entry 0 of the new list and syncs the picture with the embed/de-embed
            // radio buttons.
            defaultComboSelection();
            UpdateImage();
        }

        /// <summary>
        /// Entry i of this twelve-entry list matches entry i + 4 of the designer's combo list and
        /// list-view group i + 4; createTableItem and decodeTableItemString rely on that offset of
        /// 4.
        /// </summary>
        private void ConfigureVNAPortFor4Port()
        {
            Set4PNetworkVisible();
            // Order matters: each position must line up with the helper's 4-port index table and
            // with the list-view group order.
            vnaPortConfigSel.Items.AddRange(new object[] { 
                    "Ports 1,2(and 3-4)",
                    "Ports 1,2(and 4-3)",
                    "Ports 1,3(and 2-4)",
                    "Ports 1,3(and 4-2)",
                    "Ports 1,4(and 2-3)",
                    "Ports 1,4(and 3-2)",
                    "Ports 2,3(and 1-4)",
                    "Ports 2,3(and 4-1)",
                    "Ports 2,4(and 1-3)",
                    "Ports 2,4(and 3-1)",
                    "Ports 3,4(and 1-2)",
                    "Ports 3,4(and 2-1)",
                });

        }

        /// <summary>
        /// Four single-port entries, where combo index n stands for port n + 1, with the 2-port
        /// group box shown.
        /// </summary>
        private void ConfigureVNAPortForTwoPortOnFourPortVNA()
        {
            Set2PNetworkVisible();
            vnaPortConfigSel.Items.AddRange(new object[] {
                    "Port 1",
                    "Port 2",
                    "Port 3",
                    "Port 4"
                });
        }

        /// <summary>
        /// Two single-port entries for a 2-port setup; index 0 is Port 1 and index 1 is Port 2.
        /// </summary>
        private void ConfigureVNAPortForTwoPortOnTwoPortVNA()
        {
            Set2PNetworkVisible();
            vnaPortConfigSel.Items.AddRange(new object[] {
                    "Port 1",
                    "Port 2"
                });
        }

        /// <summary>
        /// Preloads a MultiStandardD4 extraction: file 0 goes on the lower-numbered port and file 1
        /// on the higher, each index being the port number minus one. Example: Port2And4 puts file
        /// 0 at index 1 (Port 2) and file 1 at index 3 (Port 4). Values not listed add no rows.
        /// </summary>
        private void AddNetworkForMultiStandardD4P()
        {
            switch (NtwkExtraction.MultiStandardTypeD4P.SelectedPorts)
            {
                case TransmissionPort.Port1And2:
                    // The text box is written before each AddNetwork because createTableItem reads
                    // the file name from s2PFileTB.Text rather than from a parameter.
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(0);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(1);
                    break;
                case TransmissionPort.Port1And3:
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(0);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(2);
                    break;
                case TransmissionPort.Port1And4:
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(0);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(3);
                    break;
                case TransmissionPort.Port2And3:
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(1);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(2);
                    break;
                case TransmissionPort.Port2And4:
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(1);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(3);
                    break;
                case TransmissionPort.Port3And4:
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(2);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(3);
                    break;
            }
        }

        /// <summary>
        /// Preloads rows from NtwkExtraction.CurrentFileNames by writing each name into the
        /// matching text box and calling AddNetwork with a configuration index. Two-port types pass
        /// the port number minus one; 4-port types pass GetVNA4PortConfigIndex results, which
        /// createTableItem later shifts by 4. CurrentFileNames must hold as many entries as a case
        /// reads, for example four for MultiStandardG.
        /// </summary>
        private void LoadSnPFiles()
        {
            switch (NtwkExtraction.LastTypePerform)
            {
                case NtwkExtractionType.MultiStandardD1:
                    // File 0 goes on Port 1 (index 0) and file 1 on Port 2 (index 1).
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(0);

                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(1);
                    break;
                case NtwkExtractionType.MultiStandardD4:
                    AddNetworkForMultiStandardD4P();
                    break;
                case NtwkExtractionType.MultiStandardG:
                    // MultiStandardG maps files 0–3 to ports 1–4 one to one.
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(0);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(1);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[2];
                    AddNetwork(2);
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[3];
                    AddNetwork(3);
                    break;
                case NtwkExtractionType.MultiStandardG2:
                    // The first 4-port network is built from file 0 and the second from file 1;
                    // file 1 is left in the box afterwards.
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                    // The dominant path picks which pair of 4-port configurations receives the two
                    // files; a value not listed adds no rows.
                    switch (NtwkExtraction.MultiStandardTypeG.DominantPathV2)
                    {
                        case MultiStandardDominantPath.Ports13:
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r13));
                            s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r24));
                            break;
                        case MultiStandardDominantPath.Ports2431:
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r14));
                            s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r23));
                            break;
                        case MultiStandardDominantPath.Ports31:
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r12));
                            s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r34));
                            break;
                        case MultiStandardDominantPath.Ports1342:
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1432));
                            s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r2341));
                            break;
                        case MultiStandardDominantPath.Ports42:
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1243));
                            s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                            AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r3421));
                            break;
                    }
                    // Repeats what every listed case already left in the box, and still shows file
                    // 1 when the dominant path matched no case.
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                    break;
                case NtwkExtractionType.PhaseLocalizedD:
                    LoadSnPFilesForPhaseLocalizedD();
                    break;
                case NtwkExtractionType.PhaseLocalizedG:
                    // File i goes to combo index i, that is port i + 1, for i from 0 to 3.
                    for (int i = 0; i < 4; i++)
                    {                        
                        s2PFileTB.Text = NtwkExtraction.CurrentFileNames[i];
                        AddNetwork(i);
                    }
                    break;
                case NtwkExtractionType.PhaseLocalizedG1:
                    LoadSnPFilesForPhaseLocalizedG();
                    break;
                case NtwkExtractionType.GeneralizedB:
                    s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                    // The enum value is cast straight to a combo index, so this relies on its
                    // numbers lining up with the order of the port entries in the combo.
                    AddNetwork((int)NtwkExtraction.GeneralizedBSetup.SelectedPort);
                    break;
                case NtwkExtractionType.PhaseLocalizedG2:
                    LoadSnPFilesForPhaseLocalizedGCrossTalk();
                    break;
            }
        }

        /// <summary>
        /// Builds two rows from the single S4P file 0, which is set once because both rows read the
        /// same text box. Each dominant path names a pair of configurations, for example Ports12
        /// gives r12 and r34; a value that matches no branch adds no rows.
        /// </summary>
        private void LoadSnPFilesForPhaseLocalizedGCrossTalk()
        {
            PhaseLocalizedDominantPath dominantPath = NtwkExtraction.PhaseLocalizedTypeG.DominantPath;
            s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
            if (dominantPath == PhaseLocalizedDominantPath.Ports13)
            {
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r13));
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r24));
            }
            else if (dominantPath == PhaseLocalizedDominantPath.Ports2413)
            {
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1342));
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r2431));
            }
            else if (dominantPath == PhaseLocalizedDominantPath.PortsReverse13)
            {
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r14));
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r23));                
            }
            else if (dominantPath == PhaseLocalizedDominantPath.PortsReverse2413)
            {
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1432));
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r2341));
            }
            else if (dominantPath == PhaseLocalizedDominantPath.Ports12)
            {
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r12));
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r34));
            }
            else if (dominantPath == PhaseLocalizedDominantPath.Ports3412)
            {
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1243));
                AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r3421));
            }
        }

        /// <summary>
        /// For each dominant path there is a pair of 4-port configurations. A reflect measurement
        /// that uses a single port adds one row from file 0 (the first configuration for Port1,
        /// otherwise the second); anything else adds file 0 on the first configuration and file 1
        /// on the second.
        /// </summary>
        private void LoadSnPFilesForPhaseLocalizedG()
        {
            PhaseLocalizedDominantPath dominantPath = NtwkExtraction.PhaseLocalizedTypeG.DominantPath;
            if (dominantPath == PhaseLocalizedDominantPath.Ports13)
            {
                // Reflect with Both ports falls through to the two-file branch, as do all other
                // measurement types.
                if ((NtwkExtraction.PhaseLocalizedTypeG.MeasurementType == PhaseLocalizedMeasurementType.Reflect)
                    && (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse != ReflectPortToUse.Both))
                {
                    if (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse == ReflectPortToUse.Port1)
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r13));
                    }
                    else
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r24));
                    }
                }
                else
                {
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r13));
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r24));
                }
            }
            else if (dominantPath == PhaseLocalizedDominantPath.Ports2413)
            {
                // Same rule as the Ports13 branch, with the 1342/2431 pair.
                if ((NtwkExtraction.PhaseLocalizedTypeG.MeasurementType == PhaseLocalizedMeasurementType.Reflect)
                    && (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse != ReflectPortToUse.Both))
                {
                    if (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse == ReflectPortToUse.Port1)
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1342));
                    }
                    else
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r2431));
                    }
                }
                else
                {
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1342));
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r2431));
                }
            }
            else if (dominantPath == PhaseLocalizedDominantPath.PortsReverse13)
            {
                // Same rule, with the r14/r23 pair.
                if ((NtwkExtraction.PhaseLocalizedTypeG.MeasurementType == PhaseLocalizedMeasurementType.Reflect)
                    && (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse != ReflectPortToUse.Both))
                {
                    if (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse == ReflectPortToUse.Port1)
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r14));
                    }
                    else
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r23));
                    }
                }
                else
                {
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r14));
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r23));
                }
            }
            else if (dominantPath == PhaseLocalizedDominantPath.PortsReverse2413)
            {
                // Same rule, with the 1432/2341 pair.
                if ((NtwkExtraction.PhaseLocalizedTypeG.MeasurementType == PhaseLocalizedMeasurementType.Reflect)
                    && (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse != ReflectPortToUse.Both))
                {
                    if (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse == ReflectPortToUse.Port1)
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1432));
                    }
                    else
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r2341));
                    }
                }
                else
                {
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1432));
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r2341));
                }
            }
            else if (dominantPath == PhaseLocalizedDominantPath.Ports12)
            {
                // Same rule, with the r12/r34 pair.
                if ((NtwkExtraction.PhaseLocalizedTypeG.MeasurementType == PhaseLocalizedMeasurementType.Reflect)
                    && (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse != ReflectPortToUse.Both))
                {
                    if (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse == ReflectPortToUse.Port1)
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r12));
                    }
                    else
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r34));
                    }
                }
                else
                {
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r12));
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r34));
                }
            }
            else if (dominantPath == PhaseLocalizedDominantPath.Ports3412)
            {
                // Same rule, with the 1243/3421 pair.
                if ((NtwkExtraction.PhaseLocalizedTypeG.MeasurementType == PhaseLocalizedMeasurementType.Reflect)
                    && (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse != ReflectPortToUse.Both))
                {
                    if (NtwkExtraction.PhaseLocalizedTypeG.Reflect.ReflectPortToUse == ReflectPortToUse.Port1)
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1243));
                    }
                    else
                    {
                        s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                        AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r3421));
                    }
                }
                else
                {
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[0];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r1243));
                    s4pFileNameTxtBox.Text = NtwkExtraction.CurrentFileNames[1];
                    AddNetwork(HelperClassEmbedDeembed.GetVNA4PortConfigIndex(EDEPortNum.r3421));
                }
            }
        }
        /// <summary>
        /// Two-port PhaseLocalizedD preload: the selected transmission port is split into two port
        /// enums, and each one, cast to int, becomes a combo index. A single-port reflect adds file
        /// 0 on the chosen port; otherwise file 0 goes on the first port and file 1 on the second.
        /// </summary>
        private void LoadSnPFilesForPhaseLocalizedD()
        {
            PortNumberEnum portNum1 = PortNumberEnum.Port1;
            PortNumberEnum portNum2 = PortNumberEnum.Port2;
            PortNumberEnum portAction = PortNumberEnum.Port1;
            // The helper fills both port variables by ref; the Port1/Port2 starting values are
            // what remains if it leaves them unchanged.
            AC_MiddleTierPublic.Utilities.HelperClass.GetPortEnumPairFromTransmissionPort(ref portNum1, ref portNum2, NtwkExtraction.PhaseLocalizedTypeD.SelectedPort);
            if ((NtwkExtraction.PhaseLocalizedTypeD.MeasurementType == PhaseLocalizedMeasurementType.Reflect)
                && (NtwkExtraction.PhaseLocalizedTypeD.Reflect.ReflectPortToUse != ReflectPortToUse.Both))
            {
                portAction = portNum1;
                // Only Port2 switches to the second port of the pair; any other single-port choice
                // keeps the first.
                if (NtwkExtraction.PhaseLocalizedTypeD.Reflect.ReflectPortToUse == ReflectPortToUse.Port2)
                {
                    portAction = portNum2;
                }

                s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                AddNetwork((int)portAction);
            }
            else
            {
                s2PFileTB.Text = NtwkExtraction.CurrentFileNames[0];
                AddNetwork((int)portNum1);
                s2PFileTB.Text = NtwkExtraction.CurrentFileNames[1];
                AddNetwork((int)portNum2);

            }
        }


        /// <summary>
        /// Returns the inputs to de-embedding, empty file boxes and no port swap; the table and the
        /// combo selection are left as they are.
        /// </summary>
        private void SetDefaultValues()
        {
            deembedRadioButton.Checked = true;
            s2PFileTB.Text = string.Empty;
            revertSParamCheckBox.Checked = false;
            s4pFileNameTxtBox.Text = string.Empty;
        }

        /// <summary>
        /// Resets every row to black so that only the row entering edit mode shows blue.
        /// </summary>
        private void defaultTextColor()
        {
            for (int i = 0; i < embedDeembedTabelListView.Items.Count; i++)
            {
                embedDeembedTabelListView.Items[i].ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Throws if the combo has no items, so it must follow a combo list that is not empty.
        /// </summary>
        private void defaultComboSelection()
        {
            vnaPortConfigSel.SelectedIndex = 0;
        }

        // portConfigIndex is the port configuration index read from combo box
        //
        // Only the following ports are normally allowed
        // Port 1
        // Port 2
        // Port 3
        // Port 4
        // Ports 1,2(and 3-4)
        // Ports 1,2(and 4-3)
        // Ports 1,3(and 2-4)
        // Ports 1,3(and 4-2)
        // Ports 1,4(and 2-3)
        // Ports 1,4(and 3-2)
        // Ports 2,3(and 1-4)
        // Ports 2,3(and 4-1)
        // Ports 2,4(and 1-3)
        // Ports 2,4(and 3-1)
        // Ports 3,4(and 1-2)
        // Ports 3,4(and 2-1)        
        private void AddNetwork(int portConfigIndex)
        {
            // Gets its result in two steps: build a row string from the current inputs, then
            // append it or replace the row being edited. The finally block runs on every path, so
            // edit mode always ends and the buttons return to add mode, even after a refused or
            // failed add.
            try
            {
                // More than 49 rows means 50 are already present, so the table holds at most 50; a
                // refused add builds no row.
                if (embedDeembedTabelListView.Items.Count > 49)
                    MessageBox.Show(this, "Networks exceed maximum allowed.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    EDEPortNum selPort;
                    // Filled by ref inside the helper call; only the returned port enum is used
                    // here.
                    DUTType type = 0;

                    // load the data and create a table item string based on selected port configuration
                    selPort = createTableItem(ref type, portConfigIndex);

                    // true even when not edit mode  to handle the coupled case in the construction of the treatment
                    if (embedDeembedTabelListView.Items.Count <= 0 && isModifyItem)
                    {
                        // A table emptied during an edit would leave itemIndexToModify pointing at
                        // nothing, so the call falls back to appending.
                        isModifyItem = false;
                    }

                    // add item onto table (not modify/edit)
                    if (!isModifyItem)
                    {
                        addItemToTable(selPort);
                    }
                    else
                    {
                        replaceItemInTable();
                    }
                }
            }
            catch (VNAArgumentException Ex)
            {
                // Only the S-parameter type code produces a message; other codes of this exception
                // end here without one, and other exception types propagate to the caller.
                if (Ex.ErrorCode == ExceptionEnum.SParameterTypeException)
                {
                    MessageBox.Show(this, Ex.Message, "Invalid File",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                if (isModifyItem)
                {
                    // Goes through the property so the edited row is painted black again; this
                    // happens only when edit mode was still on at this point.
                    IsModifyItem = false;
                }
                enableApplyDisableModDelete(true);
            }
        }

        private void applyNetworkButton_Click(object sender, EventArgs e)
        {
            // Passes the raw combo index; the 4-port offset is added later inside createTableItem.
            AddNetwork(vnaPortConfigSel.SelectedIndex);
        }

        // Generate a treatment structure from a MT's embed/deembed circuit 
        // basically the reverse of decoding for configuration from Treatment Structure 
        // for MT to string .. fill in table structure
        private EDEPortNum createTableItemFromMT(IEdeCircuit ec)
        {
            // Reverse of decodeTableItemStringForMT: the helper writes the row text for an
            // existing circuit. The property value is copied into a local and back because a
            // property cannot be passed by ref.
            EDEPortNum selPort;
            string tableItem = TableItemString;
            selPort = HelperClassEmbedDeembed.CreateTableItemFromMT(ec, ref tableItem, listViewItemWidth);
            TableItemString = tableItem;
            return selPort;
        }

        // simulate user selection for configuraiton from user control to treatment structure
        // for string to treatment structure
        private EDEPortNum createTableItem(ref DUTType type, int vnaPortSelIndex)
        {
            // Shifts the combo index into the helper's full table for 4-port types. Example: combo
            // index 2, "Ports 1,3(and 2-4)", becomes 6, the same entry's position in the designer
            // list and in the list-view groups.
            int selPortInexAdjust4P = vnaPortSelIndex;
            // adjust index for 4-port combo box selection index
            // becase of the user control implementation, these types use a different combobox index
            if (NtwkExtraction.LastTypePerform == NtwkExtractionType.MultiStandardG2 || NtwkExtraction.LastTypePerform == NtwkExtractionType.PhaseLocalizedG1 || NtwkExtraction.LastTypePerform == NtwkExtractionType.PhaseLocalizedG2)
            {
                selPortInexAdjust4P = selPortInexAdjust4P + 4; // use port configure index from 4 port table as start
            }

            EDEPortNum selPort;
            string tableItem = TableItemString;
            // Passes all form state plus both file-name fields by ref; the helper may also call
            // into EmbedDeembed, which must already be set by updateLocalVariable.
            selPort = HelperClassEmbedDeembed.CreateTableItem(ref type, selPortInexAdjust4P, ref tableItem, this.embedRadioButton.Checked,
                this.S2PFileRadioButton.Checked, this.s4pFileSelection.Checked, this.s2PFileTB.Text, this.s4pFileNameTxtBox.Text,
                ref S2PFileName, ref S4PFileName, this.revertSParamCheckBox.Checked, EmbedDeembed);
            TableItemString = tableItem;
            return selPort;
        }

        private void addItemToTable(EDEPortNum selPort)
        {
            // Copies TableItemString into a local so it can travel by ref, and copies it back
            // afterwards; the port enum lets the helper choose where the row is placed.
            string tableItemString = TableItemString;
            HelperClassEmbedDeembed.AddItemToTable(selPort, ref tableItemString, embedDeembedTabelListView, listViewItemWidth);
            TableItemString = tableItemString;
        }

        private void replaceItemInTable()
        {
            // Only the text of the existing row changes; the ListViewItem keeps its place and
            // group in the list view.
            embedDeembedTabelListView.Items[itemIndexToModify].Text = TableItemString;
        }

        /// <summary>
        /// Walks the list-view groups in index order and the rows inside each group, decoding each
        /// row into a circuit, so the resulting list follows group order and then row order. The
        /// list is handed to the channel object, which is switched on if it was off.
        /// </summary>
        private void sendNetworkToMT()
        {
            try
            {
                // EdeCirList creates the list on first use, so Clear always has a list to work on.
                EdeCirList.Clear();

                int tableSectionsNumber = HelperClassEmbedDeembed.MaxPortConfigSelection4Port;
                for (int portNum = 0; portNum < tableSectionsNumber; portNum++)
                {
                    // Indexes the groups added by the designer, so the helper's section count must
                    // not exceed their number.
                    ListViewGroup group = embedDeembedTabelListView.Groups[portNum];
                    foreach (ListViewItem item in group.Items)
                    {
                        EdeCirList.Add(decodeTableItemStringForMT(item.Text));
                    }
                }
                EmbedDeembed.EmbedList = EdeCirList;

                // Checking first avoids a needless write when the object is already on.
                if (!EmbedDeembed.IsOn)
                    EmbedDeembed.IsOn = true;
            }
            catch (VNAArgumentException Ex)
            {
                // for interpolation failure exception
                // just log it, no need to show message
                // because MT will show it already
                if (Ex.ErrorCode == ExceptionEnum.SParameterTypeException)
                {
                    // A file type error is both shown and logged.
                    MessageBox.Show(this, Ex.Message, "Invalid File",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    WriteErrorToEventLog(Ex.Message);
                }
                else if (Ex.ErrorCode == ExceptionEnum.NonFatalException)
                {
                    // Non-fatal codes are shown as information only.
                    MessageBox.Show(this, Ex.Message, "Embed/Deembed info",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    WriteErrorToEventLog(Ex.Message);
            }
            catch (Exception Ex)
            {
                // Any other exception is recorded at info level and not shown.
                WriteInfoToEventLog(Ex.Message);
            }
            finally
            {
                // Set in finally, so SendCommit becomes true even when the send failed.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Data folder used as the root for every file browser default.
        /// </summary>
        private string DataPath
        {
            get { return SystemControl.SystemPath.DefaultData + "\\Data"; }
        }

        /// <summary>
        /// Opens the S2P picker in the last used folder, or else in a data subfolder chosen by
        /// extraction family (MSTD, PLOC or GENB); an extraction type not listed uses the data
        /// root.
        /// </summary>
        private void loadS2PButton_Click(object sender, EventArgs e)
        {
            // Expose default file location
            string fileName = DataPath;
            switch (NtwkExtraction.LastTypePerform)
            {
                case NtwkExtractionType.MultiStandardD1:
                case NtwkExtractionType.MultiStandardD4:
                case NtwkExtractionType.MultiStandardG:
                case NtwkExtractionType.MultiStandardG2:
                    fileName = DataPath + "\\UFEX\\MSTD";
                    break;
                case NtwkExtractionType.PhaseLocalizedD:
                case NtwkExtractionType.PhaseLocalizedG:
                case NtwkExtractionType.PhaseLocalizedG1:
                    fileName = DataPath + "\\UFEX\\PLOC";
                    break;
                case NtwkExtractionType.GeneralizedB:
                    fileName = DataPath + "\\UFEX\\GENB";
                    break;
            }

            // Creates the default folder so the dialog can open there even on first use.
            if (!System.IO.Directory.Exists(fileName))
            {
                System.IO.Directory.CreateDirectory(fileName);
            }

            // A remembered folder that has been deleted since is replaced by the default.
            if (null == lastS2PDirectory || !System.IO.Directory.Exists(lastS2PDirectory))
            {
                lastS2PDirectory = fileName;
            }

            openFileDialog1.InitialDirectory = lastS2PDirectory;
            openFileDialog1.Filter = "S2P file (.s2p)|*.s2p";
            openFileDialog1.FilterIndex = 1;

            // Only a Cancel result is ignored; any other result takes the chosen file into the
            // field and the text box.
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                S2PFileName = openFileDialog1.FileName;
                s2PFileTB.Text = S2PFileName;

                // The helper updates the static folder by ref from the chosen file's path.
                Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastS2PDirectory);
            }
        }

        /// <summary>
        /// Same flow as the S2P loader with the S4P filter and folder memory; here PhaseLocalizedG2
        /// is also routed to the PLOC folder.
        /// </summary>
        private void loadS4PButton_Click(object sender, EventArgs e)
        {
            // Expose default file location
            string fileName = DataPath;
            switch (NtwkExtraction.LastTypePerform)
            {
                case NtwkExtractionType.MultiStandardD1:
                case NtwkExtractionType.MultiStandardD4:
                case NtwkExtractionType.MultiStandardG:
                case NtwkExtractionType.MultiStandardG2:
                    fileName = DataPath + "\\UFEX\\MSTD";
                    break;
                case NtwkExtractionType.PhaseLocalizedD:
                case NtwkExtractionType.PhaseLocalizedG:
                case NtwkExtractionType.PhaseLocalizedG1:
                case NtwkExtractionType.PhaseLocalizedG2:
                    fileName = DataPath + "\\UFEX\\PLOC";
                    break;
                case NtwkExtractionType.GeneralizedB:
                    fileName = DataPath + "\\UFEX\\GENB";
                    break;
            }

            if (!System.IO.Directory.Exists(fileName))
            {
                System.IO.Directory.CreateDirectory(fileName);
            }

            if (null == lastS4PDirectory || !System.IO.Directory.Exists(lastS4PDirectory))
            {
                lastS4PDirectory = fileName;
            }

            openFileDialog1.InitialDirectory = lastS4PDirectory;
            openFileDialog1.Filter = "S4P file (.s4p)|*.s4p";
            openFileDialog1.FilterIndex = 1;

            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                S4PFileName = openFileDialog1.FileName;
                s4pFileNameTxtBox.Text = S4PFileName;

                Globals.HelperClass.SetLastDirectoryPath(openFileDialog1.FileName, ref lastS4PDirectory);
            }
        }

        /// <summary>
        /// Items.Clear removes rows but keeps the list-view groups. The field is written directly
        /// because the property setter would index a row that no longer exists.
        /// </summary>
        private void clearAllButton_Click(object sender, EventArgs e)
        {
            embedDeembedTabelListView.Items.Clear();
            enableApplyDisableModDelete(true);
            isModifyItem = false;
        }

        private void deleteNetworkButton_Click(object sender, EventArgs e)
        {
            // MultiSelect is off and the button is enabled only while a row is selected, so
            // SelectedItems[0] is the single chosen row.
            embedDeembedTabelListView.Items.RemoveAt(embedDeembedTabelListView.SelectedItems[0].Index);
            enableApplyDisableModDelete(true);
        }

        /// <summary>
        /// Order matters: set the guard, remember the row, enter edit mode (row turns blue), load
        /// the row back into the controls, then enable Add/Change so pressing it replaces this row.
        /// </summary>
        private void ModifyNetworkButton_Click(object sender, EventArgs e)
        {
            insideModifyRoutine = true;
            itemIndexToModify = embedDeembedTabelListView.SelectedItems[0].Index;
            IsModifyItem = true;
            // Decoding sets the combo index; without the guard its SelectedIndexChanged handler
            // would cancel the edit mode set just above.
            decodeTableItemString(embedDeembedTabelListView.Items[itemIndexToModify].Text);
            enableApplyDisableModDelete(true);
            insideModifyRoutine = false;
        }

        /// <summary>
        /// Turns one row string back into a circuit bound to the channel object; used row by row by
        /// sendNetworkToMT.
        /// </summary>
        private IEdeCircuit decodeTableItemStringForMT(string itemString)
        {
            return HelperClassEmbedDeembed.DecodeTableItemStringForMT(itemString, EmbedDeembed);
        }


        /// <summary>
        /// The picture follows the embed radio button; when it is not checked, de-embedding is
        /// assumed.
        /// </summary>
        private void UpdateImage()
        {
            if (embedRadioButton.Checked)
            {
                pictureBox1.Image = Resources.embedNetwork;
            }
            else
            {
                pictureBox1.Image = Resources.deembedNetwork;
            }
        }

        /// <summary>
        /// Copies every input control into a local, lets the helper overwrite them by ref from the
        /// row text, then writes them back. vnaPortIndexToModify is 0 for two-port types and 4 for
        /// 4-port types; vnaPortSelIndex receives the combo index to show.
        /// </summary>
        private void decodeTableItemString(string itemString)
        {
            int vnaPortIndexToModify = 0;
            bool embedRadioButtonChecked = this.embedRadioButton.Checked;
            bool deembedRadioButtonChecked = this.deembedRadioButton.Checked;
            bool S2PFileRadioButtonChecked = this.S2PFileRadioButton.Checked;
            bool revertSParamCheckBoxChecked = this.revertSParamCheckBox.Checked;
            bool s4pFileSelectionChecked = this.s4pFileSelection.Checked;
            string s2PFileTBText = this.s2PFileTB.Text;
            string s4pFileNameTxtBoxText = this.s4pFileNameTxtBox.Text;

            int vnaPortSelIndex = vnaPortConfigSel.SelectedIndex;
            // adjust index for 4-port combo box selection index
            // becase of the user control implementation, these types use a different combobox index
            if (NtwkExtraction.LastTypePerform == NtwkExtractionType.MultiStandardG2 || NtwkExtraction.LastTypePerform == NtwkExtractionType.PhaseLocalizedG1 || NtwkExtraction.LastTypePerform == NtwkExtractionType.PhaseLocalizedG2)
            {
                // Mirrors the +4 shift in createTableItem so the decoded index lands back in the
                // shorter 4-port combo list.
                vnaPortIndexToModify = vnaPortIndexToModify + 4; // use table item string decoding with 4-port config               
            }

            HelperClassEmbedDeembed.DecodeTableItemString(itemString, ref vnaPortSelIndex, vnaPortIndexToModify, 
                ref embedRadioButtonChecked, ref deembedRadioButtonChecked, ref S2PFileRadioButtonChecked, 
                ref revertSParamCheckBoxChecked, ref s4pFileSelectionChecked, ref s2PFileTBText, ref s4pFileNameTxtBoxText);

            // Raises SelectedIndexChanged; during a modify the insideModifyRoutine guard keeps
            // edit mode alive.
            vnaPortConfigSel.SelectedIndex = vnaPortSelIndex;
            embedRadioButton.Checked = embedRadioButtonChecked;
            deembedRadioButton.Checked = deembedRadioButtonChecked;
            S2PFileRadioButton.Checked = S2PFileRadioButtonChecked;
            revertSParamCheckBox.Checked = revertSParamCheckBoxChecked;
            s4pFileSelection.Checked = s4pFileSelectionChecked;
            s2PFileTB.Text = s2PFileTBText;
            s4pFileNameTxtBox.Text = s4pFileNameTxtBoxText;
            // Called once the radio buttons are set, so the picture reflects the decoded mode.
            UpdateImage();
        }

        /// <summary>
        /// Strips a trailing unit and parses the rest as decimal in the current culture. "dB/mm" is
        /// tested before "mm" because it also contains "mm" and needs 5 characters removed.
        /// Example: "3.5 pF" becomes "3.5 ", and the trailing space is accepted by the parse. Text
        /// that is not numeric throws FormatException.
        /// </summary>
        private decimal TrimUnit(string itemString)
        {
            decimal vRet = new decimal(0);
            string endEntry = itemString.Trim();
            if (endEntry.Contains("dB/mm"))
            {
                // Removes exactly five characters, so the unit must sit at the end of the string.
                vRet = Convert.ToDecimal(endEntry.Remove(endEntry.Length - 5));
            }
            else if (endEntry.Contains("pF") || endEntry.Contains("nH") || endEntry.Contains("mm"))
            {
                vRet = Convert.ToDecimal(endEntry.Remove(endEntry.Length - 2));
            }
            else if (endEntry.Contains(Terminator.GreekOmega))
            {
                vRet = Convert.ToDecimal(endEntry.Remove(endEntry.Length - 1));
            }
            else if (endEntry.Contains("GHz"))
            {
                vRet = Convert.ToDecimal(endEntry.Remove(endEntry.Length - 3));
            }
            else
            {
                vRet = Convert.ToDecimal(endEntry);
            }

            return vRet;
        }

        /// <summary>
        /// Like TrimUnit but returns a double scaled to base units: dB/mm ×1000, pF ÷1e12, nH ÷1e9,
        /// mm ÷1000, GHz ×1e9, and the omega unit unscaled. Examples: "2.5GHz" gives 2.5e9 and
        /// "10mm" gives 0.01. The "dB/mm" check must stay ahead of "mm".
        /// </summary>
        private double TrimUnitDbStan(string itemString)
        {
            double vRet = 0;
            string endEntry = itemString.Trim();
            if (endEntry.Contains("dB/mm"))
            {
                vRet = Convert.ToDouble(endEntry.Remove(endEntry.Length - 5)) * 1000.0;
            }
            else if (endEntry.Contains("pF"))
            {
                vRet = Convert.ToDouble(endEntry.Remove(endEntry.Length - 2)) / 1000000000000.0;
            }
            else if (endEntry.Contains("nH"))
            {
                vRet = Convert.ToDouble(endEntry.Remove(endEntry.Length - 2)) / 1000000000.0;
            }
            else if (endEntry.Contains("mm"))
            {
                vRet = Convert.ToDouble(endEntry.Remove(endEntry.Length - 2)) / 1000.0;
            }
            else if (endEntry.Contains(Terminator.GreekOmega))
            {
                vRet = Convert.ToDouble(endEntry.Remove(endEntry.Length - 1));
            }
            else if (endEntry.Contains("GHz"))
            {
                vRet = Convert.ToDouble(endEntry.Remove(endEntry.Length - 3)) * 1000000000.0;
            }
            else
            {
                vRet = Convert.ToDouble(endEntry);
            }

            return vRet;
        }

        /// <summary>
        /// Closes whether or not the send succeeded; sendNetworkToMT handles its own errors.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            sendNetworkToMT();
            Close();
        }

        /// <summary>
        /// Keeps the buttons in step with the selection: a selected row enables Modify/Delete, and
        /// no selection returns to add mode.
        /// </summary>
        private void embedDeembedTabelListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (anyItemSelected())
            {
                enableApplyDisableModDelete(false);
            }
            else
            {
                enableApplyDisableModDelete(true);
            }
        }

        /// <summary>
        /// Attached to the table group box's Leave event, so moving focus elsewhere returns the
        /// buttons to add mode even if a row stays selected.
        /// </summary>
        private void embedDeembedTabelListView_LeavingChanged(object sender, EventArgs e)
        {
            enableApplyDisableModDelete(true);
        }

        /// <summary>
        /// Add and Modify/Delete are always toggled in opposite directions, so they are never all
        /// enabled together.
        /// </summary>
        private void enableApplyDisableModDelete(bool isEnabled)
        {
            applyNetworkButton.Enabled = isEnabled;
            ModifyNetworkButton.Enabled = !isEnabled;
            deleteNetworkButton.Enabled = !isEnabled;
        }

        /// <summary>
        /// Paging state is reset only after the user confirms the print dialog, because Print then
        /// raises PrintPage repeatedly and the helper carries that state between pages. Any
        /// exception, including one raised mid-print, is reported as a missing printer and logged.
        /// </summary>
        private void printTableButton_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDialog pd = new PrintDialog();
                PrintDocument thePrintDocument = new PrintDocument();

                pd.Document = thePrintDocument;
                thePrintDocument.PrintPage +=
                    new PrintPageEventHandler(ThePrintDocument_PrintPage);

                if (pd.ShowDialog(this) == DialogResult.OK)
                {
                    pageStartItem = 1;
                    headerOffset = 1;
                    skipPort1Group = false;
                    skipPort2Group = false;
                    skipPort3Group = false;
                    skipPort4Group = false;
                    skipPort12_34Group = false;
                    skipPort13_24Group = false;
                    skipPort14_23Group = false;
                    skipPort23_14Group = false;
                    skipPort24_13Group = false;
                    skipPort34_12Group = false;
                    // printed 4-port Ntwk
                    skipPort12_43Group = false;
                    skipPort13_42Group = false;
                    skipPort14_32Group = false;
                    skipPort23_41Group = false;
                    skipPort24_31Group = false;
                    skipPort34_21Group = false;

                    skipPort1GroupHeader = false;
                    skipPort2GroupHeader = false;
                    skipPort3GroupHeader = false;
                    skipPort4GroupHeader = false;
                    skipPort12_34GroupHeader = false;
                    skipPort13_24GroupHeader = false;
                    skipPort14_23GroupHeader = false;
                    skipPort23_14GroupHeader = false;
                    skipPort24_13GroupHeader = false;
                    skipPort34_12GroupHeader = false;
                    // printed 4-port Ntwk
                    skipPort12_43GroupHeader = false;
                    skipPort13_42GroupHeader = false;
                    skipPort14_32GroupHeader = false;
                    skipPort23_41GroupHeader = false;
                    skipPort24_31GroupHeader = false;
                    skipPort34_21GroupHeader = false;
                    thePrintDocument.Print();
                }
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show("Cannot locate a printer", "Printer Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
                WriteErrorToEventLog(Ex.Message);
            }
        }

        /// <summary>
        /// Forwards every paging field by ref so that the helper's changes persist to the next page
        /// callback.
        /// </summary>
        private void ThePrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            HelperClassEmbedDeembed.ThePrintDocument_PrintPage(sender, e, ref pageStartItem, embedDeembedTabelListView, 
                maxItemPerPage, ref skipPort1GroupHeader, ref skipPort1Group, ref skipPort2GroupHeader, ref skipPort2Group, 
                ref skipPort3GroupHeader, ref skipPort3Group, ref skipPort4GroupHeader, ref skipPort4Group, ref skipPort12_34GroupHeader, 
                ref skipPort12_34Group, ref skipPort13_24GroupHeader, ref skipPort13_24Group, ref skipPort14_23GroupHeader, 
                ref skipPort14_23Group, ref skipPort23_14GroupHeader, ref skipPort23_14Group, ref skipPort24_13GroupHeader, 
                ref skipPort24_13Group, ref skipPort34_12GroupHeader, ref skipPort34_12Group, ref skipPort12_43GroupHeader, 
                ref skipPort12_43Group, ref skipPort13_42GroupHeader, ref skipPort13_42Group, ref skipPort14_32GroupHeader, 
                ref skipPort14_32Group, ref skipPort23_41GroupHeader, ref skipPort23_41Group, ref skipPort24_31GroupHeader, 
                ref skipPort24_31Group, ref skipPort34_21GroupHeader, ref skipPort34_21Group, ref headerOffset);
        }

        /// <summary>
        /// Same selection check as SelectedIndexChanged, applied on a click as well.
        /// </summary>
        private void embedDeembedTabelListView_Click(object sender, EventArgs e)
        {
            if (anyItemSelected())
            {
                enableApplyDisableModDelete(false);
            }
            else
            {
                enableApplyDisableModDelete(true);
            }
        }

        /// <summary>
        /// Linear scan that stops at the first selected row; an empty table gives false.
        /// </summary>
        private bool anyItemSelected()
        {
            bool retVal = false;
            foreach (ListViewItem item in embedDeembedTabelListView.Items)
            {
                if (item.Selected)
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            
            base.numericEntries_Leave_Generic(sender, e);
        }
        /// <summary>
        /// Seeds the port reassignment dialog with the current S4P mapping and then copies all four
        /// ports back. userSelection is not examined, so after a cancel the values kept are
        /// whatever the dialog's properties return.
        /// </summary>
        private void reassign4PPortsBtn_Click(object sender, EventArgs e)
        {
            DialogResult userSelection = DialogResult.None;
            ReassignPortsSelectionDlg reassignPortSelDlg = new ReassignPortsSelectionDlg();
            reassignPortSelDlg.AssignInitialPort(EmbedDeembed.S4PPortsAssignment);
            userSelection = reassignPortSelDlg.ShowDialog();
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.Port1] = reassignPortSelDlg.Port1Reassigned;
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.Port2] = reassignPortSelDlg.Port2Reassigned;
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.Port3] = reassignPortSelDlg.Port3Reassigned;
            EmbedDeembed.S4PPortsAssignment[PortNumberEnum.Port4] = reassignPortSelDlg.Port4Reassigned;
        }

        /// <summary>
        /// Seeds the terms dialog with the current ignore flags and transmission setting, then
        /// copies them back without checking the dialog result.
        /// </summary>
        private void ignoreS4PTermsBtn_Click(object sender, EventArgs e)
        {
            DialogResult userSelection = DialogResult.None;
            IgnoreSParamTermsSelectionDlg ignoreSparamSelectionDlg = new IgnoreSParamTermsSelectionDlg();

            // Initialize user input setting to the current ignored s4p terms
            ignoreSparamSelectionDlg.SetInitialTerms(EmbedDeembed.IsS4PTermsIgnore, EmbedDeembed.S4PTransmissionTermSetTo);

            userSelection = ignoreSparamSelectionDlg.ShowDialog();

            // Walks every enum value from S11 to S44 by incrementing, which relies on those values
            // being contiguous.
            for (SparamSXPEnum sxpIndex = SparamSXPEnum.S11; sxpIndex <= SparamSXPEnum.S44; sxpIndex++)
            {
                EmbedDeembed.IsS4PTermsIgnore[sxpIndex] = ignoreSparamSelectionDlg.GetTerms(sxpIndex);
            }
            EmbedDeembed.S4PTransmissionTermSetTo = ignoreSparamSelectionDlg.GetTransmissionSetToTerm();
        }

        /// <summary>
        /// Only one of the two docked group boxes is shown at a time.
        /// </summary>
        private void Set4PNetworkVisible()
        {
            twoPortNetworkGroupBox.Visible = false;
            fourPortNtwkGrpBox.Visible = true;
        }

        private void Set2PNetworkVisible()
        {
            twoPortNetworkGroupBox.Visible = true;
            fourPortNtwkGrpBox.Visible = false;
        }

        /// <summary>
        /// Keeps the visible group box in step with the extraction type. If the user picks another
        /// port while editing, outside the modify routine, the edit is cancelled: add mode returns
        /// and the row turns black.
        /// </summary>
        private void vnaPortConfigSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(NtwkExtraction.LastTypePerform)
            {
                case NtwkExtractionType.GeneralizedB:
                case NtwkExtractionType.PhaseLocalizedD:
                case NtwkExtractionType.PhaseLocalizedG:
                case NtwkExtractionType.MultiStandardD1:
                case NtwkExtractionType.MultiStandardD4:
                case NtwkExtractionType.MultiStandardG:
                    Set2PNetworkVisible();
                    break;
                case NtwkExtractionType.PhaseLocalizedG1:
                case NtwkExtractionType.MultiStandardG2:
                case NtwkExtractionType.PhaseLocalizedG2:
                    Set4PNetworkVisible();
                    break;
            }

            if (isModifyItem && !insideModifyRoutine)
            {
                applyNetworkButton.Enabled = true;
                ModifyNetworkButton.Enabled = false;
                deleteNetworkButton.Enabled = false;
                IsModifyItem = false;
            }
        }

        #endregion

        #region Properties


        /// <summary>
        /// Setting true paints the edited row blue after resetting the rest; setting false paints
        /// it black. Both branches index Items[itemIndexToModify], so that row must exist.
        /// </summary>
        private bool IsModifyItem
        {
            get
            {
                return isModifyItem;
            }
            set
            {
                isModifyItem = value;
                if (value)
                {
                    defaultTextColor();
                    embedDeembedTabelListView.Items[itemIndexToModify].ForeColor =
                        System.Drawing.Color.Blue;
                    // Requests a repaint of the control after the colour change.
                    this.Invalidate();
                }
                else
                {
                    embedDeembedTabelListView.Items[itemIndexToModify].ForeColor =
                        System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Public, plain storage for the row string that moves between createTableItem and the
        /// add/replace steps.
        /// </summary>
        public string TableItemString
        {
            get
            {
                return tableItemString;
            }
            set
            {
                tableItemString = value;
            }
        }

        /// <summary>
        /// Lazy getter, so callers never see null even after the setter is given null.
        /// </summary>
        private List<IEdeCircuit> EdeCirList
        {
            get
            {
                if (edeCirList == null)
                {
                    edeCirList = new List<IEdeCircuit>();
                }
                return edeCirList;
            }
            set
            {
                edeCirList = value;
            }
        }

        /// <summary>
        /// Plain wrapper around the field; callers such as ClearListAndDefaultSetup expect it to be
        /// set, which updateLocalVariable does first.
        /// </summary>
        private IEmbeddingDeembedding EmbedDeembed
        {
            get
            {
                return embedDeembed;
            }
            set
            {
                embedDeembed = value;
            }
        }

        /// <summary>
        /// Read fresh from the active channel on each access, so it follows channel changes without
        /// caching.
        /// </summary>
        private INetworkExtraction NtwkExtraction
        {
            get
            {
                return Channels.ActiveChannel.TransmisionReflection.RFCalibrator.NtwkExtraction;
            }
        }

        #endregion

        /// <summary>
        /// Both radio handlers redraw the picture; switching mode raises both, which gives the same
        /// result twice.
        /// </summary>
        private void embedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateImage();
        }

        private void deembedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            UpdateImage();
        }

        /// <summary>
        /// Closes without sending; rows not applied stay only in this dialog.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout. The 16 list-view groups are created in a fixed order (four single-port
        /// groups, then twelve 4-port pairings) that sendNetworkToMT and the +4 offset depend on.
        /// The combo entries set here are replaced at runtime by UpdateSnPGroupBoxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("DUT -> Port 1 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("DUT -> Port 2 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("DUT -> Port 3 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("DUT -> Port 4 Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,2(and 3,4)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,2(and 4,3)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup7 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,3(and 2,4)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup8 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,3(and 4,2)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup9 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,4(and 2,3)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup10 = new System.Windows.Forms.ListViewGroup("DUT -> Port [1,4(and 3,2)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup11 = new System.Windows.Forms.ListViewGroup("DUT -> Port [2,3(and 1,4)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup12 = new System.Windows.Forms.ListViewGroup("DUT -> Port [2,3(and 4,1)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup13 = new System.Windows.Forms.ListViewGroup("DUT -> Port [2,4(and 1,3)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup14 = new System.Windows.Forms.ListViewGroup("DUT -> Port [2,4(and 3,1)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup15 = new System.Windows.Forms.ListViewGroup("DUT -> Port [3,4(and 1,2)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup16 = new System.Windows.Forms.ListViewGroup("DUT -> Port [3,4(and 2,1)] Ntwks", System.Windows.Forms.HorizontalAlignment.Left);
            this.vnaPortConfigLabel = new System.Windows.Forms.Label();
            this.vnaPortConfigSel = new System.Windows.Forms.ComboBox();
            this.embedDemebedGroupBox = new System.Windows.Forms.GroupBox();
            this.deembedRadioButton = new System.Windows.Forms.RadioButton();
            this.embedRadioButton = new System.Windows.Forms.RadioButton();
            this.twoPortNetworkGroupBox = new System.Windows.Forms.GroupBox();
            this.S2PFileRadioButton = new System.Windows.Forms.RadioButton();
            this.s2pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.s2pWarning = new System.Windows.Forms.Label();
            this.loadS2PButton = new System.Windows.Forms.Button();
            this.s2PFileTB = new System.Windows.Forms.TextBox();
            this.revertSParamCheckBox = new System.Windows.Forms.CheckBox();
            this.applyNetworkButton = new System.Windows.Forms.Button();
            this.embedDeembedTabelListView = new System.Windows.Forms.ListView();
            this.deleteNetworkButton = new System.Windows.Forms.Button();
            this.clearAllButton = new System.Windows.Forms.Button();
            this.ModifyNetworkButton = new System.Windows.Forms.Button();
            this.printTableButton = new System.Windows.Forms.Button();
            this.embedDemebedTabelGroupBox = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.applyButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.fourPortNtwkGrpBox = new System.Windows.Forms.GroupBox();
            this.s4pFileSelection = new System.Windows.Forms.RadioButton();
            this.s4pFileGrpBox = new System.Windows.Forms.GroupBox();
            this.ignoreS4PTermsBtn = new System.Windows.Forms.Button();
            this.loadS4PBtn = new System.Windows.Forms.Button();
            this.s4pFileNameTxtBox = new System.Windows.Forms.TextBox();
            this.reassign4PPortsBtn = new System.Windows.Forms.Button();
            this.ntwkBodyPanel = new System.Windows.Forms.Panel();
            this.sNpFilesPreloadedLabl = new System.Windows.Forms.Label();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.embedDemebedGroupBox.SuspendLayout();
            this.twoPortNetworkGroupBox.SuspendLayout();
            this.s2pFileGrpBox.SuspendLayout();
            this.embedDemebedTabelGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.fourPortNtwkGrpBox.SuspendLayout();
            this.s4pFileGrpBox.SuspendLayout();
            this.ntwkBodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.sNpFilesPreloadedLabl);
            this.scrollablePanel.Controls.Add(this.ntwkBodyPanel);
            this.scrollablePanel.Controls.Add(this.closeButton);
            this.scrollablePanel.Controls.Add(this.applyButton);
            this.scrollablePanel.Controls.Add(this.embedDemebedTabelGroupBox);
            this.scrollablePanel.Controls.Add(this.printTableButton);
            this.scrollablePanel.Controls.Add(this.applyNetworkButton);
            this.scrollablePanel.Controls.Add(this.embedDemebedGroupBox);
            this.scrollablePanel.Controls.Add(this.vnaPortConfigSel);
            this.scrollablePanel.Controls.Add(this.vnaPortConfigLabel);
            this.scrollablePanel.Size = new System.Drawing.Size(829, 423);
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(829, 423);
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            this.toolStripContainer.Size = new System.Drawing.Size(829, 448);
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // vnaPortConfigLabel
            // 
            this.vnaPortConfigLabel.AutoSize = true;
            this.vnaPortConfigLabel.Location = new System.Drawing.Point(25, 22);
            this.vnaPortConfigLabel.Name = "vnaPortConfigLabel";
            this.vnaPortConfigLabel.Size = new System.Drawing.Size(84, 13);
            this.vnaPortConfigLabel.TabIndex = 0;
            this.vnaPortConfigLabel.Text = "VNA Port Config";
            // 
            // vnaPortConfigSel
            // 
            this.vnaPortConfigSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vnaPortConfigSel.FormattingEnabled = true;
            this.vnaPortConfigSel.Items.AddRange(new object[] {
            "Port 1",
            "Port 2",
            "Port 3",
            "Port 4",
            "Ports (1-2)(and 3-4)",
            "Ports (1-2)(and 4-3)",
            "Ports (1-3)(and 2-4)",
            "Ports (1-3)(and 4-2)",
            "Ports (1-4)(and 2-3)",
            "Ports (1-4)(and 3-2)",
            "Ports (2-3)(and 1-4)",
            "Ports (2-3)(and 4-1)",
            "Ports (2-4)(and 1-3)",
            "Ports (2-4)(and 3-1)",
            "Ports (3-4)(and 1-2)",
            "Ports (3-4)(and 2-1)"});
            this.vnaPortConfigSel.Location = new System.Drawing.Point(115, 19);
            this.vnaPortConfigSel.Name = "vnaPortConfigSel";
            this.vnaPortConfigSel.Size = new System.Drawing.Size(114, 21);
            this.vnaPortConfigSel.TabIndex = 1;
            this.vnaPortConfigSel.SelectedIndexChanged += new System.EventHandler(this.vnaPortConfigSel_SelectedIndexChanged);
            // 
            // embedDemebedGroupBox
            // 
            this.embedDemebedGroupBox.Controls.Add(this.deembedRadioButton);
            this.embedDemebedGroupBox.Controls.Add(this.embedRadioButton);
            this.embedDemebedGroupBox.Location = new System.Drawing.Point(597, 15);
            this.embedDemebedGroupBox.Name = "embedDemebedGroupBox";
            this.embedDemebedGroupBox.Size = new System.Drawing.Size(213, 35);
            this.embedDemebedGroupBox.TabIndex = 2;
            this.embedDemebedGroupBox.TabStop = false;
            // 
            // deembedRadioButton
            // 
            this.deembedRadioButton.AutoSize = true;
            this.deembedRadioButton.Checked = true;
            this.deembedRadioButton.Location = new System.Drawing.Point(113, 13);
            this.deembedRadioButton.Name = "deembedRadioButton";
            this.deembedRadioButton.Size = new System.Drawing.Size(94, 17);
            this.deembedRadioButton.TabIndex = 2;
            this.deembedRadioButton.TabStop = true;
            this.deembedRadioButton.Text = "De-embedding";
            this.deembedRadioButton.UseVisualStyleBackColor = true;
            this.deembedRadioButton.CheckedChanged += new System.EventHandler(this.deembedRadioButton_CheckedChanged);
            // 
            // embedRadioButton
            // 
            this.embedRadioButton.AutoSize = true;
            this.embedRadioButton.Location = new System.Drawing.Point(15, 12);
            this.embedRadioButton.Name = "embedRadioButton";
            this.embedRadioButton.Size = new System.Drawing.Size(78, 17);
            this.embedRadioButton.TabIndex = 1;
            this.embedRadioButton.Text = "Embedding";
            this.embedRadioButton.UseVisualStyleBackColor = true;
            this.embedRadioButton.CheckedChanged += new System.EventHandler(this.embedRadioButton_CheckedChanged);
            // 
            // twoPortNetworkGroupBox
            // 
            this.twoPortNetworkGroupBox.Controls.Add(this.S2PFileRadioButton);
            this.twoPortNetworkGroupBox.Controls.Add(this.s2pFileGrpBox);
            this.twoPortNetworkGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twoPortNetworkGroupBox.Location = new System.Drawing.Point(0, 0);
            this.twoPortNetworkGroupBox.Name = "twoPortNetworkGroupBox";
            this.twoPortNetworkGroupBox.Size = new System.Drawing.Size(795, 119);
            this.twoPortNetworkGroupBox.TabIndex = 3;
            this.twoPortNetworkGroupBox.TabStop = false;
            this.twoPortNetworkGroupBox.Text = "Create 2 Port Network";
            // 
            // S2PFileRadioButton
            // 
            this.S2PFileRadioButton.AutoSize = true;
            this.S2PFileRadioButton.Checked = true;
            this.S2PFileRadioButton.Location = new System.Drawing.Point(21, 47);
            this.S2PFileRadioButton.Name = "S2PFileRadioButton";
            this.S2PFileRadioButton.Size = new System.Drawing.Size(64, 17);
            this.S2PFileRadioButton.TabIndex = 4;
            this.S2PFileRadioButton.TabStop = true;
            this.S2PFileRadioButton.Text = "S2P File";
            this.S2PFileRadioButton.UseVisualStyleBackColor = true;
            // 
            // s2pFileGrpBox
            // 
            this.s2pFileGrpBox.Controls.Add(this.s2pWarning);
            this.s2pFileGrpBox.Controls.Add(this.loadS2PButton);
            this.s2pFileGrpBox.Controls.Add(this.s2PFileTB);
            this.s2pFileGrpBox.Controls.Add(this.revertSParamCheckBox);
            this.s2pFileGrpBox.Location = new System.Drawing.Point(129, 22);
            this.s2pFileGrpBox.Margin = new System.Windows.Forms.Padding(1);
            this.s2pFileGrpBox.Name = "s2pFileGrpBox";
            this.s2pFileGrpBox.Size = new System.Drawing.Size(647, 76);
            this.s2pFileGrpBox.TabIndex = 47;
            this.s2pFileGrpBox.TabStop = false;
            this.s2pFileGrpBox.Text = "S2P File";
            // 
            // s2pWarning
            // 
            this.s2pWarning.AutoSize = true;
            this.s2pWarning.ForeColor = System.Drawing.Color.Blue;
            this.s2pWarning.Location = new System.Drawing.Point(13, 50);
            this.s2pWarning.Name = "s2pWarning";
            this.s2pWarning.Size = new System.Drawing.Size(451, 13);
            this.s2pWarning.TabIndex = 19;
            this.s2pWarning.Text = "The network's port2 will always be nearer the DUT unless \"Swap port assignment\" is selected.";
            // 
            // loadS2PButton
            // 
            this.loadS2PButton.Location = new System.Drawing.Point(16, 17);
            this.loadS2PButton.Name = "loadS2PButton";
            this.loadS2PButton.Size = new System.Drawing.Size(100, 23);
            this.loadS2PButton.TabIndex = 16;
            this.loadS2PButton.Text = "Load S2P File";
            this.loadS2PButton.UseVisualStyleBackColor = true;
            this.loadS2PButton.Click += new System.EventHandler(this.loadS2PButton_Click);
            // 
            // s2PFileTB
            // 
            this.s2PFileTB.Location = new System.Drawing.Point(132, 19);
            this.s2PFileTB.Name = "s2PFileTB";
            this.s2PFileTB.Size = new System.Drawing.Size(370, 20);
            this.s2PFileTB.TabIndex = 17;
            // 
            // revertSParamCheckBox
            // 
            this.revertSParamCheckBox.AutoSize = true;
            this.revertSParamCheckBox.Location = new System.Drawing.Point(509, 20);
            this.revertSParamCheckBox.Name = "revertSParamCheckBox";
            this.revertSParamCheckBox.Size = new System.Drawing.Size(130, 17);
            this.revertSParamCheckBox.TabIndex = 18;
            this.revertSParamCheckBox.Text = "Swap port assignment";
            this.revertSParamCheckBox.UseVisualStyleBackColor = true;
            // 
            // applyNetworkButton
            // 
            this.applyNetworkButton.Location = new System.Drawing.Point(686, 181);
            this.applyNetworkButton.Name = "applyNetworkButton";
            this.applyNetworkButton.Size = new System.Drawing.Size(126, 23);
            this.applyNetworkButton.TabIndex = 4;
            this.applyNetworkButton.Text = "Add/Change Network";
            this.applyNetworkButton.UseVisualStyleBackColor = true;
            this.applyNetworkButton.Click += new System.EventHandler(this.applyNetworkButton_Click);
            // 
            // embedDeembedTabelListView
            // 
            this.embedDeembedTabelListView.BackColor = System.Drawing.SystemColors.ControlLight;
            listViewGroup1.Header = "DUT -> Port 1 Ntwks";
            listViewGroup1.Name = "port1Ntwks";
            listViewGroup2.Header = "DUT -> Port 2 Ntwks";
            listViewGroup2.Name = "port2Ntwks";
            listViewGroup3.Header = "DUT -> Port 3 Ntwks";
            listViewGroup3.Name = "port3Ntwks";
            listViewGroup4.Header = "DUT -> Port 4 Ntwks";
            listViewGroup4.Name = "port4Ntwks";
            listViewGroup5.Header = "DUT -> Port [1,2(and 3,4)] Ntwks";
            listViewGroup5.Name = "port12Ntwks";
            listViewGroup6.Header = "DUT -> Port [1,2(and 4,3)] Ntwks";
            listViewGroup6.Name = "Port12_43Ntwks";
            listViewGroup7.Header = "DUT -> Port [1,3(and 2,4)] Ntwks";
            listViewGroup7.Name = "port13Ntwks";
            listViewGroup8.Header = "DUT -> Port [1,3(and 4,2)] Ntwks";
            listViewGroup8.Name = "Port13_42Ntwks";
            listViewGroup9.Header = "DUT -> Port [1,4(and 2,3)] Ntwks";
            listViewGroup9.Name = "port14Ntwks";
            listViewGroup10.Header = "DUT -> Port [1,4(and 3,2)] Ntwks";
            listViewGroup10.Name = "Port14_32Ntwks";
            listViewGroup11.Header = "DUT -> Port [2,3(and 1,4)] Ntwks";
            listViewGroup11.Name = "port23Ntwks";
            listViewGroup12.Header = "DUT -> Port [2,3(and 4,1)] Ntwks";
            listViewGroup12.Name = "Port23_41Ntwks";
            listViewGroup13.Header = "DUT -> Port [2,4(and 1,3)] Ntwks";
            listViewGroup13.Name = "port24Ntwks";
            listViewGroup14.Header = "DUT -> Port [2,4(and 3,1)] Ntwks";
            listViewGroup14.Name = "Port24_31Ntwks";
            listViewGroup15.Header = "DUT -> Port [3,4(and 1,2)] Ntwks";
            listViewGroup15.Name = "port34Ntwks";
            listViewGroup16.Header = "DUT -> Port [3,4(and 2,1)] Ntwks";
            listViewGroup16.Name = "Port34_21Ntwks";
            this.embedDeembedTabelListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3,
            listViewGroup4,
            listViewGroup5,
            listViewGroup6,
            listViewGroup7,
            listViewGroup8,
            listViewGroup9,
            listViewGroup10,
            listViewGroup11,
            listViewGroup12,
            listViewGroup13,
            listViewGroup14,
            listViewGroup15,
            listViewGroup16});
            this.embedDeembedTabelListView.Location = new System.Drawing.Point(57, 19);
            this.embedDeembedTabelListView.MultiSelect = false;
            this.embedDeembedTabelListView.Name = "embedDeembedTabelListView";
            this.embedDeembedTabelListView.ShowItemToolTips = true;
            this.embedDeembedTabelListView.Size = new System.Drawing.Size(620, 135);
            this.embedDeembedTabelListView.TabIndex = 4;
            this.embedDeembedTabelListView.UseCompatibleStateImageBehavior = false;
            this.embedDeembedTabelListView.View = System.Windows.Forms.View.SmallIcon;
            this.embedDeembedTabelListView.SelectedIndexChanged += new System.EventHandler(this.embedDeembedTabelListView_SelectedIndexChanged);
            this.embedDeembedTabelListView.Click += new System.EventHandler(this.embedDeembedTabelListView_Click);
            // 
            // deleteNetworkButton
            // 
            this.deleteNetworkButton.Location = new System.Drawing.Point(689, 51);
            this.deleteNetworkButton.Name = "deleteNetworkButton";
            this.deleteNetworkButton.Size = new System.Drawing.Size(92, 23);
            this.deleteNetworkButton.TabIndex = 2;
            this.deleteNetworkButton.Text = "Delete Network";
            this.deleteNetworkButton.UseVisualStyleBackColor = true;
            this.deleteNetworkButton.Click += new System.EventHandler(this.deleteNetworkButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Location = new System.Drawing.Point(689, 80);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(92, 23);
            this.clearAllButton.TabIndex = 3;
            this.clearAllButton.Text = "Clear All";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // ModifyNetworkButton
            // 
            this.ModifyNetworkButton.Location = new System.Drawing.Point(689, 22);
            this.ModifyNetworkButton.Name = "ModifyNetworkButton";
            this.ModifyNetworkButton.Size = new System.Drawing.Size(93, 23);
            this.ModifyNetworkButton.TabIndex = 1;
            this.ModifyNetworkButton.Text = "Modify Network";
            this.ModifyNetworkButton.UseVisualStyleBackColor = true;
            this.ModifyNetworkButton.Click += new System.EventHandler(this.ModifyNetworkButton_Click);
            // 
            // printTableButton
            // 
            this.printTableButton.Location = new System.Drawing.Point(28, 393);
            this.printTableButton.Name = "printTableButton";
            this.printTableButton.Size = new System.Drawing.Size(96, 23);
            this.printTableButton.TabIndex = 6;
            this.printTableButton.Text = "Print Table";
            this.printTableButton.UseVisualStyleBackColor = true;
            this.printTableButton.Click += new System.EventHandler(this.printTableButton_Click);
            // 
            // embedDemebedTabelGroupBox
            // 
            this.embedDemebedTabelGroupBox.Controls.Add(this.pictureBox1);
            this.embedDemebedTabelGroupBox.Controls.Add(this.ModifyNetworkButton);
            this.embedDemebedTabelGroupBox.Controls.Add(this.deleteNetworkButton);
            this.embedDemebedTabelGroupBox.Controls.Add(this.clearAllButton);
            this.embedDemebedTabelGroupBox.Controls.Add(this.embedDeembedTabelListView);
            this.embedDemebedTabelGroupBox.Location = new System.Drawing.Point(16, 215);
            this.embedDemebedTabelGroupBox.Name = "embedDemebedTabelGroupBox";
            this.embedDemebedTabelGroupBox.Size = new System.Drawing.Size(794, 169);
            this.embedDemebedTabelGroupBox.TabIndex = 5;
            this.embedDemebedTabelGroupBox.TabStop = false;
            this.embedDemebedTabelGroupBox.Text = "Embedding/De-embedding Table";
            this.embedDemebedTabelGroupBox.Leave += new System.EventHandler(this.embedDeembedTabelListView_LeavingChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Menu;
            this.pictureBox1.Image = Resources.embedNetwork;
            this.pictureBox1.Location = new System.Drawing.Point(6, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(45, 135);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(646, 393);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 7;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(733, 393);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 8;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // fourPortNtwkGrpBox
            // 
            this.fourPortNtwkGrpBox.Controls.Add(this.s4pFileSelection);
            this.fourPortNtwkGrpBox.Controls.Add(this.s4pFileGrpBox);
            this.fourPortNtwkGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fourPortNtwkGrpBox.Location = new System.Drawing.Point(0, 0);
            this.fourPortNtwkGrpBox.Name = "fourPortNtwkGrpBox";
            this.fourPortNtwkGrpBox.Size = new System.Drawing.Size(795, 119);
            this.fourPortNtwkGrpBox.TabIndex = 9;
            this.fourPortNtwkGrpBox.TabStop = false;
            this.fourPortNtwkGrpBox.Text = "Create 4 Port Network";
            // 
            // s4pFileSelection
            // 
            this.s4pFileSelection.AutoSize = true;
            this.s4pFileSelection.Checked = true;
            this.s4pFileSelection.Location = new System.Drawing.Point(21, 47);
            this.s4pFileSelection.Name = "s4pFileSelection";
            this.s4pFileSelection.Size = new System.Drawing.Size(64, 17);
            this.s4pFileSelection.TabIndex = 4;
            this.s4pFileSelection.TabStop = true;
            this.s4pFileSelection.Text = "S4P File";
            this.s4pFileSelection.UseVisualStyleBackColor = true;
            // 
            // s4pFileGrpBox
            // 
            this.s4pFileGrpBox.Controls.Add(this.ignoreS4PTermsBtn);
            this.s4pFileGrpBox.Controls.Add(this.loadS4PBtn);
            this.s4pFileGrpBox.Controls.Add(this.s4pFileNameTxtBox);
            this.s4pFileGrpBox.Controls.Add(this.reassign4PPortsBtn);
            this.s4pFileGrpBox.Location = new System.Drawing.Point(129, 22);
            this.s4pFileGrpBox.Name = "s4pFileGrpBox";
            this.s4pFileGrpBox.Size = new System.Drawing.Size(647, 79);
            this.s4pFileGrpBox.TabIndex = 44;
            this.s4pFileGrpBox.TabStop = false;
            this.s4pFileGrpBox.Text = "S4P File";
            // 
            // ignoreS4PTermsBtn
            // 
            this.ignoreS4PTermsBtn.Location = new System.Drawing.Point(131, 42);
            this.ignoreS4PTermsBtn.Name = "ignoreS4PTermsBtn";
            this.ignoreS4PTermsBtn.Size = new System.Drawing.Size(102, 27);
            this.ignoreS4PTermsBtn.TabIndex = 20;
            this.ignoreS4PTermsBtn.Tag = "";
            this.ignoreS4PTermsBtn.Text = "Ignore Terms ....";
            this.ignoreS4PTermsBtn.UseVisualStyleBackColor = true;
            this.ignoreS4PTermsBtn.Click += new System.EventHandler(this.ignoreS4PTermsBtn_Click);
            // 
            // loadS4PBtn
            // 
            this.loadS4PBtn.Location = new System.Drawing.Point(15, 16);
            this.loadS4PBtn.Name = "loadS4PBtn";
            this.loadS4PBtn.Size = new System.Drawing.Size(100, 23);
            this.loadS4PBtn.TabIndex = 16;
            this.loadS4PBtn.Text = "Load S4P File";
            this.loadS4PBtn.UseVisualStyleBackColor = true;
            this.loadS4PBtn.Click += new System.EventHandler(this.loadS4PButton_Click);
            // 
            // s4pFileNameTxtBox
            // 
            this.s4pFileNameTxtBox.Location = new System.Drawing.Point(132, 17);
            this.s4pFileNameTxtBox.Name = "s4pFileNameTxtBox";
            this.s4pFileNameTxtBox.Size = new System.Drawing.Size(497, 20);
            this.s4pFileNameTxtBox.TabIndex = 17;
            // 
            // reassign4PPortsBtn
            // 
            this.reassign4PPortsBtn.Location = new System.Drawing.Point(15, 42);
            this.reassign4PPortsBtn.Name = "reassign4PPortsBtn";
            this.reassign4PPortsBtn.Size = new System.Drawing.Size(102, 27);
            this.reassign4PPortsBtn.TabIndex = 19;
            this.reassign4PPortsBtn.Tag = "";
            this.reassign4PPortsBtn.Text = "Reassign Ports ....";
            this.reassign4PPortsBtn.UseVisualStyleBackColor = true;
            this.reassign4PPortsBtn.Click += new System.EventHandler(this.reassign4PPortsBtn_Click);
            // 
            // ntwkBodyPanel
            // 
            this.ntwkBodyPanel.Controls.Add(this.twoPortNetworkGroupBox);
            this.ntwkBodyPanel.Controls.Add(this.fourPortNtwkGrpBox);
            this.ntwkBodyPanel.Location = new System.Drawing.Point(15, 56);
            this.ntwkBodyPanel.Name = "ntwkBodyPanel";
            this.ntwkBodyPanel.Size = new System.Drawing.Size(795, 119);
            this.ntwkBodyPanel.TabIndex = 10;
            // 
            // sNpFilesPreloadedLabl
            // 
            this.sNpFilesPreloadedLabl.AutoSize = true;
            this.sNpFilesPreloadedLabl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sNpFilesPreloadedLabl.ForeColor = System.Drawing.Color.Green;
            this.sNpFilesPreloadedLabl.Location = new System.Drawing.Point(286, 398);
            this.sNpFilesPreloadedLabl.Name = "sNpFilesPreloadedLabl";
            this.sNpFilesPreloadedLabl.Size = new System.Drawing.Size(351, 13);
            this.sNpFilesPreloadedLabl.TabIndex = 20;
            this.sNpFilesPreloadedLabl.Text = "File(s) have been loaded into table. Hit 'Apply' if acceptable.\r\n";
            // 
            // QuickExtractDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(829, 448);
            this.DialogName = "QuickExtractDlg";
            this.Name = "QuickExtractDlg";
            this.Text = "Edit Embedding/De-embedding ";
            this.scrollablePanel.ResumeLayout(false);
            this.scrollablePanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.embedDemebedGroupBox.ResumeLayout(false);
            this.embedDemebedGroupBox.PerformLayout();
            this.twoPortNetworkGroupBox.ResumeLayout(false);
            this.twoPortNetworkGroupBox.PerformLayout();
            this.s2pFileGrpBox.ResumeLayout(false);
            this.s2pFileGrpBox.PerformLayout();
            this.embedDemebedTabelGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.fourPortNtwkGrpBox.ResumeLayout(false);
            this.fourPortNtwkGrpBox.PerformLayout();
            this.s4pFileGrpBox.ResumeLayout(false);
            this.s4pFileGrpBox.PerformLayout();
            this.ntwkBodyPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Drop-down list of port configurations; its items are rebuilt per extraction type and its
        /// index feeds AddNetwork.
        /// </summary>
        private System.Windows.Forms.ComboBox vnaPortConfigSel;
        private System.Windows.Forms.Label vnaPortConfigLabel;
        private System.Windows.Forms.GroupBox twoPortNetworkGroupBox;
        private System.Windows.Forms.RadioButton S2PFileRadioButton;
        private System.Windows.Forms.GroupBox embedDemebedGroupBox;
        private System.Windows.Forms.RadioButton deembedRadioButton;
        private System.Windows.Forms.RadioButton embedRadioButton;
        private System.Windows.Forms.Button loadS2PButton;
        private System.Windows.Forms.Button clearAllButton;
        private System.Windows.Forms.Button deleteNetworkButton;
        /// <summary>
        /// Holds the rows as text in designer-defined groups; row text is the only place the table
        /// state lives until Apply.
        /// </summary>
        private System.Windows.Forms.ListView embedDeembedTabelListView;
        private System.Windows.Forms.Button applyNetworkButton;
        private System.Windows.Forms.Button printTableButton;
        private System.Windows.Forms.Button ModifyNetworkButton;
        private System.Windows.Forms.GroupBox embedDemebedTabelGroupBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button applyButton;
        /// <summary>
        /// Read by createTableItem as the S2P file for the next row, and written by the preload and
        /// load paths.
        /// </summary>
        private System.Windows.Forms.TextBox s2PFileTB;
        private System.Windows.Forms.Button closeButton;
        /// <summary>
        /// Shared by both load buttons, which reset its filter and folder before each use.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Passed to the helper as the port swap option when a row is created or decoded.
        /// </summary>
        private System.Windows.Forms.CheckBox revertSParamCheckBox;
        private System.Windows.Forms.GroupBox fourPortNtwkGrpBox;
        /// <summary>
        /// Passed to the helper to choose an S4P source when a row is built.
        /// </summary>
        private System.Windows.Forms.RadioButton s4pFileSelection;
        private System.Windows.Forms.GroupBox s2pFileGrpBox;
        /// <summary>
        /// Hosts the 2-port and 4-port group boxes, both docked to fill; the visibility setters
        /// pick which one shows.
        /// </summary>
        private System.Windows.Forms.Panel ntwkBodyPanel;
        private System.Windows.Forms.Label s2pWarning;
        private System.Windows.Forms.GroupBox s4pFileGrpBox;
        private System.Windows.Forms.Button ignoreS4PTermsBtn;
        private System.Windows.Forms.Button loadS4PBtn;
        /// <summary>
        /// S4P file name read by createTableItem; preloads write it before each 4-port AddNetwork.
        /// </summary>
        private System.Windows.Forms.TextBox s4pFileNameTxtBox;
        private System.Windows.Forms.Button reassign4PPortsBtn;
        /// <summary>
        /// Static green notice placed next to the Apply button.
        /// </summary>
        private System.Windows.Forms.Label sNpFilesPreloadedLabl;

        #endregion
    }
}
