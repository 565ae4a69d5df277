/*
 * Builds the Display Setup menu. It is a column of toggle and function items that show and change
 * display settings held elsewhere: the active channel's title mode and title text, the system-wide
 * frequency label, the active trace's alternate name, and trace annotations. Click handlers write
 * the chosen toggle state into Channels.ActiveChannel, SystemControl, ActiveTrace or
 * CurrentApp.TraceCollection. In the other direction, model events and updateLocalVariables push
 * values back through private properties, each of which sets a cached bool and the matching
 * toggle's ToggleValue. SubscribeEvents(true) attaches the model handlers and then resynchronises
 * the title, frequency-label and trace-name toggles, so they show current values each time the
 * menu is subscribed.
 */
namespace SolriFen.MenuComponents.Menus
{
    using System;
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using AC_DataPublic=AC_MiddleTierPublic;
    using AC_MiddleTierPublic;

    #region Class:  DisplayAreaSetupMenu

    /// <summary>
    /// This is the Display Setup Menu.  It comprises of the channel title,
    /// frequency label and alternate trace name display properties.
    /// </summary>
    public class DisplayAreaSetupMenu : BaseMenuControl
    {
        #region Declaration Section

        // Create the Keyboard text dialog.
        private KeyBoardDialog keyBoardDialog = new KeyBoardDialog("Channel Table");

        /// <summary>
        /// Mirrors the trace-annotations flag reported by the trace collection, kept in step with
        /// annotationsTO through DisplayAnnotations.
        /// </summary>
        private bool displayAnnotations;
        /// <summary>
        /// These initial values agree with the designer's starting toggle positions: freqLabelTO
        /// starts on Selection1 (ON), while channelTitleTO and traceNameTO start on Selection2
        /// (OFF). The menu is therefore consistent before the first updateLocalVariables call.
        /// </summary>
        private bool displayFrequencyLabel = true;
        private bool channelTitleMode = false;
        private bool displayAltTraceName = false;

        #endregion Declaration Section

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public DisplayAreaSetupMenu()
        {
            // InitializeComponent must run first because it creates every menu item, and the
            // labels set below overwrite the single-line ParamLabel values it assigns.
            InitializeComponent();

            // Environment.NewLine splits the label into two lines on the item.
            editChanTitleFunc.ParamLabel = "Edit" + Environment.NewLine + "Chan. Title";

            // The blank placeholder that sits after annotationsTO is disabled and hidden, so it
            // cannot be clicked; the designer also disables and hides annotationsTO itself.
            annotationsTOBlank.Enabled = false;
            annotationsTOBlank.Visible = false;

            // These replace the designer labels of the bulk trace-name items; for example,
            // turnOffAllTraceNames starts as "Turn off active channel trace name" and ends up as a
            // two-line "Turn Off All Alt. Trace Names".
            turnOffAllTraceNames.ParamLabel = "Turn Off All" + Environment.NewLine + "Alt. Trace Names";
            turnOnAllTraceNames.ParamLabel = "Turn On All" + Environment.NewLine + "Alt. Trace Names";
            editTraceNameFunc.ParamLabel = "Edit Alternate" + Environment.NewLine + "Trace Name";
        }

        #endregion Constructor

        #region Properties
        /// <summary>
        /// An event responder to get called when a Display Area Annotation is received from
        /// Scanner.
        /// </summary>
        private void TraceCollection_TraceAnnotationsEvent(object sender, System.EventArgs e)
        {
            // The handler is attached as a plain EventHandler, so the args arrive as EventArgs and
            // must be cast; any other args type throws InvalidCastException here, before the
            // toggle is touched.
            ThreeParamEventArgs<bool> traceAnnotationsEventArgs = (ThreeParamEventArgs<bool>)e;
            // Only a changed value is written, so an unchanged report leaves annotationsTO alone;
            // for example, a cached false with a reported true moves the toggle to Selection1.
            if ((DisplayAnnotations == traceAnnotationsEventArgs.ParamValue) == false)
            {
                DisplayAnnotations = traceAnnotationsEventArgs.ParamValue;
            }
        }

