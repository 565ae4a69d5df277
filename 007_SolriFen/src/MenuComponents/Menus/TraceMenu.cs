/*
 * Drives the Trace soft-key menu and the pool of detached trace windows. Each instance mirrors the
 * active trace's format and view mode, and the displayed trace count, into its menu labels. It
 * does this by pulling the values in updateLocalVariables and by handling change events attached
 * in SubscribeEvents. Menu clicks step or maximise traces and then commit. The detached forms live
 * in one static list shared by every instance; the static methods broadcast channel, layout and
 * sweep changes to those forms and save or rebuild them through a binary serializer.
 */
#region Directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriFen;
using SolriFen.Events;
using SolriFen.MenuComponents;

using AC_MiddleTierPublic;
using AC_MiddleTierPublic.VNAException;
using AC_MiddleTierPublic.Utilities;
using SolriFen.MenuComponents.Menus;
using AC_MiddleTier;
using AC_MiddleTier.Impl;
#endregion //Directives

namespace SolriFen.MenuComponents.Menus
{
    public class TraceMenu : BaseMenuControl
    {
        #region Class Variables
        /// <summary>
        /// Backing field for GraphType. Event handlers compare against it to skip redundant label
        /// updates.
        /// </summary>
        private MTEnum.GraphTypeEnum graphType;


        private SubRMenuItem traceMaxFunc;
        private System.Windows.Forms.ToolStripSeparator traceMaxFuncSeparator;
        private SubRMenuItem traceNextFunc;
        private System.Windows.Forms.ToolStripSeparator traceNextFuncSeparator;
        private SubRMenuItem tracePrevFunc;
        private System.Windows.Forms.ToolStripSeparator tracePrevFuncSeparator;
        private SubRMenuItem traceDetachFunc;
        private System.Windows.Forms.ToolStripSeparator traceDetachFuncSeparator;
        private SolriFen.MenuComponents.GroupSeparator traceGroupSeparator;
        private SubRMenuItem allocateTraceSub;
        private System.Windows.Forms.ToolStripSeparator allocateTraceSubSeparator;

        private SolriFen.MenuComponents.GroupSeparator startPerTraceGroupSeparator;
        private System.Windows.Forms.ToolStripSeparator traceFormatSubSeparator;
        private System.Windows.Forms.ToolStripSeparator viewTracesSubSeparator;
        private SolriFen.MenuComponents.GroupSeparator perTraceGroupSeparator;
        private SubRMenuItem traceLimitSub;
        private System.Windows.Forms.ToolStripSeparator traceLimitSubSeparator;
        private NumericRMenuItem numTracesPE;
        private System.Windows.Forms.ToolStripSeparator numTracesPESeparator;
        private SubRMenuItem traceOperationSub;
        private System.Windows.Forms.ToolStripSeparator traceOperationSubSeparator;
        private SolriFen.MenuComponents.SelectionRMenuItem traceFormatSub;

        private SolriFen.MenuComponents.SelectionRMenuItem viewTraceSub;

        
        /// <summary>
        /// Starts at Data, matching the "Data" selection set in InitializeComponent, until
        /// updateLocalVariables reads the active trace.
        /// </summary>
        private MTEnum.ViewTraceEnum viewTraceMode = MTEnum.ViewTraceEnum.Data;
        #endregion //Class Variables

        #region Properties
        /// <summary>
        /// Setting this also rewrites the View Trace selection text, so assigning the field
        /// directly would leave the label stale.
        /// </summary>
        private MTEnum.ViewTraceEnum ViewTraceMode
        {
            get { return viewTraceMode; }
            set
            {
                viewTraceMode = value;
                GetProperViewTraceLabel(value);
            }
        }
        /// <summary>
        /// The field is stored before the label is computed, so the Trace Format selection always
        /// reflects the stored value.
        /// </summary>
        MTEnum.GraphTypeEnum GraphType
        {
            set
            {
                graphType = value;               
                traceFormatSub.Selection = GetProperGraphLabel(graphType);
            }
            get { return graphType; }
        }
        #endregion //Properties

        #region Constructors
        public TraceMenu()
        {
            InitializeComponent();
        }

        #endregion //Constructors

        #region UIEvents
        /// <summary>
        /// Maps each view mode to its short label. A value outside the five cases leaves the
        /// current selection text unchanged.
        /// </summary>
        private void GetProperViewTraceLabel(MTEnum.ViewTraceEnum value)
        {
            switch (value)
            {
                case MTEnum.ViewTraceEnum.Data:
                    viewTraceSub.Selection = "Data";
                    break;
                case MTEnum.ViewTraceEnum.DataAndMemory:
                    viewTraceSub.Selection = "Data && Mem";
                    break;
                case MTEnum.ViewTraceEnum.DataMemoryMath:
                    viewTraceSub.Selection = "DataMemMath";
                    break;
                case MTEnum.ViewTraceEnum.Memory:
                    viewTraceSub.Selection = "Memory";
                    break;
                case MTEnum.ViewTraceEnum.Off:
                    viewTraceSub.Selection =  "Off";
                    break;
            }
        }
        
