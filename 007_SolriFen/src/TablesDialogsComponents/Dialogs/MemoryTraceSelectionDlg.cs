/*
 * Shows a modal grid of twenty memory-location buttons and records which one the user clicks as a
 * MemoryTraceEnum value. The two-argument constructor gives button N the normal memory-trace color
 * of trace TrN. It also relabels buttons from the supplied memory configuration, adding the source
 * trace number where a memory already holds a trace. Every button carries DialogResult.OK and
 * shares one Click handler, which turns the button's Name into the enum and stores it in
 * MemoryTraceSelected. Callers show the dialog, then read MemoryTraceSelected after ShowDialog
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// MemoryTraceSelectionDlg class is used to allow the user to select the proper memeory trace to store
    /// to the newly deinfed memory trace
    /// </summary>
    public class MemoryTraceSelectionDlg : Form
    {
        /// <summary>
        /// MemoryTraceSelected property returns the memory location to store the memory trace
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.MemoryTraceEnum MemoryTraceSelected
        {
            // Backed by memorySelected; the Click handler writes it through this property and
            // callers read it once the dialog has closed.
            get { return memorySelected; }
            set { memorySelected = value; }
        }

        /// <summary>
        /// Private data members
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts at Memory1, so a dialog closed without clicking any memory button, for example
        /// through its close box, still reports Memory1.
        /// </summary>
        private AC_MiddleTierPublic.MTEnum.MemoryTraceEnum memorySelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory1;

        /// <summary>
        /// Default constructor
        /// </summary>
        public MemoryTraceSelectionDlg()
        {
            // Only the designer layout applies here: buttons keep their designer labels "Memory 1"
            // to "Memory 20" and their designer colors, and no trace numbers are shown.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="colorConfig">ISystemColorConfig to provide color information</param>
        public MemoryTraceSelectionDlg(AC_MiddleTierPublic.ISystemColorConfig colorConfig, IDictionary<AC_MiddleTierPublic.MTEnum.MemoryTraceEnum, AC_MiddleTierPublic.ITraceMemory> memConfig)
        {
            // Must run first, because every step below writes to buttons that InitializeComponent
            // creates.
            InitializeComponent();

            // Local lookup from memory id to its button, used only to relabel buttons in the loop
            // below.
            IDictionary<AC_MiddleTierPublic.MTEnum.MemoryTraceEnum, Button> idToButtonMap = new Dictionary<AC_MiddleTierPublic.MTEnum.MemoryTraceEnum, Button>();

            // Each button takes the MemTraceNormal color of the trace with the same number,
            // replacing any designer BackColor such as the one set on Memory16Btn and Memory20Btn.
            // Each of Tr1 to Tr20 has to resolve in colorConfig.TraceColors for the dialog to be
            // built.
            Memory1Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr1].MemTraceNormal;
            Memory2Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr2].MemTraceNormal;
            Memory3Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr3].MemTraceNormal;
            Memory4Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr4].MemTraceNormal;

            Memory5Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr5].MemTraceNormal;
            Memory6Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr6].MemTraceNormal;
            Memory7Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr7].MemTraceNormal;
            Memory8Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr8].MemTraceNormal;

            Memory9Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr9].MemTraceNormal;
            Memory10Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr10].MemTraceNormal;
            Memory11Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr11].MemTraceNormal;
            Memory12Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr12].MemTraceNormal;

            Memory13Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr13].MemTraceNormal;
            Memory14Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr14].MemTraceNormal;
            Memory15Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr15].MemTraceNormal;
            Memory16Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr16].MemTraceNormal;

            Memory17Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr17].MemTraceNormal;
            Memory18Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr18].MemTraceNormal;
            Memory19Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr19].MemTraceNormal;
            Memory20Btn.BackColor = colorConfig.TraceColors[AC_MiddleTierPublic.MTEnum.TraceNameEnum.Tr20].MemTraceNormal;

            // Pairs each of the twenty MemoryTraceEnum ids with its button; Add throws on a
            // repeated id, so each line needs a distinct id.
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory1, Memory1Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory2, Memory2Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory3, Memory3Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory4, Memory4Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory5, Memory5Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory6, Memory6Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory7, Memory7Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory8, Memory8Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory9, Memory9Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory10, Memory10Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory11, Memory11Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory12, Memory12Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory13, Memory13Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory14, Memory14Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory15, Memory15Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory16, Memory16Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory17, Memory17Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory18, Memory18Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory19, Memory19Btn);
            idToButtonMap.Add(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory20, Memory20Btn);

            // Only ids present in memConfig are relabeled; buttons for other ids keep their
            // designer text, and an empty memConfig leaves every label unchanged.
            foreach (var singleChannel in memConfig)
            {
                // Starts from the plain title, e.g. "Memory 3".
                string originalHeaderText = GetAppropriateHeaderTitle(singleChannel.Key);
                AC_MiddleTierPublic.IMemory memory = singleChannel.Value.Memory;
                // When the memory already holds a trace, its trace number goes on a second line.
                // For example, with TraceNum 2 the label becomes "Memory 3", a line break, then
                // "(2)". This is the marker the note label tells the user about.
                if (memory.MemoryTraceAvailable)
                {
                    originalHeaderText += Environment.NewLine + "(" + (memory.TraceNum).ToString() + ")";
                }
                // Throws KeyNotFoundException if memConfig carries an id that is not one of the
                // twenty mapped above.
                idToButtonMap[singleChannel.Key].Text = originalHeaderText;
            }
        }

        /// <summary>
        /// Process the trace memory ID to retrieve the memory name
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private string GetAppropriateHeaderTitle(AC_MiddleTierPublic.MTEnum.MemoryTraceEnum id)
        {
            // Turns the enum's integer value into a one-based title: an id whose value is 0 gives
            // "Memory 1", and one whose value is 19 gives "Memory 20". InvariantCulture keeps the
            // digits independent of the user's locale.
            return "Memory " + ((int)id + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Store the memory location that belongs to the clicked button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void memoryLocationBtn_Click(object sender, EventArgs e)
        {
            // All memory buttons share this handler, so the clicked one is found from sender; the
            // cast throws if a control that is not a Button is wired here.
            string name = ((Button)sender).Name;

            // Matches on the designer Name, so renaming a button without updating its case leaves
            // the selection unchanged.
            switch (name)
            {
                // The button's DialogResult of OK ends the modal loop only after this handler
                // returns, so the value set here is in place when ShowDialog returns.
                case "Memory1Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory1; break;
                case "Memory2Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory2; break;
                case "Memory3Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory3; break;
                case "Memory4Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory4; break;
                case "Memory5Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory5; break;
                case "Memory6Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory6; break;
                case "Memory7Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory7; break;
                case "Memory8Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory8; break;
                case "Memory9Btn":  MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory9; break;
                case "Memory10Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory10; break;
                case "Memory11Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory11; break;
                case "Memory12Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory12; break;
                case "Memory13Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory13; break;
                case "Memory14Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory14; break;
                case "Memory15Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory15; break;
                case "Memory16Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory16; break;
                case "Memory17Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory17; break;
                case "Memory18Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory18; break;
                case "Memory19Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory19; break;
                case "Memory20Btn": MemoryTraceSelected = AC_MiddleTierPublic.MTEnum.MemoryTraceEnum.Memory20; break;
                // An unmatched name keeps the previous selection, while the button's DialogResult
                // still closes the dialog with OK.
                default:            break;
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so this check passes it by and
            // only the base disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, so the Form base class releases the form and its child controls even
            // when components is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.traceSelectGrpBox = new System.Windows.Forms.GroupBox();
            this.StoreToMemoryConfigNote = new System.Windows.Forms.Label();
            this.Memory20Btn = new System.Windows.Forms.Button();
            this.Memory19Btn = new System.Windows.Forms.Button();
            this.Memory18Btn = new System.Windows.Forms.Button();
            this.Memory17Btn = new System.Windows.Forms.Button();
            this.Memory16Btn = new System.Windows.Forms.Button();
            this.Memory15Btn = new System.Windows.Forms.Button();
            this.Memory14Btn = new System.Windows.Forms.Button();
            this.Memory13Btn = new System.Windows.Forms.Button();
            this.Memory12Btn = new System.Windows.Forms.Button();
            this.Memory11Btn = new System.Windows.Forms.Button();
            this.Memory10Btn = new System.Windows.Forms.Button();
            this.Memory9Btn = new System.Windows.Forms.Button();
            this.Memory8Btn = new System.Windows.Forms.Button();
            this.Memory7Btn = new System.Windows.Forms.Button();
            this.Memory4Btn = new System.Windows.Forms.Button();
            this.Memory6Btn = new System.Windows.Forms.Button();
            this.Memory5Btn = new System.Windows.Forms.Button();
            this.Memory3Btn = new System.Windows.Forms.Button();
            this.Memory2Btn = new System.Windows.Forms.Button();
            this.Memory1Btn = new System.Windows.Forms.Button();
            this.traceSelectGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // traceSelectGrpBox
            // 
            this.traceSelectGrpBox.Controls.Add(this.StoreToMemoryConfigNote);
            this.traceSelectGrpBox.Controls.Add(this.Memory20Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory19Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory18Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory17Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory16Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory15Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory14Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory13Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory12Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory11Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory10Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory9Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory8Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory7Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory4Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory6Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory5Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory3Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory2Btn);
            this.traceSelectGrpBox.Controls.Add(this.Memory1Btn);
            this.traceSelectGrpBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.traceSelectGrpBox.Location = new System.Drawing.Point(28, 23);
            this.traceSelectGrpBox.Name = "traceSelectGrpBox";
            this.traceSelectGrpBox.Size = new System.Drawing.Size(561, 390);
            this.traceSelectGrpBox.TabIndex = 0;
            this.traceSelectGrpBox.TabStop = false;
            this.traceSelectGrpBox.Text = "Choose a memory location ";
            // 
            // StoreToMemoryConfigNote
            // 
            this.StoreToMemoryConfigNote.AutoSize = true;
            this.StoreToMemoryConfigNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StoreToMemoryConfigNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.StoreToMemoryConfigNote.Location = new System.Drawing.Point(6, 18);
            this.StoreToMemoryConfigNote.Name = "StoreToMemoryConfigNote";
            this.StoreToMemoryConfigNote.Size = new System.Drawing.Size(539, 30);
            this.StoreToMemoryConfigNote.TabIndex = 49;
            this.StoreToMemoryConfigNote.Text = "* Note: If a memory trace is already stored in a location, TrX will display to den" +
                "ote the source of the \r\nmemory trace.  Selecting the memory location will overri" +
                "de the current stored memory.\r\n";
            // 
            // Memory20Btn
            // 
            this.Memory20Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.Memory20Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory20Btn.Location = new System.Drawing.Point(411, 313);
            this.Memory20Btn.Name = "Memory20Btn";
            this.Memory20Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory20Btn.TabIndex = 19;
            this.Memory20Btn.Text = "Memory 20";
            this.Memory20Btn.UseVisualStyleBackColor = false;
            this.Memory20Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory19Btn
            // 
            this.Memory19Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory19Btn.Location = new System.Drawing.Point(283, 313);
            this.Memory19Btn.Name = "Memory19Btn";
            this.Memory19Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory19Btn.TabIndex = 18;
            this.Memory19Btn.Text = "Memory 19";
            this.Memory19Btn.UseVisualStyleBackColor = true;
            this.Memory19Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory18Btn
            // 
            this.Memory18Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory18Btn.Location = new System.Drawing.Point(155, 313);
            this.Memory18Btn.Name = "Memory18Btn";
            this.Memory18Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory18Btn.TabIndex = 17;
            this.Memory18Btn.Text = "Memory 18";
            this.Memory18Btn.UseVisualStyleBackColor = true;
            this.Memory18Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory17Btn
            // 
            this.Memory17Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory17Btn.Location = new System.Drawing.Point(27, 313);
            this.Memory17Btn.Name = "Memory17Btn";
            this.Memory17Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory17Btn.TabIndex = 16;
            this.Memory17Btn.Text = "Memory 17";
            this.Memory17Btn.UseVisualStyleBackColor = true;
            this.Memory17Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory16Btn
            // 
            this.Memory16Btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.Memory16Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory16Btn.Location = new System.Drawing.Point(411, 251);
            this.Memory16Btn.Name = "Memory16Btn";
            this.Memory16Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory16Btn.TabIndex = 15;
            this.Memory16Btn.Text = "Memory 16";
            this.Memory16Btn.UseVisualStyleBackColor = false;
            this.Memory16Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory15Btn
            // 
            this.Memory15Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory15Btn.Location = new System.Drawing.Point(283, 251);
            this.Memory15Btn.Name = "Memory15Btn";
            this.Memory15Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory15Btn.TabIndex = 14;
            this.Memory15Btn.Text = "Memory 15";
            this.Memory15Btn.UseVisualStyleBackColor = true;
            this.Memory15Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory14Btn
            // 
            this.Memory14Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory14Btn.Location = new System.Drawing.Point(155, 251);
            this.Memory14Btn.Name = "Memory14Btn";
            this.Memory14Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory14Btn.TabIndex = 13;
            this.Memory14Btn.Text = "Memory 14";
            this.Memory14Btn.UseVisualStyleBackColor = true;
            this.Memory14Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory13Btn
            // 
            this.Memory13Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory13Btn.Location = new System.Drawing.Point(27, 251);
            this.Memory13Btn.Name = "Memory13Btn";
            this.Memory13Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory13Btn.TabIndex = 12;
            this.Memory13Btn.Text = "Memory 13";
            this.Memory13Btn.UseVisualStyleBackColor = true;
            this.Memory13Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory12Btn
            // 
            this.Memory12Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory12Btn.Location = new System.Drawing.Point(411, 189);
            this.Memory12Btn.Name = "Memory12Btn";
            this.Memory12Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory12Btn.TabIndex = 11;
            this.Memory12Btn.Text = "Memory 12";
            this.Memory12Btn.UseVisualStyleBackColor = true;
            this.Memory12Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory11Btn
            // 
            this.Memory11Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory11Btn.Location = new System.Drawing.Point(283, 189);
            this.Memory11Btn.Name = "Memory11Btn";
            this.Memory11Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory11Btn.TabIndex = 10;
            this.Memory11Btn.Text = "Memory 11";
            this.Memory11Btn.UseVisualStyleBackColor = true;
            this.Memory11Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory10Btn
            // 
            this.Memory10Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory10Btn.Location = new System.Drawing.Point(155, 189);
            this.Memory10Btn.Name = "Memory10Btn";
            this.Memory10Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory10Btn.TabIndex = 9;
            this.Memory10Btn.Text = "Memory 10";
            this.Memory10Btn.UseVisualStyleBackColor = true;
            this.Memory10Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory9Btn
            // 
            this.Memory9Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory9Btn.Location = new System.Drawing.Point(27, 189);
            this.Memory9Btn.Name = "Memory9Btn";
            this.Memory9Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory9Btn.TabIndex = 8;
            this.Memory9Btn.Text = "Memory 9";
            this.Memory9Btn.UseVisualStyleBackColor = true;
            this.Memory9Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory8Btn
            // 
            this.Memory8Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory8Btn.Location = new System.Drawing.Point(411, 127);
            this.Memory8Btn.Name = "Memory8Btn";
            this.Memory8Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory8Btn.TabIndex = 7;
            this.Memory8Btn.Text = "Memory 8";
            this.Memory8Btn.UseVisualStyleBackColor = true;
            this.Memory8Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory7Btn
            // 
            this.Memory7Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory7Btn.Location = new System.Drawing.Point(283, 127);
            this.Memory7Btn.Name = "Memory7Btn";
            this.Memory7Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory7Btn.TabIndex = 6;
            this.Memory7Btn.Text = "Memory 7";
            this.Memory7Btn.UseVisualStyleBackColor = true;
            this.Memory7Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory4Btn
            // 
            this.Memory4Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory4Btn.Location = new System.Drawing.Point(411, 65);
            this.Memory4Btn.Name = "Memory4Btn";
            this.Memory4Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory4Btn.TabIndex = 5;
            this.Memory4Btn.Text = "Memory 4";
            this.Memory4Btn.UseVisualStyleBackColor = true;
            this.Memory4Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory6Btn
            // 
            this.Memory6Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory6Btn.Location = new System.Drawing.Point(155, 127);
            this.Memory6Btn.Name = "Memory6Btn";
            this.Memory6Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory6Btn.TabIndex = 4;
            this.Memory6Btn.Text = "Memory 6";
            this.Memory6Btn.UseVisualStyleBackColor = true;
            this.Memory6Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory5Btn
            // 
            this.Memory5Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory5Btn.Location = new System.Drawing.Point(27, 127);
            this.Memory5Btn.Name = "Memory5Btn";
            this.Memory5Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory5Btn.TabIndex = 3;
            this.Memory5Btn.Text = "Memory 5";
            this.Memory5Btn.UseVisualStyleBackColor = true;
            this.Memory5Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory3Btn
            // 
            this.Memory3Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory3Btn.Location = new System.Drawing.Point(283, 65);
            this.Memory3Btn.Name = "Memory3Btn";
            this.Memory3Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory3Btn.TabIndex = 2;
            this.Memory3Btn.Text = "Memory 3";
            this.Memory3Btn.UseVisualStyleBackColor = true;
            this.Memory3Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory2Btn
            // 
            this.Memory2Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory2Btn.Location = new System.Drawing.Point(155, 65);
            this.Memory2Btn.Name = "Memory2Btn";
            this.Memory2Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory2Btn.TabIndex = 1;
            this.Memory2Btn.Text = "Memory 2";
            this.Memory2Btn.UseVisualStyleBackColor = true;
            this.Memory2Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // Memory1Btn
            // 
            this.Memory1Btn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Memory1Btn.Location = new System.Drawing.Point(27, 65);
            this.Memory1Btn.Name = "Memory1Btn";
            this.Memory1Btn.Size = new System.Drawing.Size(122, 56);
            this.Memory1Btn.TabIndex = 0;
            this.Memory1Btn.Text = "Memory 1";
            this.Memory1Btn.UseVisualStyleBackColor = true;
            this.Memory1Btn.Click += new System.EventHandler(this.memoryLocationBtn_Click);
            // 
            // MemoryTraceSelectionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 448);
            this.Controls.Add(this.traceSelectGrpBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemoryTraceSelectionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Memory Location";
            this.TopMost = true;
            this.traceSelectGrpBox.ResumeLayout(false);
            this.traceSelectGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The constructor and the Click handler reach the buttons both by these field names and by
        /// the matching Name strings set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox traceSelectGrpBox;
        private System.Windows.Forms.Button Memory1Btn;
        private System.Windows.Forms.Button Memory2Btn;
        private System.Windows.Forms.Button Memory8Btn;
        private System.Windows.Forms.Button Memory7Btn;
        private System.Windows.Forms.Button Memory4Btn;
        private System.Windows.Forms.Button Memory6Btn;
        private System.Windows.Forms.Button Memory5Btn;
        private System.Windows.Forms.Button Memory3Btn;
        private System.Windows.Forms.Button Memory16Btn;
        private System.Windows.Forms.Button Memory15Btn;
        private System.Windows.Forms.Button Memory14Btn;
        private System.Windows.Forms.Button Memory13Btn;
        private System.Windows.Forms.Button Memory12Btn;
        private System.Windows.Forms.Button Memory11Btn;
        private System.Windows.Forms.Button Memory10Btn;
        private System.Windows.Forms.Button Memory9Btn;
        private System.Windows.Forms.Button Memory20Btn;
        private System.Windows.Forms.Button Memory19Btn;
        private System.Windows.Forms.Button Memory18Btn;
        private System.Windows.Forms.Button Memory17Btn;
        private System.Windows.Forms.Label StoreToMemoryConfigNote;

        #endregion
    }
}
