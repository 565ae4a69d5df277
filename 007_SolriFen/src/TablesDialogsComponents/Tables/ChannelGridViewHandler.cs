/*
 * Keeps a per-channel copy of a multi-source band grid so the grid can be cleared and later
 * rebuilt with the same values. SaveTableData reads each band out of a BaseDGV into
 * MultiSourceBand objects. ReadTableData first rebuilds empty rows with createTable and then
 * writes the stored values back through updateTableData. In the grid, each band takes numOfSource
 * consecutive rows. The band's first row holds its band number and its start and stop frequency,
 * and every row of the band holds one source's values in columns 3 to 7. The edit-mode flag is
 * stored apart from the table data, through SaveEditMode and ReadEditMode.
 */
using System;
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Tables
{
    internal class ChannelGridViewHandler
    {
        /// <summary>
        /// Stored bands per channel, kept in band order. SaveTableData writes an entry and
        /// ClearData removes it.
        /// </summary>
        private Dictionary<MTEnum.ChannelEnum, List<MultiSourceBand>> dicMultiSrcTables = new Dictionary<MTEnum.ChannelEnum, List<MultiSourceBand>>();
        /// <summary>
        /// Edit-mode flag per channel. ClearData does not touch it, and ReadEditMode reads it
        /// through the indexer, so SaveEditMode must have run for that channel first.
        /// </summary>
        private Dictionary<MTEnum.ChannelEnum, bool> inEditMode = new Dictionary<MTEnum.ChannelEnum, bool>();

        /// <summary>
        /// Rows per band and source slots read per band. It must not exceed 7, because
        /// MultiSourceBand has 7 slots and createTable has 7 labels.
        /// </summary>
        private int numOfSource = 3;
        /// <summary>
        /// Status text placed inside the parentheses of the external source labels that createTable
        /// builds.
        /// </summary>
        private string Src1Status = "";
        private string Src2Status = "";
        private string Src3Status = "";
        private string Src4Status = "";

        public ChannelGridViewHandler(bool isMultiPort)
        {
            // Six rows per band for multiport, otherwise three.
            numOfSource = isMultiPort ? 6 : 3;
        }

        public ChannelGridViewHandler()
        {
            numOfSource = 3;
        }

        /// <summary>
        /// The value must be the same when saving and when reading. If bands are saved with 3 and
        /// read with 6, band 1 is looked for at row 6 instead of row 3.
        /// </summary>
        public int NumSources
        {
            get{ return numOfSource; }
            set{ numOfSource = value; }
        }        

        public void ClearData(MTEnum.ChannelEnum channelNum)
        {
            if (dicMultiSrcTables.ContainsKey(channelNum))
                dicMultiSrcTables.Remove(channelNum);
        }

        public bool IsDataPresent(MTEnum.ChannelEnum channelNum)
        {
            bool bRet = false;
            if (dicMultiSrcTables.ContainsKey(channelNum))
              bRet = true;
            return bRet;
        }

        /// <summary>
        /// Replaces any list already stored for the channel. The grid needs at least
        /// nNumofBands*numOfSource rows, and every cell read must be non-null, since each is read
        /// through Value.ToString().
        /// </summary>
        public void SaveTableData(MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV, int nNumofBands)
        {
            dicMultiSrcTables[channelNum] = new List<MultiSourceBand>();

            for (int n = 0; n < nNumofBands; n++)
            {
                if (dicMultiSrcTables[channelNum] != null)
                {
                    // Insert at index n appends here, because the list holds exactly n items at
                    // this point. GetOneBand then fills that new band in place.
                    dicMultiSrcTables[channelNum].Insert(n, new MultiSourceBand());
                    GetOneBand(n, channelNum, ref baseDGV);
                }
            }
        }

        public void SaveEditMode(MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            inEditMode[channelNum] = baseDGV.InEditMode;
        }

        private void GetOneBand(int index, MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            GetFreqforOneBand(index, channelNum, ref baseDGV);        //1st row has Start and Stepstop Frequency Value
            GetOtherforOneBand(index, channelNum, ref baseDGV);
        }

        private void GetFreqforOneBand(int index, MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            //1st row has Start and Stepstop Frequency Value
            if (dicMultiSrcTables[channelNum][index] != null)
            {
                // Band index maps to its first row numOfSource*index. For example, with 3 sources
                // band 2 starts at row 6.
                dicMultiSrcTables[channelNum][index].strBandNum = baseDGV.Rows[numOfSource * index].Cells[0].Value.ToString();
                dicMultiSrcTables[channelNum][index].strStartFreq = baseDGV.Rows[numOfSource * index].Cells[1].Value.ToString();
                dicMultiSrcTables[channelNum][index].strStopFreq = baseDGV.Rows[numOfSource * index].Cells[2].Value.ToString();
            }
        }

        private void GetOtherforOneBand(int index, MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            //Get the rows of Source/CW/Multiplier/Divisor/Offset Info of one band
            if (dicMultiSrcTables[channelNum][index] != null)
            {
                // Only the first numOfSource of the band's 7 slots are filled; the others keep
                // their defaults.
                for (int i = 0; i < numOfSource; i++)
                {
                    dicMultiSrcTables[channelNum][index].lstSrc[i] = baseDGV.Rows[numOfSource * index + i].Cells[3].Value.ToString();
                    // The cell text must parse as a Boolean, such as "True" or "False", or
                    // Convert.ToBoolean throws a FormatException.
                    dicMultiSrcTables[channelNum][index].lstCwFlag[i] = Convert.ToBoolean(baseDGV.Rows[numOfSource * index + i].Cells[4].Value.ToString());
                    dicMultiSrcTables[channelNum][index].lstMultiplier[i] = baseDGV.Rows[numOfSource * index + i].Cells[5].Value.ToString();
                    dicMultiSrcTables[channelNum][index].lstDivisor[i] = baseDGV.Rows[numOfSource * index + i].Cells[6].Value.ToString();
                    dicMultiSrcTables[channelNum][index].lstOffset[i] = baseDGV.Rows[numOfSource * index + i].Cells[7].Value.ToString();
                }
            }
        }

        /// <summary>
        /// The channel must already have stored data, which IsDataPresent checks, because the
        /// lookups use the dictionary indexer and throw KeyNotFoundException otherwise. createTable
        /// runs first because it creates the rows that updateTableData writes into.
        /// </summary>
        public void ReadTableData(MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            createTable(channelNum, ref baseDGV);
            updateTableData(channelNum, ref baseDGV);
        }

        public void ReadEditMode(MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {            
            baseDGV.InEditMode = inEditMode[channelNum];
        }

        private void updateTableData(MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            for (int i = 0; i < dicMultiSrcTables[channelNum].Count; i++)
            {
                updateOneBand(i, channelNum, ref baseDGV);
            }
        }

        //Put the information back into the table when the table is constructed again
        private void updateOneBand(int index, MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            updateFreqforOneBand(index, channelNum, ref baseDGV);
            updateOtherforOneBand(index, channelNum, ref baseDGV);
        }

        private void updateFreqforOneBand(int index, MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            //1st row has Start and Stepstop Frequency Value
            baseDGV.Rows[numOfSource * index].Cells[0].Value = dicMultiSrcTables[channelNum][index].strBandNum;
            baseDGV.Rows[numOfSource * index].Cells[1].Value = dicMultiSrcTables[channelNum][index].strStartFreq;
            baseDGV.Rows[numOfSource * index].Cells[2].Value = dicMultiSrcTables[channelNum][index].strStopFreq;
        }

        private void updateOtherforOneBand(int index, MTEnum.ChannelEnum channelNum, ref BaseDGV baseDGV)
        {
            //Update the rows of Source/CW/Multiplier/Divisor/Offset Info of one band
            for (int i = 0; i < numOfSource; i++)
            {
                // This overwrites the source label that createTable put in column 3 with the
                // stored source text.
                baseDGV.Rows[numOfSource * index + i].Cells[3].Value = dicMultiSrcTables[channelNum][index].lstSrc[i];
                // Writes the stored bool itself, not its text form.
                baseDGV.Rows[numOfSource * index + i].Cells[4].Value = dicMultiSrcTables[channelNum][index].lstCwFlag[i];
                baseDGV.Rows[numOfSource * index + i].Cells[5].Value = dicMultiSrcTables[channelNum][index].lstMultiplier[i];
                baseDGV.Rows[numOfSource * index + i].Cells[6].Value = dicMultiSrcTables[channelNum][index].lstDivisor[i];
                baseDGV.Rows[numOfSource * index + i].Cells[7].Value = dicMultiSrcTables[channelNum][index].lstOffset[i];
            }
        }

        /// <summary>
        /// Function to create the Multi Source Star/Stop Table (If Multi Src Table exists)
        /// </summary>
        private void createTable(MTEnum.ChannelEnum channelNum, ref BaseDGV multiSourceDataGridView)
        {
            // Looked up by k below numOfSource, so only the first numOfSource labels are used.
            string[] strInfo = { "Internal Source", 
                                 "External Source 1 ( " + Src1Status + " )", 
                                 "External Source 2 ( " + Src2Status + " )", 
                                 "External Source 3 ( " + Src3Status + " )",
                                 "External Source 4 ( " + Src4Status + " )",
                                 "Receiver",
                                 "Receiver Source" };
            // Clear the view
            for (int i = multiSourceDataGridView.RowCount - 1; i >= 0; i--)
            {
                // Rows are removed from the end so the indexes still to be removed don't shift.
                multiSourceDataGridView.Rows.RemoveAt(i);
            }

            // Populate the View with empty information and color the header rows.
            if (dicMultiSrcTables[channelNum].Count * numOfSource > 0)
                multiSourceDataGridView.Rows.Add(dicMultiSrcTables[channelNum].Count * numOfSource);
            for (int i = 0; i < dicMultiSrcTables[channelNum].Count; i++)
            {                
                for (int j = 0; j < multiSourceDataGridView.ColumnCount; j++)
                {
                    // Colours the first row of each band across all columns, marking the row that
                    // holds the frequencies.
                    multiSourceDataGridView.Rows[numOfSource * i].Cells[j].Style.BackColor = System.Drawing.Color.BlanchedAlmond;
                }
                for (int k = 0; k < numOfSource; k++)
                {
                    multiSourceDataGridView.Rows[numOfSource * i + k].Cells[3].Value = strInfo[k];
                    if (k > 0)
                    {
                        // Only the first row of a band keeps its start and stop cells editable.
                        multiSourceDataGridView.Rows[numOfSource * i + k].Cells[1].ReadOnly = true;
                        multiSourceDataGridView.Rows[numOfSource * i + k].Cells[2].ReadOnly = true;
                    }
                }
            }
        }
    }

    class MultiSourceBand
    {
        /// <summary>
        /// Fixed slot count for the lists, independent of the handler's numOfSource. The handler
        /// uses only the first numOfSource slots.
        /// </summary>
        private int numOfSource = 7;
        public string strBandNum = "";
        public string strStartFreq = "";
        public string strStopFreq = "";
        public List<string> lstSrc = null;
        public List <bool> lstCwFlag = null;
        public List<string> lstMultiplier = null;
        public List<string> lstDivisor = null;
        public List<string> lstOffset = null;

        public MultiSourceBand()
        {
            lstSrc = new List<string>();
            lstCwFlag = new List<bool>();
            lstMultiplier = new List<string>();
            lstDivisor = new List<string>();
            lstOffset = new List<string>();
            for (int i = 0; i < numOfSource; i++)
            {
                // Defaults are a single space for the source, false for CW, and "1" for
                // multiplier, divisor and offset.
                lstSrc.Insert(i, " ");
                lstCwFlag.Insert(i, false);
                lstMultiplier.Insert(i, "1");
                lstDivisor.Insert(i, "1");
                lstOffset.Insert(i, "1");
            }
        }
    }
}