        /// <summary>
        /// Function to get the menu option, response takes action depending on the mode,
        /// and update this display.
        /// </summary>
        private void annotationsTO_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender is the toggle item that raised Click, and its ToggleValue after the
                // click is turned into a bool for TraceCollection.TraceAnnotations.
                GUIEnum.ToggleSel toggleMode = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleMode == GUIEnum.ToggleSel.Selection2)
                {
                    CurrentApp.TraceCollection.TraceAnnotations = true;
                }
                else
                {
                    CurrentApp.TraceCollection.TraceAnnotations = false;
                }
            }
            catch (Exception exc)
            {
                // A failed cast or model write is only printed to the console; the toggle is not
                // moved back.
                Console.WriteLine(exc.Message);
            }
            finally
            {
                // SendCommit is set in finally, so it is raised whether or not the model write
                // above succeeded.
                SendCommit = true;
            }
        }

        /// <summary>
        /// This function updates the encapsulated local variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Reads the current model values through the properties, so each toggle is
            // repositioned even when its value is unchanged.
            ChannelTitleMode = Channels.ActiveChannel.ChannelTitleMode;
            DisplayFrequencyLabel = SystemControl.IsDisplayFrequencyLabel;
            DisplayAltTraceName = ActiveTrace.DisplayAltTraceName;
            // The Responses Setup submenu entry and its separator are shown or hidden together, so
            // the separator never stands alone when the entry is gone.
            if (SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                responsesSetupSub.Visible = true;
                responsesSetupSubSeparator.Visible = true;
            }
            else
            {
                responsesSetupSub.Visible = false;
                responsesSetupSubSeparator.Visible = false;
            }

            // The base update runs after this menu's own values are refreshed.
            base.updateLocalVariables();
        }

        /// <summary>
        /// This function subscribes or unsubscribes from user stimulus and model
        /// events.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            // Base subscriptions are handled first, in both directions.
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {

                // Handlers attach to whichever objects Channels.ActiveChannel and ActiveTrace
                // return at this moment, and they stay on those objects until
                // SubscribeEvents(false) removes them.
                CurrentApp.TraceCollection.TraceAnnotationsEvent += new EventHandler(TraceCollection_TraceAnnotationsEvent);
                Channels.ActiveChannel.ChannelTitleModeChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(ActiveChannel_ChannelTitleModeChangeEvent);
                SystemControl.DisplayFrequencyLabelEvent += new System.EventHandler<OneParamEventArg<bool>>(SystemControl_DisplayFrequencyLabelEvent);
                ActiveTrace.DisplayAltTraceNameChangeEvent += new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_DisplayAltTraceNameChangeEvent);
                // The resync comes after attaching: a change made before it is picked up by this
                // read, and a change made after it arrives through the events, so none is lost.
                updateLocalVariables();
            }
            else
            {
                // Removal uses new delegate instances, which works because delegates compare equal
                // when they wrap the same method on the same target. ActiveChannel and ActiveTrace
                // are read again here, so removal reaches the handlers only while they return the
                // same objects as at subscription.
                Channels.ActiveChannel.ChannelTitleModeChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ActiveChannel_ChannelTitleModeChangeEvent);
                CurrentApp.TraceCollection.TraceAnnotationsEvent -= new EventHandler(TraceCollection_TraceAnnotationsEvent);
                SystemControl.DisplayFrequencyLabelEvent -= new System.EventHandler<OneParamEventArg<bool>>(SystemControl_DisplayFrequencyLabelEvent);
                ActiveTrace.DisplayAltTraceNameChangeEvent -= new EventHandler<ThreeParamEventArgs<bool>>(ActiveTrace_DisplayAltTraceNameChangeEvent);
            }
        }

        /// <summary>
        /// Event handler for ActiveTrace.DisplayAltTraceNameChangeEvent, to
        /// update the displayed trace name display setting.
        /// </summary>
        private void ActiveTrace_DisplayAltTraceNameChangeEvent(object sender, ThreeParamEventArgs<bool> e)
        {
            // Runs when the active trace reports a new alternate-name flag; the property moves
            // traceNameTO to match.
            DisplayAltTraceName = e.ParamValue;
        }

        /// <summary>
        /// Event handler for SystemControl.DisplayFrequencyLabelEvent,
        /// to update the frequency annotation setting.
        /// </summary>
        private void SystemControl_DisplayFrequencyLabelEvent(object sender, OneParamEventArg<bool> e)
        {
            // OneParamEventArg carries its value in Arg1, unlike the ThreeParamEventArgs handlers,
            // which read ParamValue.
            DisplayFrequencyLabel = e.Arg1;
        }

        /// <summary>
        /// Event handler for channel change reports and channel title change
        /// reports for the active channel.  Updates the current title mode so
        /// the title mode toggles show what the current title mode is.
        /// </summary>
        private void ActiveChannel_ChannelTitleModeChangeEvent(object sender, ThreeParamEventArgs<bool> args)
        {
            // Keeps channelTitleTO in step with the active channel, including changes not made
            // from this menu.
            ChannelTitleMode = args.ParamValue;
        }

        /// <summary>
        /// Function to get the menu option, response takes action depending on the mode,
        /// and update this display.
        /// </summary>
        private void editChanTitleFunc_Click(object sender, EventArgs e)
        {
            // The Click handler is detached while this edit is in progress, so it cannot start a
            // second edit, and it is re-attached after the dialog closes.
            editChanTitleFunc.Click -= new EventHandler(editChanTitleFunc_Click);

            // The dialog is seeded with the active channel's current title, so the user edits the
            // existing text rather than retyping it.
            keyBoardDialog.TitleName = Channels.ActiveChannel.ChannelTitle;

            DialogResult result = keyBoardDialog.ShowDialog();
            if (result == DialogResult.Cancel)
            {
                string titleName = keyBoardDialog.TitleName;
                Channels.ActiveChannel.ChannelTitle = titleName;
            }

            editChanTitleFunc.Click += new EventHandler(editChanTitleFunc_Click);
        }

        /// <summary>
        /// Function to get the menu option, response takes action depending on the mode,
        /// and update this display.
        /// </summary>
        private void channelTitleTO_Click(object sender, EventArgs e)
        {
            try
            {
                // Selection2 (OFF) turns the active channel's title mode off and any other
                // selection turns it on, which matches the ChannelTitleMode setter's mapping of
                // true to Selection1.
                GUIEnum.ToggleSel toggleMode = ((ToggleRMenuItem)sender).ToggleValue;
                if (toggleMode == GUIEnum.ToggleSel.Selection2)
                {
                    Channels.ActiveChannel.ChannelTitleMode = false;
                }
                else
                {
                    Channels.ActiveChannel.ChannelTitleMode = true;
                }
            }
            catch (Exception exc)
            {
                // Failures are only printed to the console.
                Console.WriteLine(exc.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Function to get the frequency menu option, it will get the menu status and turn
        /// the frequency label on/off.
        /// </summary>
        private void freqLabelTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleMode = ((ToggleRMenuItem)sender).ToggleValue;
                // Selection1 (ON) shows the frequency label and anything else hides it; the cached
                // field changes when SystemControl raises DisplayFrequencyLabelEvent, not here.
                if (toggleMode == GUIEnum.ToggleSel.Selection1)
                {
                    SystemControl.IsDisplayFrequencyLabel = true;
                }
                else
                {
                    SystemControl.IsDisplayFrequencyLabel = false;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            finally
            {
                // As in the annotations handler, SendCommit is raised even after a failed write.
                SendCommit = true;
            }
        }

        /// <summary>
        /// Function to the menu option depending on select, response takes action depending option,
        /// and update the display.
        /// </summary>
        private void editTraceNameFunc_Click(object sender, EventArgs e)
        {
            // Uses the same detach-and-reattach guard as the channel-title edit, here around the
            // on-screen keyboard and the modal table dialog.
            editTraceNameFunc.Click -= new EventHandler(editTraceNameFunc_Click);
            try
            {
                DialogResult returnValue = DialogResult.None;
                // The on-screen keyboard is opened before the modal dialog and closed after it
                // returns, so it stays up for the whole edit.
                DisplayOnScreenKeyboard();
                returnValue = TableDialogController.DisplayDlgAndGetResult("EditAltTraceDlg");
                CloseOnScreenKeyboard();
            }
            catch (Exception ex)
            {
                // An exception from the keyboard or the dialog is written to the event log, and
                // control still reaches the re-attach below.
                WriteErrorToEventLog("Exception caught in diagnosticsSub_Click of SystemMenu.cs.", ex);
            }

            // This is reached after both success and a caught exception, so the item stays
            // clickable.
            editTraceNameFunc.Click += new EventHandler(editTraceNameFunc_Click);
        }

        /// <summary>
        /// This property determines if the trace name is being displayed on screen.
        /// </summary>
        private bool DisplayAltTraceName
        {
            get { return displayAltTraceName; }
            set
            {
                // The field is set before the toggle, so the getter already returns the new value;
                // true shows Selection1 (ON) and false shows Selection2 (OFF).
                displayAltTraceName = value;
                if (displayAltTraceName)
                    traceNameTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    traceNameTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// This function toggles the trace name display.
        /// </summary>
        private void traceNameTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel toggleMode = ((ToggleRMenuItem)sender).ToggleValue;
                // Selection2 clears the active trace's alternate-name display and any other value
                // sets it; traceNameTO is repositioned when ActiveTrace raises
                // DisplayAltTraceNameChangeEvent.
                if (toggleMode == GUIEnum.ToggleSel.Selection2)
                {
                    ActiveTrace.DisplayAltTraceName = false;
                }
                else
                {
                    ActiveTrace.DisplayAltTraceName = true;
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Function to the menu option depending on select, response takes action depending option,
        /// and update the display.
        /// </summary>
        private void turnOffAllTraceNames_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the whole trace collection rather than only the active trace, and the
                // active-trace toggle follows only through its change event or
                // updateLocalVariables.
                CurrentApp.TraceCollection.TurnOffAllAlternateTraceDisplay();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Function to the menu option depending on select, response takes action depending option,
        /// and update the display.
        /// </summary>
        private void turnOnAllTraceNames_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception is discarded with no console or log output, unlike the toggle
                // handlers.
                CurrentApp.TraceCollection.TurnOnAllAlternateTraceDisplay();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// This property determines if the channel title is shown on the channel.
        /// </summary>
        private bool ChannelTitleMode
        {
            get { return channelTitleMode; }
            set
            {
                // Uses the same mapping as the other properties: true shows Selection1 (ON), false
                // shows Selection2 (OFF).
                channelTitleMode = value;
                if (channelTitleMode)
                    channelTitleTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    channelTitleTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }


        /// <summary>
        /// This property determines if the frequency-label is currently shown to the user.
        /// </summary>
        private bool DisplayFrequencyLabel
        {
            get { return displayFrequencyLabel; }
            set
            {
                // Sets the field first, then the toggle, so the getter and the toggle agree.
                displayFrequencyLabel = value;
                if (displayFrequencyLabel)
                    freqLabelTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    freqLabelTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }


        /// <summary>
        /// This property determines if there are display annotations to display.
        /// </summary>
        private bool DisplayAnnotations
        {
            get { return displayAnnotations; }
            set
            {
                // This is the only place annotationsTO's position is changed after the designer
                // sets it.
                displayAnnotations = value;
                if (displayAnnotations)
                    annotationsTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    annotationsTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                this.editChanTitleFunc = new SolriFen.MenuComponents.SubRMenuItem();
                this.editChanTitleFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.channelTitleTO = new SolriFen.MenuComponents.ToggleRMenuItem();
                this.channelTitleTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.annotationsTO = new SolriFen.MenuComponents.ToggleRMenuItem();
                this.annotationsTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.freqLabelTO = new SolriFen.MenuComponents.ToggleRMenuItem();
                this.freqLabelTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.annotationsTOBlank = new SolriFen.MenuComponents.SubRMenuItem();
                this.responsesSetupSub = new SolriFen.MenuComponents.SubRMenuItem();
                this.responsesSetupSubSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.activeTraceMenuLabel = new SolriFen.MenuComponents.MenuLabel();
                this.activeTraceMenuLabelSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.editTraceNameFunc = new SolriFen.MenuComponents.SubRMenuItem();
                this.editTraceNameFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.traceNameTO = new SolriFen.MenuComponents.ToggleRMenuItem();
                this.traceNameTOSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.turnOffAllTraceNames = new SolriFen.MenuComponents.SubRMenuItem();
                this.turnOffAllTraceNamesSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.turnOnAllTraceNames = new SolriFen.MenuComponents.SubRMenuItem();
                this.turnOnAllTraceNamesSeparator = new System.Windows.Forms.ToolStripSeparator();
                this.activeTraceGrpSeparator = new SolriFen.MenuComponents.GroupSeparator();
                this.rMenuStrip.SuspendLayout();
                this.scrollablePanel1.SuspendLayout();
                this.SuspendLayout();
                // 
                // menuTitleStrip
                // 
                this.menuTitleStrip.MenuTitle = "Display Setup";
                this.menuTitleStrip.Size = new System.Drawing.Size(198, 41);
                // 
                // rMenuStrip
                // 
                this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                this.editChanTitleFunc,
                                this.editChanTitleFuncSeparator,
                                this.channelTitleTO,
                                this.channelTitleTOSeparator,
                                this.annotationsTO,
                                this.annotationsTOBlank,
                                this.annotationsTOSeparator,
                                this.freqLabelTO,
                                this.freqLabelTOSeparator,
                                this.responsesSetupSub,
                                this.responsesSetupSubSeparator,
                                this.activeTraceGrpSeparator,
                                this.activeTraceMenuLabel,
                                this.activeTraceMenuLabelSeparator,
                                this.editTraceNameFunc,
                                this.editTraceNameFuncSeparator,
                                this.traceNameTO,
                                this.traceNameTOSeparator,
                                this.turnOffAllTraceNames,
                                this.turnOffAllTraceNamesSeparator,
                                this.turnOnAllTraceNames,
                                this.turnOnAllTraceNamesSeparator});
                this.rMenuStrip.Size = new System.Drawing.Size(181, 639);
                // 
                // menuReturnStrip1
                // 
                this.menuReturnStrip1.Size = new System.Drawing.Size(198, 32);
                // 
                // scrollablePanel1
                // 
                this.scrollablePanel1.Size = new System.Drawing.Size(198, 562);
                // 
                // editChanTitleFunc
                // 
                this.editChanTitleFunc.ActiveItem = false;
                this.editChanTitleFunc.AutoSize = false;
                this.editChanTitleFunc.HasAssociatedTable = false;
                this.editChanTitleFunc.Name = "editChanTitleFunc";
                this.editChanTitleFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.editChanTitleFunc.ParamLabel = "Edit Chan. Title";
                this.editChanTitleFunc.RadioGroupName = null;
                this.editChanTitleFunc.RadioSelected = false;
                this.editChanTitleFunc.Rollover = false;
                this.editChanTitleFunc.ShowChecked = false;
                this.editChanTitleFunc.ShowHasSubMenu = false;
                this.editChanTitleFunc.ShowRadio = true;
                this.editChanTitleFunc.Size = new System.Drawing.Size(198, 58);
                this.editChanTitleFunc.SubMenuName = null;
                this.editChanTitleFunc.TableName = null;
                this.editChanTitleFunc.Text = "Edit Chan. Title";
                this.editChanTitleFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.editChanTitleFunc.Click += new System.EventHandler(this.editChanTitleFunc_Click);
                // 
                // editChanTitleFuncSeparator
                // 
                this.editChanTitleFuncSeparator.Name = "editChanTitleFuncSeparator";
                this.editChanTitleFuncSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // channelTitleTO
                // 
                this.channelTitleTO.ActiveItem = false;
                this.channelTitleTO.AutoSize = false;
                this.channelTitleTO.HasAssociatedTable = false;
                this.channelTitleTO.Name = "channelTitleTO";
                this.channelTitleTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.channelTitleTO.ParamLabel = "Chan. Title";
                this.channelTitleTO.RadioGroupName = null;
                this.channelTitleTO.RadioSelected = false;
                this.channelTitleTO.Rollover = false;
                this.channelTitleTO.ShowChecked = false;
                this.channelTitleTO.ShowHasSubMenu = false;
                this.channelTitleTO.ShowRadio = true;
                this.channelTitleTO.Size = new System.Drawing.Size(198, 58);
                this.channelTitleTO.SubMenuName = null;
                this.channelTitleTO.TableName = null;
                this.channelTitleTO.Text = "Chan. Title";
                this.channelTitleTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.channelTitleTO.ToggleSel1 = "ON";
                this.channelTitleTO.ToggleSel2 = "OFF";
                this.channelTitleTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.channelTitleTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                this.channelTitleTO.Click += new System.EventHandler(this.channelTitleTO_Click);
                // 
                // channelTitleTOSeparator
                // 
                this.channelTitleTOSeparator.Name = "channelTitleTOSeparator";
                this.channelTitleTOSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // annotationsTO
                // 
                this.annotationsTO.ActiveItem = false;
                this.annotationsTO.AutoSize = false;
                this.annotationsTO.Enabled = false;
                this.annotationsTO.HasAssociatedTable = false;
                this.annotationsTO.Name = "annotationsTO";
                this.annotationsTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.annotationsTO.ParamLabel = "Annotations";
                this.annotationsTO.RadioGroupName = null;
                this.annotationsTO.RadioSelected = false;
                this.annotationsTO.Rollover = false;
                this.annotationsTO.ShowChecked = false;
                this.annotationsTO.ShowHasSubMenu = false;
                this.annotationsTO.ShowRadio = true;
                this.annotationsTO.Size = new System.Drawing.Size(198, 58);
                this.annotationsTO.SubMenuName = null;
                this.annotationsTO.TableName = null;
                this.annotationsTO.Text = "Annotations";
                this.annotationsTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.annotationsTO.ToggleSel1 = "ON";
                this.annotationsTO.ToggleSel2 = "OFF";
                this.annotationsTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.annotationsTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.annotationsTO.Visible = false;
                this.annotationsTO.Click += new System.EventHandler(this.annotationsTO_Click);
                // 
                // annotationsTOSeparator
                // 
                this.annotationsTOSeparator.Name = "annotationsTOSeparator";
                this.annotationsTOSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // freqLabelTO
                // 
                this.freqLabelTO.ActiveItem = false;
                this.freqLabelTO.AutoSize = false;
                this.freqLabelTO.HasAssociatedTable = false;
                this.freqLabelTO.Name = "freqLabelTO";
                this.freqLabelTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.freqLabelTO.ParamLabel = "All Chan. Freq Label";
                this.freqLabelTO.RadioGroupName = null;
                this.freqLabelTO.RadioSelected = false;
                this.freqLabelTO.Rollover = false;
                this.freqLabelTO.ShowChecked = false;
                this.freqLabelTO.ShowHasSubMenu = false;
                this.freqLabelTO.ShowRadio = true;
                this.freqLabelTO.Size = new System.Drawing.Size(198, 58);
                this.freqLabelTO.SubMenuName = null;
                this.freqLabelTO.TableName = null;
                this.freqLabelTO.Text = "All Chan. Freq Label";
                this.freqLabelTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.freqLabelTO.ToggleSel1 = "ON";
                this.freqLabelTO.ToggleSel2 = "OFF";
                this.freqLabelTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.freqLabelTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                this.freqLabelTO.Click += new System.EventHandler(this.freqLabelTO_Click);
                // 
                // freqLabelTOSeparator
                // 
                this.freqLabelTOSeparator.Name = "freqLabelTOSeparator";
                this.freqLabelTOSeparator.Size = new System.Drawing.Size(196, 6);
                // 
                // annotationsTOBlank
                // 
                this.annotationsTOBlank.ActiveItem = false;
                this.annotationsTOBlank.AutoSize = false;
                this.annotationsTOBlank.Enabled = false;
                this.annotationsTOBlank.HasAssociatedTable = false;
                this.annotationsTOBlank.Name = "annotationsTOBlank";
                this.annotationsTOBlank.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.annotationsTOBlank.ParamLabel = "";
                this.annotationsTOBlank.RadioGroupName = null;
                this.annotationsTOBlank.RadioSelected = false;
                this.annotationsTOBlank.Rollover = false;
                this.annotationsTOBlank.ShowChecked = false;
                this.annotationsTOBlank.ShowHasSubMenu = false;
                this.annotationsTOBlank.ShowRadio = true;
                this.annotationsTOBlank.Size = new System.Drawing.Size(198, 58);
                this.annotationsTOBlank.SubMenuName = null;
                this.annotationsTOBlank.TableName = null;
                this.annotationsTOBlank.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                // 
                // responsesSetupSub
                // 
                this.responsesSetupSub.ActiveItem = false;
                this.responsesSetupSub.AutoSize = false;
                this.responsesSetupSub.HasAssociatedTable = false;
                this.responsesSetupSub.Name = "responsesSetupSub";
                this.responsesSetupSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.responsesSetupSub.ParamLabel = "Responses Setup";
                this.responsesSetupSub.RadioGroupName = null;
                this.responsesSetupSub.RadioSelected = false;
                this.responsesSetupSub.Rollover = false;
                this.responsesSetupSub.ShowChecked = false;
                this.responsesSetupSub.ShowHasSubMenu = true;
                this.responsesSetupSub.ShowRadio = true;
                this.responsesSetupSub.Size = new System.Drawing.Size(198, 58);
                this.responsesSetupSub.SubMenuName = "TracesResponseSetupMenu";
                this.responsesSetupSub.TableName = null;
                this.responsesSetupSub.Text = "Responses Setup";
                this.responsesSetupSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                // 
                // responsesSetupSubSeparator
                // 
                this.responsesSetupSubSeparator.Name = "responsesSetupSubSeparator";
                this.responsesSetupSubSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // activeTraceMenuLabel
                // 
                this.activeTraceMenuLabel.AutoSize = false;
                this.activeTraceMenuLabel.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.activeTraceMenuLabel.ForeColor = System.Drawing.Color.Blue;
                this.activeTraceMenuLabel.Name = "activeTraceMenuLabel";
                this.activeTraceMenuLabel.ParamLabel = "----Active Trace----";
                this.activeTraceMenuLabel.Size = new System.Drawing.Size(196, 19);
                // 
                // activeTraceMenuLabelSeparator
                // 
                this.activeTraceMenuLabelSeparator.Name = "activeTraceMenuLabelSeparator";
                this.activeTraceMenuLabelSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // editTraceNameFunc
                // 
                this.editTraceNameFunc.ActiveItem = false;
                this.editTraceNameFunc.AutoSize = false;
                this.editTraceNameFunc.HasAssociatedTable = false;
                this.editTraceNameFunc.Name = "editTraceNameFunc";
                this.editTraceNameFunc.NeedRedraw = true;
                this.editTraceNameFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.editTraceNameFunc.ParamLabel = "Edit Trace Name";
                this.editTraceNameFunc.RadioGroupName = null;
                this.editTraceNameFunc.RadioSelected = false;
                this.editTraceNameFunc.Rollover = false;
                this.editTraceNameFunc.ShowChecked = false;
                this.editTraceNameFunc.ShowHasSubMenu = false;
                this.editTraceNameFunc.ShowRadio = true;
                this.editTraceNameFunc.Size = new System.Drawing.Size(198, 58);
                this.editTraceNameFunc.SubMenuName = null;
                this.editTraceNameFunc.TableName = null;
                this.editTraceNameFunc.Text = "Edit Trace Name";
                this.editTraceNameFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.editTraceNameFunc.Click += new System.EventHandler(this.editTraceNameFunc_Click);
                // 
                // editTraceNameFuncSeparator
                // 
                this.editTraceNameFuncSeparator.Name = "editTraceNameFuncSeparator";
                this.editTraceNameFuncSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // traceNameTO
                // 
                this.traceNameTO.ActiveItem = false;
                this.traceNameTO.AutoSize = false;
                this.traceNameTO.HasAssociatedTable = false;
                this.traceNameTO.Name = "traceNameTO";
                this.traceNameTO.NeedRedraw = true;
                this.traceNameTO.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.traceNameTO.ParamLabel = "Alternate Trace Name";
                this.traceNameTO.RadioGroupName = null;
                this.traceNameTO.RadioSelected = false;
                this.traceNameTO.Rollover = false;
                this.traceNameTO.ShowChecked = false;
                this.traceNameTO.ShowHasSubMenu = false;
                this.traceNameTO.ShowRadio = true;
                this.traceNameTO.Size = new System.Drawing.Size(198, 58);
                this.traceNameTO.SubMenuName = null;
                this.traceNameTO.TableName = null;
                this.traceNameTO.Text = "Alternate Trace Name";
                this.traceNameTO.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.traceNameTO.ToggleSel1 = "ON";
                this.traceNameTO.ToggleSel2 = "OFF";
                this.traceNameTO.ToggleType = GUIEnum.ToggleType.OnOff;
                this.traceNameTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                this.traceNameTO.Click += new System.EventHandler(this.traceNameTO_Click);
                // 
                // traceNameTOSeparator
                // 
                this.traceNameTOSeparator.Name = "traceNameTOSeparator";
                this.traceNameTOSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // turnOffAllTraceNames
                // 
                this.turnOffAllTraceNames.ActiveItem = false;
                this.turnOffAllTraceNames.AutoSize = false;
                this.turnOffAllTraceNames.HasAssociatedTable = false;
                this.turnOffAllTraceNames.Name = "turnOffAllTraceNames";
                this.turnOffAllTraceNames.NeedRedraw = true;
                this.turnOffAllTraceNames.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.turnOffAllTraceNames.ParamLabel = "Turn off active channel trace name";
                this.turnOffAllTraceNames.RadioGroupName = null;
                this.turnOffAllTraceNames.RadioSelected = false;
                this.turnOffAllTraceNames.Rollover = false;
                this.turnOffAllTraceNames.ShowChecked = false;
                this.turnOffAllTraceNames.ShowHasSubMenu = false;
                this.turnOffAllTraceNames.ShowRadio = true;
                this.turnOffAllTraceNames.Size = new System.Drawing.Size(198, 58);
                this.turnOffAllTraceNames.SubMenuName = null;
                this.turnOffAllTraceNames.TableName = null;
                this.turnOffAllTraceNames.Text = "Turn off active channel trace name";
                this.turnOffAllTraceNames.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.turnOffAllTraceNames.Click += new System.EventHandler(this.turnOffAllTraceNames_Click);
                // 
                // turnOffAllTraceNamesSeparator
                // 
                this.turnOffAllTraceNamesSeparator.Name = "turnOffAllTraceNamesSeparator";
                this.turnOffAllTraceNamesSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // turnOnAllTraceNames
                // 
                this.turnOnAllTraceNames.ActiveItem = false;
                this.turnOnAllTraceNames.AutoSize = false;
                this.turnOnAllTraceNames.HasAssociatedTable = false;
                this.turnOnAllTraceNames.Name = "turnOnAllTraceNames";
                this.turnOnAllTraceNames.NeedRedraw = true;
                this.turnOnAllTraceNames.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
                this.turnOnAllTraceNames.ParamLabel = "Turn on all Trace Names";
                this.turnOnAllTraceNames.RadioGroupName = null;
                this.turnOnAllTraceNames.RadioSelected = false;
                this.turnOnAllTraceNames.Rollover = false;
                this.turnOnAllTraceNames.ShowChecked = false;
                this.turnOnAllTraceNames.ShowHasSubMenu = false;
                this.turnOnAllTraceNames.ShowRadio = true;
                this.turnOnAllTraceNames.Size = new System.Drawing.Size(198, 58);
                this.turnOnAllTraceNames.SubMenuName = null;
                this.turnOnAllTraceNames.TableName = null;
                this.turnOnAllTraceNames.Text = "Turn on all Trace Names";
                this.turnOnAllTraceNames.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
                this.turnOnAllTraceNames.Click += new System.EventHandler(this.turnOnAllTraceNames_Click);
                // 
                // turnOnAllTraceNamesSeparator
                // 
                this.turnOnAllTraceNamesSeparator.Name = "turnOnAllTraceNamesSeparator";
                this.turnOnAllTraceNamesSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // activeTraceGrpSeparator
                // 
                this.activeTraceGrpSeparator.LineColor = System.Drawing.Color.DarkBlue;
                this.activeTraceGrpSeparator.Name = "activeTraceGrpSeparator";
                this.activeTraceGrpSeparator.Size = new System.Drawing.Size(179, 6);
                // 
                // DisplayAreaSetupMenu
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.MenuName = "DisplayAreaSetupMenu";
                this.Name = "DisplayAreaSetupMenu";
                this.Size = new System.Drawing.Size(200, 638);
                this.Title = "Display Setup";
                this.rMenuStrip.ResumeLayout(false);
                this.scrollablePanel1.ResumeLayout(false);
                this.scrollablePanel1.PerformLayout();
                this.ResumeLayout(false);
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true; components may be null
            // and is then skipped.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class releases its own resources whatever the flag.
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The items are listed in the order the designer adds them to rMenuStrip, each followed by
        /// its separator, except that annotationsTOBlank sits between annotationsTO and its
        /// separator.
        /// </summary>
        private SubRMenuItem editChanTitleFunc;
        private System.Windows.Forms.ToolStripSeparator editChanTitleFuncSeparator;
        private ToggleRMenuItem channelTitleTO;
        private System.Windows.Forms.ToolStripSeparator channelTitleTOSeparator;
        private ToggleRMenuItem annotationsTO;
        private System.Windows.Forms.ToolStripSeparator annotationsTOSeparator;
        private ToggleRMenuItem freqLabelTO;
        private System.Windows.Forms.ToolStripSeparator freqLabelTOSeparator;
        private SubRMenuItem annotationsTOBlank;
        private SubRMenuItem responsesSetupSub;
        private System.Windows.Forms.ToolStripSeparator responsesSetupSubSeparator;
        private MenuLabel activeTraceMenuLabel;
        private System.Windows.Forms.ToolStripSeparator activeTraceMenuLabelSeparator;
        private SubRMenuItem editTraceNameFunc;
        private System.Windows.Forms.ToolStripSeparator editTraceNameFuncSeparator;
        private ToggleRMenuItem traceNameTO;
        private System.Windows.Forms.ToolStripSeparator traceNameTOSeparator;
        private SubRMenuItem turnOffAllTraceNames;
        private System.Windows.Forms.ToolStripSeparator turnOffAllTraceNamesSeparator;
        private SubRMenuItem turnOnAllTraceNames;
        private System.Windows.Forms.ToolStripSeparator turnOnAllTraceNamesSeparator;
        /// <summary>
        /// A dark-blue divider separates the channel and system settings above from the Active
        /// Trace group below.
        /// </summary>
        private GroupSeparator activeTraceGrpSeparator;

        #endregion
    }
    #endregion
}