        /// <summary>
        /// Any type not listed falls back to "LogMag". The four polar types share one label, and so
        /// do the four Smith admittance and the four Smith impedance types.
        /// </summary>
        private string GetProperGraphLabel(MTEnum.GraphTypeEnum type)
        {
            string res = "LogMag";
            switch (type)
            {
                case MTEnum.GraphTypeEnum.AmAm:
                    res = "Am-Am";
                    break;
                case MTEnum.GraphTypeEnum.AmPm:
                    res = "Am-Pm";
                    break;
                case MTEnum.GraphTypeEnum.GroupDelay:
                    res = "Grp.Delay";
                    break;
                case MTEnum.GraphTypeEnum.Imag:
                    res = "Imag";
                    break;
                case MTEnum.GraphTypeEnum.LinMag:
                    res = "LinMag";
                    break;
                case MTEnum.GraphTypeEnum.LinMagAndPhase:
                    res = "LinMag+Phase";
                    break;
                case MTEnum.GraphTypeEnum.LogMag:
                    res = "LogMag";
                    break;
                case MTEnum.GraphTypeEnum.LogMagAndPhase:
                    res = "LogMag+Phase";
                    break;
                case MTEnum.GraphTypeEnum.Phase:
                    res = "Phase";
                    break;
                case MTEnum.GraphTypeEnum.LinearPolar:
                case MTEnum.GraphTypeEnum.LinearPolarRealImag:
                case MTEnum.GraphTypeEnum.LogPolar:
                case MTEnum.GraphTypeEnum.LogPolarRealImag:
                    res = "Polar";
                    break;
                case MTEnum.GraphTypeEnum.PowerIn:
                    res = "Pwr. In";
                    break;
                case MTEnum.GraphTypeEnum.PowerOut:
                    res = "Pwr. Out";
                    break;
                case MTEnum.GraphTypeEnum.Real:
                    res = "Real";
                    break;
                case MTEnum.GraphTypeEnum.RealAndImag:
                    res = "Real+Imag";
                    break;
                case MTEnum.GraphTypeEnum.SmithAdmittance:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLinPhase:
                case MTEnum.GraphTypeEnum.SmithAdmittanceLogPhase:
                case MTEnum.GraphTypeEnum.SmithAdmittanceRealImag:
                    res = "Smith Admitt.";
                    break;
                case MTEnum.GraphTypeEnum.SmithImpedance:
                case MTEnum.GraphTypeEnum.SmithImpedanceLinPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceLogPhase:
                case MTEnum.GraphTypeEnum.SmithImpedanceRealImag:
                    res = "Smith Imped.";
                    break;
                case MTEnum.GraphTypeEnum.Swr:
                    res = "Swr";
                    break;
            }
            return res;
        }
        
        #endregion //UIEvents

        #region Private Methods
        /// <summary>
        /// Pulls view mode and graph type from the active trace, and the display count from the
        /// trace collection, then runs the base refresh. Values are pushed through the properties
        /// so the labels update as well.
        /// </summary>
        protected override void updateLocalVariables()
        {
            ViewTraceMode = ActiveTrace.ViewTraceMode;
            numTracesPE.NumericVal = CurrentApp.TraceCollection.NumberOfDisplayTrace;
            GraphType = ActiveTrace.GraphType;
            base.updateLocalVariables();
        }

        /// <summary>
        /// On subscribe, attaches the three handlers and refreshes immediately, so the menu matches
        /// current state even if no event fires. On unsubscribe, ActiveTrace must still be the same
        /// object as at subscription, or its handlers stay attached.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);

