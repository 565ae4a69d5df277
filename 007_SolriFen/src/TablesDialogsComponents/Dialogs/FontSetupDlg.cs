/*
 * Lets the user pick six display fonts and apply them. Each time the control becomes visible, it
 * copies the fonts currently held by DisplayController.DisplayChannels into private fields and
 * shows each one on its link label. Clicking a link opens a standard FontDialog, with optional
 * size limits, and the result is stored only when the dialog hands back a different Font object.
 * Nothing reaches the display until OK. okButton_Click first writes the six fields into
 * SystemControl.FontConfig and then copies FontConfig onto the display, so that order matters.
 * Cancel does nothing; pending selections are overwritten from the display the next time the
 * control becomes visible.
 */
namespace SolriFen.TablesDialogsComponents.Dialogs
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    #endregion

    #region FontSetupDlg Class - Selects Display Fonts

    public class FontSetupDlg : BaseDialogControl
    {
        #region Constructors

        public FontSetupDlg()
        {
            // CurrentApp is set again by SubscribeEvents each time the control is shown.
            this.CurrentApp = Channels.ActiveChannel.CurrentApplication;

            // Setup all the user interface elements.
            InitializeComponent();
        }
        #endregion

        protected virtual void SubscribeEvents(bool subscribe)
        {

            // Only showing does any work: it refreshes CurrentApp and reloads every font from the
            // display. Hiding leaves the fields and labels as they are.
            if (subscribe)
            {
                this.CurrentApp = Channels.ActiveChannel.CurrentApplication;
                updateLocalVariable();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // When Channels is null, the reload is skipped and the labels keep whatever they
            // showed before.
            if (Channels != null)
            {
                SubscribeEvents(this.Visible);
            }
        }

        /// <summary>
        /// Builds new Font objects from the name, size and style of each display font and does not
        /// keep the display's instances. This constructor takes the size as points. Trace scale is
        /// read from GraticuleMainFont.
        /// </summary>
        private void updateLocalVariable()
        {
            this.selectedChannelTitleFont = new Font(DisplayController.DisplayChannels.ChannelInfoFont.Name, DisplayController.DisplayChannels.ChannelInfoFont.Size, DisplayController.DisplayChannels.ChannelInfoFont.Style);
            this.selectedTraceTitleFont = new Font(DisplayController.DisplayChannels.TraceInfoFont.Name, DisplayController.DisplayChannels.TraceInfoFont.Size, DisplayController.DisplayChannels.TraceInfoFont.Style);
            this.selectedMarkerReadoutFont = new Font(DisplayController.DisplayChannels.MarkerReadoutFont.Name, DisplayController.DisplayChannels.MarkerReadoutFont.Size, DisplayController.DisplayChannels.MarkerReadoutFont.Style);
            this.selectedMarkerTableFont = new Font(DisplayController.DisplayChannels.MarkerTableFont.Name, DisplayController.DisplayChannels.MarkerTableFont.Size, DisplayController.DisplayChannels.MarkerTableFont.Style);
            this.selectedLimitTestResultFont = new Font(DisplayController.DisplayChannels.LimitTestResultFont.Name, DisplayController.DisplayChannels.LimitTestResultFont.Size, DisplayController.DisplayChannels.LimitTestResultFont.Style);
            this.selectedTraceScaleFont = new Font(DisplayController.DisplayChannels.GraticuleMainFont.Name, DisplayController.DisplayChannels.GraticuleMainFont.Size, DisplayController.DisplayChannels.GraticuleMainFont.Style);

            // Each link label is drawn in the font it names, so the row previews the choice.
            channelTitleFontLabel.Font = this.selectedChannelTitleFont;
            channelTitleFontLabel.Text = getFontText(this.selectedChannelTitleFont);

            traceTitleFontLabel.Font = this.selectedTraceTitleFont;
            traceTitleFontLabel.Text = getFontText(this.selectedTraceTitleFont);

            markerReadoutFontLabel.Font = this.selectedMarkerReadoutFont;
            markerReadoutFontLabel.Text = getFontText(this.selectedMarkerReadoutFont);

            markerTableFontLabel.Font = this.selectedMarkerTableFont;
            markerTableFontLabel.Text = getFontText(this.selectedMarkerTableFont);

            limitTestResultFontLabel.Font = this.selectedLimitTestResultFont;
            limitTestResultFontLabel.Text = getFontText(this.selectedLimitTestResultFont);

            traceScaleFontLabel.Font = this.selectedTraceScaleFont;
            traceScaleFontLabel.Text = getFontText(this.selectedTraceScaleFont);
        }

        /// <summary>
        /// Joins the name and size with a bare hyphen, so a 9-point Arial gives "Arial-9".
        /// updateLinkLabeltext writes " - " with spaces instead.
        /// </summary>
        private string getFontText(Font savedFont)
        {
            return savedFont.Name.ToString() + "-" + savedFont.Size.ToString();
        }

        #region Private Data

        private Label channelTitleLabel;
        private LinkLabel channelTitleFontLabel;
        private Label traceTitleLabel;
        private LinkLabel traceTitleFontLabel;
        private Label markerReadoutLabel;
        private LinkLabel markerReadoutFontLabel;
        private Label markerTablelLabel;
        private LinkLabel markerTableFontLabel;
        private Label limitTestResultLabel;
        private LinkLabel limitTestResultFontLabel;
        private Label traceScaleLabel;
        private LinkLabel traceScaleFontLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private Button cancelButton;
        private Button okButton;
        private Label label1;

        /// <summary>
        /// Pending choices that replace SystemControl.FontConfig only when OK is clicked.
        /// </summary>
        private Font selectedChannelTitleFont;
        private Font selectedTraceTitleFont;
        private Font selectedMarkerReadoutFont;
        private Font selectedMarkerTableFont;
        private Font selectedLimitTestResultFont;       
        private Font selectedTraceScaleFont;        

        #endregion Private Data

        /// <summary>
        /// Builds a six-row table with the bold caption in column 0 and the clickable font link in
        /// column 1. The rows run channel title, trace title, limit test result, marker readout,
        /// marker table, trace scale. The base class's scrollablePanel and toolStripContainer are
        /// suspended while the controls are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.traceScaleLabel = new System.Windows.Forms.Label();
            this.channelTitleFontLabel = new System.Windows.Forms.LinkLabel();
            this.markerTablelLabel = new System.Windows.Forms.Label();
            this.limitTestResultLabel = new System.Windows.Forms.Label();
            this.traceTitleFontLabel = new System.Windows.Forms.LinkLabel();
            this.markerReadoutLabel = new System.Windows.Forms.Label();
            this.limitTestResultFontLabel = new System.Windows.Forms.LinkLabel();
            this.markerReadoutFontLabel = new System.Windows.Forms.LinkLabel();
            this.markerTableFontLabel = new System.Windows.Forms.LinkLabel();
            this.traceTitleLabel = new System.Windows.Forms.Label();
            this.channelTitleLabel = new System.Windows.Forms.Label();
            this.traceScaleFontLabel = new System.Windows.Forms.LinkLabel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            scrollablePanel.SuspendLayout();
            toolStripContainer.ContentPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollablePanel
            // 
            scrollablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));    
            scrollablePanel.Controls.Add(this.label1);
            scrollablePanel.Controls.Add(this.cancelButton);
            scrollablePanel.Controls.Add(this.okButton);
            scrollablePanel.Controls.Add(this.tableLayoutPanel1);
            scrollablePanel.Dock = System.Windows.Forms.DockStyle.None;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.traceScaleLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.channelTitleFontLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.markerTablelLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.limitTestResultLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.traceTitleFontLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.markerReadoutLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.limitTestResultFontLabel, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.markerReadoutFontLabel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.markerTableFontLabel, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.traceTitleLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.channelTitleLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.traceScaleFontLabel, 1, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 31);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(269, 112);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // traceScaleLabel
            // 
            this.traceScaleLabel.AutoSize = true;
            this.traceScaleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceScaleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.traceScaleLabel.Location = new System.Drawing.Point(9, 86);
            this.traceScaleLabel.Name = "traceScaleLabel";
            this.traceScaleLabel.Size = new System.Drawing.Size(76, 13);
            this.traceScaleLabel.TabIndex = 12;
            this.traceScaleLabel.Text = "Trace Scale";
            // 
            // channelTitleFontLabel
            // 
            this.channelTitleFontLabel.AutoSize = true;
            this.channelTitleFontLabel.Location = new System.Drawing.Point(120, 6);
            this.channelTitleFontLabel.Name = "channelTitleFontLabel";
            this.channelTitleFontLabel.Size = new System.Drawing.Size(55, 13);
            this.channelTitleFontLabel.TabIndex = 11;
            this.channelTitleFontLabel.TabStop = true;
            this.channelTitleFontLabel.Text = "linkLabel1";
            this.channelTitleFontLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.channelTitleFontLabel_LinkClicked);
            // 
            // markerTablelLabel
            // 
            this.markerTablelLabel.AutoSize = true;
            this.markerTablelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.markerTablelLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.markerTablelLabel.Location = new System.Drawing.Point(9, 70);
            this.markerTablelLabel.Name = "markerTablelLabel";
            this.markerTablelLabel.Size = new System.Drawing.Size(82, 13);
            this.markerTablelLabel.TabIndex = 8;
            this.markerTablelLabel.Text = "Marker Table";
            // 
            // limitTestResultLabel
            // 
            this.limitTestResultLabel.AutoSize = true;
            this.limitTestResultLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.limitTestResultLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.limitTestResultLabel.Location = new System.Drawing.Point(9, 38);
            this.limitTestResultLabel.Name = "limitTestResultLabel";
            this.limitTestResultLabel.Size = new System.Drawing.Size(102, 13);
            this.limitTestResultLabel.TabIndex = 1;
            this.limitTestResultLabel.Text = "Limit Test Result";
            // 
            // traceTitleFontLabel
            // 
            this.traceTitleFontLabel.AutoSize = true;
            this.traceTitleFontLabel.Location = new System.Drawing.Point(120, 22);
            this.traceTitleFontLabel.Name = "traceTitleFontLabel";
            this.traceTitleFontLabel.Size = new System.Drawing.Size(55, 13);
            this.traceTitleFontLabel.TabIndex = 5;
            this.traceTitleFontLabel.TabStop = true;
            this.traceTitleFontLabel.Text = "linkLabel2";
            this.traceTitleFontLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.traceTitleFontLabel_LinkClicked);
            // 
            // markerReadoutLabel
            // 
            this.markerReadoutLabel.AutoSize = true;
            this.markerReadoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.markerReadoutLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.markerReadoutLabel.Location = new System.Drawing.Point(9, 54);
            this.markerReadoutLabel.Name = "markerReadoutLabel";
            this.markerReadoutLabel.Size = new System.Drawing.Size(98, 13);
            this.markerReadoutLabel.TabIndex = 6;
            this.markerReadoutLabel.Text = "Marker Readout";
            // 
            // limitTestResultFontLabel
            // 
            this.limitTestResultFontLabel.AutoSize = true;
            this.limitTestResultFontLabel.Location = new System.Drawing.Point(120, 38);
            this.limitTestResultFontLabel.Name = "limitTestResultFontLabel";
            this.limitTestResultFontLabel.Size = new System.Drawing.Size(55, 13);
            this.limitTestResultFontLabel.TabIndex = 7;
            this.limitTestResultFontLabel.TabStop = true;
            this.limitTestResultFontLabel.Text = "linkLabel3";
            this.limitTestResultFontLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.limitTestResultFontLabel_LinkClicked);
            // 
            // markerReadoutFontLabel
            // 
            this.markerReadoutFontLabel.AutoSize = true;
            this.markerReadoutFontLabel.Location = new System.Drawing.Point(120, 54);
            this.markerReadoutFontLabel.Name = "markerReadoutFontLabel";
            this.markerReadoutFontLabel.Size = new System.Drawing.Size(55, 13);
            this.markerReadoutFontLabel.TabIndex = 4;
            this.markerReadoutFontLabel.TabStop = true;
            this.markerReadoutFontLabel.Text = "linkLabel4";
            this.markerReadoutFontLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.markerReadoutFontLabel_LinkClicked);
            // 
            // markerTableFontLabel
            // 
            this.markerTableFontLabel.AutoSize = true;
            this.markerTableFontLabel.Location = new System.Drawing.Point(120, 70);
            this.markerTableFontLabel.Name = "markerTableFontLabel";
            this.markerTableFontLabel.Size = new System.Drawing.Size(55, 13);
            this.markerTableFontLabel.TabIndex = 9;
            this.markerTableFontLabel.TabStop = true;
            this.markerTableFontLabel.Text = "linkLabel5";
            this.markerTableFontLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.markerTableFontLabel_LinkClicked);
            // 
            // traceTitleLabel
            // 
            this.traceTitleLabel.AutoSize = true;
            this.traceTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceTitleLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.traceTitleLabel.Location = new System.Drawing.Point(9, 22);
            this.traceTitleLabel.Name = "traceTitleLabel";
            this.traceTitleLabel.Size = new System.Drawing.Size(69, 13);
            this.traceTitleLabel.TabIndex = 3;
            this.traceTitleLabel.Text = "Trace Title";
            // 
            // channelTitleLabel
            // 
            this.channelTitleLabel.AutoSize = true;
            this.channelTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.channelTitleLabel.Location = new System.Drawing.Point(9, 6);
            this.channelTitleLabel.Name = "channelTitleLabel";
            this.channelTitleLabel.Size = new System.Drawing.Size(82, 13);
            this.channelTitleLabel.TabIndex = 10;
            this.channelTitleLabel.Text = "Channel Title";
            // 
            // traceScaleFontLabel
            // 
            this.traceScaleFontLabel.AutoSize = true;
            this.traceScaleFontLabel.Location = new System.Drawing.Point(120, 86);
            this.traceScaleFontLabel.Name = "traceScaleFontLabel";
            this.traceScaleFontLabel.Size = new System.Drawing.Size(55, 13);
            this.traceScaleFontLabel.TabIndex = 13;
            this.traceScaleFontLabel.TabStop = true;
            this.traceScaleFontLabel.Text = "linkLabel6";
            this.traceScaleFontLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.traceScaleFontLabel_LinkClicked);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(136, 221);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(237, 221);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(125, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Font";
            // 
            // FontSetupDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(451, 258);
            this.Name = "FontSetupDlg";
            this.Text = "Font Dialog";                    
            scrollablePanel.ResumeLayout(false);
            scrollablePanel.PerformLayout();
            toolStripContainer.ContentPanel.ResumeLayout(false);
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// sender must be a LinkLabel, or the cast throws InvalidCastException. AutoSize lets the
        /// label grow to fit a larger font.
        /// </summary>
        private void updateLinkLabeltext(Object sender, Font selectedFont)
        {
            LinkLabel font = (LinkLabel)sender;
            font.AutoSize = true;
            font.Font = selectedFont;
            font.Text = selectedFont.Name.ToString() + " - ";
            font.Text += selectedFont.Size.ToString();
        }

        /// <summary>
        /// Reads from FontConfig, not from the dialog's fields, so updateSysCtrl must run first for
        /// a new choice to appear. An exception is only logged by its message, and the assignments
        /// after the failing one are skipped.
        /// </summary>
        public void applyFont(AC_DisplayControl.VnaDisplayControl vnaDisplay)
        {
            try
            {
                vnaDisplay.ChannelInfoFont = SystemControl.FontConfig.ChannelTitle;
                vnaDisplay.TraceInfoFont = SystemControl.FontConfig.TraceTitle;
                vnaDisplay.MarkerReadoutFont = SystemControl.FontConfig.MarkerReadout;
                vnaDisplay.MarkerTableFont = SystemControl.FontConfig.MarkerTable;
                vnaDisplay.LimitTestResultFont = SystemControl.FontConfig.LimitTestResult;
                vnaDisplay.GraticuleMainFont = SystemControl.FontConfig.GraticuleMainFont;
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(e.Message);
            }
        }

        /// <summary>
        /// Trace scale goes to GraticuleMainFont, matching the mapping used when loading. A failure
        /// stops the remaining assignments and is only logged.
        /// </summary>
        private void updateSysCtrl()
        {
            try
            {
                SystemControl.FontConfig.ChannelTitle = this.selectedChannelTitleFont;
                SystemControl.FontConfig.TraceTitle = this.selectedTraceTitleFont;
                SystemControl.FontConfig.LimitTestResult = this.selectedLimitTestResultFont;
                SystemControl.FontConfig.MarkerReadout = this.selectedMarkerReadoutFont;
                SystemControl.FontConfig.MarkerTable = this.selectedMarkerTableFont;
                SystemControl.FontConfig.GraticuleMainFont = this.selectedTraceScaleFont;
            }
            catch (Exception e)
            {
                WriteErrorToEventLog(e.Message);
            }


        }
        /// <summary>
        /// Stores the choices first, then pushes FontConfig onto the display; reversing the two
        /// calls would apply the previous fonts.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            updateSysCtrl();
            applyFont(this.DisplayController.DisplayChannels);
            SendCommit = true;
        }

        /// <summary>
        /// Selections live only in the fields, so leaving them here changes nothing outside this
        /// control.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
         
        }

        private void channelTitleFontLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A bound of 0 leaves that FontDialog size limit at its default.
            Font selectedFont = getSelectedFont(0, 0, this.selectedChannelTitleFont);

            // A cancelled dialog returns this same instance, so reference inequality means the
            // user confirmed a font. The label and field are then updated together.
            if (!Object.ReferenceEquals(selectedFont, this.selectedChannelTitleFont))
            {
                updateLinkLabeltext(sender, selectedFont);
                this.selectedChannelTitleFont = selectedFont;
            }
        }

        private void traceTitleFontLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Limits the size list to 8 through 12 points.
            Font selectedFont = getSelectedFont(8, 12, this.selectedTraceTitleFont);
            if (!Object.ReferenceEquals(selectedFont, this.selectedTraceTitleFont))
            {
                updateLinkLabeltext(sender, selectedFont);
                this.selectedTraceTitleFont = selectedFont;
            }
        }

        private void limitTestResultFontLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Limits the size list to 6 through 14 points.
            Font selectedFont = getSelectedFont(6, 14, this.selectedLimitTestResultFont);
            if (!Object.ReferenceEquals(selectedFont, this.selectedLimitTestResultFont))
            {
                updateLinkLabeltext(sender, selectedFont);
                this.selectedLimitTestResultFont = selectedFont;
            }
        }

        private void markerReadoutFontLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Font selectedFont = getSelectedFont(0, 0, this.selectedMarkerReadoutFont);
            if (!Object.ReferenceEquals(selectedFont, this.selectedMarkerReadoutFont))
            {
                updateLinkLabeltext(sender, selectedFont);
                this.selectedMarkerReadoutFont = selectedFont;
            }
        }

        private void markerTableFontLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Font selectedFont = getSelectedFont(0, 0, this.selectedMarkerTableFont);
            if (!Object.ReferenceEquals(selectedFont, this.selectedMarkerTableFont))
            {
                updateLinkLabeltext(sender, selectedFont);
                this.selectedMarkerTableFont = selectedFont;
            }
        }

        private void traceScaleFontLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            Font selectedFont = getSelectedFont(0, 0, this.selectedTraceScaleFont);
            if (!Object.ReferenceEquals(selectedFont, this.selectedTraceScaleFont))
            {
                updateLinkLabeltext(sender, selectedFont);
                this.selectedTraceScaleFont = selectedFont;
            }
        }
        
        /// <summary>
        /// A bound of 0 or less is not set, so getSelectedFont(8, 12, f) sets both limits while (0,
        /// 0, f) sets neither. Effects such as underline and colour are hidden, and FontMustExist
        /// makes the dialog reject names of fonts that are not installed. On any result other than
        /// OK, defaultFont itself is returned, which the callers detect by reference.
        /// </summary>
        private Font getSelectedFont(int fontMinSize, int fontMaxSize, Font defaultFont)
        {
            FontDialog dlg = new FontDialog();                        
            dlg.ShowEffects = false;
            if (fontMinSize > 0)
                dlg.MinSize = fontMinSize;
            
            if (fontMaxSize > 0)
                dlg.MaxSize = fontMaxSize;
            
            dlg.FontMustExist = true;
            dlg.Font = defaultFont;

            DialogResult result = dlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                return dlg.Font;
            }
            else
                return defaultFont;
        }

    }


    #endregion FontSetupDlg Class - Selects Display Fonts
}
