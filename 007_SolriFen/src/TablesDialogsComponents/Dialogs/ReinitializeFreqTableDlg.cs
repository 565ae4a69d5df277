/*
 * Shows, edits and applies a seven-column source initialization table: columns 0 to 2 hold the
 * FreqTables steps 1 to 3 and columns 3 to 6 the VCXOTables steps 1 to 4, over 40 rows, with step
 * 2 limited to 32 words and step 3 to 24. Each time the dialog becomes visible, the grid is
 * rebuilt and filled from SrcIniCtrl in decimal. The Decimal/Hex radio pair rewrites every cell's
 * text in the other base. Apply, and also a successful file load, parse the cells in the current
 * base back into SrcIniCtrl and then call WriteTableToHardware. Files are XML. Copy and paste
 * either keep whole rows in a private buffer or go through the system clipboard as CSV.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Drawing;
using System.IO;

using SolriFen.Utilities;
using SolriFen.TablesDialogsComponents.Tables;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public partial class ReinitializeFreqTableDlg : BaseDialogControl
    {
        /// <summary>
        /// Looked up through SystemControl on every access and never cached, so each read and write
        /// goes to whatever control is current at that moment.
        /// </summary>
        public AC_MiddleTierPublic.ITSSrcInitializationControl SrcIniCtrl {
            get { return SystemControl.Diagnostics.TroubleShooting.SrcInitializationControl; }
        }

        /// <summary>
        /// Snapshot of the rows taken by copy(), indexed [selected row, column] and read back by
        /// paste(); it is only valid while numSelRowToCopy is non-zero.
        /// </summary>
        private string[,] tempStringArray;
        private Button loadFromFileButton;
        private BaseDGV initializeSourceDataGridView;
        private Button applyButton;
        private Button saveToFileButton;
        private Button printButton;
        private Button cancelButton;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private DataGridViewTextBoxColumn freqStep1;
        private DataGridViewTextBoxColumn freqStep2;
        private DataGridViewTextBoxColumn freqStep3;
        private DataGridViewTextBoxColumn VCXOStep1;
        private DataGridViewTextBoxColumn VCXOStep2;
        private DataGridViewTextBoxColumn VCXOStep3;
        private DataGridViewTextBoxColumn VCXOStep4;
        /// <summary>
        /// Word counts per step: the step 1 and step 4 columns use all 40 rows, step 2 uses the
        /// first 32 and step 3 the first 24. These same limits bound the greyed cells, the
        /// conversion loops, the file writer and the hardware update, so all of them must change
        /// together.
        /// </summary>
        private int NumWordsMax = 40;
        private int NumWordsStep2 = 32;
        private int NumWordsStep3 = 24;
        private RadioButton decimalRadioButton;
        private RadioButton hexRadioButton;
        private GroupBox dataFormatGroupBox;
        /// <summary>
        /// Raised only while updateLocalVariables forces Decimal on, so that
        /// decimalRadioButton_CheckedChanged does not reinterpret the freshly loaded numbers.
        /// </summary>
        public bool justLoaded = false;
        /// <summary>
        /// Must equal the number of grid columns added in InitializeComponent, because copy and
        /// paste index cells 0 to numColumn-1.
        /// </summary>
        private int numColumn = 7;
        /// <summary>
        /// Row count of the last copy; zero also makes paste() read from the system clipboard
        /// instead of tempStringArray.
        /// </summary>
        private int numSelRowToCopy = 0;

        public ReinitializeFreqTableDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On becoming visible, picks up the active channel's application and reloads the grid from
        /// SrcIniCtrl, so any edits that were never applied are thrown away each time the dialog is
        /// shown. Hiding the dialog does nothing.
        /// </summary>
        protected virtual void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                CurrentApp = Channels.ActiveChannel.CurrentApplication;
                initializeTable();
                updateLocalVariables();
            }
            else
            {
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Channels may be unset when visibility first changes, and in that case the reload is
            // skipped.
            if (Channels != null)
            {
                SubscribeEvents(Visible);
            }
        }

        /// <summary>
        /// Rebuilds the grid as 40 empty rows headed "1" to "40". Cells beyond each step's word
        /// count are greyed and made read-only, and they stay null because no other code path fills
        /// them.
        /// </summary>
        private void initializeTable()
        {
            try
            {
                initializeSourceDataGridView.Rows.Clear();
                initializeSourceDataGridView.Rows.Add(NumWordsMax);
                initializeSourceDataGridView.RowHeadersWidth = 50;

                for (int i = 0; i < NumWordsMax; i++)
                {
                    initializeSourceDataGridView.Rows[i].HeaderCell.Value = Convert.ToString(i + 1);
                }

                initializeSourceDataGridView.RowHeadersWidth = 50;

                // Rows 32 to 39 of the step 2 columns, 1 (freq) and 4 (VCXO).
                for (int i = NumWordsStep2; i < NumWordsMax; i++)    // disable cells that not needed
                {
                    initializeSourceDataGridView.Rows[i].Cells[1].Style.BackColor = Color.DarkGray;
                    initializeSourceDataGridView.Rows[i].Cells[4].Style.BackColor = Color.DarkGray;
                    initializeSourceDataGridView.Rows[i].Cells[1].ReadOnly = true;
                    initializeSourceDataGridView.Rows[i].Cells[4].ReadOnly = true;
                }

                // Rows 24 to 39 of the step 3 columns, 2 (freq) and 5 (VCXO).
                for (int i = NumWordsStep3; i < NumWordsMax; i++)    // disable cells that not needed
                {
                    initializeSourceDataGridView.Rows[i].Cells[2].Style.BackColor = Color.DarkGray;
                    initializeSourceDataGridView.Rows[i].Cells[5].Style.BackColor = Color.DarkGray;
                    initializeSourceDataGridView.Rows[i].Cells[2].ReadOnly = true;
                    initializeSourceDataGridView.Rows[i].Cells[5].ReadOnly = true;
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Copies the current table values into the cells column by column, skipping the greyed
        /// range of the step 2 and step 3 columns so they keep the null left by initializeTable.
        /// The values arrive as numbers, so their text is decimal.
        /// </summary>
        private void updateLocalVariables()
        {
            for (int i = 0; i < NumWordsMax; i++)
            {
                initializeSourceDataGridView.Rows[i].Cells[0].Value =
                    SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS1][i].Value;
                initializeSourceDataGridView.Rows[i].Cells[3].Value =
                    SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS1][i].Value;
                initializeSourceDataGridView.Rows[i].Cells[6].Value =
                    SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS4][i].Value;

                if (i < NumWordsStep2)
                {
                    initializeSourceDataGridView.Rows[i].Cells[1].Value =
                        SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS2][i].Value;
                    initializeSourceDataGridView.Rows[i].Cells[4].Value =
                        SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS2][i].Value;
                }

                if (i < NumWordsStep3)
                {
                    initializeSourceDataGridView.Rows[i].Cells[2].Value =
                        SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS3][i].Value;
                    initializeSourceDataGridView.Rows[i].Cells[5].Value =
                        SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS3][i].Value;
                }
            }
            // Forcing Decimal with the guard raised relabels the grid without converting it. For
            // example, if Hex was checked, a value of 10 stays "10"; without the guard the handler
            // would read "10" as hex and show 16.
            justLoaded = true;
            decimalRadioButton.Checked = true;
            justLoaded = false;
        }

        /// <summary>
        /// Rewrites every active cell in place: true reads decimal text and writes uppercase hex
        /// with no prefix ("255" becomes "FF"), and false does the reverse ("FF" becomes "255").
        /// Any unparsable or null cell aborts the pass, shows a message and logs the error.
        /// </summary>
        private void loadHexTableFormat(bool IsHex)
        {
            try
            {
                string tempString;

                if (IsHex == true)
                {
                    for (int i = 0; i < NumWordsMax; i++)
                    {
                        // UInt32.Parse covers the same range as the hex-to-decimal direction.
                        // Cells converted before a failure keep their new text.
                        tempString = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[0].Value.ToString()).ToString("X");
                        initializeSourceDataGridView.Rows[i].Cells[0].Value = tempString;

                        tempString = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[3].Value.ToString()).ToString("X");
                        initializeSourceDataGridView.Rows[i].Cells[3].Value = tempString;

                        tempString = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[6].Value.ToString()).ToString("X");
                        initializeSourceDataGridView.Rows[i].Cells[6].Value = tempString;
                    }
                    for (int i = 0; i < NumWordsStep2; i++)
                    {
                        tempString = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[1].Value.ToString()).ToString("X");
                        initializeSourceDataGridView.Rows[i].Cells[1].Value = tempString;

                        tempString = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[4].Value.ToString()).ToString("X");
                        initializeSourceDataGridView.Rows[i].Cells[4].Value = tempString;
                    }
                    for (int i = 0; i < NumWordsStep3; i++)
                    {
                        tempString = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[2].Value.ToString()).ToString("X");
                        initializeSourceDataGridView.Rows[i].Cells[2].Value = tempString;

                        tempString = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[5].Value.ToString()).ToString("X");
                        initializeSourceDataGridView.Rows[i].Cells[5].Value = tempString;
                    }
                }
                else
                {
                    // With NumberStyles.HexNumber alone, a "0x" prefix or surrounding text is
                    // rejected and lands in the catch below.
                    for (int i = 0; i < NumWordsMax; i++)
                    {
                        tempString = Convert.ToString(UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[0].Value.ToString(),
                            NumberStyles.HexNumber));
                        initializeSourceDataGridView.Rows[i].Cells[0].Value = tempString;

                        tempString = Convert.ToString(UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[3].Value.ToString(),
                            NumberStyles.HexNumber));
                        initializeSourceDataGridView.Rows[i].Cells[3].Value = tempString;

                        tempString = Convert.ToString(UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[6].Value.ToString(),
                            NumberStyles.HexNumber));
                        initializeSourceDataGridView.Rows[i].Cells[6].Value = tempString;
                    }
                    for (int i = 0; i < NumWordsStep2; i++)
                    {
                        tempString = Convert.ToString(UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[1].Value.ToString(),
                            NumberStyles.HexNumber));
                        initializeSourceDataGridView.Rows[i].Cells[1].Value = tempString;

                        tempString = Convert.ToString(UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[4].Value.ToString(),
                            NumberStyles.HexNumber));
                        initializeSourceDataGridView.Rows[i].Cells[4].Value = tempString;
                    }
                    for (int i = 0; i < NumWordsStep3; i++)
                    {
                        tempString = Convert.ToString(UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[2].Value.ToString(),
                            NumberStyles.HexNumber));
                        initializeSourceDataGridView.Rows[i].Cells[2].Value = tempString;

                        tempString = Convert.ToString(UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[5].Value.ToString(),
                            NumberStyles.HexNumber));
                        initializeSourceDataGridView.Rows[i].Cells[5].Value = tempString;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "System fails to convert data.", "Data Format Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog(ex.Message);
            }
        }

        /// <summary>
        /// Fills the grid from an XML file, then immediately pushes the result to SrcIniCtrl and
        /// the hardware through updateMTVariables. DTD processing and external resolution are
        /// turned off before any node is read.
        /// </summary>
        private void loadFileToTable(string filename)
        {
            XmlTextReader textReader = new XmlTextReader(filename);
            textReader.DtdProcessing = DtdProcessing.Prohibit;
            textReader.XmlResolver = null;
            try
            {
                // Advanced by each non-empty Word, so step elements are written to the row of the
                // most recent Word. A step element met before any such Word uses row -1, which
                // throws and ends up in the catch below.
                int indexRow = -1;

                while (textReader.Read())
                {
                    XmlNodeType nType = textReader.NodeType;

                    // read element , by name
                    if (nType == XmlNodeType.Element)
                    {

                        switch (textReader.Name)
                        {
                            // Only the first attribute is compared, and anything other than "Hex"
                            // selects Decimal. Changing the radio button here fires the conversion
                            // handler on the grid's current contents before the file's values
                            // overwrite them.
                            case "SourceInitializationTable":
                                if (textReader.GetAttribute(0).ToString() == "Hex")
                                {
                                    hexRadioButton.Checked = true;
                                }
                                else
                                {
                                    decimalRadioButton.Checked = true;
                                }
                                break;

                            case "Word":
                                if (!textReader.IsEmptyElement)
                                {
                                    indexRow++;
                                    // The Index attribute replaces the row header text, which
                                    // saveTableToFile writes back out as Index.
                                    initializeSourceDataGridView.Rows[indexRow].HeaderCell.Value = textReader.GetAttribute(0).Trim();
                                }
                                break;

                            case "FreqTableStep1":
                                initializeSourceDataGridView.Rows[indexRow].Cells[0].Value = textReader.ReadElementContentAsString().Trim();
                                break;

                            case "FreqTableStep2":
                                initializeSourceDataGridView.Rows[indexRow].Cells[1].Value = textReader.ReadElementContentAsString().Trim();
                                break;

                            case "FreqTableStep3":
                                initializeSourceDataGridView.Rows[indexRow].Cells[2].Value = textReader.ReadElementContentAsString().Trim();
                                break;

                            case "VCXOTableStep1":
                                initializeSourceDataGridView.Rows[indexRow].Cells[3].Value = textReader.ReadElementContentAsString().Trim();
                                break;

                            case "VCXOTableStep2":
                                initializeSourceDataGridView.Rows[indexRow].Cells[4].Value = textReader.ReadElementContentAsString().Trim();
                                break;

                            case "VCXOTableStep3":
                                initializeSourceDataGridView.Rows[indexRow].Cells[5].Value = textReader.ReadElementContentAsString().Trim();
                                break;

                            case "VCXOTableStep4":
                                initializeSourceDataGridView.Rows[indexRow].Cells[6].Value = textReader.ReadElementContentAsString().Trim();
                                break;
                        }
                    }
                }

                textReader.Close();
                // Only reached when the whole file was read; the cells are then parsed in the base
                // the file declared.
                updateMTVariables();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString());
            }
        }

        /// <summary>
        /// Writes a SourceInitializationTable root with a DataFormat attribute and one Word per
        /// row, indented, in the encoding XmlTextWriter uses when none is given. A step 2 or step 3
        /// element is written only for rows inside that step's word count, mirroring the greyed
        /// cells.
        /// </summary>
        private void saveTableToFile(string filename)
        {
            XmlTextWriter textWriter = new XmlTextWriter(filename, null);
            textWriter.Formatting = Formatting.Indented;

            try
            {
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("SourceInitializationTable");

                string formatString;
                if (decimalRadioButton.Checked)
                {
                    formatString = "Decimal";
                }
                else
                {
                    formatString = "Hex";
                }
                textWriter.WriteAttributeString("DataFormat", formatString);

                for (int i = 0; i < NumWordsMax; i++)
                {
                    textWriter.WriteStartElement("Word");
                    // Any null header or cell in the written range throws on ToString, and the
                    // exception text is shown to the user.
                    textWriter.WriteAttributeString("Index", initializeSourceDataGridView.Rows[i].HeaderCell.Value.ToString());

                    textWriter.WriteElementString("FreqTableStep1", initializeSourceDataGridView.Rows[i].Cells[0].Value.ToString());

                    if (i < NumWordsStep2)
                    {
                        textWriter.WriteElementString("FreqTableStep2", initializeSourceDataGridView.Rows[i].Cells[1].Value.ToString());
                    }

                    if (i < NumWordsStep3)
                    {
                        textWriter.WriteElementString("FreqTableStep3", initializeSourceDataGridView.Rows[i].Cells[2].Value.ToString());
                    }

                    textWriter.WriteElementString("VCXOTableStep1", initializeSourceDataGridView.Rows[i].Cells[3].Value.ToString());
                    if (i < NumWordsStep2)
                    {
                        textWriter.WriteElementString("VCXOTableStep2", initializeSourceDataGridView.Rows[i].Cells[4].Value.ToString());
                    }

                    if (i < NumWordsStep3)
                    {
                        textWriter.WriteElementString("VCXOTableStep3", initializeSourceDataGridView.Rows[i].Cells[5].Value.ToString());
                    }
                    textWriter.WriteElementString("VCXOTableStep4", initializeSourceDataGridView.Rows[i].Cells[6].Value.ToString());

                    textWriter.WriteEndElement();
                }
                textWriter.WriteEndElement();

                textWriter.WriteEndDocument();
                textWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString());
            }
        }

        /// <summary>
        /// Folder under the default data path that both file buttons create when it is missing.
        /// </summary>
        private string DataPath
        {
            get
            {
                return
                    SystemControl.SystemPath.DefaultData +
                    @"\Data";
            }
        }

        private void loadFromFileButton_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(DataPath))
            {
                Directory.CreateDirectory(DataPath);
            }

            // Cancel is the only result that skips loading; every other dialog result loads the
            // chosen file.
            openFileDialog1.Filter = "FreqIniTable Files (*.ini)|*.ini|All Files|*.*";
            openFileDialog1.FilterIndex = 1;
            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                loadFileToTable(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// The on-screen keyboard is shown for typing the file name and is closed in finally,
        /// whether saving succeeds, is cancelled or throws. IO errors reach the user; any other
        /// failure is only logged.
        /// </summary>
        private void saveToFileButton_Click(object sender, EventArgs e)
        {
            try
            {
                OnScreenKeyBoardWrapper.Instance.DisplayKeyboard();

                if (!Directory.Exists(DataPath))
                {
                    Directory.CreateDirectory(DataPath);
                }

                saveFileDialog1.Filter = "FreqIniTable Files (*ini)|*.ini";
                saveFileDialog1.FileName = "FreqIniTable.ini";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.OverwritePrompt = true;
                if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    saveTableToFile(saveFileDialog1.FileName);
                }
            }

            catch (IOException ex)
            {
                MessageBox.Show(this, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("SaveInitializeFreqTableError: " + ex);
            }

            finally
            {
                OnScreenKeyBoardWrapper.Instance.CloseKeyBoard();
            }
        }

        /// <summary>
        /// Applies the grid as it stands, in whichever base is currently selected.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            updateMTVariables();
        }

        /// <summary>
        /// Parses every active cell as UInt32 in the selected base, so hex "1A" stores 26, while
        /// the same text under Decimal throws. Entries are written one at a time, so a bad cell
        /// leaves the earlier entries changed but skips WriteTableToHardware. Values above
        /// UInt32.MaxValue overflow and take the same error path.
        /// </summary>
        private void updateMTVariables()
        {
            try
            {
                if (decimalRadioButton.Checked == true)
                {
                    for (int i = 0; i < NumWordsMax; i++)
                    {
                        SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS1][i].
                            Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[0].Value.ToString());
                        SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS1][i].
                            Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[3].Value.ToString());
                        SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS4][i].
                            Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[6].Value.ToString());

                        if (i < NumWordsStep2)
                        {
                            SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS2][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[1].Value.ToString());
                            SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS2][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[4].Value.ToString());
                        }

                        if (i < NumWordsStep3)
                        {
                            SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS3][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[2].Value.ToString());
                            SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS3][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[5].Value.ToString());
                        }
                    }
                }  // plain text - read string as unsigned integer
                else
                {
                    for (int i = 0; i < NumWordsMax; i++)
                    {
                        SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS1][i].
                           Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[0].Value.ToString(), NumberStyles.HexNumber);
                        SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS1][i].
                            Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[3].Value.ToString(), NumberStyles.HexNumber);
                        SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS4][i].
                            Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[6].Value.ToString(), NumberStyles.HexNumber);

                        if (i < NumWordsStep2)
                        {
                            SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS2][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[1].Value.ToString(), NumberStyles.HexNumber);
                            SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS2][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[4].Value.ToString(), NumberStyles.HexNumber);
                        }

                        if (i < NumWordsStep3)
                        {
                            SrcIniCtrl.FreqTables[MTEnum.FreqTableSrcInitEnum.FreqS3][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[2].Value.ToString(), NumberStyles.HexNumber);
                            SrcIniCtrl.VCXOTables[MTEnum.VCXOTableSrcInitEnum.VCXOSourceS3][i].
                                Value = UInt32.Parse(initializeSourceDataGridView.Rows[i].Cells[5].Value.ToString(), NumberStyles.HexNumber);
                        }
                    }
                }

                SrcIniCtrl.WriteTableToHardware();
                // Set only once the table reached the hardware.
                SendCommit = true;

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(this, "System fails to convert data.", "Data Format Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking Decimal; with only two buttons in
        /// the group, unchecked Decimal means Hex is checked, so the grid is converted toward
        /// whichever button is now on.
        /// </summary>
        private void decimalRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!justLoaded)
            {
                if (decimalRadioButton.Checked)
                {
                    loadHexTableFormat(false);
                }
                else
                {
                    loadHexTableFormat(true);
                }
            }
        }

        /// <summary>
        /// Dispatches on the menu item's Name, so renaming copyFunc or pasteFunc in the designer
        /// silently disables the item.
        /// </summary>
        private void rightClickMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "copyFunc":
                    copy();
                    break;
                case "pasteFunc":
                    paste();
                    break;
            }
        }

        /// <summary>
        /// With whole rows selected, their cell texts go into tempStringArray and the system
        /// clipboard is left alone; null cells are set to "" in the grid itself first. Otherwise
        /// the selected cells go to the system clipboard without header text, and numSelRowToCopy
        /// becomes 0 so the next paste reads the clipboard.
        /// </summary>
        private void copy()
        {
            try
            {
                numSelRowToCopy = initializeSourceDataGridView.SelectedRows.Count;
                if (numSelRowToCopy != 0)
                {
                    tempStringArray = new string[numSelRowToCopy, numColumn];
                    for (int i = 0; i < numSelRowToCopy; i++)
                    {
                        for (int j = 0; j < numColumn; j++)
                        {
                            if (initializeSourceDataGridView.Rows[initializeSourceDataGridView.SelectedRows[i].Index].Cells[j].Value == null)
                            {
                                initializeSourceDataGridView.Rows[initializeSourceDataGridView.SelectedRows[i].Index].Cells[j].Value = "";
                            }
                            tempStringArray[i, j] = initializeSourceDataGridView.Rows[initializeSourceDataGridView.SelectedRows[i].Index].Cells[j].Value.ToString();
                        }
                    }
                }
                else
                {
                    Clipboard.SetDataObject(initializeSourceDataGridView.GetClipboardContent());
                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Row mode writes copied row i into the i-th selected row, matching by position in
        /// SelectedRows rather than by row index. Clipboard mode fills the selected cells with
        /// comma-split CSV text. Neither path checks the values, so a bad entry only fails later
        /// during conversion or Apply.
        /// </summary>
        private void paste()
        {
            try
            {
                if (numSelRowToCopy != 0)
                {
                    int numSelRowToPaste = initializeSourceDataGridView.SelectedRows.Count;
                    for (int i = 0; i < numSelRowToPaste; i++)
                    {
                        for (int j = 0; j < numColumn; j++)
                        {
                            initializeSourceDataGridView.Rows[initializeSourceDataGridView.SelectedRows[i].Index].Cells[j].Value = tempStringArray[i, j];
                        }
                    }
                }
                else
                {
                    // Convert to a prettier string (remove \r\n)
                    string st = Clipboard.GetText(TextDataFormat.CommaSeparatedValue).Replace("\r\n", ",");

                    // Get the cells clicked. Selected cells works fine too.
                    int numCellsClipBoard = initializeSourceDataGridView.SelectedCells.Count;

                    // Nothing is pasted when no cell is selected or the clipboard holds no CSV
                    // text.
                    if (numCellsClipBoard > 0)
                    {
                        if (st != "")
                        {
                            if (st.Contains(","))
                            {
                                // Values are assigned in reverse SelectedCells order. For example,
                                // "1,2\r\n3,4" becomes "1,2,3,4", and with four cells selected,
                                // SelectedCells[3] gets "1", [2] gets "2", [1] gets "3" and [0]
                                // gets "4".
                                for (int i = 0; i < numCellsClipBoard; i++)
                                {
                                    string[] clipValues = new string[7];
                                    clipValues = st.Split(new char[] { ',' });
                                    initializeSourceDataGridView.SelectedCells[numCellsClipBoard - 1 - i].Value = clipValues[i];
                                }
                            }
                            else
                            {
                                // A single value with no comma goes only into SelectedCells[0],
                                // even when more cells are selected.
                                initializeSourceDataGridView.SelectedCells[0].Value = st;
                            }
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                WriteErrorToEventLog(ex.Message);
            }
            finally
            {
            }
        
        }
    }
}