            if (subscribe)
            {
                CurrentApp.TraceCollection.NumberOfTraceEvent += new EventHandler(TraceCollection_NumberOfTraceEvent);
                ActiveTrace.GraphTypeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.GraphTypeEnum>>(ActiveTrace_GraphTypeEvent);
                ActiveTrace.ViewTraceModeChangeEvent += new EventHandler<AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.ViewTraceEnum>>(ActiveTrace_ViewTraceModeChangeEvent);
                updateLocalVariables();
            }
            else
            {
                CurrentApp.TraceCollection.NumberOfTraceEvent -= TraceCollection_NumberOfTraceEvent;
                ActiveTrace.GraphTypeEvent -= ActiveTrace_GraphTypeEvent;
                ActiveTrace.ViewTraceModeChangeEvent -= ActiveTrace_ViewTraceModeChangeEvent;
            }
        }
        /// <summary>
        /// Compares against the field, not the property, and only writes when the value differs. A
        /// repeated event therefore does not rewrite the label.
        /// </summary>
        private void ActiveTrace_ViewTraceModeChangeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.ViewTraceEnum> e)
        {
            if (viewTraceMode != e.ParamValue)
            {
                ViewTraceMode = e.ParamValue;
            }
        }
        /// <summary>
        /// Same guard as the view mode handler: the Trace Format label is recomputed only when the
        /// incoming graph type differs from the stored one.
        /// </summary>
        private void ActiveTrace_GraphTypeEvent(object sender, AC_MiddleTierPublic.ThreeParamEventArgs<MTEnum.GraphTypeEnum> e)
        {
            if (graphType != e.ParamValue)
            {
                GraphType = e.ParamValue;
            }
        }

        /// <summary>
        /// The signature takes plain EventArgs, but the cast requires the collection to raise
        /// ThreeParamEventArgs&lt;int&gt;; any other args type throws InvalidCastException here.
        /// The text box is refreshed even when the count did not change.
        /// </summary>
        private void TraceCollection_NumberOfTraceEvent(object sender, EventArgs e)
        {
            ThreeParamEventArgs<int> args = (ThreeParamEventArgs<int>)e;
            if (numTracesPE.NumericVal != args.ParamValue)
            {
                numTracesPE.NumericVal = args.ParamValue;
            }

            UpdateTextBox();
        }

        /// <summary>
        /// Writes the menu value to the trace collection as an int via Convert.ToInt16, which
        /// rounds a fractional decimal to the nearest even integer. For example, 4 becomes
        /// NumberOfDisplayTrace = 4, and every detached form then gets SetTraceNumber(4). Argument
        /// and range exceptions are swallowed, so the collection and detached forms keep their
        /// previous count. Other exceptions are logged. SendCommit is set in every case.
        /// </summary>
        private void numTracesPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent Evnt = (NumericItemEvent)e;
                CurrentApp.TraceCollection.NumberOfDisplayTrace = (int)Convert.ToInt16(Evnt.NumericVal);

                // Reads the count back from the collection rather than reusing the menu value, so
                // the detached forms get whatever value the collection actually holds.
                DetachedFormsSetTraceNumber(CurrentApp.TraceCollection.NumberOfDisplayTrace);
            }
            catch (VNAArgumentException) { }
            catch (VNAArgumentOutOfRangeException) { }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught in TraceMenu.cs when trying to set numTrace.", ex);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Activates the next trace. The finally block commits even when a VNAArgumentException is
        /// logged and rethrown.
        /// </summary>
        private void traceNextFunc_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentApp.TraceCollection.NextTraceActive();
            }
            catch (VNAArgumentException ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
            finally
            {
               CurrentApp.Commit();
            }

        }
        /// <summary>
        /// Mirror of traceNextFunc_Click for the previous trace; it also commits in finally whether
        /// or not the call throws.
        /// </summary>
        private void tracePrevFunc_Click(object sender, EventArgs e)
        {
            try
            {
                CurrentApp.TraceCollection.PrevTraceActive();
            }
            catch (VNAArgumentException ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
            finally
            {
                CurrentApp.Commit();
            }
        }
        /// <summary>
        /// Indexes the display controls by the active channel number cast to int, so
        /// DisplayControls must hold an entry at that index.
        /// </summary>
        private void traceMaxFunc_Click(object sender, EventArgs e)
        {
            try
            {
                DisplayController.DisplayControls[(int)ActiveChanNum].TraceMax();
            }
            catch (Exception ex)
            {
                throw ex; 
            }
        }

        /// <summary>
        /// Appends to the caller's list without clearing it and includes hidden forms, because it
        /// walks the whole static list regardless of Visible.
        /// </summary>
        public static void SerializeDetachedFormsList(List<DetachedFormDetails> details)
        {
            foreach (DetachedForm df in _detached_forms)
            {
                details.Add(df.GetDetails());
            }
        }

        /// <summary>
        /// Saves under the name "DetachedView"; DeserializeDetachedForms(true) reads the same name
        /// back.
        /// </summary>
        public static void SerializeDetachedForms()
        {
            List<DetachedFormDetails> details = new List<DetachedFormDetails>();

            SerializeDetachedFormsList(details);

            Serializer<List<DetachedFormDetails>> ser = new BinarySerializer<List<DetachedFormDetails>>("DetachedView");
            ser.ToStream(details);
        }

        /// <summary>
        /// Only visible forms receive the new layout. A hidden form that is later reused by
        /// traceDetachFunc_Click keeps whatever layout it had. An exception from one form stops the
        /// loop, so later forms are not updated.
        /// </summary>
        public static void DetachedFormsSetNewLayout(MTEnum.ChannelSubChannelLayoutEnum layout)
        {
            try
            {
                foreach (DetachedForm df in _detached_forms)
                {
                    if (df.Visible == true)
                    {
                        df.SetNewLayout(layout);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Like DetachedFormsSetNewLayout, this skips hidden forms and stops at the first form that
        /// throws.
        /// </summary>
        public static void DetachedFormsSetNumOfDisplayChannels(int count)
        {
            try
            {
                foreach (DetachedForm df in _detached_forms)
                {
                    if (df.Visible == true)
                    {
                        df.SetNumOfDisplayChannels(count);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Unlike the layout and channel-count broadcasts, this reaches every form in the list,
        /// hidden or not.
        /// </summary>
        public static void DetachedFormsSetActiveChannel(MTEnum.ChannelEnum channel_id)
        {
            try
            {
                foreach (DetachedForm df in _detached_forms)
                {
                    df.SetActiveChannel(channel_id);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sent to every listed form, including hidden ones, so a reshown form already carries the
        /// current sweep type.
        /// </summary>
        public static void DetachedFormsSetSweepType(MTEnum.ChannelEnum channel_id, MTEnum.SweepTypeEnum sweep_type, MTEnum.SegSweepType horizontal_type)
        {
            try
            {
                foreach (DetachedForm df in _detached_forms)
                {
                    df.SetSweepType(channel_id, sweep_type, horizontal_type);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sent to all listed forms regardless of visibility; the first form that throws ends the
        /// loop.
        /// </summary>
        public static void DetachedFormsUpdateIFBWLabel(MTEnum.ChannelEnum channel_id, MTEnum.IFBWEnum IFBW)
        {
            try
            {
                foreach (DetachedForm df in _detached_forms)
                {
                    df.UpdateIFBWLabel(channel_id, IFBW);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Forwards the channel state change to every detached form, visible or hidden.
        /// </summary>
        public static void DetachedFormsChannelStateChangeEvent(MTEnum.ChannelEnum channel_id, MTEnum.ChannelStateEnum ChannelState)
        {
            try
            {
                foreach (DetachedForm df in _detached_forms)
                {
                    df.ChannelStateChangeEvent(channel_id, ChannelState);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Closes all current forms first, so the list afterwards holds only the restored ones. The
        /// method is static, so closing handlers are bound to the TraceMenu instance registered
        /// under "TraceMenu" in sMenuCntrller.
        /// </summary>
        public static void DeserializeDetachedFormsList(List<DetachedFormDetails> details)
        {
            ClearDetachedForms();
            ISystemControl sys = RootFactory.Instance.GetFactory("").GetSystemControl(MainFrame.MainForm.Key);
            
            try
            {
                TraceMenu traceMenu = (TraceMenu)BaseMenuControl.sMenuCntrller["TraceMenu"];
                // Saves the active application's sub-channel layout so it can be restored once all
                // forms are built.
                MTEnum.ChannelSubChannelLayoutEnum ccnt = sys.ChannelCollection.ActiveChannel.CurrentApplication.SubChannelLayout;

                foreach (DetachedFormDetails df in details)
                {
                    // Each saved layout is made the active one before its form is created and
                    // shown. This way the form is built under the layout it was saved with.
                    sys.ChannelCollection.ActiveChannel.CurrentApplication.SubChannelLayout = df.channels_layout;

                    DetachedForm form = new DetachedForm();
                    // Show runs before SetDetails, so the form already exists on screen when the
                    // saved details are applied.
                    form.Show();
                    form.SetDetails(df);
                    form.FormClosing += new FormClosingEventHandler(traceMenu.df_FormClosing);
                    form.FormClosed += new FormClosedEventHandler(traceMenu.df_FormClosed);
                    _detached_forms.Add(form);
                }

                // Restores the layout saved before the loop. With an empty details list, it is
                // simply written back unchanged.
                sys.ChannelCollection.ActiveChannel.CurrentApplication.SubChannelLayout = ccnt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// When bAllChannels is true, it reads DetachedView.xml from the GUI settings folder;
        /// otherwise it reads the TempZip copy. A missing file leaves the existing detached forms
        /// untouched, because ClearDetachedForms is only reached after the file check.
        /// </summary>
        public static void DeserializeDetachedForms(bool bAllChannels)
        {
            String sPath = System.IO.Path.Combine(Utlities.getPath(Utlities.PATHCONSTANTS.GuiSettings), bAllChannels?"DetachedView.xml":"TempZip\\DetachedView.xml");
            if (!System.IO.File.Exists(sPath)) return;

            // The serializer name carries no ".xml" extension, while the existence check above
            // uses the full file name.
            Serializer<List<DetachedFormDetails>> ser = new BinarySerializer<List<DetachedFormDetails>>(bAllChannels ? "DetachedView" : "TempZip\\DetachedView");
            List<DetachedFormDetails> details = ser.FromStream();
            DeserializeDetachedFormsList(details);

            // After loading, removes the DetachedView.xml copy under the temp zip folder if it is
            // there, whichever branch was read.
            if (System.IO.File.Exists(IntMTConstants.TempZipFiles + "\\DetachedView.xml"))
            {
                System.IO.File.Delete(IntMTConstants.TempZipFiles + "\\DetachedView.xml");
            }
        }

        /// <summary>
        /// Walks the list backwards because closing a form can run df_FormClosed, which removes
        /// that form from the list. Counting down keeps the remaining indices valid. Clear then
        /// drops any form whose close was cancelled or that had no closed handler.
        /// </summary>
        public static void ClearDetachedForms()
        {
            for (int i = (_detached_forms.Count - 1); i >= 0; --i)
            {
                DetachedForm df = _detached_forms[i];
                df.Close();
            }
            _detached_forms.Clear();
        }

        /// <summary>
        /// First reuses the first hidden form in the list. Only if none is hidden does it create a
        /// new one, and only while fewer than MaxDetachedFrom forms exist; at 16 forms with none
        /// hidden, the click does nothing.
        /// </summary>
        private void traceDetachFunc_Click(object sender, EventArgs e)
        {
            try
            {
                GC.Collect();

                bool flag = false;

                foreach (DetachedForm df in _detached_forms)
                {
                    if (df.Visible == false)
                    {
                        df.Show();
                        df.Visible = true;
                        df.PrepareShow();
                        flag = true;
                        break;
                    }
                }

                if (flag == false)
                {
                    if (_detached_forms.Count < MaxDetachedFrom)
                    {

                        DetachedForm newform = null;
                        bool is_good = true;

                        try
                        {
                            newform = new DetachedForm();
                            newform.Show();
                            // A new form is added and wired to the close handlers only if it
                            // reports IsInitialized after Show. Otherwise it is treated as a
                            // failure.
                            if (newform.IsInitialized == true)
                            {
                                newform.FormClosing += new FormClosingEventHandler(df_FormClosing);
                                newform.FormClosed += new FormClosedEventHandler(df_FormClosed);
                                _detached_forms.Add(newform);
                            }
                            else
                            {
                                is_good = false;
                            }
                        }
                        catch (OutOfMemoryException)
                        {
                            is_good = false;
                            MessageBox.Show("System out of memory.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception)
                        {
                            is_good = false;
                        }

                        // On any failure the partly built form is closed and disposed. It was
                        // never added to the list, so nothing needs removing.
                        if (is_good == false && newform != null)
                        {
                            newform.Close();
                            newform.Dispose();
                            newform = null;
                            GC.Collect();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Hides the form first. For a user close, the close is cancelled only while the list holds
        /// no more than MaxMemDetachedFrom forms. With that limit at 0, this means only when the
        /// list is empty. Otherwise the close goes ahead and df_FormClosed runs.
        /// </summary>
        public void df_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sender is DetachedForm == false)
                return;

            DetachedForm df = (DetachedForm)sender;
            df.Visible = false;

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (_detached_forms.Count <= MaxMemDetachedFrom)
                {
                    e.Cancel = true;
                }
            }
            return;
        }

        /// <summary>
        /// Removes the closed form from the shared list and disposes it, so a later
        /// traceDetachFunc_Click will not find it to reuse and may create a new one in its place.
        /// </summary>
        public void df_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender is DetachedForm == false)
                return;

            DetachedForm df = (DetachedForm)sender;
            _detached_forms.Remove(df);
            df.Dispose();
            df = null;
            GC.Collect();

            return;
        }

        /// <summary>
        /// Pushes the trace count to every detached form, hidden ones included.
        /// </summary>
        public static void DetachedFormsSetTraceNumber(int number)
        {
            foreach (DetachedForm df in _detached_forms)
            {
                df.SetTraceNumber(number);
            }
        }

        #endregion //Private Methods

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer adds container-owned components;
            // base.Dispose still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraceMenu));
            this.traceMaxFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceMaxFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceNextFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceNextFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tracePrevFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.tracePrevFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceDetachFunc = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceDetachFuncSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.allocateTraceSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.allocateTraceSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceFormatSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.viewTracesSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.perTraceGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.startPerTraceGroupSeparator = new SolriFen.MenuComponents.GroupSeparator();
            this.traceLimitSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceLimitSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.numTracesPE = new SolriFen.MenuComponents.NumericRMenuItem();
            this.numTracesPESeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceOperationSub = new SolriFen.MenuComponents.SubRMenuItem();
            this.traceOperationSubSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.traceFormatSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.viewTraceSub = new SolriFen.MenuComponents.SelectionRMenuItem();
            this.rMenuStrip.SuspendLayout();
            this.scrollablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuTitleStrip
            // 
            this.menuTitleStrip.MenuTitle = "Trace";
            resources.ApplyResources(this.menuTitleStrip, "menuTitleStrip");
            // 
            // rMenuStrip
            // 
            this.rMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.traceMaxFunc,
            this.traceMaxFuncSeparator,
            this.traceNextFunc,
            this.traceNextFuncSeparator,
            this.tracePrevFunc,
            this.tracePrevFuncSeparator,
            this.traceDetachFunc,
            this.traceDetachFuncSeparator,
            this.traceGroupSeparator,
            this.numTracesPE,
            this.numTracesPESeparator,
            this.allocateTraceSub,
            this.allocateTraceSubSeparator,
            this.startPerTraceGroupSeparator,
            this.traceFormatSub,
            this.traceFormatSubSeparator,
            this.viewTraceSub,
            this.viewTracesSubSeparator,
            this.traceLimitSub,
            this.traceLimitSubSeparator,
            this.traceOperationSub,
            this.traceOperationSubSeparator,
            this.perTraceGroupSeparator});
            resources.ApplyResources(this.rMenuStrip, "rMenuStrip");
            // 
            // menuReturnStrip1
            // 
            resources.ApplyResources(this.menuReturnStrip1, "menuReturnStrip1");
            // 
            // scrollablePanel1
            // 
            resources.ApplyResources(this.scrollablePanel1, "scrollablePanel1");
            // 
            // traceMaxFunc
            // 
            this.traceMaxFunc.ActiveItem = false;
            resources.ApplyResources(this.traceMaxFunc, "traceMaxFunc");
            this.traceMaxFunc.HasAssociatedTable = false;
            this.traceMaxFunc.Name = "traceMaxFunc";
            this.traceMaxFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceMaxFunc.ParamLabel = "Trace Max";
            this.traceMaxFunc.RadioGroupName = null;
            this.traceMaxFunc.RadioSelected = false;
            this.traceMaxFunc.Rollover = false;
            this.traceMaxFunc.ShowChecked = false;
            this.traceMaxFunc.ShowHasSubMenu = false;
            this.traceMaxFunc.ShowRadio = true;
            this.traceMaxFunc.SubMenuName = null;
            this.traceMaxFunc.TableName = null;
            this.traceMaxFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceMaxFunc.Click += new System.EventHandler(this.traceMaxFunc_Click);
            // 
            // traceMaxFuncSeparator
            // 
            this.traceMaxFuncSeparator.Name = "traceMaxFuncSeparator";
            resources.ApplyResources(this.traceMaxFuncSeparator, "traceMaxFuncSeparator");
            // 
            // traceNextFunc
            // 
            this.traceNextFunc.ActiveItem = false;
            resources.ApplyResources(this.traceNextFunc, "traceNextFunc");
            this.traceNextFunc.HasAssociatedTable = false;
            this.traceNextFunc.Name = "traceNextFunc";
            this.traceNextFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceNextFunc.ParamLabel = "Trace Next";
            this.traceNextFunc.RadioGroupName = null;
            this.traceNextFunc.RadioSelected = false;
            this.traceNextFunc.Rollover = false;
            this.traceNextFunc.ShowChecked = false;
            this.traceNextFunc.ShowHasSubMenu = false;
            this.traceNextFunc.ShowRadio = true;
            this.traceNextFunc.SubMenuName = null;
            this.traceNextFunc.TableName = null;
            this.traceNextFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceNextFunc.Click += new System.EventHandler(this.traceNextFunc_Click);
            // 
            // traceNextFuncSeparator
            // 
            this.traceNextFuncSeparator.Name = "traceNextFuncSeparator";
            resources.ApplyResources(this.traceNextFuncSeparator, "traceNextFuncSeparator");
            // 
            // tracePrevFunc
            // 
            this.tracePrevFunc.ActiveItem = false;
            resources.ApplyResources(this.tracePrevFunc, "tracePrevFunc");
            this.tracePrevFunc.HasAssociatedTable = false;
            this.tracePrevFunc.Name = "tracePrevFunc";
            this.tracePrevFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tracePrevFunc.ParamLabel = "Trace Previous";
            this.tracePrevFunc.RadioGroupName = null;
            this.tracePrevFunc.RadioSelected = false;
            this.tracePrevFunc.Rollover = false;
            this.tracePrevFunc.ShowChecked = false;
            this.tracePrevFunc.ShowHasSubMenu = false;
            this.tracePrevFunc.ShowRadio = true;
            this.tracePrevFunc.SubMenuName = null;
            this.tracePrevFunc.TableName = null;
            this.tracePrevFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tracePrevFunc.Click += new System.EventHandler(this.tracePrevFunc_Click);
            // 
            // tracePrevFuncSeparator
            // 
            this.tracePrevFuncSeparator.Name = "tracePrevFuncSeparator";
            resources.ApplyResources(this.tracePrevFuncSeparator, "tracePrevFuncSeparator");
            // 
            // traceDetachFunc
            // 
            this.traceDetachFunc.ActiveItem = false;
            resources.ApplyResources(this.traceDetachFunc, "traceDetachFunc");
            this.traceDetachFunc.HasAssociatedTable = false;
            this.traceDetachFunc.Name = "traceDetachFunc";
            this.traceDetachFunc.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceDetachFunc.ParamLabel = "Trace Detach";
            this.traceDetachFunc.RadioGroupName = null;
            this.traceDetachFunc.RadioSelected = false;
            this.traceDetachFunc.Rollover = false;
            this.traceDetachFunc.ShowChecked = false;
            this.traceDetachFunc.ShowHasSubMenu = false;
            this.traceDetachFunc.ShowRadio = true;
            this.traceDetachFunc.SubMenuName = null;
            this.traceDetachFunc.TableName = null;
            this.traceDetachFunc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.traceDetachFunc.Click += new System.EventHandler(this.traceDetachFunc_Click);
            // 
            // traceDetachFuncSeparator
            // 
            this.traceDetachFuncSeparator.Name = "traceDetachFuncSeparator";
            resources.ApplyResources(this.traceDetachFuncSeparator, "traceDetachFuncSeparator");
            // 
            // traceGroupSeparator
            // 
            this.traceGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.traceGroupSeparator.Name = "traceGroupSeparator";
            resources.ApplyResources(this.traceGroupSeparator, "traceGroupSeparator");
            // 
            // allocateTraceSub
            // 
            this.allocateTraceSub.ActiveItem = false;
            resources.ApplyResources(this.allocateTraceSub, "allocateTraceSub");
            this.allocateTraceSub.HasAssociatedTable = false;
            this.allocateTraceSub.Name = "allocateTraceSub";
            this.allocateTraceSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.allocateTraceSub.ParamLabel = "Trace Layout";
            this.allocateTraceSub.RadioGroupName = null;
            this.allocateTraceSub.RadioSelected = false;
            this.allocateTraceSub.Rollover = false;
            this.allocateTraceSub.ShowChecked = false;
            this.allocateTraceSub.ShowHasSubMenu = true;
            this.allocateTraceSub.ShowRadio = true;
            this.allocateTraceSub.SubMenuName = "TraceLayoutMenu";
            this.allocateTraceSub.TableName = null;
            this.allocateTraceSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // allocateTraceSubSeparator
            // 
            this.allocateTraceSubSeparator.Name = "allocateTraceSubSeparator";
            resources.ApplyResources(this.allocateTraceSubSeparator, "allocateTraceSubSeparator");
            // 
            // traceFormatSubSeparator
            // 
            this.traceFormatSubSeparator.Name = "traceFormatSubSeparator";
            resources.ApplyResources(this.traceFormatSubSeparator, "traceFormatSubSeparator");
            // 
            // viewTracesSubSeparator
            // 
            this.viewTracesSubSeparator.Name = "viewTracesSubSeparator";
            resources.ApplyResources(this.viewTracesSubSeparator, "viewTracesSubSeparator");
            // 
            // perTraceGroupSeparator
            // 
            this.perTraceGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.perTraceGroupSeparator.Name = "perTraceGroupSeparator";
            resources.ApplyResources(this.perTraceGroupSeparator, "perTraceGroupSeparator");
            // 
            // startPerTraceGroupSeparator
            // 
            this.startPerTraceGroupSeparator.LineColor = System.Drawing.Color.DarkBlue;
            this.startPerTraceGroupSeparator.Name = "startPerTraceGroupSeparator";
            resources.ApplyResources(this.startPerTraceGroupSeparator, "startPerTraceGroupSeparator");
            // 
            // traceLimitSub
            // 
            this.traceLimitSub.ActiveItem = false;
            resources.ApplyResources(this.traceLimitSub, "traceLimitSub");
            this.traceLimitSub.HasAssociatedTable = false;
            this.traceLimitSub.Name = "traceLimitSub";
            this.traceLimitSub.NeedRedraw = true;
            this.traceLimitSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceLimitSub.ParamLabel = "Limit Lines";
            this.traceLimitSub.RadioGroupName = null;
            this.traceLimitSub.RadioSelected = false;
            this.traceLimitSub.Rollover = false;
            this.traceLimitSub.ShowChecked = false;
            this.traceLimitSub.ShowHasSubMenu = true;
            this.traceLimitSub.ShowRadio = true;
            this.traceLimitSub.SubMenuName = "LimitMenu";
            this.traceLimitSub.TableName = null;
            this.traceLimitSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // traceLimitSubSeparator
            // 
            this.traceLimitSubSeparator.Name = "traceLimitSubSeparator";
            resources.ApplyResources(this.traceLimitSubSeparator, "traceLimitSubSeparator");
            // 
            // numTracesPE
            // 
            this.numTracesPE.ActiveItem = false;
            resources.ApplyResources(this.numTracesPE, "numTracesPE");
            this.numTracesPE.DecimalPlaces = 0;
            this.numTracesPE.DecimalPlacesStr = "N0";
            this.numTracesPE.DielectricVal = 1.000649D;
            this.numTracesPE.DNumericVal = 1D;
            this.numTracesPE.HasAssociatedTable = false;
            this.numTracesPE.LabelTrailingString = "";
            this.numTracesPE.LargeIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTracesPE.MaximumVal = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numTracesPE.MinimumVal = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTracesPE.Name = "numTracesPE";
            this.numTracesPE.NumericVal = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.numTracesPE.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.numTracesPE.ParamLabel = "# of Traces";
            this.numTracesPE.ParamLabelVal = "";
            this.numTracesPE.PreceedingString = "";
            this.numTracesPE.RadioGroupName = null;
            this.numTracesPE.RadioSelected = false;
            this.numTracesPE.Rollover = false;
            this.numTracesPE.ShowChecked = false;
            this.numTracesPE.ShowHasSubMenu = false;
            this.numTracesPE.ShowRadio = true;
            this.numTracesPE.SmallIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTracesPE.SubMenuName = null;
            this.numTracesPE.TableName = null;
            this.numTracesPE.TerminatorPrefix = AC_MiddleTierPublic.Utilities.Terminator.TerminatorPrefix.None;
            this.numTracesPE.TerminatorType = AC_MiddleTierPublic.Utilities.Terminator.TerminatorType.Bare;
            this.numTracesPE.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.numTracesPE.TrailingString = "";
            this.numTracesPE.NumericValueChanged += new System.EventHandler(this.numTracesPE_NumericValueChanged);
            // 
            // numTracesPESeparator
            // 
            this.numTracesPESeparator.Name = "numTracesPESeparator";
            resources.ApplyResources(this.numTracesPESeparator, "numTracesPESeparator");
            // 
            // traceOperationSub
            // 
            this.traceOperationSub.ActiveItem = false;
            resources.ApplyResources(this.traceOperationSub, "traceOperationSub");
            this.traceOperationSub.HasAssociatedTable = false;
            this.traceOperationSub.Name = "traceOperationSub";
            this.traceOperationSub.NeedRedraw = true;
            this.traceOperationSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceOperationSub.ParamLabel = "Trace Operation";
            this.traceOperationSub.RadioGroupName = null;
            this.traceOperationSub.RadioSelected = false;
            this.traceOperationSub.Rollover = false;
            this.traceOperationSub.ShowChecked = false;
            this.traceOperationSub.ShowHasSubMenu = true;
            this.traceOperationSub.ShowRadio = true;
            this.traceOperationSub.SubMenuName = "TraceMathMenu";
            this.traceOperationSub.TableName = null;
            this.traceOperationSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // traceOperationSubSeparator
            // 
            this.traceOperationSubSeparator.Name = "traceOperationSubSeparator";
            resources.ApplyResources(this.traceOperationSubSeparator, "traceOperationSubSeparator");
            // 
            // traceFormatSub
            // 
            this.traceFormatSub.ActiveItem = false;
            resources.ApplyResources(this.traceFormatSub, "traceFormatSub");
            this.traceFormatSub.HasAssociatedTable = false;
            this.traceFormatSub.Name = "traceFormatSub";
            this.traceFormatSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.traceFormatSub.ParamLabel = "Trace Format";
            this.traceFormatSub.RadioGroupName = null;
            this.traceFormatSub.RadioSelected = false;
            this.traceFormatSub.Rollover = false;
            this.traceFormatSub.Selection = "LogMag";
            this.traceFormatSub.ShowChecked = false;
            this.traceFormatSub.ShowHasSubMenu = true;
            this.traceFormatSub.ShowRadio = true;
            this.traceFormatSub.SubMenuName = "TraceFormatMenu";
            this.traceFormatSub.TableName = null;
            this.traceFormatSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // viewTraceSub
            // 
            this.viewTraceSub.ActiveItem = false;
            resources.ApplyResources(this.viewTraceSub, "viewTraceSub");
            this.viewTraceSub.HasAssociatedTable = false;
            this.viewTraceSub.Name = "viewTraceSub";
            this.viewTraceSub.NeedRedraw = true;
            this.viewTraceSub.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.viewTraceSub.ParamLabel = "View Trace";
            this.viewTraceSub.RadioGroupName = null;
            this.viewTraceSub.RadioSelected = false;
            this.viewTraceSub.Rollover = false;
            this.viewTraceSub.Selection = "Data";
            this.viewTraceSub.ShowChecked = false;
            this.viewTraceSub.ShowHasSubMenu = true;
            this.viewTraceSub.ShowRadio = true;
            this.viewTraceSub.SubMenuName = "ViewTraceMenu";
            this.viewTraceSub.TableName = null;
            this.viewTraceSub.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // TraceMenu
            // 
            resources.ApplyResources(this, "$this");
            this.KeyCode = GUIEnum.FrontPanelKeys.Trace;
            this.MenuName = "TraceMenu";
            this.Name = "TraceMenu";
            this.Title = "Trace";
            this.rMenuStrip.ResumeLayout(false);
            this.scrollablePanel1.ResumeLayout(false);
            this.scrollablePanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Class Variables
        /// <summary>
        /// Static, so every TraceMenu instance and all the static broadcast and serialize methods
        /// share one list of detached forms.
        /// </summary>
        static List<DetachedForm> _detached_forms = new List<DetachedForm>();
        /// <summary>
        /// Upper bound on forms in the list checked by traceDetachFunc_Click before creating a new
        /// one; reusing a hidden form is not limited by it.
        /// </summary>
        private int MaxDetachedFrom = 16;
        /// <summary>
        /// Threshold compared in df_FormClosing: a user close is cancelled only while the list
        /// count is at or below this value.
        /// </summary>
        private int MaxMemDetachedFrom = 0;
        #endregion //Class Variables
    }
}
