/*
 * Runs a WinForms dialog that picks SnP network files for embedding and de-embedding in a
 * differential noise-figure setup and passes them to the middle-tier noise-figure objects. When
 * the dialog becomes visible, it fetches the active channel's noise-figure and
 * device-characterization objects and subscribes to their change events. It then rebuilds the
 * controls for either a two-port DUT (one file for the chosen receiver, VNA B1 or B2) or a
 * four-port DUT (a VNA B1 file plus, in S2P mode, a VNA B2 file). Browse validates a chosen file
 * and keeps its path in the four NWPath fields; Recall writes those fields to the middle tier,
 * reads them back to confirm they were accepted, and turns the feature on. Middle-tier events and
 * the file-type radio buttons flow back into the text boxes, the port-pair buttons and the two
 * ON/OFF toggles, and the toggles write IsNetworkEmbedOn and IsNetworkDeembedOn directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using NetworkExtraction = AC_MiddleTierPublic.MTEnum;
using MT_Enum = AC_MiddleTierPublic.MTEnum;
using Vna_Exceptions = AC_MiddleTierPublic.VNAException;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	/// <summary>
	/// Relies on the inherited Channels, CurrentApp, TrReflection, SendCommit and
	/// WriteErrorToEventLog members and on the scrollablePanel and toolStripContainer controls. The
	/// handlers below dereference NoiseFigure, NoiseFigureColl and DeviceCharacterization, so they
	/// depend on SubscribeEvents having filled those fields first.
	/// </summary>
	public class DiffNFNtwrkExtractionEDEDlg : BaseDialogControl
	{
		#region Fields

		#region File names
		
		/// <summary>
		/// Paths held between Browse and Recall. The File1 pair holds the single file of a two-port
		/// DUT (VNA B1 or B2, by receiver channel) or the VNA B1 file of a four-port DUT. The File2
		/// pair holds the four-port VNA B2 file. The loaders below set a field to an empty string
		/// when no valid path is stored.
		/// </summary>
		string NWPathDeEmbedFile1;
		string NWPathEmbedFile1;
		string NWPathDeEmbedFile2;
		string NWPathEmbedFile2;
        /// <summary>
        /// One OpenFileDialog reused for every Browse click; GetRecallPathName resets its title,
        /// file name, filter and start folder each time, so only lastDirectory carries over from
        /// the previous browse.
        /// </summary>
        readonly OpenFileDialog getReceiverCalOffsetFileDialog;
		/// <summary>
		/// Static, so the last browsed folder is shared by every instance of this dialog for the
		/// life of the process; it is null until the first browse, when it falls back to DataPath.
		/// </summary>
		private static string lastDirectory;		
		#endregion		
        /// <summary>
        /// Middle-tier objects for the active channel. SubscribeEvents re-reads all three on every
        /// call, so they follow whichever channel and noise figure are active when the dialog is
        /// shown or hidden.
        /// </summary>
        private AC_MiddleTierPublic.IAbstractNoiseFigure NoiseFigure;
        private AC_MiddleTierPublic.INoiseFigureCollection NoiseFigureColl;
        private AC_MiddleTierPublic.IAbstractNoiseFigureDeviceChar DeviceCharacterization;
		private Button closeBtn;
        private GroupBox embeddingGrpBox;
        private TablesDialogsComponents.DialogItems.ButtonToggle embedToggleBtn;
        private RadioButton embed4PortS2PRadioBtn;
        private GroupBox embedRecallGrpBox;
        private RadioButton embed4PortS4PRadioBtn;
        private Button embedBrowseSnPFile1NameBtn;
        private Button embedRecallBtn;
        private TextBox embedSnPFile1NameText;
        private GroupBox embedVNAB2SnpGrpBox;
		private TextBox embedSnPFile2NameText;
        private Button embedBrowseSnPFile2NameBtn;
        private GroupBox embedSnpFile1GrpBox;
        private GroupBox embedPathToUseGrpBox;
        private RadioButton embed34RadioBtn;
        private RadioButton embed24RadioBtn;
        private RadioButton embed14RadioBtn;
        private RadioButton embed23RadioBtn;
        private RadioButton embed13RadioBtn;
        private RadioButton embed12RadioBtn;
        private GroupBox embed4PortLoadFileGrpBox;
        private GroupBox embed2PortLoadFileGrpBox;
        private RadioButton embed2PortS2PRadioBtn;
        private RadioButton embed2PortS4PRadioBtn;
        private RadioButton embed2PortS3PRadioBtn;
        private GroupBox deembeddingGrpBox;
        private GroupBox deembedRecallGrpBox;
        private GroupBox deembedPathToUseGrpBox;
        private RadioButton deembed34RadioBtn;
        private RadioButton deembed24RadioBtn;
        private RadioButton deembed14RadioBtn;
        private RadioButton deembed23RadioBtn;
        private RadioButton deembed13RadioBtn;
        private RadioButton deembed12RadioBtn;
        private GroupBox deembed4PortLoadFileGrpBox;
        private GroupBox deembed2PortLoadFileGrpBox;
        private RadioButton deembed2PortS2PRadioBtn;
        private RadioButton deembed2PortS4PRadioBtn;
        private RadioButton deembed2PortS3PRadioBtn;
        private RadioButton deembed4PortS2PRadioBtn;
        private RadioButton deembed4PortS4PRadioBtn;
        private GroupBox deembedVNAB2SnpGrpBox;
        private TextBox deembedSnPFile2NameText;
        private Button deembedBrowseSnPFile2NameBtn;
        private GroupBox deembedSnpFile1GrpBox;
        private TextBox deembedSnPFile1NameText;
        private Button deembedBrowseSnPFile1NameBtn;
        private Button deembedRecallBtn;
        private DialogItems.ButtonToggle deembedToggleBtn;
        private IContainer components = null;
        #endregion Fields

		#region Constructors
		
		/// <summary>
		/// Builds the controls only; no middle-tier state is read until the dialog first becomes
		/// visible with Channels set.
		/// </summary>
		public DiffNFNtwrkExtractionEDEDlg()
		{
			InitializeComponent();
            getReceiverCalOffsetFileDialog = new OpenFileDialog();
		}

		#endregion Constructors
		
		#region Interface methods
		/// <summary>
		/// Showing the dialog subscribes to middle-tier events and refreshes every control from the
		/// current state; hiding it removes the same handlers, so a hidden dialog receives no
		/// updates. Nothing happens while Channels is still null.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (Channels != null)
			{
				SubscribeEvents(Visible);
			}
		}
		#endregion
        /// <summary>
        /// Walks Channels, then the active channel, its transmission/reflection object, the
        /// noise-figure collection, the active noise figure and its device characterization, and
        /// stores each step in a field for the other methods. Removing handlers with freshly
        /// created delegates works because C# delegates compare equal when they wrap the same
        /// method on the same instance.
        /// </summary>
        protected void SubscribeEvents(bool subscribe)
        {
            // The chain is fetched on the unsubscribe path too, so handlers are removed from
            // whichever objects are active at that moment.
            CurrentApp = Channels.ActiveChannel.CurrentApplication;
            TrReflection = Channels.ActiveChannel.TransmisionReflection;
            NoiseFigureColl = TrReflection.NoiseFigureCollection;
            NoiseFigure = NoiseFigureColl.ActiveNoiseFigure;
            DeviceCharacterization = NoiseFigure.GetDeviceCharacterization();
            if (subscribe)
            {
                DeviceCharacterization.IsNetworkDeembedOnChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkDeembedOnChangeEvent);
                DeviceCharacterization.IsNetworkEmbedOnChangeEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkEmbedOnChangeEvent);
                DeviceCharacterization.ReceiverChannelEvent += new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>>(DeviceCharacterization_ReceiverChannelChangeEvent);
                NoiseFigure.UpdateDeembedPathToUseEvent += new EventHandler(UpdatePathToUseEvent);
                NoiseFigure.UpdateNetworkPathChangeEvent += new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.EmbedType, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureReceiverTypeEnum>>(NoiseFigure_UpdateNetworkPathChangeEvent);
                // Only the subscribe branch refreshes the controls, so they are rebuilt from
                // middle-tier state every time the dialog is shown.
                UpdateLocalVariables();
            }
            else
            {
                DeviceCharacterization.IsNetworkDeembedOnChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkDeembedOnChangeEvent);
                DeviceCharacterization.IsNetworkEmbedOnChangeEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<bool>>(DeviceCharacterization_IsNetworkEmbedOnChangeEvent);
                DeviceCharacterization.ReceiverChannelEvent -= new EventHandler<AC_MiddleTierPublic.OneParamEventArg<AC_MiddleTierPublic.MTEnum.DiffNoiseFigureRcvrChannelEnum>>(DeviceCharacterization_ReceiverChannelChangeEvent);
                NoiseFigure.UpdateDeembedPathToUseEvent -= new EventHandler(UpdatePathToUseEvent);
                NoiseFigure.UpdateNetworkPathChangeEvent -= new EventHandler<AC_MiddleTierPublic.TwoParamEventArgs<AC_MiddleTierPublic.MTEnum.EmbedType, AC_MiddleTierPublic.MTEnum.DiffNoiseFigureReceiverTypeEnum>>(NoiseFigure_UpdateNetworkPathChangeEvent);
            }
        }
        /// <summary>
        /// Decides which path checks enable each toggle, then lays out the controls for the DUT
        /// configuration. Two-port uses the non-B1 path check (the one the VNAB2 loaders read),
        /// unless the receiver channel is VNA B1, in which case only the B1 check counts. Four-port
        /// ORs both checks. Example: four-port with only a valid VNA B1 embed file gives embedOn =
        /// false | true = true, so the embed toggle is enabled.
        /// </summary>
        private void UpdateLocalVariables()
        {
            bool embedOn = NoiseFigure.IsValidNetworkFilePathEmbed();
            bool deembedOn = NoiseFigure.IsValidNetworkFilePathDeEmbed();
            
            if (NoiseFigureColl.DiffNFDUTConfig == NetworkExtraction.DiffNoiseFigureDUTConfig.two_Port)
            {
                // The Display methods run before the toggles are updated; they also reload the
                // path text boxes and file-type radio buttons from the middle tier.
                Display2PortItems();
                if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1)
                {
                    embedOn = NoiseFigure.IsValidNetworkVNAB1FilePathEmbed();
                    deembedOn = NoiseFigure.IsValidNetworkVNAB1FilePathDeEmbed();
                }
            }
            else
            {
                Display4PortItems();
                embedOn |= NoiseFigure.IsValidNetworkVNAB1FilePathEmbed();
                deembedOn |= NoiseFigure.IsValidNetworkVNAB1FilePathDeEmbed();
            }

            // Enabled comes from path validity, while the ON/OFF position comes from the stored
            // flag, so the two are set independently and a disabled toggle can still show ON.
            UpdateEmbedDeembedToggleButtons(NetworkExtraction.EmbedType.Embed, embedOn, DeviceCharacterization.IsNetworkEmbedOn);
            UpdateEmbedDeembedToggleButtons(NetworkExtraction.EmbedType.DeEmbed, deembedOn, DeviceCharacterization.IsNetworkDeembedOn);
        }

        /// <summary>
        /// Two-port mode shows only one receiver's files, so both the embed and de-embed sides are
        /// loaded for the receiver that matches the channel: VNA B1 for chan_VNAB1, otherwise VNA
        /// B2.
        /// </summary>
        private void Update2PortDUTFilePaths()
        {
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1)
            {
                Update2PortDUTFilePaths(NetworkExtraction.EmbedType.Embed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB1);
                Update2PortDUTFilePaths(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB1); 
            }
            else
            {
                Update2PortDUTFilePaths(NetworkExtraction.EmbedType.Embed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB2);
                Update2PortDUTFilePaths(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB2); 
            }
            
        }

        /// <summary>
        /// Four-port mode shows both receivers, so all four side/receiver combinations are loaded.
        /// Each call also re-syncs the file-type radio buttons, whose CheckedChanged handlers run
        /// whenever a selection actually changes.
        /// </summary>
        private void Update4PortDUTFilePaths()
        {
            Update4PortDUTFilePaths(NetworkExtraction.EmbedType.Embed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB1);
            Update4PortDUTFilePaths(NetworkExtraction.EmbedType.Embed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB2);
            Update4PortDUTFilePaths(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB1);
            Update4PortDUTFilePaths(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB2);
        }
        /// <summary>
        /// Example: with ReceiverChannel chan_VNAB1, both file boxes read 'SnP File for VNA B1';
        /// any other channel gives 'VNA B2'. The path-to-use rows are hidden here and shown again
        /// only when the radio sync below selects S3P or S4P.
        /// </summary>
        private void Display2PortItems()
        {
            string vnaB = "B2";
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1)
                vnaB = "B1";

            embedSnpFile1GrpBox.Text = "SnP File for VNA " + vnaB;
            deembedSnpFile1GrpBox.Text = "SnP File for VNA " + vnaB;
            
            embed2PortLoadFileGrpBox.Visible = true;
            deembed2PortLoadFileGrpBox.Visible = true;
            embed4PortLoadFileGrpBox.Visible = false;
            deembed4PortLoadFileGrpBox.Visible = false;
            // The VNA B2 boxes are hidden because two-port uses only the File1 box, relabelled
            // above for the active receiver.
            embedPathToUseGrpBox.Visible = false;
            embedVNAB2SnpGrpBox.Visible = false;
            deembedPathToUseGrpBox.Visible = false;
            deembedVNAB2SnpGrpBox.Visible = false;

            Update2PortDUTFilePaths();
        }
        /// <summary>
        /// Four-port layout: the File1 box always holds VNA B1 and the File2 box VNA B2. The
        /// S2P/S4P radio handlers then adjust the B2 box and the path-to-use row when
        /// Update4PortDUTFilePaths selects the file type.
        /// </summary>
        private void Display4PortItems()
        {
            embedSnpFile1GrpBox.Text = "SnP File for VNA B1";
            deembedSnpFile1GrpBox.Text = "SnP File for VNA B1";

            embed2PortLoadFileGrpBox.Visible = false;
            deembed2PortLoadFileGrpBox.Visible = false;
            embed4PortLoadFileGrpBox.Visible = true;
            deembed4PortLoadFileGrpBox.Visible = true;
            deembedVNAB2SnpGrpBox.Visible = true;
            embedVNAB2SnpGrpBox.Visible = true;

            embedPathToUseGrpBox.Visible = false;
            deembedPathToUseGrpBox.Visible = false;
            embed4PortS2PRadioBtn.Visible = true;
            deembed4PortS2PRadioBtn.Visible = true;
            Update4PortDUTFilePaths();
        }
        /// <summary>
        /// Routes to the one-argument loaders, which show a stored path of any file type. The radio
        /// handlers use the two-argument overloads, which filter by type.
        /// </summary>
        private void GetFilePathFromMT(NetworkExtraction.EmbedType embType, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum rcvrType)
        {
            if (embType == NetworkExtraction.EmbedType.Embed)
            {
                if (rcvrType == NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB1)
                    GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.Embed);
                else
                    GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.Embed);
            }
            else
            {
                if (rcvrType == NetworkExtraction.DiffNoiseFigureReceiverTypeEnum.RcvrVNAB1)
                    GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed);
                else
                    GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed);
            }
        
        }
        /// <summary>
        /// Loads the path text first, then checks the file-type button that matches the stored
        /// file's extension. The radio sync covers both the embed and de-embed sides whatever
        /// embType is. A change of selection fires that button's handler, which reloads the text
        /// box filtered by the new type.
        /// </summary>
        private void Update2PortDUTFilePaths(NetworkExtraction.EmbedType embType, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum rcvrType)
        {
            GetFilePathFromMT(embType, rcvrType);
            Update2PortSnPFileTypeRadioBtns();
        }

        /// <summary>
        /// Four-port counterpart; the radio sync here is driven only by the VNA B1 paths.
        /// </summary>
        private void Update4PortDUTFilePaths(NetworkExtraction.EmbedType embType, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum rcvrType)
        {
            GetFilePathFromMT(embType, rcvrType);
            Update4PortSnPFileTypeRadioBtns();
        }

        /// <summary>
        /// CheckedChanged is raised both when this button becomes checked and when it is unchecked,
        /// and the handler does not test Checked, so it also runs when another file type is picked.
        /// S2P needs no port-pair choice, so that row is hidden, and the stored path is shown only
        /// if it is an .s2p file.
        /// </summary>
        private void embed2PortS2PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            embedPathToUseGrpBox.Visible = false;
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.Embed,NetworkExtraction.SnPType.s2p);
            else
                GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.Embed,NetworkExtraction.SnPType.s2p);
        }

        /// <summary>
        /// For S3P, only the 1-2, 1-3 and 2-3 pair buttons stay visible, because passing false
        /// hides the three pairs that involve port 4. The path is shown only if the stored file is
        /// .s3p.
        /// </summary>
        private void embed2PortS3PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Both DUT modes share this group box, so each handler sets its label: 'Path to use'
            // in two-port, 'Path to use for VNA B1' for four-port S4P.
            embedPathToUseGrpBox.Text = "Path to use";
            UpdateS4PPathToUseOptions(false, NetworkExtraction.EmbedType.Embed);
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.Embed,NetworkExtraction.SnPType.s3p);
            else
                GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.Embed,NetworkExtraction.SnPType.s3p);
        }

        /// <summary>
        /// S4P shows all six port pairs; the path is shown only if the stored file is .s4p.
        /// </summary>
        private void embed2PortS4PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            embedPathToUseGrpBox.Text = "Path to use";
            UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.Embed);
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.Embed,NetworkExtraction.SnPType.s4p);
            else
                GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.Embed, NetworkExtraction.SnPType.s4p);
        }

        /// <summary>
        /// De-embed side of the S2P handler, reading the de-embed paths and filling the de-embed
        /// File1 box.
        /// </summary>
        private void deembed2PortS2PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            deembedPathToUseGrpBox.Visible = false;
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.SnPType.s2p);
            else
                GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.SnPType.s2p);
        }

        /// <summary>
        /// De-embed S3P: port-4 pairs hidden, and the path is shown only if it is .s3p.
        /// </summary>
        private void deembed2PortS3PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            deembedPathToUseGrpBox.Text = "Path to use";
            UpdateS4PPathToUseOptions(false, NetworkExtraction.EmbedType.DeEmbed);
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.SnPType.s3p);
            else
                GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.SnPType.s3p);
        }

        /// <summary>
        /// De-embed S4P: all six pairs shown, and the path is shown only if it is .s4p.
        /// </summary>
        private void deembed2PortS4PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            deembedPathToUseGrpBox.Text = "Path to use";
            UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.DeEmbed);
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.SnPType.s4p);
            else
                GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed, NetworkExtraction.SnPType.s4p);
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Four-port S2P: the VNA B1 box shows its path only if it is an .s2p file, while the VNA
        /// B2 box shows its stored path of any type through the unfiltered loader.
        /// </summary>
        private void embed4PortS2PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            embedPathToUseGrpBox.Visible = false;
            embedVNAB2SnpGrpBox.Visible = true;
            GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.Embed,MT_Enum.SnPType.s2p);
            GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.Embed);
        }

        /// <summary>
        /// Four-port S4P: the VNA B2 box is hidden and all six pairs are shown; only the VNA B1
        /// path is loaded, and only if it is .s4p. GetNetworkExtraction reads NWPathEmbedFile2 only
        /// while S2P is checked, so its value is not sent in this mode.
        /// </summary>
        private void embed4PortS4PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            embedVNAB2SnpGrpBox.Visible = false;
            embedPathToUseGrpBox.Text = "Path to use for VNA B1";
            UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.Embed);
            GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.Embed, MT_Enum.SnPType.s4p);
        }

        /// <summary>
        /// De-embed side of the four-port S2P handler.
        /// </summary>
        private void deembed4PortS2PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            deembedPathToUseGrpBox.Visible = false;
            deembedVNAB2SnpGrpBox.Visible = true;
            deembedSnPFile1NameText.Text = "";
            GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed,MT_Enum.SnPType.s2p);
            GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed);
        }

        /// <summary>
        /// De-embed side of the four-port S4P handler.
        /// </summary>
        private void deembed4PortS4PRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            deembedVNAB2SnpGrpBox.Visible = false;
            deembedPathToUseGrpBox.Text = "Path to use for VNA B1";
            UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.DeEmbed);
            GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType.DeEmbed, MT_Enum.SnPType.s4p);
        }

        /// <summary>
        /// Always shows the group; isVisible only toggles the three port-4 pairs, so passing false
        /// leaves 1-2, 1-3 and 2-3 for a three-port file. The row is hidden only by the S2P
        /// handlers and the Display methods.
        /// </summary>
        private void UpdateS4PPathToUseOptions(bool isVisible, NetworkExtraction.EmbedType embedtype)
        {
            if (embedtype == NetworkExtraction.EmbedType.Embed)
            {
                embedPathToUseGrpBox.Visible = true;
                embed14RadioBtn.Visible = isVisible;
                embed24RadioBtn.Visible = isVisible;
                embed34RadioBtn.Visible = isVisible;
            }
            else
            {
                deembedPathToUseGrpBox.Visible = true;
                deembed14RadioBtn.Visible = isVisible;
                deembed24RadioBtn.Visible = isVisible;
                deembed34RadioBtn.Visible = isVisible;

            }
        }

        #region Network Extract variable

		/// <summary>
		/// The default data folder plus a 'Data' subfolder, joined with a literal backslash.
		/// GetRecallPathName creates it if missing and starts browsing there when no usable
		/// lastDirectory exists.
		/// </summary>
		private string DataPath
		{
			get{return SystemControl.SystemPath.DefaultData+"\\Data";			
			}
		}			
		#endregion	

		#region Browse Btn handling
		/// <summary>
		/// Shared by all four Browse buttons. The button's Name picks the side: a name starting
		/// with 'embed' means embedding, anything else (the 'deembed' names) means de-embedding.
		/// 'File2' in the name picks the VNA B2 box, otherwise File1.
		/// </summary>
		private void browseSnPFileNameBtn_Click(object sender, System.EventArgs e)
		{
			string buttonName = ((ButtonBase)sender).Name;
			// Only filterString is initialised here; title is assigned in the branches below.
			// GetFileFilter picks the filter from the file-type button currently checked on that
			// side.
			string title,filterString = GetFileFilter(buttonName);
			bool filenameValid = false;
			TextBox textbox;
			// Takes characters 1 to 8 of the filter. Example: '(S2P Files)(*.s2p)|*.s2p' gives
			// 'S2P File', which goes into the dialog title and, through its 'S2P' text, chooses
			// the validator in CheckForWarningsInSnpfile.
			String fileType = filterString.Substring(1, 8);
			string filename = "";			

			
			if (buttonName.StartsWith("embed")) 
			{
				title = "Embedding";
				textbox = embedSnPFile1NameText;
				if (buttonName.Contains("File2")) textbox = embedSnPFile2NameText;
			}
			else
			{
				title = "De-embedding";
				textbox = deembedSnPFile1NameText;
				if (buttonName.Contains("File2")) textbox = deembedSnPFile2NameText;
			}

			// Example title: 'Select S2P File for Network Embedding'. A cancelled dialog returns
			// false and nothing changes.
			filenameValid = GetRecallPathName("Select "+fileType+" for Network "+title,filterString,ref filename);

			if(filenameValid)
			{								
				// NFStartStopErr has already shown an extrapolation warning inside the check, and
				// the file is still accepted like NFSuccess. NFSelectFile gets an error box. Any
				// other code leaves the text box and stored path unchanged with no message.
				NetworkExtraction.NoiseFigureErrorEnum rc = CheckForWarningsInSnpfile(filename, fileType);

				if(rc == NetworkExtraction.NoiseFigureErrorEnum.NFSuccess || rc == NetworkExtraction.NoiseFigureErrorEnum.NFStartStopErr)
				{
					// The path is stored only locally here; the middle tier receives it only when
					// Recall is pressed.
					textbox.Text = filename;
                
					// save file path name
					if (buttonName.StartsWith("embed")) 
					{
						// Any button name without 'File1' is treated as the File2 button.
						if (buttonName.Contains("File1"))
							NWPathEmbedFile1 = filename;
						else
							NWPathEmbedFile2 = filename;
					}
					else
					{
						if (buttonName.Contains("File1"))
							NWPathDeEmbedFile1 = filename;
						else
							NWPathDeEmbedFile2 = filename;
					}
				}
				else if (rc == NetworkExtraction.NoiseFigureErrorEnum.NFSelectFile)
				{
					MessageBox.Show( this, "Invalid SnP file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}
			}
		}
		#endregion
		#region Recall Btn Handling
        private void embedRecallBtn_Click(object sender, System.EventArgs e)
        {
            GetNetworkExtraction(true);   
        }

        private void deembedRecallBtn_Click(object sender, System.EventArgs e)
        {
            GetNetworkExtraction(false);
        }

        /// <summary>
        /// Writes the stored paths to the middle tier and turns the feature on. Each path is
        /// written to a middle-tier property and read back, and a read-back that differs from what
        /// was written is raised as ArgumentInvalid. The ON flag is set only when nothing was
        /// thrown. Every exception is caught below and ends in a message box, the event log or
        /// nothing, so none leaves this method.
        /// </summary>
        private void GetNetworkExtraction(bool isEmbedding)
        {
            try
            {
                bool isValidFile;
                if (isEmbedding)
                {
                    // The port pair is sent before the file path, taken from whichever pair button
                    // is checked on this side, or PORT12 if none is.
                    NoiseFigure.EmbedPathToUse = GetPathToUse(NetworkExtraction.EmbedType.Embed);
                    // Two-port sends only the current receiver's file: VNA B2 through
                    // StrNoiseFigureEmbedNetworkPath, otherwise VNA B1 through
                    // EmbedNetworkVNAB1Path.
                    if (NoiseFigureColl.DiffNFDUTConfig == MT_Enum.DiffNoiseFigureDUTConfig.two_Port)
                    {
                        if (DeviceCharacterization.ReceiverChannel == MT_Enum.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                        {
                            NoiseFigure.StrNoiseFigureEmbedNetworkPath = NWPathEmbedFile1;
                            if (!NoiseFigure.StrNoiseFigureEmbedNetworkPath.Equals(NWPathEmbedFile1))
                                throw new Vna_Exceptions.VNAArgumentException(Vna_Exceptions.ExceptionEnum.ArgumentInvalid, "Invalid SnP file");
                        }
                        else
                        {
                            NoiseFigure.EmbedNetworkVNAB1Path = NWPathEmbedFile1;
                            if (!NoiseFigure.EmbedNetworkVNAB1Path.Equals(NWPathEmbedFile1))
                                throw new Vna_Exceptions.VNAArgumentException(Vna_Exceptions.ExceptionEnum.ArgumentInvalid, "Invalid SnP file");
                        }
                    }
                    else
                    {
                        // Four-port always sends the VNA B1 file, and sends the VNA B2 file only
                        // in S2P mode; acceptance of either one sets isValidFile. Example: B1 read
                        // back differently but B2 matching in S2P mode leaves isValidFile true,
                        // and embedding is turned on.
                        isValidFile = false;
                        NoiseFigure.EmbedNetworkVNAB1Path = NWPathEmbedFile1;
                        if (NoiseFigure.EmbedNetworkVNAB1Path.Equals(NWPathEmbedFile1))
                            isValidFile = true;
                        if (embed4PortS2PRadioBtn.Checked)
                        {
                            NoiseFigure.StrNoiseFigureEmbedNetworkPath = NWPathEmbedFile2;
                            if (NoiseFigure.StrNoiseFigureEmbedNetworkPath.Equals(NWPathEmbedFile2))
                                isValidFile = true;
                        }
                        if (!isValidFile)
                                throw new Vna_Exceptions.VNAArgumentException(Vna_Exceptions.ExceptionEnum.ArgumentInvalid, "Invalid SnP file");
                    }// End 2 port check
                    // Reached only when no exception was thrown above.
                    DeviceCharacterization.IsNetworkEmbedOn = true;
                }
                else // De-embedding
                {
                    // Same flow as the embedding branch, using the de-embed properties
                    // StrNoiseFigureNetworkPath and NetworkVNAB1Path and the de-embed radio
                    // buttons.
                    NoiseFigure.DeembedPathToUse = GetPathToUse(NetworkExtraction.EmbedType.DeEmbed);
                    if (NoiseFigureColl.DiffNFDUTConfig == MT_Enum.DiffNoiseFigureDUTConfig.two_Port)
                    {
                        if (DeviceCharacterization.ReceiverChannel == MT_Enum.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2)
                        {
                            NoiseFigure.StrNoiseFigureNetworkPath = NWPathDeEmbedFile1;
                            if (!NoiseFigure.StrNoiseFigureNetworkPath.Equals(NWPathDeEmbedFile1))
                                throw new Vna_Exceptions.VNAArgumentException(Vna_Exceptions.ExceptionEnum.ArgumentInvalid, "Invalid SnP file");
                        }
                        else
                        {
                            NoiseFigure.NetworkVNAB1Path = NWPathDeEmbedFile1;
                            if (!NoiseFigure.NetworkVNAB1Path.Equals(NWPathDeEmbedFile1))
                                throw new Vna_Exceptions.VNAArgumentException(Vna_Exceptions.ExceptionEnum.ArgumentInvalid, "Invalid SnP file");
                        }
                    }
                    else
                    {
                        isValidFile = false;
                        NoiseFigure.NetworkVNAB1Path = NWPathDeEmbedFile1;
                        if (NoiseFigure.NetworkVNAB1Path.Equals(NWPathDeEmbedFile1))
                            isValidFile = true;
                        if (deembed4PortS2PRadioBtn.Checked)
                        {
                            NoiseFigure.StrNoiseFigureNetworkPath = NWPathDeEmbedFile2;
                            if (NoiseFigure.StrNoiseFigureNetworkPath.Equals(NWPathDeEmbedFile2))
                                isValidFile = true;
                        }
                        if (!isValidFile)
                            throw new Vna_Exceptions.VNAArgumentException(Vna_Exceptions.ExceptionEnum.ArgumentInvalid, "Invalid SnP file");
                    }// End 2 port check
                    DeviceCharacterization.IsNetworkDeembedOn = true;
                }
            }
            catch (Vna_Exceptions.VNAArgumentException vnaArgEx)
            {
                // Only these two argument error codes produce a message; any other
                // VNAArgumentException code ends here with no message and no log entry.
                if (vnaArgEx.ErrorCode == Vna_Exceptions.ExceptionEnum.NotInSweepFrequencyRange)
                {
                    MessageBox.Show(this, "Frequency range in SnP file should overlap with the current sweep frequency.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (vnaArgEx.ErrorCode == Vna_Exceptions.ExceptionEnum.ArgumentInvalid)
                {
                    MessageBox.Show(this, "Invalid SnP file.", "Fail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Vna_Exceptions.VNASystemException vnaSysEx)
            {
                MessageBox.Show(this, vnaSysEx.Message);
            }
            catch (System.Exception ex)
            {
                // Unexpected errors are only written to the event log, so the user sees no message
                // for them.
                WriteErrorToEventLog("Exception caught in GetNetworkExtraction of DiffNFNtwrkExtractionEDEDlg.cs.", ex);
            }
          
        }
		#endregion
		#region Get File Info

        /// <summary>
        /// Returns a single-entry filter for the file-type button checked on the sender's side,
        /// defaulting to S2P; two-port allows S3P or S4P, four-port only S4P. Example: a two-port
        /// DUT with deembed2PortS4PRadioBtn checked and sender 'deembedBrowseSnPFile1NameBtn'
        /// returns '(S4P Files)(*.s4p)|*.s4p'.
        /// </summary>
        private string GetFileFilter(string senderName)
        {
            string retString = "(S2P Files)(*.s2p)|*.s2p";
            if (NoiseFigureColl.DiffNFDUTConfig == MT_Enum.DiffNoiseFigureDUTConfig.two_Port)
            {
                bool s3pState, s4pState;
                if (senderName.StartsWith("embed"))
                {
                    s3pState = embed2PortS3PRadioBtn.Checked;
                    s4pState = embed2PortS4PRadioBtn.Checked;
                }
                else
                {
                    s3pState = deembed2PortS3PRadioBtn.Checked;
                    s4pState = deembed2PortS4PRadioBtn.Checked;
                }

                if (s3pState)
                    retString = "(S3P Files)(*.s3p)|*.s3p";
                else if (s4pState)
                    retString = "(S4P Files)(*.s4p)|*.s4p";
            }
            else
            {
                bool s4pState;
                if (senderName.StartsWith("embed"))
                {
                    s4pState = embed4PortS4PRadioBtn.Checked;
                }
                else
                {
                    s4pState = deembed4PortS4PRadioBtn.Checked;
                }

                if (s4pState)
                    retString = "(S4P Files)(*.s4p)|*.s4p";
            }

            return retString;
        }

        /// <summary>
        /// Shows the shared open-file dialog and returns true with pathName set when the user
        /// clicks OK, or false on cancel. The start folder is lastDirectory if it still exists,
        /// otherwise DataPath, which is created on demand. Exceptions are logged with the dialog's
        /// current file name.
        /// </summary>
        public bool GetRecallPathName(string title,string filterStr, ref string pathName)
        {
            bool rc = true;

            try
            {

                getReceiverCalOffsetFileDialog.Title = title;

                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                // A remembered folder that has since been deleted falls back to DataPath, the same
                // as on first use.
                if (lastDirectory != null)
                {
                    if (!Directory.Exists(lastDirectory))
                    {
                        lastDirectory = DataPath;
                    } // default directory does not exist
                }
                else
                {
                    lastDirectory = DataPath;
                }

                // Cleared so the dialog does not preselect the file from the previous browse.
                getReceiverCalOffsetFileDialog.FileName = "";
                getReceiverCalOffsetFileDialog.InitialDirectory = lastDirectory;
                getReceiverCalOffsetFileDialog.Filter = filterStr;
                getReceiverCalOffsetFileDialog.FilterIndex = 2;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so browsing does not move it.
                getReceiverCalOffsetFileDialog.RestoreDirectory = true;

                if (getReceiverCalOffsetFileDialog.ShowDialog() == DialogResult.OK)
                {
                    pathName = getReceiverCalOffsetFileDialog.FileName;

                    // Save current path for next save/recall operation
                    SolriFen.Globals.HelperClass.SetLastDirectoryPath(getReceiverCalOffsetFileDialog.FileName, ref lastDirectory);
                }
                else
                {
                    rc = false;
                }

                
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error in obtaining data file: '" + getReceiverCalOffsetFileDialog.FileName + "' in DiffNFNtwrkExtractionEDEDlg.", ex);
            }

            return rc;
        }

        /// <summary>
        /// Chooses the middle-tier checker from the file type text: 'S2P' uses IsValidS2PFile,
        /// 'S3P' on a two-port DUT uses IsValidS3PFile through the INoiseFigure interface, and
        /// 'S4P' uses IsValidS4PFile. A type that matches none of these returns NFSuccess without
        /// any check.
        /// </summary>
        private NetworkExtraction.NoiseFigureErrorEnum CheckForWarningsInSnpfile(string filename, string fileType)
        {
            NetworkExtraction.NoiseFigureErrorEnum rc = NetworkExtraction.NoiseFigureErrorEnum.NFSuccess;

            if (fileType.Contains("S2P")) rc = NoiseFigure.IsValidS2PFile(filename);
            else if (NoiseFigureColl.DiffNFDUTConfig == MT_Enum.DiffNoiseFigureDUTConfig.two_Port && fileType.Contains("S3P"))
                rc = ((AC_MiddleTierPublic.INoiseFigure)NoiseFigure).IsValidS3PFile(filename);
            else if (fileType.Contains("S4P")) rc = NoiseFigure.IsValidS4PFile(filename);

            // The warning is shown here, and NFStartStopErr is still returned;
            // browseSnPFileNameBtn_Click accepts it.
            if (rc == NetworkExtraction.NoiseFigureErrorEnum.NFStartStopErr)
            {
                MessageBox.Show(this, "Extrapolation process is used.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return rc;
        }
    

		#endregion

		#region Update control delegate
        
        
        /// <summary>
        /// Control.Invoke runs the assignment on the thread that owns the dialog's handle and waits
        /// for it to finish, so the loaders can write the text boxes whether they are called on the
        /// UI thread or from a middle-tier event on another thread.
        /// </summary>
        private void UpdateTextBox(TextBox textbox, string text)
        {
            MethodInvoker method = delegate
            {
                textbox.Text = text;
            };

            this.Invoke(method);
        }
		#endregion Update control delegate

		#region Event methods
        /// <summary>
        /// Raised by the noise figure when a stored network path changes: Arg1 picks embed or
        /// de-embed and Arg2 the receiver. The matching path text box and file-type buttons are
        /// reloaded for the current DUT configuration.
        /// </summary>
        private void NoiseFigure_UpdateNetworkPathChangeEvent(object sender, AC_MiddleTierPublic.TwoParamEventArgs<NetworkExtraction.EmbedType, NetworkExtraction.DiffNoiseFigureReceiverTypeEnum> e)
        {
            NetworkExtraction.EmbedType embType = e.Arg1;
            NetworkExtraction.DiffNoiseFigureReceiverTypeEnum rcvrType = e.Arg2;
            if (NoiseFigureColl.DiffNFDUTConfig == NetworkExtraction.DiffNoiseFigureDUTConfig.two_Port)
                Update2PortDUTFilePaths(embType, rcvrType);
            else
                Update4PortDUTFilePaths(embType, rcvrType);
        }

        /// <summary>
        /// Reloads both port-pair rows from the noise figure, de-embed first, then embed, each
        /// independently.
        /// </summary>
        private void UpdatePathToUseEvent(object sender, EventArgs e)
        {
            UpdatePathToUseRadioBtns(NoiseFigure.DeembedPathToUse, NetworkExtraction.EmbedType.DeEmbed);
            UpdatePathToUseRadioBtns(NoiseFigure.EmbedPathToUse, NetworkExtraction.EmbedType.Embed);
        }

        /// <summary>
        /// Here validity is the OR of both path checks whatever the DUT configuration, and the
        /// ON/OFF position comes from the event argument.
        /// </summary>
        private void DeviceCharacterization_IsNetworkEmbedOnChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            UpdateEmbedDeembedToggleButtons(NetworkExtraction.EmbedType.Embed, NoiseFigure.IsValidNetworkFilePathEmbed() || NoiseFigure.IsValidNetworkVNAB1FilePathEmbed(), e.Arg1);
        }

        private void DeviceCharacterization_IsNetworkDeembedOnChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<bool> e)
        {
            UpdateEmbedDeembedToggleButtons(NetworkExtraction.EmbedType.DeEmbed, NoiseFigure.IsValidNetworkFilePathDeEmbed() || NoiseFigure.IsValidNetworkVNAB1FilePathDeEmbed(), e.Arg1);
        }
        
        /// <summary>
        /// Selection2 is the 'ON' side and Selection1 is 'OFF', matching ToggleSel2 and ToggleSel1
        /// set in InitializeComponent.
        /// </summary>
        private void UpdateEmbedDeembedToggleButtons(NetworkExtraction.EmbedType btnType, bool isPathValid, bool isOn)
        {
            DialogItems.ButtonToggle toggleBtn = embedToggleBtn;
            if (btnType == NetworkExtraction.EmbedType.DeEmbed)
            {
                toggleBtn = deembedToggleBtn;
            }
            toggleBtn.Enabled = isPathValid;
            if (isOn)
            {
                toggleBtn.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
            else
            {
                toggleBtn.ToggleValue = GUIEnum.ToggleSel.Selection1;
            }
        }
        /// <summary>
        /// Reads the toggle's position after the click and writes it straight to the device
        /// characterization, then sets the inherited SendCommit flag; no file is loaded or checked
        /// here.
        /// </summary>
        private void embedToggleBtn_Click(object sender, System.EventArgs e)
        {
            if (embedToggleBtn.ToggleValue == GUIEnum.ToggleSel.Selection2)
                DeviceCharacterization.IsNetworkEmbedOn = true;
            else
                DeviceCharacterization.IsNetworkEmbedOn = false;

            SendCommit = true;
        }

        private void deembedToggleBtn_Click(object sender, System.EventArgs e)
        {
            if (deembedToggleBtn.ToggleValue == GUIEnum.ToggleSel.Selection2)
                DeviceCharacterization.IsNetworkDeembedOn = true;
            else
                DeviceCharacterization.IsNetworkDeembedOn = false;

            SendCommit = true;
        }

        /// <summary>
        /// Shows a stored VNA B2 path only when it is valid and its extension matches snpType;
        /// otherwise the field is set to an empty string and the box reads 'Select File'. In
        /// two-port mode the VNA B2 file goes in the File1 box, in four-port mode in the File2 box.
        /// For .s3p or .s4p the pair buttons are reset from the noise figure's path-to-use.
        /// </summary>
        private void GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType embedType, NetworkExtraction.SnPType snpType)
        {
            string filepath = "Select File";
                
            if (embedType == NetworkExtraction.EmbedType.Embed)
            {
                if (NoiseFigureColl.DiffNFDUTConfig == NetworkExtraction.DiffNoiseFigureDUTConfig.two_Port)
                {
                    NWPathEmbedFile1 = "";
                    // The && reads the extension only for a valid path. Example: snpType s3p with
                    // a valid stored 'x.s2p' fails the match, so the box shows 'Select File' even
                    // though a valid S2P file is stored.
                    if (NoiseFigure.IsValidNetworkFilePathEmbed() && snpType == GetNWExtractionFileExtensionEnum(NoiseFigure.StrNoiseFigureEmbedNetworkPath))
                    {
                        NWPathEmbedFile1 = NoiseFigure.StrNoiseFigureEmbedNetworkPath;
                        filepath = NWPathEmbedFile1;
                        if (snpType == NetworkExtraction.SnPType.s3p || snpType == NetworkExtraction.SnPType.s4p)
                            UpdatePathToUseRadioBtns(NoiseFigure.EmbedPathToUse, NetworkExtraction.EmbedType.Embed);
                    }
                    // Written through UpdateTextBox, which marshals to the UI thread.
                    UpdateTextBox(embedSnPFile1NameText, filepath);
                }
                else
                {
                    // Four-port branch: only the path text is updated; the pair buttons are not
                    // touched here.
                    NWPathEmbedFile2 = "";
                    if (NoiseFigure.IsValidNetworkFilePathEmbed() && snpType == GetNWExtractionFileExtensionEnum(NoiseFigure.StrNoiseFigureEmbedNetworkPath))
                    {
                        NWPathEmbedFile2 = NoiseFigure.StrNoiseFigureEmbedNetworkPath;
                        filepath = NWPathEmbedFile2;
                    }
                    UpdateTextBox(embedSnPFile2NameText, filepath);
                }
            }
            else
            {
                if (NoiseFigureColl.DiffNFDUTConfig == NetworkExtraction.DiffNoiseFigureDUTConfig.two_Port)
                {
                    NWPathDeEmbedFile1 = "";
                    if (NoiseFigure.IsValidNetworkFilePathDeEmbed() && snpType == GetNWExtractionFileExtensionEnum(NoiseFigure.StrNoiseFigureNetworkPath))
                    {
                        NWPathDeEmbedFile1 = NoiseFigure.StrNoiseFigureNetworkPath;
                        filepath = NWPathDeEmbedFile1;
                        if (snpType == NetworkExtraction.SnPType.s3p || snpType == NetworkExtraction.SnPType.s4p)
                            UpdatePathToUseRadioBtns(NoiseFigure.DeembedPathToUse, NetworkExtraction.EmbedType.DeEmbed);
                    }
                    UpdateTextBox(deembedSnPFile1NameText, filepath);
                }
                else
                {
                    NWPathDeEmbedFile2 = "";
                    if (NoiseFigure.IsValidNetworkFilePathDeEmbed() && snpType == GetNWExtractionFileExtensionEnum(NoiseFigure.StrNoiseFigureNetworkPath))
                    {
                        NWPathDeEmbedFile2 = NoiseFigure.StrNoiseFigureNetworkPath;
                        filepath = NWPathDeEmbedFile2;
                    }
                    UpdateTextBox(deembedSnPFile2NameText, filepath);
                }
            }
        }
        
        /// <summary>
        /// VNA B1 counterpart: on either DUT configuration the path goes in the File1 box, and it
        /// is shown only if it is valid and of the requested type.
        /// </summary>
        private void GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType embedType, NetworkExtraction.SnPType snpType)
        {
            string filepath = "Select File";
            
            if (embedType == NetworkExtraction.EmbedType.Embed)
            {
                NWPathEmbedFile1 = "";
                if (NoiseFigure.IsValidNetworkVNAB1FilePathEmbed() && snpType == GetNWExtractionFileExtensionEnum(NoiseFigure.EmbedNetworkVNAB1Path))
                {
                    NWPathEmbedFile1 = NoiseFigure.EmbedNetworkVNAB1Path;
                    filepath = NWPathEmbedFile1;
                    if (snpType == NetworkExtraction.SnPType.s3p || snpType == NetworkExtraction.SnPType.s4p)
                        UpdatePathToUseRadioBtns(NoiseFigure.EmbedPathToUse, NetworkExtraction.EmbedType.Embed);
                }
                UpdateTextBox(embedSnPFile1NameText, filepath);
            }
            else
            {
                NWPathDeEmbedFile1 = "";
                if (NoiseFigure.IsValidNetworkVNAB1FilePathDeEmbed() && snpType == GetNWExtractionFileExtensionEnum(NoiseFigure.NetworkVNAB1Path))
                {
                    NWPathDeEmbedFile1 = NoiseFigure.NetworkVNAB1Path;
                    filepath = NWPathDeEmbedFile1;
                    if (snpType == NetworkExtraction.SnPType.s3p || snpType == NetworkExtraction.SnPType.s4p)
                        UpdatePathToUseRadioBtns(NoiseFigure.DeembedPathToUse, NetworkExtraction.EmbedType.DeEmbed);
                }
                UpdateTextBox(deembedSnPFile1NameText, filepath);
            }
        }

        /// <summary>
        /// Unfiltered variant: a valid path of any type is shown, and its type is derived from the
        /// extension only to decide whether the pair buttons need resetting.
        /// </summary>
        private void GetVNAB2FilePathFromMT(NetworkExtraction.EmbedType embedType)
        {
            string filepath = "Select File";
            NetworkExtraction.SnPType snpType;
            if (embedType == NetworkExtraction.EmbedType.Embed)
            {
                if (NoiseFigureColl.DiffNFDUTConfig == NetworkExtraction.DiffNoiseFigureDUTConfig.two_Port)
                {
                    NWPathEmbedFile1 = "";
                    if (NoiseFigure.IsValidNetworkFilePathEmbed())
                    {                        
                        NWPathEmbedFile1 = NoiseFigure.StrNoiseFigureEmbedNetworkPath;
                        filepath = NWPathEmbedFile1;
                        // Runs only after the validity check; an extension other than .s2p, .s3p
                        // or .s4p would throw from this call.
                        snpType = GetNWExtractionFileExtensionEnum(NWPathEmbedFile1);
                        if (snpType == NetworkExtraction.SnPType.s3p || snpType == NetworkExtraction.SnPType.s4p)
                            UpdatePathToUseRadioBtns(NoiseFigure.EmbedPathToUse, NetworkExtraction.EmbedType.Embed);
                    }
                    UpdateTextBox(embedSnPFile1NameText, filepath);
                }
                else
                {
                    NWPathEmbedFile2 = "";
                    if (NoiseFigure.IsValidNetworkFilePathEmbed())
                    {                        
                        NWPathEmbedFile2 = NoiseFigure.StrNoiseFigureEmbedNetworkPath;
                        filepath = NWPathEmbedFile2;
                    }
                    UpdateTextBox(embedSnPFile2NameText, filepath);
                }
            }
            else
            {
                if (NoiseFigureColl.DiffNFDUTConfig == NetworkExtraction.DiffNoiseFigureDUTConfig.two_Port)
                {
                    NWPathDeEmbedFile1 = "";
                    if (NoiseFigure.IsValidNetworkFilePathDeEmbed())
                    {                        
                        NWPathDeEmbedFile1 = NoiseFigure.StrNoiseFigureNetworkPath;
                        filepath = NWPathDeEmbedFile1;
                        snpType = GetNWExtractionFileExtensionEnum(NWPathDeEmbedFile1);
                        if (snpType == NetworkExtraction.SnPType.s3p || snpType == NetworkExtraction.SnPType.s4p)
                            UpdatePathToUseRadioBtns(NoiseFigure.DeembedPathToUse, NetworkExtraction.EmbedType.DeEmbed);
                    }
                    UpdateTextBox(deembedSnPFile1NameText, filepath);
                }
                else
                {
                    NWPathDeEmbedFile2 = "";
                    if (NoiseFigure.IsValidNetworkFilePathDeEmbed())
                    {                        
                        NWPathDeEmbedFile2 = NoiseFigure.StrNoiseFigureNetworkPath;
                        filepath = NWPathDeEmbedFile2;
                    }
                    UpdateTextBox(deembedSnPFile2NameText, filepath);
                }
            }
        }
        /// <summary>
        /// VNA B1 unfiltered loader. The two branches are separate if statements, but one enum
        /// value can match at most one of them; in either branch the path goes in the File1 box.
        /// </summary>
        private void GetVNAB1FilePathFromMT(NetworkExtraction.EmbedType embedType)
        {
            string filepath = "Select File";
            NetworkExtraction.SnPType snpType;
            if (embedType == NetworkExtraction.EmbedType.Embed)
            {                
                NWPathEmbedFile1 = "";
                if (NoiseFigure.IsValidNetworkVNAB1FilePathEmbed())
                {                        
                    NWPathEmbedFile1 = NoiseFigure.EmbedNetworkVNAB1Path;
                    filepath = NWPathEmbedFile1;
                    snpType = GetNWExtractionFileExtensionEnum(NWPathEmbedFile1);
                    if (snpType == NetworkExtraction.SnPType.s3p || snpType == NetworkExtraction.SnPType.s4p)
                        UpdatePathToUseRadioBtns(NoiseFigure.EmbedPathToUse, NetworkExtraction.EmbedType.Embed);
                }
                UpdateTextBox(embedSnPFile1NameText, filepath);
            
            }
            if(embedType == MT_Enum.EmbedType.DeEmbed)
            {                
                NWPathDeEmbedFile1 = "";
                if (NoiseFigure.IsValidNetworkVNAB1FilePathDeEmbed())
                {                        
                    NWPathDeEmbedFile1 = NoiseFigure.NetworkVNAB1Path;
                    filepath = NWPathDeEmbedFile1;
                    snpType = GetNWExtractionFileExtensionEnum(NWPathDeEmbedFile1);
                    if (snpType == MT_Enum.SnPType.s3p || snpType == MT_Enum.SnPType.s4p)
                        UpdatePathToUseRadioBtns(NoiseFigure.DeembedPathToUse, MT_Enum.EmbedType.DeEmbed);
                }
                UpdateTextBox(deembedSnPFile1NameText, filepath);
            }
        }

        /// <summary>
        /// For each side, checks the two-port file-type button matching the stored file's
        /// extension, using the current receiver's path (VNA B1 for chan_VNAB1, else the other
        /// path). Example: a valid embed path ending '.S4P' lowers to '.s4p', checks S4P and shows
        /// all six pairs. With no valid path, the side resets to S2P and pair 1-2.
        /// </summary>
        private void Update2PortSnPFileTypeRadioBtns()
        {
            bool isPathValid = NoiseFigure.IsValidNetworkFilePathEmbed();
            string fileName = NoiseFigure.StrNoiseFigureEmbedNetworkPath;
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1)
            {
                isPathValid = NoiseFigure.IsValidNetworkVNAB1FilePathEmbed();
                fileName = NoiseFigure.EmbedNetworkVNAB1Path;
            }
            string extension;
            if (isPathValid)
            {
                extension = Path.GetExtension(fileName).ToLowerInvariant();
                if (extension.Equals(".s3p"))
                {
                    // Setting Checked raises CheckedChanged only when the value actually changes,
                    // so the handler above reloads the text box for this file type only on a
                    // change of selection.
                    embed2PortS3PRadioBtn.Checked = true;
                    UpdateS4PPathToUseOptions(false, NetworkExtraction.EmbedType.Embed);
                }
                else if (extension.Equals(".s4p"))
                {
                    embed2PortS4PRadioBtn.Checked = true;
                    UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.Embed);
                }
                else
                    embed2PortS2PRadioBtn.Checked = true;
            }
            else
            {
                embed2PortS2PRadioBtn.Checked = true;
                embed12RadioBtn.Checked = true;
            }

            // For de-embedding
            isPathValid = NoiseFigure.IsValidNetworkFilePathDeEmbed();
            fileName = NoiseFigure.StrNoiseFigureNetworkPath;
            if (DeviceCharacterization.ReceiverChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1)
            {
                isPathValid = NoiseFigure.IsValidNetworkVNAB1FilePathDeEmbed();
                fileName = NoiseFigure.NetworkVNAB1Path;
            }
            if (isPathValid)
            {
                extension = Path.GetExtension(fileName).ToLowerInvariant();
                if (extension.Equals(".s3p"))
                {
                    deembed2PortS3PRadioBtn.Checked = true;
                    UpdateS4PPathToUseOptions(false, NetworkExtraction.EmbedType.DeEmbed);
                }
                else if (extension.Equals(".s4p"))
                {
                    deembed2PortS4PRadioBtn.Checked = true;
                    UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.DeEmbed);
                }
                else
                    deembed2PortS2PRadioBtn.Checked = true;
                
            }
            else
            {
                deembed2PortS2PRadioBtn.Checked = true;
                deembed12RadioBtn.Checked = true;
            }
        
        }

        /// <summary>
        /// Four-port version, driven only by the VNA B1 paths: .s4p checks S4P and shows all six
        /// pairs, any other extension checks S2P, and an invalid path checks S2P and also resets
        /// the pair to 1-2.
        /// </summary>
        private void Update4PortSnPFileTypeRadioBtns()
        {            
            string extension;
            // for embedding
            if (NoiseFigure.IsValidNetworkVNAB1FilePathEmbed())
            {
                extension = Path.GetExtension(NoiseFigure.EmbedNetworkVNAB1Path).ToLowerInvariant();
                if (extension.Equals(".s4p"))
                {
                    embed4PortS4PRadioBtn.Checked = true;
                    UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.Embed);
                }
                else
                    embed4PortS2PRadioBtn.Checked = true;
            }
            else
            {
                embed4PortS2PRadioBtn.Checked = true;
                embed12RadioBtn.Checked = true;
            }
            
            // For de-embedding
            if (NoiseFigure.IsValidNetworkVNAB1FilePathDeEmbed())
            {
                extension = Path.GetExtension(NoiseFigure.NetworkVNAB1Path).ToLowerInvariant();
                if (extension.Equals(".s4p"))
                {
                    deembed4PortS4PRadioBtn.Checked = true;
                    UpdateS4PPathToUseOptions(true, NetworkExtraction.EmbedType.DeEmbed);
                }
                else

                    deembed4PortS2PRadioBtn.Checked = true;

            }
            else
            {
                deembed4PortS2PRadioBtn.Checked = true;
                deembed12RadioBtn.Checked = true;
            }
        
        }
        /// <summary>
        /// Maps a file name's extension to the SnP type, ignoring case. Example: 'dut.S3P' gives
        /// '.s3p' and then s3p. Any other extension, including none, throws VNAArgumentException
        /// with ArgumentInvalid.
        /// </summary>
        NetworkExtraction.SnPType GetNWExtractionFileExtensionEnum(string fileName)
        {

            string extension = Path.GetExtension(fileName).ToLowerInvariant();
            switch (extension)
            {
                case ".s3p":
                    return NetworkExtraction.SnPType.s3p;
                case ".s4p":
                    return NetworkExtraction.SnPType.s4p;
                case ".s2p":
                    return NetworkExtraction.SnPType.s2p;

            }

            throw new Vna_Exceptions.VNAArgumentException(Vna_Exceptions.ExceptionEnum.ArgumentInvalid, "Invalid SnP file");
        }
        /// <summary>
        /// Returns the first checked pair button on the requested side, tested in the order 1-2,
        /// 1-3, 1-4, 2-3, 2-4, 3-4; PORT12 is returned if none is checked.
        /// </summary>
        MT_Enum.TransmissionPort GetPathToUse(NetworkExtraction.EmbedType embedType)
        {
            if (embedType == NetworkExtraction.EmbedType.Embed)
            {
                if (embed12RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT12;
                else if (embed13RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT13;
                else if (embed14RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT14;
                else if (embed23RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT23;
                else if (embed24RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT24;
                else if (embed34RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT34;
            }
            else
            {
                if (deembed12RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT12;
                else if (deembed13RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT13;
                else if (deembed14RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT14;
                else if (deembed23RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT23;
                else if (deembed24RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT24;
                else if (deembed34RadioBtn.Checked)
                    return NetworkExtraction.TransmissionPort.PORT34;
            }
            return NetworkExtraction.TransmissionPort.PORT12;
        }
        /// <summary>
        /// Checks the button for the given pair; radio buttons in one group box are mutually
        /// exclusive, so this also unchecks the previous pair. PORT12 and any value not listed both
        /// select 1-2.
        /// </summary>
        void UpdatePathToUseRadioBtns(NetworkExtraction.TransmissionPort pathToUse, NetworkExtraction.EmbedType embedType)
        {
            if (embedType == NetworkExtraction.EmbedType.Embed)
            {
                switch (pathToUse)
                {
                    case (NetworkExtraction.TransmissionPort.PORT12):
                    default:
                        embed12RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT13):
                        embed13RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT14):
                        embed14RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT23):
                        embed23RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT24):
                        embed24RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT34):
                        embed34RadioBtn.Checked = true;
                        break;
                }
            }
            else
            {
                switch (pathToUse)
                {
                    case (NetworkExtraction.TransmissionPort.PORT12):
                    default:
                        deembed12RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT13):
                        deembed13RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT14):
                        deembed14RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT23):
                        deembed23RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT24):
                        deembed24RadioBtn.Checked = true;
                        break;
                    case (NetworkExtraction.TransmissionPort.PORT34):
                        deembed34RadioBtn.Checked = true;
                        break;
                }
            
            }
        }
        
        /// <summary>
        /// The new channel comes from the event argument rather than from reading
        /// DeviceCharacterization again.
        /// </summary>
        private void DeviceCharacterization_ReceiverChannelChangeEvent(object sender, AC_MiddleTierPublic.OneParamEventArg<NetworkExtraction.DiffNoiseFigureRcvrChannelEnum> e)
        {
            Update2PortDUTNWExtractionFiles(e.Arg1);
        }
       
        /// <summary>
        /// Two-port only: a file counts as loaded when the middle tier holds non-null S-parameters
        /// for it, not when the path check passes. Example: switching to chan_VNAB1 with
        /// EmbedVNAB1s2pSParams set shows EmbedNetworkVNAB1Path; with it null, the field is cleared
        /// and the box reads 'Select File'. Text is set directly, not through UpdateTextBox.
        /// </summary>
        private void Update2PortDUTNWExtractionFiles(MT_Enum.DiffNoiseFigureRcvrChannelEnum rcvrChannel)
        {
            if (NoiseFigureColl.DiffNFDUTConfig == NetworkExtraction.DiffNoiseFigureDUTConfig.two_Port)
            {
                if ((rcvrChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1 && NoiseFigure.EmbedVNAB1s2pSParams != null)
                    || (rcvrChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2 && NoiseFigure.NetworkEmbedSParams != null))
                {
                    NWPathEmbedFile1 = (rcvrChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1) ? NoiseFigure.EmbedNetworkVNAB1Path : NoiseFigure.StrNoiseFigureEmbedNetworkPath;
                    embedSnPFile1NameText.Text = NWPathEmbedFile1;
                }
                else
                {
                    NWPathEmbedFile1 = "";
                    embedSnPFile1NameText.Text = "Select File";
                }

                if ((rcvrChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1 && NoiseFigure.DeembedVNAB1s2pSParams != null)
                    || (rcvrChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB2 && NoiseFigure.NetworkDeembedSParams != null))
                {
                    NWPathDeEmbedFile1 = (rcvrChannel == NetworkExtraction.DiffNoiseFigureRcvrChannelEnum.chan_VNAB1) ? NoiseFigure.NetworkVNAB1Path : NoiseFigure.StrNoiseFigureNetworkPath;
                    deembedSnPFile1NameText.Text = NWPathDeEmbedFile1;
                }
                else
                {
                    NWPathDeEmbedFile1 = "";
                    deembedSnPFile1NameText.Text = "Select File";
                }
            }
        }
		#endregion Event methods

        /// <summary>
        /// Releases the designer components before the base class disposes the rest of the dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout that behaviour depends on. The four Browse buttons share
        /// browseSnPFileNameBtn_Click, which branches on their Name values, so renaming them
        /// changes which side and box they fill. S2P and pair 1-2 start checked, and both toggles
        /// start at Selection1, the OFF side.
        /// </summary>
        private void InitializeComponent()
        {
            this.closeBtn = new System.Windows.Forms.Button();
            this.embeddingGrpBox = new System.Windows.Forms.GroupBox();
            this.embedRecallGrpBox = new System.Windows.Forms.GroupBox();
            this.embedPathToUseGrpBox = new System.Windows.Forms.GroupBox();
            this.embed34RadioBtn = new System.Windows.Forms.RadioButton();
            this.embed24RadioBtn = new System.Windows.Forms.RadioButton();
            this.embed14RadioBtn = new System.Windows.Forms.RadioButton();
            this.embed23RadioBtn = new System.Windows.Forms.RadioButton();
            this.embed13RadioBtn = new System.Windows.Forms.RadioButton();
            this.embed12RadioBtn = new System.Windows.Forms.RadioButton();
            this.embed2PortLoadFileGrpBox = new System.Windows.Forms.GroupBox();
            this.embed2PortS2PRadioBtn = new System.Windows.Forms.RadioButton();
            this.embed2PortS4PRadioBtn = new System.Windows.Forms.RadioButton();
            this.embed2PortS3PRadioBtn = new System.Windows.Forms.RadioButton();
            this.embed4PortLoadFileGrpBox = new System.Windows.Forms.GroupBox();
            this.embed4PortS2PRadioBtn = new System.Windows.Forms.RadioButton();
            this.embed4PortS4PRadioBtn = new System.Windows.Forms.RadioButton();
            this.embedVNAB2SnpGrpBox = new System.Windows.Forms.GroupBox();
            this.embedSnPFile2NameText = new System.Windows.Forms.TextBox();
            this.embedBrowseSnPFile2NameBtn = new System.Windows.Forms.Button();
            this.embedSnpFile1GrpBox = new System.Windows.Forms.GroupBox();
            this.embedSnPFile1NameText = new System.Windows.Forms.TextBox();
            this.embedBrowseSnPFile1NameBtn = new System.Windows.Forms.Button();
            this.embedRecallBtn = new System.Windows.Forms.Button();
            this.embedToggleBtn = new SolriFen.TablesDialogsComponents.DialogItems.ButtonToggle();
            this.deembeddingGrpBox = new System.Windows.Forms.GroupBox();
            this.deembedRecallGrpBox = new System.Windows.Forms.GroupBox();
            this.deembedPathToUseGrpBox = new System.Windows.Forms.GroupBox();
            this.deembed34RadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed24RadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed14RadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed23RadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed13RadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed12RadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed2PortLoadFileGrpBox = new System.Windows.Forms.GroupBox();
            this.deembed2PortS2PRadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed2PortS4PRadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed2PortS3PRadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed4PortLoadFileGrpBox = new System.Windows.Forms.GroupBox();
            this.deembed4PortS2PRadioBtn = new System.Windows.Forms.RadioButton();
            this.deembed4PortS4PRadioBtn = new System.Windows.Forms.RadioButton();
            this.deembedVNAB2SnpGrpBox = new System.Windows.Forms.GroupBox();
            this.deembedSnPFile2NameText = new System.Windows.Forms.TextBox();
            this.deembedBrowseSnPFile2NameBtn = new System.Windows.Forms.Button();
            this.deembedSnpFile1GrpBox = new System.Windows.Forms.GroupBox();
            this.deembedSnPFile1NameText = new System.Windows.Forms.TextBox();
            this.deembedBrowseSnPFile1NameBtn = new System.Windows.Forms.Button();
            this.deembedRecallBtn = new System.Windows.Forms.Button();
            this.deembedToggleBtn = new SolriFen.TablesDialogsComponents.DialogItems.ButtonToggle();
            this.scrollablePanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.embeddingGrpBox.SuspendLayout();
            this.embedRecallGrpBox.SuspendLayout();
            this.embedPathToUseGrpBox.SuspendLayout();
            this.embed2PortLoadFileGrpBox.SuspendLayout();
            this.embed4PortLoadFileGrpBox.SuspendLayout();
            this.embedVNAB2SnpGrpBox.SuspendLayout();
            this.embedSnpFile1GrpBox.SuspendLayout();
            this.deembeddingGrpBox.SuspendLayout();
            this.deembedRecallGrpBox.SuspendLayout();
            this.deembedPathToUseGrpBox.SuspendLayout();
            this.deembed2PortLoadFileGrpBox.SuspendLayout();
            this.deembed4PortLoadFileGrpBox.SuspendLayout();
            this.deembedVNAB2SnpGrpBox.SuspendLayout();
            this.deembedSnpFile1GrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            this.scrollablePanel.Controls.Add(this.deembeddingGrpBox);
            this.scrollablePanel.Controls.Add(this.closeBtn);
            this.scrollablePanel.Controls.Add(this.embeddingGrpBox);
            this.scrollablePanel.Size = new System.Drawing.Size(935, 512);
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(935, 512);
            this.toolStripContainer.Size = new System.Drawing.Size(935, 512);
            // 
            // closeBtn
            // 
            this.closeBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeBtn.Location = new System.Drawing.Point(414, 461);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new System.Drawing.Size(104, 37);
            this.closeBtn.TabIndex = 4;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // embeddingGrpBox
            // 
            this.embeddingGrpBox.Controls.Add(this.embedRecallGrpBox);
            this.embeddingGrpBox.Controls.Add(this.embedToggleBtn);
            this.embeddingGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.embeddingGrpBox.Location = new System.Drawing.Point(17, 25);
            this.embeddingGrpBox.Name = "embeddingGrpBox";
            this.embeddingGrpBox.Size = new System.Drawing.Size(440, 412);
            this.embeddingGrpBox.TabIndex = 1;
            this.embeddingGrpBox.TabStop = false;
            this.embeddingGrpBox.Text = "Embedding";
            // 
            // embedRecallGrpBox
            // 
            this.embedRecallGrpBox.Controls.Add(this.embedPathToUseGrpBox);
            this.embedRecallGrpBox.Controls.Add(this.embed2PortLoadFileGrpBox);
            this.embedRecallGrpBox.Controls.Add(this.embed4PortLoadFileGrpBox);
            this.embedRecallGrpBox.Controls.Add(this.embedVNAB2SnpGrpBox);
            this.embedRecallGrpBox.Controls.Add(this.embedSnpFile1GrpBox);
            this.embedRecallGrpBox.Controls.Add(this.embedRecallBtn);
            this.embedRecallGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.embedRecallGrpBox.Location = new System.Drawing.Point(12, 120);
            this.embedRecallGrpBox.Name = "embedRecallGrpBox";
            this.embedRecallGrpBox.Size = new System.Drawing.Size(414, 286);
            this.embedRecallGrpBox.TabIndex = 3;
            this.embedRecallGrpBox.TabStop = false;
            this.embedRecallGrpBox.Text = "Recall NW Extraction-Embedding File";
            // 
            // embedPathToUseGrpBox
            // 
            this.embedPathToUseGrpBox.Controls.Add(this.embed34RadioBtn);
            this.embedPathToUseGrpBox.Controls.Add(this.embed24RadioBtn);
            this.embedPathToUseGrpBox.Controls.Add(this.embed14RadioBtn);
            this.embedPathToUseGrpBox.Controls.Add(this.embed23RadioBtn);
            this.embedPathToUseGrpBox.Controls.Add(this.embed13RadioBtn);
            this.embedPathToUseGrpBox.Controls.Add(this.embed12RadioBtn);
            this.embedPathToUseGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.embedPathToUseGrpBox.Location = new System.Drawing.Point(16, 167);
            this.embedPathToUseGrpBox.Name = "embedPathToUseGrpBox";
            this.embedPathToUseGrpBox.Size = new System.Drawing.Size(381, 76);
            this.embedPathToUseGrpBox.TabIndex = 18;
            this.embedPathToUseGrpBox.TabStop = false;
            this.embedPathToUseGrpBox.Text = "Path to use for VNA B1";
            // 
            // embed34RadioBtn
            // 
            this.embed34RadioBtn.AutoSize = true;
            this.embed34RadioBtn.Location = new System.Drawing.Point(282, 52);
            this.embed34RadioBtn.Name = "embed34RadioBtn";
            this.embed34RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.embed34RadioBtn.TabIndex = 20;
            this.embed34RadioBtn.Text = "3-4";
            this.embed34RadioBtn.UseVisualStyleBackColor = true;
            // 
            // embed24RadioBtn
            // 
            this.embed24RadioBtn.AutoSize = true;
            this.embed24RadioBtn.Location = new System.Drawing.Point(150, 51);
            this.embed24RadioBtn.Name = "embed24RadioBtn";
            this.embed24RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.embed24RadioBtn.TabIndex = 19;
            this.embed24RadioBtn.Text = "2-4";
            this.embed24RadioBtn.UseVisualStyleBackColor = true;
            // 
            // embed14RadioBtn
            // 
            this.embed14RadioBtn.AutoSize = true;
            this.embed14RadioBtn.Location = new System.Drawing.Point(21, 51);
            this.embed14RadioBtn.Name = "embed14RadioBtn";
            this.embed14RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.embed14RadioBtn.TabIndex = 18;
            this.embed14RadioBtn.Text = "1-4";
            this.embed14RadioBtn.UseVisualStyleBackColor = true;
            // 
            // embed23RadioBtn
            // 
            this.embed23RadioBtn.AutoSize = true;
            this.embed23RadioBtn.Location = new System.Drawing.Point(282, 22);
            this.embed23RadioBtn.Name = "embed23RadioBtn";
            this.embed23RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.embed23RadioBtn.TabIndex = 17;
            this.embed23RadioBtn.Text = "2-3";
            this.embed23RadioBtn.UseVisualStyleBackColor = true;
            // 
            // embed13RadioBtn
            // 
            this.embed13RadioBtn.AutoSize = true;
            this.embed13RadioBtn.Location = new System.Drawing.Point(150, 21);
            this.embed13RadioBtn.Name = "embed13RadioBtn";
            this.embed13RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.embed13RadioBtn.TabIndex = 16;
            this.embed13RadioBtn.Text = "1-3";
            this.embed13RadioBtn.UseVisualStyleBackColor = true;
            // 
            // embed12RadioBtn
            // 
            this.embed12RadioBtn.AutoSize = true;
            this.embed12RadioBtn.Checked = true;
            this.embed12RadioBtn.Location = new System.Drawing.Point(21, 22);
            this.embed12RadioBtn.Name = "embed12RadioBtn";
            this.embed12RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.embed12RadioBtn.TabIndex = 15;
            this.embed12RadioBtn.TabStop = true;
            this.embed12RadioBtn.Text = "1-2";
            this.embed12RadioBtn.UseVisualStyleBackColor = true;
            // 
            // embed2PortLoadFileGrpBox
            // 
            this.embed2PortLoadFileGrpBox.Controls.Add(this.embed2PortS2PRadioBtn);
            this.embed2PortLoadFileGrpBox.Controls.Add(this.embed2PortS4PRadioBtn);
            this.embed2PortLoadFileGrpBox.Controls.Add(this.embed2PortS3PRadioBtn);
            this.embed2PortLoadFileGrpBox.Location = new System.Drawing.Point(16, 22);
            this.embed2PortLoadFileGrpBox.Name = "embed2PortLoadFileGrpBox";
            this.embed2PortLoadFileGrpBox.Size = new System.Drawing.Size(381, 52);
            this.embed2PortLoadFileGrpBox.TabIndex = 7;
            this.embed2PortLoadFileGrpBox.TabStop = false;
            this.embed2PortLoadFileGrpBox.Text = "File Type";
            // 
            // embed2PortS2PRadioBtn
            // 
            this.embed2PortS2PRadioBtn.AutoSize = true;
            this.embed2PortS2PRadioBtn.Checked = true;
            this.embed2PortS2PRadioBtn.Location = new System.Drawing.Point(21, 20);
            this.embed2PortS2PRadioBtn.Name = "embed2PortS2PRadioBtn";
            this.embed2PortS2PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.embed2PortS2PRadioBtn.TabIndex = 2;
            this.embed2PortS2PRadioBtn.TabStop = true;
            this.embed2PortS2PRadioBtn.Text = "S2P";
            this.embed2PortS2PRadioBtn.UseVisualStyleBackColor = true;
            this.embed2PortS2PRadioBtn.CheckedChanged += new System.EventHandler(this.embed2PortS2PRadioBtn_CheckedChanged);
            // 
            // embed2PortS4PRadioBtn
            // 
            this.embed2PortS4PRadioBtn.AutoSize = true;
            this.embed2PortS4PRadioBtn.Location = new System.Drawing.Point(282, 20);
            this.embed2PortS4PRadioBtn.Name = "embed2PortS4PRadioBtn";
            this.embed2PortS4PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.embed2PortS4PRadioBtn.TabIndex = 16;
            this.embed2PortS4PRadioBtn.Text = "S4P";
            this.embed2PortS4PRadioBtn.UseVisualStyleBackColor = true;
            this.embed2PortS4PRadioBtn.CheckedChanged += new System.EventHandler(this.embed2PortS4PRadioBtn_CheckedChanged);
            // 
            // embed2PortS3PRadioBtn
            // 
            this.embed2PortS3PRadioBtn.AutoSize = true;
            this.embed2PortS3PRadioBtn.Location = new System.Drawing.Point(150, 20);
            this.embed2PortS3PRadioBtn.Name = "embed2PortS3PRadioBtn";
            this.embed2PortS3PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.embed2PortS3PRadioBtn.TabIndex = 3;
            this.embed2PortS3PRadioBtn.Text = "S3P";
            this.embed2PortS3PRadioBtn.UseVisualStyleBackColor = true;
            this.embed2PortS3PRadioBtn.CheckedChanged += new System.EventHandler(this.embed2PortS3PRadioBtn_CheckedChanged);
            // 
            // embed4PortLoadFileGrpBox
            // 
            this.embed4PortLoadFileGrpBox.Controls.Add(this.embed4PortS2PRadioBtn);
            this.embed4PortLoadFileGrpBox.Controls.Add(this.embed4PortS4PRadioBtn);
            this.embed4PortLoadFileGrpBox.Location = new System.Drawing.Point(16, 21);
            this.embed4PortLoadFileGrpBox.Name = "embed4PortLoadFileGrpBox";
            this.embed4PortLoadFileGrpBox.Size = new System.Drawing.Size(381, 52);
            this.embed4PortLoadFileGrpBox.TabIndex = 5;
            this.embed4PortLoadFileGrpBox.TabStop = false;
            this.embed4PortLoadFileGrpBox.Text = "File Type";
            // 
            // embed4PortS2PRadioBtn
            // 
            this.embed4PortS2PRadioBtn.AutoSize = true;
            this.embed4PortS2PRadioBtn.Checked = true;
            this.embed4PortS2PRadioBtn.Location = new System.Drawing.Point(21, 20);
            this.embed4PortS2PRadioBtn.Name = "embed4PortS2PRadioBtn";
            this.embed4PortS2PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.embed4PortS2PRadioBtn.TabIndex = 2;
            this.embed4PortS2PRadioBtn.TabStop = true;
            this.embed4PortS2PRadioBtn.Text = "S2P";
            this.embed4PortS2PRadioBtn.UseVisualStyleBackColor = true;
            this.embed4PortS2PRadioBtn.CheckedChanged += new System.EventHandler(this.embed4PortS2PRadioBtn_CheckedChanged);
            // 
            // embed4PortS4PRadioBtn
            // 
            this.embed4PortS4PRadioBtn.AutoSize = true;
            this.embed4PortS4PRadioBtn.Location = new System.Drawing.Point(150, 20);
            this.embed4PortS4PRadioBtn.Name = "embed4PortS4PRadioBtn";
            this.embed4PortS4PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.embed4PortS4PRadioBtn.TabIndex = 3;
            this.embed4PortS4PRadioBtn.Text = "S4P";
            this.embed4PortS4PRadioBtn.UseVisualStyleBackColor = true;
            this.embed4PortS4PRadioBtn.CheckedChanged += new System.EventHandler(this.embed4PortS4PRadioBtn_CheckedChanged);
            // 
            // embedVNAB2SnpGrpBox
            // 
            this.embedVNAB2SnpGrpBox.Controls.Add(this.embedSnPFile2NameText);
            this.embedVNAB2SnpGrpBox.Controls.Add(this.embedBrowseSnPFile2NameBtn);
            this.embedVNAB2SnpGrpBox.Location = new System.Drawing.Point(16, 166);
            this.embedVNAB2SnpGrpBox.Name = "embedVNAB2SnpGrpBox";
            this.embedVNAB2SnpGrpBox.Size = new System.Drawing.Size(381, 69);
            this.embedVNAB2SnpGrpBox.TabIndex = 17;
            this.embedVNAB2SnpGrpBox.TabStop = false;
            this.embedVNAB2SnpGrpBox.Text = "SnP File for VNA B2";
            // 
            // embedSnPFile2NameText
            // 
            this.embedSnPFile2NameText.BackColor = System.Drawing.SystemColors.Control;
            this.embedSnPFile2NameText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.embedSnPFile2NameText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.embedSnPFile2NameText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.embedSnPFile2NameText.Location = new System.Drawing.Point(14, 31);
            this.embedSnPFile2NameText.Name = "embedSnPFile2NameText";
            this.embedSnPFile2NameText.ReadOnly = true;
            this.embedSnPFile2NameText.Size = new System.Drawing.Size(255, 22);
            this.embedSnPFile2NameText.TabIndex = 13;
            this.embedSnPFile2NameText.Text = "Select file";
            // 
            // embedBrowseSnPFile2NameBtn
            // 
            this.embedBrowseSnPFile2NameBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.embedBrowseSnPFile2NameBtn.Location = new System.Drawing.Point(284, 29);
            this.embedBrowseSnPFile2NameBtn.Name = "embedBrowseSnPFile2NameBtn";
            this.embedBrowseSnPFile2NameBtn.Size = new System.Drawing.Size(87, 25);
            this.embedBrowseSnPFile2NameBtn.TabIndex = 12;
            this.embedBrowseSnPFile2NameBtn.Text = "Browse";
            this.embedBrowseSnPFile2NameBtn.UseVisualStyleBackColor = true;
            this.embedBrowseSnPFile2NameBtn.Click += new System.EventHandler(this.browseSnPFileNameBtn_Click);
            // 
            // embedSnpFile1GrpBox
            // 
            this.embedSnpFile1GrpBox.Controls.Add(this.embedSnPFile1NameText);
            this.embedSnpFile1GrpBox.Controls.Add(this.embedBrowseSnPFile1NameBtn);
            this.embedSnpFile1GrpBox.Location = new System.Drawing.Point(16, 91);
            this.embedSnpFile1GrpBox.Name = "embedSnpFile1GrpBox";
            this.embedSnpFile1GrpBox.Size = new System.Drawing.Size(381, 69);
            this.embedSnpFile1GrpBox.TabIndex = 16;
            this.embedSnpFile1GrpBox.TabStop = false;
            this.embedSnpFile1GrpBox.Text = "SnP File for VNA B1";
            // 
            // embedSnPFile1NameText
            // 
            this.embedSnPFile1NameText.BackColor = System.Drawing.SystemColors.Control;
            this.embedSnPFile1NameText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.embedSnPFile1NameText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.embedSnPFile1NameText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.embedSnPFile1NameText.Location = new System.Drawing.Point(14, 31);
            this.embedSnPFile1NameText.Name = "embedSnPFile1NameText";
            this.embedSnPFile1NameText.ReadOnly = true;
            this.embedSnPFile1NameText.Size = new System.Drawing.Size(255, 22);
            this.embedSnPFile1NameText.TabIndex = 13;
            this.embedSnPFile1NameText.Text = "Select file";
            // 
            // embedBrowseSnPFile1NameBtn
            // 
            this.embedBrowseSnPFile1NameBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.embedBrowseSnPFile1NameBtn.Location = new System.Drawing.Point(284, 29);
            this.embedBrowseSnPFile1NameBtn.Name = "embedBrowseSnPFile1NameBtn";
            this.embedBrowseSnPFile1NameBtn.Size = new System.Drawing.Size(87, 25);
            this.embedBrowseSnPFile1NameBtn.TabIndex = 12;
            this.embedBrowseSnPFile1NameBtn.Text = "Browse";
            this.embedBrowseSnPFile1NameBtn.UseVisualStyleBackColor = true;
            this.embedBrowseSnPFile1NameBtn.Click += new System.EventHandler(this.browseSnPFileNameBtn_Click);
            // 
            // embedRecallBtn
            // 
            this.embedRecallBtn.Location = new System.Drawing.Point(147, 247);
            this.embedRecallBtn.Name = "embedRecallBtn";
            this.embedRecallBtn.Size = new System.Drawing.Size(81, 30);
            this.embedRecallBtn.TabIndex = 15;
            this.embedRecallBtn.Text = "Recall";
            this.embedRecallBtn.UseVisualStyleBackColor = true;
            this.embedRecallBtn.Click += new System.EventHandler(this.embedRecallBtn_Click);
            // 
            // embedToggleBtn
            // 
            this.embedToggleBtn.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.embedToggleBtn.BorderColor = System.Drawing.Color.Blue;
            this.embedToggleBtn.FillRect = false;
            this.embedToggleBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.embedToggleBtn.IsSelected = false;
            this.embedToggleBtn.Location = new System.Drawing.Point(127, 43);
            this.embedToggleBtn.Name = "embedToggleBtn";
            this.embedToggleBtn.Size = new System.Drawing.Size(165, 58);
            this.embedToggleBtn.TabIndex = 0;
            this.embedToggleBtn.Text = "OFF";
            this.embedToggleBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.embedToggleBtn.TextBoxLabel = " NW Extraction-Embedding";
            this.embedToggleBtn.ToggleSel1 = "OFF";
            this.embedToggleBtn.ToggleSel2 = "ON";
            this.embedToggleBtn.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.embedToggleBtn.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.embedToggleBtn.ToolTipText = "";
            this.embedToggleBtn.UseVisualStyleBackColor = true;
            this.embedToggleBtn.Click += new System.EventHandler(this.embedToggleBtn_Click);
            // 
            // deembeddingGrpBox
            // 
            this.deembeddingGrpBox.Controls.Add(this.deembedRecallGrpBox);
            this.deembeddingGrpBox.Controls.Add(this.deembedToggleBtn);
            this.deembeddingGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deembeddingGrpBox.Location = new System.Drawing.Point(475, 25);
            this.deembeddingGrpBox.Name = "deembeddingGrpBox";
            this.deembeddingGrpBox.Size = new System.Drawing.Size(440, 412);
            this.deembeddingGrpBox.TabIndex = 5;
            this.deembeddingGrpBox.TabStop = false;
            this.deembeddingGrpBox.Text = "De-Embedding";
            // 
            // deembedRecallGrpBox
            // 
            this.deembedRecallGrpBox.Controls.Add(this.deembedPathToUseGrpBox);
            this.deembedRecallGrpBox.Controls.Add(this.deembed2PortLoadFileGrpBox);
            this.deembedRecallGrpBox.Controls.Add(this.deembed4PortLoadFileGrpBox);
            this.deembedRecallGrpBox.Controls.Add(this.deembedVNAB2SnpGrpBox);
            this.deembedRecallGrpBox.Controls.Add(this.deembedSnpFile1GrpBox);
            this.deembedRecallGrpBox.Controls.Add(this.deembedRecallBtn);
            this.deembedRecallGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deembedRecallGrpBox.Location = new System.Drawing.Point(12, 120);
            this.deembedRecallGrpBox.Name = "deembedRecallGrpBox";
            this.deembedRecallGrpBox.Size = new System.Drawing.Size(414, 286);
            this.deembedRecallGrpBox.TabIndex = 3;
            this.deembedRecallGrpBox.TabStop = false;
            this.deembedRecallGrpBox.Text = "Recall NW Extraction-De-Embedding File";
            // 
            // deembedPathToUseGrpBox
            // 
            this.deembedPathToUseGrpBox.Controls.Add(this.deembed34RadioBtn);
            this.deembedPathToUseGrpBox.Controls.Add(this.deembed24RadioBtn);
            this.deembedPathToUseGrpBox.Controls.Add(this.deembed14RadioBtn);
            this.deembedPathToUseGrpBox.Controls.Add(this.deembed23RadioBtn);
            this.deembedPathToUseGrpBox.Controls.Add(this.deembed13RadioBtn);
            this.deembedPathToUseGrpBox.Controls.Add(this.deembed12RadioBtn);
            this.deembedPathToUseGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deembedPathToUseGrpBox.Location = new System.Drawing.Point(16, 166);
            this.deembedPathToUseGrpBox.Name = "deembedPathToUseGrpBox";
            this.deembedPathToUseGrpBox.Size = new System.Drawing.Size(381, 76);
            this.deembedPathToUseGrpBox.TabIndex = 18;
            this.deembedPathToUseGrpBox.TabStop = false;
            this.deembedPathToUseGrpBox.Text = "Path to use for VNA B1";
            // 
            // deembed34RadioBtn
            // 
            this.deembed34RadioBtn.AutoSize = true;
            this.deembed34RadioBtn.Location = new System.Drawing.Point(282, 52);
            this.deembed34RadioBtn.Name = "deembed34RadioBtn";
            this.deembed34RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.deembed34RadioBtn.TabIndex = 20;
            this.deembed34RadioBtn.Text = "3-4";
            this.deembed34RadioBtn.UseVisualStyleBackColor = true;
            // 
            // deembed24RadioBtn
            // 
            this.deembed24RadioBtn.AutoSize = true;
            this.deembed24RadioBtn.Location = new System.Drawing.Point(150, 51);
            this.deembed24RadioBtn.Name = "deembed24RadioBtn";
            this.deembed24RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.deembed24RadioBtn.TabIndex = 19;
            this.deembed24RadioBtn.Text = "2-4";
            this.deembed24RadioBtn.UseVisualStyleBackColor = true;
            // 
            // deembed14RadioBtn
            // 
            this.deembed14RadioBtn.AutoSize = true;
            this.deembed14RadioBtn.Location = new System.Drawing.Point(21, 51);
            this.deembed14RadioBtn.Name = "deembed14RadioBtn";
            this.deembed14RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.deembed14RadioBtn.TabIndex = 18;
            this.deembed14RadioBtn.Text = "1-4";
            this.deembed14RadioBtn.UseVisualStyleBackColor = true;
            // 
            // deembed23RadioBtn
            // 
            this.deembed23RadioBtn.AutoSize = true;
            this.deembed23RadioBtn.Location = new System.Drawing.Point(282, 22);
            this.deembed23RadioBtn.Name = "deembed23RadioBtn";
            this.deembed23RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.deembed23RadioBtn.TabIndex = 17;
            this.deembed23RadioBtn.Text = "2-3";
            this.deembed23RadioBtn.UseVisualStyleBackColor = true;
            // 
            // deembed13RadioBtn
            // 
            this.deembed13RadioBtn.AutoSize = true;
            this.deembed13RadioBtn.Location = new System.Drawing.Point(150, 21);
            this.deembed13RadioBtn.Name = "deembed13RadioBtn";
            this.deembed13RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.deembed13RadioBtn.TabIndex = 16;
            this.deembed13RadioBtn.Text = "1-3";
            this.deembed13RadioBtn.UseVisualStyleBackColor = true;
            // 
            // deembed12RadioBtn
            // 
            this.deembed12RadioBtn.AutoSize = true;
            this.deembed12RadioBtn.Checked = true;
            this.deembed12RadioBtn.Location = new System.Drawing.Point(21, 22);
            this.deembed12RadioBtn.Name = "deembed12RadioBtn";
            this.deembed12RadioBtn.Size = new System.Drawing.Size(44, 20);
            this.deembed12RadioBtn.TabIndex = 15;
            this.deembed12RadioBtn.TabStop = true;
            this.deembed12RadioBtn.Text = "1-2";
            this.deembed12RadioBtn.UseVisualStyleBackColor = true;
            // 
            // deembed2PortLoadFileGrpBox
            // 
            this.deembed2PortLoadFileGrpBox.Controls.Add(this.deembed2PortS2PRadioBtn);
            this.deembed2PortLoadFileGrpBox.Controls.Add(this.deembed2PortS4PRadioBtn);
            this.deembed2PortLoadFileGrpBox.Controls.Add(this.deembed2PortS3PRadioBtn);
            this.deembed2PortLoadFileGrpBox.Location = new System.Drawing.Point(16, 24);
            this.deembed2PortLoadFileGrpBox.Name = "deembed2PortLoadFileGrpBox";
            this.deembed2PortLoadFileGrpBox.Size = new System.Drawing.Size(381, 52);
            this.deembed2PortLoadFileGrpBox.TabIndex = 7;
            this.deembed2PortLoadFileGrpBox.TabStop = false;
            this.deembed2PortLoadFileGrpBox.Text = "File Type";
            // 
            // deembed2PortS2PRadioBtn
            // 
            this.deembed2PortS2PRadioBtn.AutoSize = true;
            this.deembed2PortS2PRadioBtn.Checked = true;
            this.deembed2PortS2PRadioBtn.Location = new System.Drawing.Point(21, 20);
            this.deembed2PortS2PRadioBtn.Name = "deembed2PortS2PRadioBtn";
            this.deembed2PortS2PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.deembed2PortS2PRadioBtn.TabIndex = 2;
            this.deembed2PortS2PRadioBtn.TabStop = true;
            this.deembed2PortS2PRadioBtn.Text = "S2P";
            this.deembed2PortS2PRadioBtn.UseVisualStyleBackColor = true;
            this.deembed2PortS2PRadioBtn.CheckedChanged += new System.EventHandler(this.deembed2PortS2PRadioBtn_CheckedChanged);
            // 
            // deembed2PortS4PRadioBtn
            // 
            this.deembed2PortS4PRadioBtn.AutoSize = true;
            this.deembed2PortS4PRadioBtn.Location = new System.Drawing.Point(282, 20);
            this.deembed2PortS4PRadioBtn.Name = "deembed2PortS4PRadioBtn";
            this.deembed2PortS4PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.deembed2PortS4PRadioBtn.TabIndex = 16;
            this.deembed2PortS4PRadioBtn.Text = "S4P";
            this.deembed2PortS4PRadioBtn.UseVisualStyleBackColor = true;
            this.deembed2PortS4PRadioBtn.CheckedChanged += new System.EventHandler(this.deembed2PortS4PRadioBtn_CheckedChanged);
            // 
            // deembed2PortS3PRadioBtn
            // 
            this.deembed2PortS3PRadioBtn.AutoSize = true;
            this.deembed2PortS3PRadioBtn.Location = new System.Drawing.Point(150, 20);
            this.deembed2PortS3PRadioBtn.Name = "deembed2PortS3PRadioBtn";
            this.deembed2PortS3PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.deembed2PortS3PRadioBtn.TabIndex = 3;
            this.deembed2PortS3PRadioBtn.Text = "S3P";
            this.deembed2PortS3PRadioBtn.UseVisualStyleBackColor = true;
            this.deembed2PortS3PRadioBtn.CheckedChanged += new System.EventHandler(this.deembed2PortS3PRadioBtn_CheckedChanged);
            // 
            // deembed4PortLoadFileGrpBox
            // 
            this.deembed4PortLoadFileGrpBox.Controls.Add(this.deembed4PortS2PRadioBtn);
            this.deembed4PortLoadFileGrpBox.Controls.Add(this.deembed4PortS4PRadioBtn);
            this.deembed4PortLoadFileGrpBox.Location = new System.Drawing.Point(16, 21);
            this.deembed4PortLoadFileGrpBox.Name = "deembed4PortLoadFileGrpBox";
            this.deembed4PortLoadFileGrpBox.Size = new System.Drawing.Size(381, 52);
            this.deembed4PortLoadFileGrpBox.TabIndex = 5;
            this.deembed4PortLoadFileGrpBox.TabStop = false;
            this.deembed4PortLoadFileGrpBox.Text = "File Type";
            // 
            // deembed4PortS2PRadioBtn
            // 
            this.deembed4PortS2PRadioBtn.AutoSize = true;
            this.deembed4PortS2PRadioBtn.Checked = true;
            this.deembed4PortS2PRadioBtn.Location = new System.Drawing.Point(21, 20);
            this.deembed4PortS2PRadioBtn.Name = "deembed4PortS2PRadioBtn";
            this.deembed4PortS2PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.deembed4PortS2PRadioBtn.TabIndex = 2;
            this.deembed4PortS2PRadioBtn.TabStop = true;
            this.deembed4PortS2PRadioBtn.Text = "S2P";
            this.deembed4PortS2PRadioBtn.UseVisualStyleBackColor = true;
            this.deembed4PortS2PRadioBtn.CheckedChanged += new System.EventHandler(this.deembed4PortS2PRadioBtn_CheckedChanged);
            // 
            // deembed4PortS4PRadioBtn
            // 
            this.deembed4PortS4PRadioBtn.AutoSize = true;
            this.deembed4PortS4PRadioBtn.Location = new System.Drawing.Point(150, 20);
            this.deembed4PortS4PRadioBtn.Name = "deembed4PortS4PRadioBtn";
            this.deembed4PortS4PRadioBtn.Size = new System.Drawing.Size(51, 20);
            this.deembed4PortS4PRadioBtn.TabIndex = 3;
            this.deembed4PortS4PRadioBtn.Text = "S4P";
            this.deembed4PortS4PRadioBtn.UseVisualStyleBackColor = true;
            this.deembed4PortS4PRadioBtn.CheckedChanged += new System.EventHandler(this.deembed4PortS4PRadioBtn_CheckedChanged);
            // 
            // deembedVNAB2SnpGrpBox
            // 
            this.deembedVNAB2SnpGrpBox.Controls.Add(this.deembedSnPFile2NameText);
            this.deembedVNAB2SnpGrpBox.Controls.Add(this.deembedBrowseSnPFile2NameBtn);
            this.deembedVNAB2SnpGrpBox.Location = new System.Drawing.Point(16, 166);
            this.deembedVNAB2SnpGrpBox.Name = "deembedVNAB2SnpGrpBox";
            this.deembedVNAB2SnpGrpBox.Size = new System.Drawing.Size(381, 69);
            this.deembedVNAB2SnpGrpBox.TabIndex = 17;
            this.deembedVNAB2SnpGrpBox.TabStop = false;
            this.deembedVNAB2SnpGrpBox.Text = "SnP File for VNA B2";
            // 
            // deembedSnPFile2NameText
            // 
            this.deembedSnPFile2NameText.BackColor = System.Drawing.SystemColors.Control;
            this.deembedSnPFile2NameText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.deembedSnPFile2NameText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deembedSnPFile2NameText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deembedSnPFile2NameText.Location = new System.Drawing.Point(14, 31);
            this.deembedSnPFile2NameText.Name = "deembedSnPFile2NameText";
            this.deembedSnPFile2NameText.ReadOnly = true;
            this.deembedSnPFile2NameText.Size = new System.Drawing.Size(255, 22);
            this.deembedSnPFile2NameText.TabIndex = 13;
            this.deembedSnPFile2NameText.Text = "Select file";
            // 
            // deembedBrowseSnPFile2NameBtn
            // 
            this.deembedBrowseSnPFile2NameBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deembedBrowseSnPFile2NameBtn.Location = new System.Drawing.Point(284, 29);
            this.deembedBrowseSnPFile2NameBtn.Name = "deembedBrowseSnPFile2NameBtn";
            this.deembedBrowseSnPFile2NameBtn.Size = new System.Drawing.Size(87, 25);
            this.deembedBrowseSnPFile2NameBtn.TabIndex = 12;
            this.deembedBrowseSnPFile2NameBtn.Text = "Browse";
            this.deembedBrowseSnPFile2NameBtn.UseVisualStyleBackColor = true;
            this.deembedBrowseSnPFile2NameBtn.Click += new System.EventHandler(this.browseSnPFileNameBtn_Click);
            // 
            // deembedSnpFile1GrpBox
            // 
            this.deembedSnpFile1GrpBox.Controls.Add(this.deembedSnPFile1NameText);
            this.deembedSnpFile1GrpBox.Controls.Add(this.deembedBrowseSnPFile1NameBtn);
            this.deembedSnpFile1GrpBox.Location = new System.Drawing.Point(16, 91);
            this.deembedSnpFile1GrpBox.Name = "deembedSnpFile1GrpBox";
            this.deembedSnpFile1GrpBox.Size = new System.Drawing.Size(381, 69);
            this.deembedSnpFile1GrpBox.TabIndex = 16;
            this.deembedSnpFile1GrpBox.TabStop = false;
            this.deembedSnpFile1GrpBox.Text = "SnP File for VNA B1";
            // 
            // deembedSnPFile1NameText
            // 
            this.deembedSnPFile1NameText.BackColor = System.Drawing.SystemColors.Control;
            this.deembedSnPFile1NameText.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.deembedSnPFile1NameText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deembedSnPFile1NameText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deembedSnPFile1NameText.Location = new System.Drawing.Point(14, 31);
            this.deembedSnPFile1NameText.Name = "deembedSnPFile1NameText";
            this.deembedSnPFile1NameText.ReadOnly = true;
            this.deembedSnPFile1NameText.Size = new System.Drawing.Size(255, 22);
            this.deembedSnPFile1NameText.TabIndex = 13;
            this.deembedSnPFile1NameText.Text = "Select file";
            // 
            // deembedBrowseSnPFile1NameBtn
            // 
            this.deembedBrowseSnPFile1NameBtn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deembedBrowseSnPFile1NameBtn.Location = new System.Drawing.Point(284, 29);
            this.deembedBrowseSnPFile1NameBtn.Name = "deembedBrowseSnPFile1NameBtn";
            this.deembedBrowseSnPFile1NameBtn.Size = new System.Drawing.Size(87, 25);
            this.deembedBrowseSnPFile1NameBtn.TabIndex = 12;
            this.deembedBrowseSnPFile1NameBtn.Text = "Browse";
            this.deembedBrowseSnPFile1NameBtn.UseVisualStyleBackColor = true;
            this.deembedBrowseSnPFile1NameBtn.Click += new System.EventHandler(this.browseSnPFileNameBtn_Click);
            // 
            // deembedRecallBtn
            // 
            this.deembedRecallBtn.Location = new System.Drawing.Point(147, 247);
            this.deembedRecallBtn.Name = "deembedRecallBtn";
            this.deembedRecallBtn.Size = new System.Drawing.Size(81, 30);
            this.deembedRecallBtn.TabIndex = 15;
            this.deembedRecallBtn.Text = "Recall";
            this.deembedRecallBtn.UseVisualStyleBackColor = true;
            this.deembedRecallBtn.Click += new System.EventHandler(this.deembedRecallBtn_Click);
            // 
            // deembedToggleBtn
            // 
            this.deembedToggleBtn.BackGroundColor = System.Drawing.Color.CadetBlue;
            this.deembedToggleBtn.BorderColor = System.Drawing.Color.Blue;
            this.deembedToggleBtn.FillRect = false;
            this.deembedToggleBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.deembedToggleBtn.IsSelected = false;
            this.deembedToggleBtn.Location = new System.Drawing.Point(127, 43);
            this.deembedToggleBtn.Name = "deembedToggleBtn";
            this.deembedToggleBtn.Size = new System.Drawing.Size(182, 58);
            this.deembedToggleBtn.TabIndex = 0;
            this.deembedToggleBtn.Text = "OFF";
            this.deembedToggleBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.deembedToggleBtn.TextBoxLabel = " NW Extraction-De-Embedding";
            this.deembedToggleBtn.ToggleSel1 = "OFF";
            this.deembedToggleBtn.ToggleSel2 = "ON";
            this.deembedToggleBtn.ToggleType = SolriFen.GUIEnum.ToggleType.OnOff;
            this.deembedToggleBtn.ToggleValue = SolriFen.GUIEnum.ToggleSel.Selection1;
            this.deembedToggleBtn.ToolTipText = "";
            this.deembedToggleBtn.UseVisualStyleBackColor = true;
            this.deembedToggleBtn.Click += new System.EventHandler(this.deembedToggleBtn_Click);
            // 
            // DiffNFNtwrkExtractionEDEDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 512);
            this.Name = "DiffNFNtwrkExtractionEDEDlg";
            this.Text = "Network Extraction Embedding/De-embedding";
            this.scrollablePanel.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.embeddingGrpBox.ResumeLayout(false);
            this.embedRecallGrpBox.ResumeLayout(false);
            this.embedPathToUseGrpBox.ResumeLayout(false);
            this.embedPathToUseGrpBox.PerformLayout();
            this.embed2PortLoadFileGrpBox.ResumeLayout(false);
            this.embed2PortLoadFileGrpBox.PerformLayout();
            this.embed4PortLoadFileGrpBox.ResumeLayout(false);
            this.embed4PortLoadFileGrpBox.PerformLayout();
            this.embedVNAB2SnpGrpBox.ResumeLayout(false);
            this.embedVNAB2SnpGrpBox.PerformLayout();
            this.embedSnpFile1GrpBox.ResumeLayout(false);
            this.embedSnpFile1GrpBox.PerformLayout();
            this.deembeddingGrpBox.ResumeLayout(false);
            this.deembedRecallGrpBox.ResumeLayout(false);
            this.deembedPathToUseGrpBox.ResumeLayout(false);
            this.deembedPathToUseGrpBox.PerformLayout();
            this.deembed2PortLoadFileGrpBox.ResumeLayout(false);
            this.deembed2PortLoadFileGrpBox.PerformLayout();
            this.deembed4PortLoadFileGrpBox.ResumeLayout(false);
            this.deembed4PortLoadFileGrpBox.PerformLayout();
            this.deembedVNAB2SnpGrpBox.ResumeLayout(false);
            this.deembedVNAB2SnpGrpBox.PerformLayout();
            this.deembedSnpFile1GrpBox.ResumeLayout(false);
            this.deembedSnpFile1GrpBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
