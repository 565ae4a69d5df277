/*
 * Runs a step-by-step guided test sequence read from an XML file, showing each step in a small
 * dialog over the main window. The constructor loads the document, collects the Step nodes and
 * runs index 0 through HandleXmlStepNode. After that, NextBtn_Click raises xmlNodeIdx and
 * redoBtn_Click replays the same index, and both call HandleXmlStepNode again. The Title of each
 * step picks one action: show a base64 image, show a hex-encoded prompt with an optional
 * countdown, write an embedded setup file to disk and recall it into the channels, or save a
 * screenshot or measurement file. The shared stepErr flag is set by a failing step, blocks
 * auto-advance, and is cleared only by a Next click. The pin check box holds the dialog in place
 * by restoring the position and size kept in currentLocation and currentDialogSize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Drawing.Imaging;
using SolriFen.MainFrame;
using SolriFen.Properties;
using System.Drawing.Printing;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    /// <summary>
    /// Dialog owned by the main form. It holds the parsed step list, the index of the step on
    /// screen, and the channel and system interfaces that setup and save steps drive.
    /// </summary>
    public class EasyTest : Form
    {
        #region Private Fields
        /// <summary>
        /// System-wide control handle from the caller. It supplies the default data path, the
        /// external ports test set flag, and the all-channel recall calls.
        /// </summary>
        private ISystemControl ettSystemControl = null;
        /// <summary>
        /// Channel collection. Every save, screenshot, recall and commit goes through its
        /// ActiveChannel or through its indexed channels.
        /// </summary>
        private IChannelCollection ettChannels = null;
        /// <summary>
        /// Main window. Locked Prompt steps disable it, Next or closing enables it again, and it is
        /// the anchor for placing the dialog. OnClosing clears its isEasyTestInProg flag.
        /// </summary>
        private MainForm parentRef = null;
        /// <summary>
        /// One-second timer that drives the Prompt delay countdown in timer1_Tick.
        /// </summary>
        private Timer timer1 = new Timer();
        /// <summary>
        /// Seconds still to count down for the current Prompt step. When a tick finds zero, Next is
        /// enabled.
        /// </summary>
        private int delaySec = 0;
        /// <summary>
        /// Set by a failing step. While it is true, HandleXmlStepNode will not auto-advance. Only
        /// NextBtn_Click clears it.
        /// </summary>
        bool stepErr = false;

        #endregion        

        #region Public Fields

        public string ettFile;
        /// <summary>
        /// Whole step file, kept after loading so stepList can point into it.
        /// </summary>
        public XmlDocument xmlDOC;
        /// <summary>
        /// Step nodes in document order. xmlNodeIdx indexes into this list.
        /// </summary>
        public XmlNodeList stepList;              
        /// <summary>
        /// Index of the step on screen. It starts at 0 and goes up by one per Next click.
        /// </summary>
        public int xmlNodeIdx;
        #endregion
       

        /// <summary>
        /// Size restored by OnShown and while pinned. The constructor, SetStepPosition and pinning
        /// update it.
        /// </summary>
        Size currentDialogSize;
        /// <summary>
        /// Location restored by OnShown and by EasyTest_LocationChanged while pinned.
        /// </summary>
        Point currentLocation;
        /// <summary>
        /// Title of the step that HandleXmlStepNode handled last.
        /// </summary>
        string currrentStepType;               // current step type
        /// <summary>
        /// Builds only the controls and keeps the dialog above other windows. No step file is
        /// loaded, so stepList stays null and HandleXmlStepNode would do nothing.
        /// </summary>
        public EasyTest()
        {
            InitializeComponent();
            TopMost = true;
           
                    
        }
        /// <summary>
        /// Loads the XML file and runs the first step before the form is shown. XmlDocument.Load
        /// throws on a missing or malformed file, and that exception leaves the constructor, so the
        /// caller gets no dialog.
        /// </summary>
        public EasyTest(MainForm ParentRef, string FileName, ISystemControl SystemControl, IChannelCollection Channels)
        {
            InitializeComponent();

            // Next stays disabled until the first step decides whether it may advance.
            this.NextBtn.Enabled = false;
            this.currrentStepType = "";
            // Default location captured here. SetStepPosition replaces it while the first step
            // runs unless the dialog is pinned, so OnShown puts the form where that step placed
            // it.
            this.currentLocation = this.Location;
            this.parentRef = ParentRef;
            // Making the main form the Owner keeps this dialog above it and closes the dialog with
            // it.
            this.Owner = ParentRef;
             

            // read the easyTest File 
            this.ettFile = FileName;
            // Both handles are needed before the first step runs, because Setup and Save steps use
            // them at once.
            this.ettSystemControl = SystemControl;
            this.ettChannels = Channels; 
            this.xmlDOC = new XmlDocument();
            // Reads the whole file into memory; the steps are selected from it below.
            this.xmlDOC.Load(FileName);
            // Steps are taken only from Step elements at exactly /Rendalor/Frost/Steps/Step. If
            // nothing matches, Count is 0, Next is labeled Exit, and HandleXmlStepNode(0) does
            // nothing.
            if (this.xmlDOC != null)
            {
                // position node index counter
                this.xmlNodeIdx = 0;
                // read steps
                this.stepList = this.xmlDOC.SelectNodes(@"/Rendalor/Frost/Steps/Step");

                // devine the button text
                if (this.stepList.Count <= 1) 
                    this.NextBtn.Text = "Exit";

                // handle the first xml step node
                this.HandleXmlStepNode(0);
            }
            // Records the size left by the first step so that OnShown can apply it again.
            currentDialogSize.Height = this.Height;
            currentDialogSize.Width = this.Width;


        }

        /// <summary>
        /// Applies the size and location recorded by the constructor and SetStepPosition again when
        /// the form first appears, then lets the base class raise Shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            this.Height = currentDialogSize.Height;
            this.Width = currentDialogSize.Width;

            Location=currentLocation;
            this.Refresh();
            base.OnShown(e);
        }
        //This function handles each node to make the stepping.  

        private void HandleXmlStepNode(int Idx)
        {
            // Runs the step at Idx. It resets the prompt area, sizes and places the dialog for the
            // step type, performs the step's action, then decides whether Next is enabled and
            // whether to advance on its own. If the index is past the end or stepList is null,
            // nothing happens. An exception inside the step switch is caught and becomes stepErr
            // plus an enabled Redo button. Next keeps whatever state it had when the exception was
            // thrown.
            if ((this.stepList != null) && (this.stepList.Count > Idx))
            {
                XmlNode currentNode = this.stepList.Item(Idx);
                if (currentNode == null) 
                    return;

                // Only Setup and Save steps read autoAdvance. Every other type keeps this default
                // and waits for the user.
                String autoAdvance = "False";
                // Each step starts with Next disabled. It is enabled again after the switch for
                // non-Prompt types, or by the Prompt branch and its timer.
                this.NextBtn.Enabled = false;
                // Clears the text and color left by the previous step or run, because the Setup
                // and Save branches append to this box with +=.
                promptTextBox.Text = "";
                promptTextBox.ForeColor = Color.Black;

                try
                {
                    char[] rmNewLinesChars = { '\n', '\r' };
                    // The step type comes from the Title element with its newlines removed. A
                    // missing or unknown title goes to the default case, which only resizes the
                    // dialog.
                    string stepType = this.getXMLValue("Title", currentNode);
                    this.currrentStepType = stepType;

                    // Sizes and places the dialog for this type before the content is filled in.
                    // It does nothing while pinned.
                    this.SetStepPosition(stepType);

                    switch (stepType)
                    {
                        case "Image":
                            stepTitle.Text = this.PromptToString(currentNode);
                            // The Image element holds the bitmap as base64 text.
                            var ImageFile = this.getXMLValue("Image", currentNode);
                            // Any END_OF_CDATA marker is removed so only the base64 text is
                            // decoded. A string that still is not valid base64 makes
                            // FromBase64String throw into the catch below.
                            ImageFile = ImageFile.Replace("END_OF_CDATA", string.Empty);
                            
                            byte[] imgBytes = Convert.FromBase64String(ImageFile);
                            // The stream is not closed, because a Bitmap built from a stream needs
                            // that stream for as long as the Bitmap lives.
                            MemoryStream ms = new MemoryStream(imgBytes);
                            Bitmap bitmap = new Bitmap(ms);

                            // The picture is stretched to the panel, and the panel follows the
                            // dialog's height, which SetStepPosition sets to 450 for Image steps.
                            showMsgPanel.BackgroundImage = bitmap;
                            showMsgPanel.BackgroundImageLayout = ImageLayout.Stretch;
                            // An Image step has nothing to repeat, so Redo is turned off.
                            this.redoBtn.Enabled = false;
                            this.Refresh();
                            break;

                        case "Prompt":
                            stepTitle.Text = "Follow indications:";
                            // The prompt is hex-decoded by PromptToString and shown after a "> "
                            // marker.
                            promptTextBox.Text = "> " + this.PromptToString(currentNode);
                            promptTextBox.Visible = true;
                            // Locked must read exactly True. The main window then stays disabled
                            // until Next is clicked or this dialog closes, and both of those
                            // enable it again.
                            string block_GUI = this.getXMLValue("Locked", currentNode);
                            if (block_GUI == "True")
                            {
                                this.parentRef.Enabled = false;
                            }
                            // The delay is read from attributes of the Delay element. active must
                            // be exactly True, and value is whole seconds. An empty or non-numeric
                            // value makes Convert.ToInt32 throw, which marks the step failed.
                            string activeDelay = this.getXMLAtribute("Delay", "active", currentNode);
                            // Reset on each Prompt so a count left from an earlier step cannot
                            // carry over.
                            this.delaySec = 0;
                            if (activeDelay == "True")
                            {
                                string secondsDelay = this.getXMLAtribute("Delay", "value", currentNode);
                                this.delaySec = Convert.ToInt32(secondsDelay);
                                if (this.delaySec > 0)
                                {
                                    // Example: value 3 starts a one-second timer. The ticks show
                                    // 3, 2 and 1 with Next disabled, and the fourth tick finds
                                    // zero, enables Next and stops the timer.
                                    this.timer1.Interval = 1000;
                                    // Removing the handler before adding it keeps exactly one
                                    // subscription, however many Prompt steps or redos start the
                                    // timer.
                                    this.timer1.Tick -= new EventHandler(timer1_Tick);
                                    this.timer1.Tick += new EventHandler(timer1_Tick);
                                    this.timer1.Start();
                                }
                                else
                                    this.NextBtn.Enabled = true;
                            }
                            else
                                this.NextBtn.Enabled = true;
                            // Prompt steps cannot be redone. Once the countdown ends, the only way
                            // on is Next.
                            this.redoBtn.Enabled = false;
                            break;

                        case "Setup":
                            // A Setup step can advance by itself once the recall is done, provided
                            // no error was flagged.
                            autoAdvance = this.getXMLValue("autoAdvance", currentNode);
                            stepTitle.Text = this.PromptToString(currentNode);
                            promptTextBox.Text = "> Loading Setup File ....\n";
                            promptTextBox.Visible = true;
                            // The extension is stored apart from the base64 file contents in
                            // Setup_File. ImageFile is reused here to hold those contents.
                            String ext = this.getXMLValue("Setup_File_Ext", currentNode);
                            ImageFile = this.getXMLValue("Setup_File", currentNode);
                            // An empty Setup_File ends the step with an error. The break only
                            // leaves the switch, so Next is still enabled below, while stepErr
                            // stops auto-advance.
                            if (ImageFile == null || ImageFile == string.Empty)
                            {                                
                                promptTextBox.Text += "\n> Empty file found in ETT. Error loading ... \n";
                                this.redoBtn.Enabled = true;
                                this.stepErr = true;
                                break;
                            }
                            // An extension that contains characters not allowed in file names is
                            // refused before it is joined into the temp file path.
                            if (ext.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                            {
                                promptTextBox.Text += "\n> Invalid setup file extension found in ETT. Error loading ... \n";
                                this.redoBtn.Enabled = true;
                                this.stepErr = true;
                                break;
                            }
                            // Invalid base64 throws here, and the outer catch marks the step
                            // failed.
                            imgBytes = Convert.FromBase64String(ImageFile);
                             

                            //para salvar temporario.
                            var tmpPath = Path.Combine(this.DataPath, "Temp");
                            // Example: extension chx gives DataPath\Temp\setupEasyTest.chx. A
                            // given extension always maps to the same name, so each Setup step
                            // overwrites the previous one, and RecallSetup picks its recall kind
                            // from this extension.
                            var fileName = tmpPath + @"\setupEasyTest." + ext;
                            // A failed write is ignored here, and the step goes on to RecallSetup
                            // with the same path.
                            try
                            {
                                File.WriteAllBytes(fileName, imgBytes);
                            }
                            catch (Exception) { }
                            
                            this.RecallSetup(fileName);
                            // RecallSetup catches its own errors, so Done is printed after its
                            // error message as well.
                            promptTextBox.Text += "\n> Done.\n";
                            // Setup steps leave Redo enabled so the file can be recalled again.
                            this.redoBtn.Enabled = true;
                            break;

                        case "Save":                            
                            stepTitle.Text = this.PromptToString(currentNode);
                            promptTextBox.Visible = true;
                            // Automatic builds the path from Base_Filename and Base_Directory.
                            // Manual asks the user with a SaveFileDialog. Any other mode saves
                            // nothing but still enables Next.
                            var saveMode = this.getXMLValue("Mode", currentNode);
                            var baseFileName = this.getXMLValue("Base_Filename", currentNode);
                            var baseDirectory = this.getXMLValue("Base_Directory", currentNode);
                            var saveFormat = this.getXMLValue("Format", currentNode);
                            // Example: Base_Filename run1.csv with an existing Base_Directory out
                            // gives out\run1. The extension is dropped here so each format branch
                            // can add its own. An empty Base_Filename falls back to the step
                            // title.
                            fileName = GetFileAndPath(baseFileName, baseDirectory, stepTitle.Text, true);
                            autoAdvance = this.getXMLValue("autoAdvance", currentNode);

                            // In Automatic mode only the Screenshot and DefaultMeasurement formats
                            // do anything.
                            if (saveMode == "Automatic")
                            {
                                if (saveFormat == "Screenshot")
                                {                                    
                                    // A .jpg extension is forced on, then a name already on disk
                                    // is swapped for a numbered one from GetNewFilePath, such as
                                    // run1_#1.jpg.
                                    if (Path.GetExtension(fileName) != ".jpg")
                                        fileName += ".jpg";

                                    //se o nome do arquivo existe, gera um novo... 
                                    if (File.Exists(fileName))
                                    {
                                        fileName = GetNewFilePath(fileName);
                                    }

                                    SaveScreenShot(fileName);
                                }
                                if (saveFormat == "DefaultMeasurement")
                                {
                                    var measurementType = this.getXMLValue("MeasurementType", currentNode);
                                    // Measurement names are rebuilt with any dot in Base_Filename
                                    // kept, because SaveMeasurement adds an extension only when
                                    // the current one differs. Example: run1.csv saved as TXT
                                    // becomes run1.csv.txt.
                                    fileName = GetFileAndPath(baseFileName, baseDirectory, stepTitle.Text, false);
                                    // Passing true turns on the numbered-name search. The path
                                    // actually written comes back and is shown.
                                    fileName = SaveMeasurement(baseFileName, fileName, measurementType, true);
                                    promptTextBox.Text += ">Measurement saved successfully at " + fileName + "\n";
                                }
                            
                            }
                            else if (saveMode == "Manual")
                            {
                                // The filter defaults to JPG for screenshots. For measurements it
                                // is narrowed below to the one type requested.
                                SaveFileDialog dialogBox1 = new SaveFileDialog();
                                dialogBox1.Filter = "JPG Files (*.jpg)|*.jpg";
                                if (saveFormat == "DefaultMeasurement")
                                {
                                    var measurementType = this.getXMLValue("MeasurementType", currentNode);
                                    
                                    // The type must appear in the list the instrument allows right
                                    // now. Example: Active Channel S3P File (*.s3p) is listed only
                                    // while the external ports test set is on. Otherwise the step
                                    // fails without opening the dialog.
                                    string filterMeas = getFilterMeas();                                    
                                    // The match is a substring test on the whole filter string. A
                                    // listed type becomes a one-entry filter, for example Active
                                    // Channel S2P File (*.s2p) followed by |*.s2p.
                                    if (filterMeas.Contains(measurementType))
                                        
                                        dialogBox1.Filter = measurementType + "|*" + this.getMeasExt(measurementType);
                                    else
                                    {
                                        promptTextBox.Text += "Measurement" + measurementType + " not available.";
                                        this.redoBtn.Enabled = true;
                                        this.stepErr = true;
                                        // This break only leaves the switch, so Next is still
                                        // enabled below, while stepErr blocks auto-advance.
                                        break;
                                    }
                                }
                                dialogBox1.FilterIndex = 1;
                                // Cancelling the dialog saves nothing and is not treated as an
                                // error.
                                if (dialogBox1.ShowDialog() == DialogResult.OK)
                                {
                                    if (saveFormat == "Screenshot")
                                    {
                                        // Manual screenshots are written to the chosen name
                                        // exactly as given.
                                        SaveScreenShot(dialogBox1.FileName);                                        
                                    }
                                    if (saveFormat == "DefaultMeasurement")
                                    {
                                        var measurementType = this.getXMLValue("MeasurementType", currentNode);
                                        // No existing-file check is made here. The name came from
                                        // the dialog, whose overwrite prompt is on by default.
                                        SaveMeasurement(dialogBox1.FileName, dialogBox1.FileName, measurementType, false);
                                        promptTextBox.Text += ">Measurement saved successfully at " + dialogBox1.FileName + "\n";
                                    }
                                }
                            }                            
                            break;

                        default: break;
                    }
                    //  if this is not prompt, it can advance always
                    if (stepType != "Prompt")
                        this.NextBtn.Enabled = true;
                }
                // error condition - enable only the redo button
                catch (Exception)
                {
                    // Redo is the way out of a failed step.
                    this.redoBtn.Enabled = true;
                    this.stepErr = true;
                }

                // Brings the dialog to the front and repaints it before control either moves on or
                // goes back to the main window.
                this.TopLevel = true;
                this.Update();
                this.Focus();

                // Auto-advance needs the exact text True from a Setup or Save step and no error in
                // this run. It goes through NextBtn_Click, which calls this method again for the
                // next index.
                if ((autoAdvance == "True") && (!this.stepErr))
                {
                    /* Clicking the Next button may cause the whole process to
                     end if it is the last step.  
                     but the HandleXmlStepNode function will be reentered if
                     the next steps Type is Setup, Save.  That explains the
                     slight reentry into HandleXmlStepNode after the End is
                     reached.  No need to worry. */
                    this.NextBtn.PerformClick();
                }
                else
                {
                    if (this.parentRef != null)
                    {
                        // Without auto-advance, focus goes back to the main window while the
                        // dialog stays open.
                        this.parentRef.Focus();
                    }
                }

            }
        }

        /// <summary>
        /// Writes the main window's measurement view as a JPEG at exactly the given name, then
        /// records the path in the prompt box.
        /// </summary>
        private void SaveScreenShot(string filename)
        {
            // The main form builds the snapshot first. The JPEG is then written through the active
            // channel's application.
            this.parentRef.CreateMeasurementSnapshot();
            this.ettChannels.ActiveChannel.CurrentApplication.SaveJPGFile(filename);
            promptTextBox.Text += ">Screenshot saved successfully at " + filename + "\n";
        }
       
        /// <summary>
        /// Returns a path not yet on disk by adding or raising a _#N counter before the extension.
        /// Example: report.jpg is taken, so report_#1.jpg is tried. If that is taken as well, the
        /// suffix parses as 1 and report_#2.jpg is tried next. A path that does not exist comes
        /// back unchanged.
        /// </summary>
        string GetNewFilePath(string fullpath)
        {
            var result = fullpath;
            while (File.Exists(result))
            {

                var directory = Path.GetDirectoryName(result);
                var file = Path.GetFileNameWithoutExtension(result);
                var ext = Path.GetExtension(result);
                var nameFormat = string.Format("{0}_#1{1}", file, ext);

                // Only the last _# in the name counts as the counter.
                var commaPos = file.LastIndexOf("_#");
                if (commaPos >= 0)
                {
                    var number = file.Substring(commaPos + 2);
                    var val = 0;
                    // A suffix that is not a number keeps the default format. Example: a_#x.jpg
                    // becomes a_#x_#1.jpg.
                    if (int.TryParse(number, out val))
                    {
                        val = val + 1;
                        nameFormat = string.Format("{0}_#{1}{2}", file.Substring(0, commaPos), val.ToString(), ext);
                    }
                }

                // The directory is joined again each time round, so the loop ends at the first
                // free name.
                result = Path.Combine(directory, nameFormat);
            }

            return result;
        }
        string DataPath
        {
            // Default data folder from the system control. Setup files and automatic saves without
            // an existing directory go below it.
            get { return this.ettSystemControl.SystemPath.DefaultData; }
        }

        #region Prompt and Image Functions
       
        /// <summary>
        /// Builds the SaveFileDialog filter from the measurement types the instrument can save
        /// right now. Port types (S3P, S4P, M3P and both M4P types) are listed only while the
        /// external ports test set is on, and M2P only when there is also a memory trace. Memory
        /// entries need a memory trace on the active trace, and the unformatted memory entry also
        /// needs unformatted memory data. Any exception falls back to the basic list.
        /// </summary>
        string getFilterMeas()
        {
            string filterStr = "";
            try
            {
                filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu";
                // Each entry pairs a display name with a *.ext pattern. The display names match
                // the cases in getMeasExt, ValidMeasType and SaveMeasurement, so a type accepted
                // here can be saved by name.
                if (this.ettSystemControl.Configuration.IsExternalPortsTestSetOn)
                {
                    if (this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.MemoryTraceAvailable)
                    {
                        if (this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.UnformatttedMemoryDataAvailable)
                            filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel S3P File (*.s3p)|*.s3p|Active Channel S4P File (*.s4p)|*.s4p|Active Channel M2P File (*.m2p)|*.m2p|Active Channel M3P File (*.m3p)|*.m3p|Active Channel M4P(Two Diff) File (*.m4p)|*.m4p|Active Channel M4P(One Diff) File (*.m4p)|*.m4p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu|Active Trace memory[Formatted](*.tdf)|*.tdf|Active Trace memory[UnFormatted](*.tdu)|*.tdu";
                        else
                            filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel S3P File (*.s3p)|*.s3p|Active Channel S4P File (*.s4p)|*.s4p|Active Channel M2P File (*.m2p)|*.m2p|Active Channel M3P File (*.m3p)|*.m3p|Active Channel M4P(Two Diff) File (*.m4p)|*.m4p|Active Channel M4P(One Diff) File (*.m4p)|*.m4p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu|Active Trace memory[Formatted](*.tdf)|*.tdf";
                    }
                    else
                        filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel S3P File (*.s3p)|*.s3p|Active Channel S4P File (*.s4p)|*.s4p|Active Channel M3P File (*.m3p)|*.m3p|Active Channel M4P(Two Diff) File (*.m4p)|*.m4p|Active Channel M4P(One Diff) File (*.m4p)|*.m4p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu";
                }
                else
                {
                    if (this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.MemoryTraceAvailable)
                    {
                        if (this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.UnformatttedMemoryDataAvailable)
                            filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu|Active Trace memory[Formatted](*.tdf)|*.tdf|Active Trace memory[UnFormatted](*.tdu)|*.tdu";
                        else
                            filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu|Active Trace memory[Formatted](*.tdf)|*.tdf";
                    }
                    else
                        filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu";
                }
            }
            catch (Exception )
            {
                // Basic list: channel TXT, S1P, S2P and CSV, the three display image formats, and
                // the formatted and unformatted trace data.
                filterStr = "Active Channel TXT File (*.txt)|*.txt|Active Channel S1P File (*.s1p)|*.s1p|Active Channel S2P File (*.s2p)|*.s2p|Active Channel CSV File (*.csv)|*.csv|Data Display BMP Format(*.bmp)|*.bmp|Data Display PNG Format(*.png)|*.png|Data Display JPEG Format(*.jpg)|*.jpg|Active Trace data[Formatted](*.tdf)|*.tdf|Active Trace data[UnFormatted](*.tdu)|*.tdu";
            }
            return filterStr;
        }
        //xml utils
        private void SetStepPosition(String StepType)
        {
            // Sizes the dialog by step type. Except for Save steps, it also centers the dialog
            // horizontally over the main window, shifted 60 pixels left. Image and default steps
            // are centered vertically as well. While pinned nothing changes, so the pinned size
            // and place stay.
            if (this.pinBtn.Checked)
            {

            }
            else
            {
                // Read on each call, so the dialog follows the main window if it has moved between
                // steps.
                int parentLocX = this.parentRef.Location.X;
                int parentLocY = this.parentRef.Location.Y;
                int parentSizeX = this.parentRef.Width;
                int parentSizeY = this.parentRef.Height;
                switch (StepType)
                {
                    case "Image":
                        this.Height = 450;
                        this.StartPosition = FormStartPosition.Manual;
                        // Example: a main window at X 100 and 1000 wide, with the dialog 600 wide,
                        // gives X 100 + 500 - 300 - 60 = 240.
                        this.Location = new Point(parentLocX + parentSizeX / 2 - this.Width / 2 - 60, parentLocY + parentSizeY / 2 - this.Height / 2);
                        break;
                    case "Prompt":
                        // set the prompt window size
                        this.Height = 150;
                        this.StartPosition = FormStartPosition.Manual;
                        // Prompt steps sit 110 pixels below the main window's top edge instead of
                        // centered, which leaves its middle in view.
                        this.Location = new Point(parentLocX + parentSizeX / 2 - this.Width / 2 - 60, this.parentRef.Location.Y + 110);
                        break;
                    // Save steps change only the height. They keep their current location and
                    // start position.
                    case "Save":
                        // set the save window size
                        this.Height = 180;
                        break;
                    default: 
                        // set the default window size
                        this.Height = 300;
                        this.StartPosition = FormStartPosition.Manual;
                        this.Location = new Point(parentLocX + parentSizeX / 2 - this.Width / 2 - 60, parentLocY + parentSizeY / 2 - this.Height / 2);
                         
                        break;
                }

                // The new size and place are saved so OnShown and later pinning work from these
                // values.
                currentDialogSize.Height = this.Height;
                currentDialogSize.Width = this.Width;
                currentLocation = Location;
                this.Refresh();
            }

        }

        /// <summary>
        /// Returns the inner text of the first child element with this name, with newlines removed.
        /// </summary>
        private string getXMLValue(String Name, XmlNode Node)
        {
            if (Node[Name] != null)
            {
                return this.ClearXmlString(Node[Name].InnerText);
            }
            // A missing element gives an empty string, never null, so callers compare results
            // directly.
            return "";

        }

        /*
         *  Get the value of a XML Node in a specific Node and specific Atribute Name
        */
        private string getXMLAtribute(string Name, string Atribute, XmlNode Node)
        {
            // Reads an attribute of the named child element. A missing element and a missing
            // attribute both give an empty string, because GetAttribute returns empty for an
            // absent attribute.
            if (Node[Name] != null)
            {
                return this.ClearXmlString(Node[Name].GetAttribute(Atribute));
            }
            return "";
        }

        /*
         *  Timer Event to handle with Seconds Delay of ETT
        */
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick shows the count and then lowers it. The tick that finds zero enables Next,
            // hides the label and stops the timer, so a delay of N keeps Next off for about N+1
            // seconds.
            if (this.delaySec != 0)
            {
                this.NextBtn.Enabled = false;
                countLabel.Visible = true;
                countLabel.Text = this.delaySec.ToString();
                this.delaySec--;

            }
            else
            {
                this.NextBtn.Enabled = true;
                countLabel.Visible = false;
                this.timer1.Stop();
            }
        }
        //file utils
        private string GetFileAndPath(string FName, string DirName, string BkName, bool RemoveExt)
        {
            // Joins a folder and a file name. The folder is DirName if it exists, otherwise temp
            // under DataPath. The name is FName, cut at its first dot when RemoveExt is set, or
            // BkName when FName is empty.
            string finalStr = "";
            if (Directory.Exists(DirName))
                finalStr += DirName;
            else
                finalStr += Path.Combine(this.DataPath, "temp");
            // The separator is added by hand, so a DirName that already ends in a backslash gets
            // two.
            finalStr += @"\";
            if (FName != "")
            {
                string filenameExt = "";
                // The dot must come after position 0. Example: with RemoveExt, a.b.c gives a,
                // while .cfg is kept whole.
                if (((FName.IndexOf('.') > 0) && (RemoveExt)))
                {
                    filenameExt = FName.Remove(FName.IndexOf('.'));
                    finalStr += filenameExt;
                }
                else
                    finalStr += FName;
            }
            else
                finalStr += BkName;
            return finalStr;
        }

        /*
         *  This function return clean stirng, removing the \n and \r from the String.
        */
        private string ClearXmlString(string InputStr)
        {
            // A null input gives an empty string, so callers can compare the result without
            // checking for null.
            string finalStr = "";
            if (InputStr != null)
            {
                finalStr = InputStr.Replace("\n", string.Empty).Replace("\r", string.Empty);
            }
            return finalStr;
        }


        // this function generates a string based on the prompt text.  Prompts are delivered
        // in a modified URI format, each character of the string is repesented by a "U+" followed
        // by the character's ASCII code in hex.
        //
        // the unicode conversion numbers are listed in the XML file and are in the following format:
        // 
        // "U+4A,U+6F,U+68,U+6E,U+20,.....
        //
        // we return a string containing the contents.
        private string PromptToString(XmlNode Node)
        {
            // clear the output string
            string finalOutputStr = "";


            // generate an array of integers to represent each character in the string
            // split the prompt string up by the "U+".  the remaining string will contain 
            // hex numbers representing each character.  
            string promptStr = this.getXMLValue("Prompt", Node);

            // make sure the prompt string exists
            if (promptStr != null)
            {
                // Newlines are removed again here, after getXMLValue has already done so. The text
                // is then cut at each U+.
                string rmNewLinesStr = (promptStr.Replace("\n", string.Empty).Replace("\r", string.Empty));

                // Example: U+41U+42 splits into an empty piece, 41 and 42. The empty piece before
                // the first U+ is skipped below.
                string[] promptStrArray = rmNewLinesStr.Split(new string[] { "U+" }, StringSplitOptions.None);

                // split the prompt into array elements by searching through the string and breaking
                // it up by the "U+" string.  
                int charCode;
                foreach (string theStr in promptStrArray)
                {
                    // convert the hex string into a number, then convert it into a character
                    if (theStr != null)
                    {
                        if (theStr != "")
                        {
                            // Each piece must be bare hex digits. Anything else makes Int32.Parse
                            // throw, and the calling step's catch marks the step failed. Each
                            // parsed value is cast to a single char.
                            charCode = System.Int32.Parse(theStr, System.Globalization.NumberStyles.AllowHexSpecifier);
                            finalOutputStr += (char)charCode;
                        }
                    }
                }
            }
            // return the string
            return finalOutputStr;         
        }

        #endregion

        #region Recall and Save Functions


        // recall the Setup file and setup the VNA with it
        private void RecallSetup(String FileName)
        {
            // Loads a setup file into the instrument by its extension, then commits the channels
            // whatever happened.
            try
            {  
                // The three characters after the first '.' in the file name choose the recall
                // kind. An unknown extension recalls nothing and raises no error. If fewer than
                // three characters follow the dot, Substring throws and the catch below reports
                // it.
                string nameOnly = Path.GetFileName(FileName);
                string fileS = nameOnly.Substring(nameOnly.IndexOf('.') + 1, 3);

                switch (fileS)
                {
                    // In the Setup step the name is setupEasyTest plus the ETT extension, so an
                    // extension of chx recalls setup and calibration into the active channel. The
                    // match is case-sensitive.
                    case "chx":
                        this.ettChannels.ActiveChannel.RecallChannelSetupAndCal(FileName);
                        break;

                    case "stx":
                        this.ettChannels.ActiveChannel.RecallChannelSetup(FileName);
                        break;

                    // cha and sta go through the system control and apply to all channels. chx and
                    // stx affect only the active channel.
                    case "cha":
                        this.ettSystemControl.RecallAllChannelSetupAndCal(FileName);
                        
                        break;

                    case "sta":
                        this.ettSystemControl.RecallAllChannelSetup(FileName);
                        break;

                }
            }
            catch (Exception err)
            {
                // Redo lets the user try the recall again.
                this.redoBtn.Enabled = true;
                this.NextBtn.Enabled = true;//in case of error, this step cannot be repeated, so the Next button must be enabled.
                this.stepErr = true;
                promptTextBox.Text += "Error Loading Setup file: " + err.Message;
            }
            finally
            {
                // The finally block commits the new settings: to every displayed channel when all
                // channels sweep, otherwise to the active channel only. An exception thrown here
                // is not caught in this method and reaches HandleXmlStepNode's catch.
                if (this.ettChannels.ChannelsAllSweep)
                {
                    int ch = 0;
                    // Channels are committed by index, from 0 up to NumOfDisplayChannels minus 1.
                    while (ch < this.ettChannels.NumOfDisplayChannels)
                        this.ettChannels[ch++].CurrentApplication.Commit();
                }
                else
                {
                    this.ettChannels.ActiveChannel.CurrentApplication.Commit();
                }
            }
        }
       
        // the following save files need to come from the measurements
        private string getMeasExt(string MeasTypeText)
        {
            // Maps a filter display name to its extension, leading dot included. The two M4P types
            // share .m4p, and the data and memory trace types share .tdf and .tdu. An unknown name
            // gives an empty string.
            switch (MeasTypeText)
            {
                case "Active Channel TXT File (*.txt)": return ".txt";
                case "Active Channel S1P File (*.s1p)": return ".s1p";
                case "Active Channel S2P File (*.s2p)": return ".s2p";
                case "Active Channel M2P File (*.m2p)": return ".m2p";
                case "Active Channel S3P File (*.s3p)": return ".s3p";
                case "Active Channel S4P File (*.s4p)": return ".s4p";
                case "Active Channel M3P File (*.m3p)": return ".m3p";
                case "Active Channel M4P(Two Diff) File (*.m4p)": return ".m4p";
                case "Active Channel M4P(One Diff) File (*.m4p)": return ".m4p";
                case "Active Channel CSV File (*.csv)": return ".csv";
                case "Data Display BMP Format(*.bmp)": return ".bmp";
                case "Data Display PNG Format(*.png)": return ".png";
                case "Data Display JPEG Format(*.jpg)": return ".jpg";
                case "Active Trace data[Formatted](*.tdf)": return ".tdf";
                case "Active Trace data[UnFormatted](*.tdu)": return ".tdu";
                case "Active Trace memory[Formatted](*.tdf)":return ".tdf";
                case "Active Trace memory[UnFormatted](*.tdu)":return ".tdu";
                default: return "";
            }
        }
        /// <summary>
        /// Saves the active channel's data in the format named by MeasTypeText and returns the path
        /// written. Each case adds its extension unless the path already ends with it. When
        /// bCheckFileExist is set, a name already on disk is swapped for a numbered one through
        /// GetNewFilePath.
        /// </summary>
        private string SaveMeasurement(string FileName, string FullPathFile, string MeasTypeText, bool bCheckFileExist)
        {
            var fileMeas = FullPathFile;
            try
            {

                // Example: an S3P request while the external ports test set is off fails this
                // check. It is saved as name.txt instead, and stepErr stops auto-advance.
                if (!this.ValidMeasType(MeasTypeText))
                {
                    promptTextBox.Text += "Type " + MeasTypeText + "is not a valid type for instrument. Saving TXT data.\n";
                    MeasTypeText = "Active Channel TXT File (*.txt)";
                    this.stepErr = true; 
                }
                switch (MeasTypeText)
                {
                    //active ch
                    case "Active Channel TXT File (*.txt)":
                        // The extension comparison is case-sensitive, so name.TXT would become
                        // name.TXT.txt.
                        if (Path.GetExtension(fileMeas) != ".txt")
                            fileMeas += ".txt";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            // Only automatic saves check for clashes. A manual save writes the
                            // dialog's name as is.
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveTXTFile(fileMeas, true);
                        break;

                    case "Active Channel S1P File (*.s1p)":
                        if (Path.GetExtension(fileMeas) != ".s1p")
                            fileMeas += ".s1p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        // S1P, S3P and S4P share SaveSXPFile and differ only in the file type
                        // argument.
                        this.ettChannels.ActiveChannel.CurrentApplication.SaveSXPFile(fileMeas, MTEnum.SXPFileType.S1P);
                        break;

                    case "Active Channel S2P File (*.s2p)":
                        if (Path.GetExtension(fileMeas) != ".s2p")
                            fileMeas += ".s2p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        // S2P has its own save call rather than going through SaveSXPFile.
                        this.ettChannels.ActiveChannel.CurrentApplication.SaveS2PFile(fileMeas);
                        break;

                    case "Active Channel M2P File (*.m2p)":
                        if (Path.GetExtension(fileMeas) != ".m2p")
                            fileMeas += ".m2p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        // M-type files go through SaveMXPFile with one type value per variant.
                        // Both M4P variants end in .m4p and differ only in that value.
                        this.ettChannels.ActiveChannel.CurrentApplication.SaveMXPFile(fileMeas, MTEnum.MXPFileType.M2P);
                        break;

                    case "Active Channel S3P File (*.s3p)":
                        if (Path.GetExtension(fileMeas) != ".s3p")
                            fileMeas += ".s3p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveSXPFile(fileMeas, MTEnum.SXPFileType.S3P);
                        break;

                    case "Active Channel S4P File (*.s4p)":
                        if (Path.GetExtension(fileMeas) != ".s4p")
                            fileMeas += ".s4p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveSXPFile(fileMeas, MTEnum.SXPFileType.S4P);
                        break;

                    case "Active Channel M3P File (*.m3p)":
                        if (Path.GetExtension(fileMeas) != ".m3p")
                            fileMeas += ".m3p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveMXPFile(fileMeas, MTEnum.MXPFileType.M3P);
                        break;

                    case "Active Channel M4P(Two Diff) File (*.m4p)":
                        if (Path.GetExtension(fileMeas) != ".m4p")
                            fileMeas += ".m4p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveMXPFile(fileMeas, MTEnum.MXPFileType.M4P2D);
                        break;

                    case "Active Channel M4P(One Diff) File (*.m4p)":
                        if (Path.GetExtension(fileMeas) != ".m4p")
                            fileMeas += ".m4p";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveMXPFile(fileMeas, MTEnum.MXPFileType.M4P1D);
                        break;

                    case "Active Channel CSV File (*.csv)":
                        if (Path.GetExtension(fileMeas) != ".csv")
                            fileMeas += ".csv";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        // CSV is written by the TXT saver with the CSV format value.
                        this.ettChannels.ActiveChannel.CurrentApplication.SaveTXTFile(fileMeas, MTEnum.TXTformat.CSV);
                        break;

                    // data display....
                    case "Data Display BMP Format(*.bmp)":
                        if (Path.GetExtension(fileMeas) != ".bmp")
                            fileMeas += ".bmp";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveBMPFile(fileMeas);
                        break;

                    case "Data Display PNG Format(*.png)":
                        if (Path.GetExtension(fileMeas) != ".png")
                            fileMeas += ".png";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SavePNGFile(fileMeas);
                        break;

                    case "Data Display JPEG Format(*.jpg)":
                        if (Path.GetExtension(fileMeas) != ".jpg")
                            fileMeas += ".jpg";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.SaveJPGFile(fileMeas);
                        break;

                    // Trace and memory....
                    case "Active Trace data[Formatted](*.tdf)":
                        if (Path.GetExtension(fileMeas) != ".tdf")
                            fileMeas += ".tdf";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        // The trace data and trace memory cases call the same two methods. The
                        // last argument is false for trace data and true for memory.
                        this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceFormattedData(fileMeas, true, false);
                        break;

                    case "Active Trace data[UnFormatted](*.tdu)":
                        if (Path.GetExtension(fileMeas) != ".tdu")
                            fileMeas += ".tdu";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceUnFormattedData(fileMeas, true, false);
                        break;

                    case "Active Trace memory[Formatted](*.tdf)":
                        if (Path.GetExtension(fileMeas) != ".tdf")
                            fileMeas += ".tdf";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceFormattedData(fileMeas, true, true);
                        break;

                    case "Active Trace memory[UnFormatted](*.tdu)":
                        if (Path.GetExtension(fileMeas) != ".tdu")
                            fileMeas += ".tdu";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }

                        this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.SaveTraceUnFormattedData(fileMeas, true, true);
                        break;

                    default:
                        // A type with no case of its own is saved as TXT, with a note in the
                        // prompt box.
                        promptTextBox.Text += "Unrecognized extension for " + MeasTypeText + ". Saving TXT file Data\n";
                        if (Path.GetExtension(fileMeas) != ".txt")
                            fileMeas += ".txt";

                        //only when folder is automatic
                        if ((bCheckFileExist) && (File.Exists(fileMeas)))
                        {
                            fileMeas = GetNewFilePath(fileMeas);;
                        }
                        this.ettChannels.ActiveChannel.CurrentApplication.SaveTXTFile(fileMeas, true);
                        break;

                }
            }
            catch (System.Exception)
            {
                // A save failure marks the step failed, enables both buttons and reports the path
                // that was tried.
                this.redoBtn.Enabled = true;
                this.NextBtn.Enabled = true;//in case of error, this step cannot be repeated, so the Next button must be enabled to exit.
                this.stepErr = true;
                promptTextBox.Text += "Error saving " + fileMeas +  "\n";
            }
            // The returned path includes any extension and counter added above.
            return fileMeas;

        }
        //------------------------------------------------------------------
        /// <summary>
        /// Check if this type is valid for the current instrument
        /// </summary>
        /// <param name="MeasType">measurement type text</param>
        /// <returns>true if the type can be saved</returns>
        private bool ValidMeasType(string MeasType)
        {
            bool validType = false;
            try
            {
                // Basic channel, display and trace-data types are always valid. Port types need
                // the external ports test set. The formatted memory type needs a memory trace, and
                // the unformatted memory type needs unformatted memory data as well. Any name not
                // listed stays false, and an exception while querying the instrument also gives
                // false.
                switch (MeasType)
                {
                    case "Active Channel TXT File (*.txt)":
                    case "Active Channel S1P File (*.s1p)":
                    case "Active Channel S2P File (*.s2p)":
                    case "Active Channel CSV File (*.csv)":

                    case "Data Display BMP Format(*.bmp)":
                    case "Data Display PNG Format(*.png)":
                    case "Data Display JPEG Format(*.jpg)":
                    case "Active Trace data[Formatted](*.tdf)":
                    case "Active Trace data[UnFormatted](*.tdu)":
                        validType = true;
                        break;

                    case "Active Channel M2P File (*.m2p)":
                    case "Active Channel S3P File (*.s3p)":
                    case "Active Channel S4P File (*.s4p)":
                    case "Active Channel M3P File (*.m3p)":
                    case "Active Channel M4P(Two Diff) File (*.m4p)":
                    case "Active Channel M4P(One Diff) File (*.m4p)":
                        validType = this.ettSystemControl.Configuration.IsExternalPortsTestSetOn;
                        break;

                    case "Active Trace memory[Formatted](*.tdf)":
                        validType = this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.MemoryTraceAvailable;
                        break;
                    case "Active Trace memory[UnFormatted](*.tdu)":
                        if (this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.UnformatttedMemoryDataAvailable)
                            validType = this.ettChannels.ActiveChannel.CurrentApplication.TraceCollection.ActiveTrace.MemoryTraceAvailable;
                        break;
                }
            }
            catch (Exception) { return false; }

            return validType;
        }
        #endregion

        //close form
        protected override void OnClosing(CancelEventArgs e)
        {
            // Clears the main form's in-progress flag before the base class runs its closing
            // logic.
            parentRef.isEasyTestInProg = false;
            base.OnClosing(e);
        }
        #region  Event Handlers


        /*
         *  Event handler for the Next button.  It calls the
         *  xml parsing function and updates the current step index of the 
         *  easier test seqence
        */
        private void NextBtn_Click(object sender, EventArgs e)
        {
            // Moves to the next step. It enables a main window locked by a Prompt, clears the
            // image, the prompt box and the error flag, raises xmlNodeIdx and runs that step. When
            // the button reads Exit, the form is closed.
            if (!this.parentRef.Enabled)
                this.parentRef.Enabled = true;
            if (this.NextBtn.Text == "Exit")
                this.Close();

            this.showMsgPanel.BackgroundImage = null;
            this.promptTextBox.Visible = false;
            this.stepErr = false;
            this.xmlNodeIdx++;
            // Example: with 4 steps, moving to index 3, the last one, relabels the button Exit, so
            // the click after that closes the dialog.
            if (this.xmlNodeIdx == this.stepList.Count - 1)
                this.NextBtn.Text = "Exit";
            // Next is turned off before the step runs. The step turns it back on when it may
            // advance.
            this.NextBtn.Enabled = false;
            this.HandleXmlStepNode(this.xmlNodeIdx);

        }
        //Event handler for the redo button.  It just calls the xml parsing
        //function with the current step value.

        private void redoBtn_Click(object sender, EventArgs e)
        {
            // Runs the current step again at the same index. stepErr is not cleared here, so a
            // redone step still will not auto-advance.
            this.redoBtn.Enabled = false;
            this.showMsgPanel.BackgroundImage = null;
            this.promptTextBox.Visible = false;

            // Keeps the Exit label when the step being redone is the last one.
            if (this.xmlNodeIdx == this.stepList.Count - 1)
                this.NextBtn.Text = "Exit";
            this.HandleXmlStepNode(this.xmlNodeIdx);

        }
        #endregion
        #region Pin Params


        private void EasyTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Enables the main window again if the dialog closes during a locked Prompt step.
            if (!this.parentRef.Enabled)
                this.parentRef.Enabled = true;
        }

        private void EasyTest_LocationChanged(object sender, EventArgs e)
        {
            // While pinned, any move is undone by snapping back to the saved location.
            if (this.pinBtn.Checked)
            {
                this.Location = currentLocation;
            }
        }

        private void pinBtn_CheckedChanged(object sender, EventArgs e)
        {
            //pin was pressed
            if (this.pinBtn.Checked)
            {
                // Pinning records the current place and size as the ones to hold. Unpinning leaves
                // them, and SetStepPosition replaces them at the next step.
                currentLocation = Location;
                currentDialogSize = Size;
            }
        }

        //  restore the original size
        private void EasyTest_SizeChanged(object sender, EventArgs e)
        {
            if (this.pinBtn.Checked)
            {
                // While pinned, a resize is undone by restoring the saved size.
                Size = currentDialogSize;
            }
        }

        #endregion

        #region CLR Required

        /// <summary>
        /// Shows an Image step's bitmap as its stretched background. It also holds the prompt text
        /// box, which fills it.
        /// </summary>
        private System.Windows.Forms.Panel showMsgPanel;
        private System.Windows.Forms.Button NextBtn;
        private System.Windows.Forms.RichTextBox promptTextBox;
        private System.Windows.Forms.Button redoBtn;
        private System.Windows.Forms.Label stepTitle;
        /// <summary>
        /// Shows the seconds left in a Prompt delay. It is hidden when the countdown ends.
        /// </summary>
        private System.Windows.Forms.Label countLabel;
        /// <summary>
        /// Check box drawn as a button. While it is checked, the dialog's location and size are
        /// held fixed.
        /// </summary>
        private System.Windows.Forms.CheckBox pinBtn;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when called with disposing set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //*****************************************************************
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EasyTest));
            this.showMsgPanel = new System.Windows.Forms.Panel();
            this.promptTextBox = new System.Windows.Forms.RichTextBox();
            this.NextBtn = new System.Windows.Forms.Button();
            this.redoBtn = new System.Windows.Forms.Button();
            this.stepTitle = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.pinBtn = new System.Windows.Forms.CheckBox();
            this.showMsgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // showMsgPanel
            // 
            this.showMsgPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.showMsgPanel.AutoScroll = true;
            this.showMsgPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.showMsgPanel.AutoScrollMinSize = new System.Drawing.Size(100, 100);
            this.showMsgPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.showMsgPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.showMsgPanel.Controls.Add(this.promptTextBox);
            this.showMsgPanel.Location = new System.Drawing.Point(10, 30);
            this.showMsgPanel.Margin = new System.Windows.Forms.Padding(0);
            this.showMsgPanel.MaximumSize = new System.Drawing.Size(2000, 2000);
            this.showMsgPanel.Name = "showMsgPanel";
            this.showMsgPanel.Size = new System.Drawing.Size(645, 510);
            this.showMsgPanel.TabIndex = 0;
            // 
            // promptTextBox
            // 
            this.promptTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.promptTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.promptTextBox.ForeColor = System.Drawing.Color.DarkBlue;
            this.promptTextBox.Location = new System.Drawing.Point(0, 0);
            this.promptTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.promptTextBox.Name = "promptTextBox";
            this.promptTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.promptTextBox.Size = new System.Drawing.Size(641, 506);
            this.promptTextBox.TabIndex = 0;
            this.promptTextBox.Text = ">\n>\n";
            this.promptTextBox.Visible = false;
            // 
            // NextBtn
            // 
            this.NextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NextBtn.Enabled = false;
            this.NextBtn.ForeColor = System.Drawing.Color.Blue;
            this.NextBtn.Location = new System.Drawing.Point(566, 548);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(75, 23);
            this.NextBtn.TabIndex = 1;
            this.NextBtn.Text = "Next >>";
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // redoBtn
            // 
            this.redoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.redoBtn.Location = new System.Drawing.Point(10, 548);
            this.redoBtn.Name = "redoBtn";
            this.redoBtn.Size = new System.Drawing.Size(75, 23);
            this.redoBtn.TabIndex = 2;
            this.redoBtn.Text = "Redo Step";
            this.redoBtn.UseVisualStyleBackColor = true;
            this.redoBtn.Click += new System.EventHandler(this.redoBtn_Click);
            // 
            // stepTitle
            // 
            this.stepTitle.AutoSize = true;
            this.stepTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepTitle.ForeColor = System.Drawing.Color.Black;
            this.stepTitle.Location = new System.Drawing.Point(10, 10);
            this.stepTitle.Name = "stepTitle";
            this.stepTitle.Size = new System.Drawing.Size(62, 13);
            this.stepTitle.TabIndex = 1;
            this.stepTitle.Text = "Step Title";
            // 
            // countLabel
            // 
            this.countLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.countLabel.AutoSize = true;
            this.countLabel.ForeColor = System.Drawing.Color.Black;
            this.countLabel.Location = new System.Drawing.Point(536, 553);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(13, 13);
            this.countLabel.TabIndex = 3;
            this.countLabel.Text = "0";
            this.countLabel.Visible = false;
            // 
            // pinBtn
            // 
            this.pinBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pinBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.pinBtn.BackgroundImage = Resources.pin2;
            this.pinBtn.BackgroundImageLayout = ImageLayout.Stretch;
            this.pinBtn.Location = new System.Drawing.Point(634, 4);
            this.pinBtn.Name = "pinBtn";
            this.pinBtn.Size = new System.Drawing.Size(27, 23);
            this.pinBtn.TabIndex = 4;
            this.pinBtn.UseVisualStyleBackColor = true;
            this.pinBtn.CheckedChanged += new System.EventHandler(this.pinBtn_CheckedChanged);
            // 
            // EasyTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 578);
            this.Controls.Add(this.pinBtn);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.stepTitle);
            this.Controls.Add(this.redoBtn);
            this.Controls.Add(this.NextBtn);
            this.Controls.Add(this.showMsgPanel);
            this.ForeColor = System.Drawing.Color.DarkRed;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EasyTest";
            this.Text = "easyTest";
            this.SizeChanged += new System.EventHandler(this.EasyTest_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EasyTest_FormClosing);
            this.LocationChanged += new System.EventHandler(this.EasyTest_LocationChanged);
            this.showMsgPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
