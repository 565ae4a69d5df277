/*
 * Base form for the instrument's dialogs. It sets up a docked tool strip container with a
 * scrolling panel. It gives derived dialogs shared access to the channel collection, system
 * control and dialog registry; these are static, so every dialog instance sees the same ones.
 * Per-dialog state covers the active application, active channel number, display controller, and
 * the dialog's own and sub-dialog names. Derived dialogs wire buttons to changeDialog_Click to
 * raise ChangeDialogEvent, wire numeric entries to the leave handler that resyncs their text, and
 * log through thin wrappers around ELWrapper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SolriFen.Events;
using SolriFen.Utilities;
using SolriFen.DisplayComponents;
using SolriFen.TablesDialogsComponents.Dialog_Items;

using AC_MiddleTier;
using AF = AC_MiddleTierPublic.MTEnum.AF;
using AV = AC_MiddleTierPublic.MTEnum.AV;
using AV2 = AC_MiddleTierPublic.MTEnum.AV2;
using AN = AC_MiddleTierPublic.MTEnum.AN;
using AB = AC_MiddleTierPublic.MTEnum.AB;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
	public partial class BaseDialogControl : Form , IDialog
	{
        #region "Member variables"
        /// <summary>
        /// Static, so assigning Channels through any dialog changes it for all dialogs.
        /// </summary>
        protected static AC_MiddleTierPublic.IChannelCollection channels;
        protected AC_MiddleTierPublic.MTEnum.ChannelEnum activeChanNum;
        protected DisplayController displayController;
        private string dialogName;
        private bool frequencyBlanking;
        /// <summary>
        /// Static registry of dialogs by name, shared by every instance. It stays null until
        /// assigned through DialogCollections.
        /// </summary>
        private static Dictionary<string, IDialog> dialogCollections;
        private static AC_MiddleTierPublic.ISystemControl systemControl;
        private AC_MiddleTierPublic.IApplication currentApp;
        private bool sendCommit;

        protected ConnectorList m_Connector = null;
        /// <summary>
        /// Field initializers run before the constructor body, so the factory is already available
        /// when the constructor builds m_Connector from it.
        /// </summary>
        private AC_MiddleTier.IObjectFactory m_objectFactory = AC_MiddleTier.RootFactory.Instance.GetFactory("");
        protected string subDialogName = "";
        #endregion

		#region Constructor
		/// <summary>
		/// Hides all four tool strip panels after designer setup. A derived dialog's
		/// InitializeComponent runs later, in its own constructor, and may turn them back on, as
		/// EditAltTraceDlg does.
		/// </summary>
		public BaseDialogControl()
		{
			InitializeComponent();
            toolStripContainer.LeftToolStripPanelVisible = false;
            toolStripContainer.RightToolStripPanelVisible = false;
            toolStripContainer.TopToolStripPanelVisible = false;
            toolStripContainer.BottomToolStripPanelVisible = false;
            m_Connector = new ConnectorList(m_objectFactory);
		}
        #endregion

        #region "Properties."

        /// <summary>
        /// Acts as a trigger: assigning true commits CurrentApp at once, and assigning false does
        /// nothing. CurrentApp must be set before true is assigned.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        protected bool SendCommit
        {
            get { return sendCommit; }
            set
            {
                if (value)
                {
                    CurrentApp.Commit();
                    sendCommit = false;
                }
            }
        }

        public AC_MiddleTierPublic.ISystemControl SystemControl
        {
            get { return systemControl; }
            set { systemControl = value; }
        }

        public AC_MiddleTierPublic.IChannelCollection Channels
        {
            get { return channels; }
            set { channels = value; }
        }

        /// <summary>
        /// Write-only; derived dialogs read the protected activeChanNum field directly.
        /// </summary>
        public AC_MiddleTierPublic.MTEnum.ChannelEnum ActiveChanNum
        {
            set{ activeChanNum = value;}
        }

        public string DialogName
        {
            get { return dialogName; }
            set { dialogName = value; }
        }
        
        public DisplayController DisplayController
        {
            get { return displayController; }
            set { displayController = value; }
        }

        public bool FrequencyBlanking
        {
            get { return frequencyBlanking; }
            set { frequencyBlanking = value; }
        }

        public void RedrawOnIdle()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public AC_MiddleTierPublic.IApplication CurrentApp
        {
            get { return currentApp; }
            set { currentApp = value; }
        }

        /// <summary>
        /// The transmission/reflection application of the active channel, as the dialog took it
        /// when it subscribed.
        /// </summary>
        protected AC_MiddleTierPublic.ITransmissionReflection TrReflection { get; set; }
        #endregion

        #region "Events"

        /*===== BaseDialogControl Event Members ======================================
        Purpose:
            Handle Dialog.
        ============================================================================*/
        public event EventHandler ChangeDialogEvent;
        public event ValueChangedEventHandler ValueChangedEvent;
        /// <summary>
        /// Raises ValueChangedEvent with this dialog as sender. An override that skips the base
        /// call stops notifying subscribers.
        /// </summary>
        protected virtual void OnValueChanged( ValueChangedEventArg e )
        {
            if ( ValueChangedEvent != null )
            {
                ValueChangedEvent( this, e );
            }
        }

        //========Properties==============================================
        protected GUIEnum.InstrumentType InstrumentType
        {
            // The saved setting is cast straight to the enum, so a number matching no member
            // passes through unchecked.
            get { return (GUIEnum.InstrumentType)Properties.Settings.Default.InstrumentType; }
        }

        /// <summary>
        /// True for both Vesuvius and VesuviusT.
        /// </summary>
        protected bool IsVesuvius
        {
            get
            {
                bool retVal = false;
                if (InstrumentType == GUIEnum.InstrumentType.Vesuvius 
                    || InstrumentType == GUIEnum.InstrumentType.VesuviusT)
                    retVal = true;
                return retVal;
            }
        }

        protected bool IsKrakatoa
        {
            // Returns false in every case.
            get
            {
                bool retVal = false;
                return retVal;
            }
        }
        //========End Properties==========================================

        //========Events==================================================

        /*===== changeDialog_Click =================================================================
        Purpose:
            Change dialog button handling.
        Parameters:
            sender, e
        Returns:
            none.
        ==========================================================================================*/
        protected virtual void changeDialog_Click(object sender, EventArgs e)
        {
            // Nothing is raised when no sub-dialog name is set. The clicked control, not this
            // dialog, is passed on as the sender.
            if (SubDialogName != "")
            {
                if (ChangeDialogEvent != null)
                    ChangeDialogEvent(sender, new DialogEventArg(SubDialogName));
            }
        }

        /*===== numericEntries_Leave_Generic =======================================================
        Purpose:
            Refresh the numeric entry display text from its value.
        Parameters:
            sender, e
        Returns:
            none.
        ==========================================================================================*/
        protected virtual void numericEntries_Leave_Generic(object sender, EventArgs e)
        {
            // When focus leaves a numeric control, its displayed text is rewritten from its
            // current Value so the two agree. Other sender types are left alone.
            if (sender is NumericUpDown)
                ((Control)sender).Text = ((NumericUpDown)sender).Value.ToString();
            else if ( sender is NumericTextBox )
                ((Control)sender).Text = ((NumericTextBox)sender).Value.ToString();
        }

        //========End Events======================================================

        //========Event member functions======================================

        #region "Event Logger Helper Function "

        protected void WriteInfoToEventLog(string s)
        {
            // Event log helpers forward info and error messages to ELWrapper, with overloads for a
            // message, an exception, or both.
            ELWrapper.WriteInfoToEventLog(s);
        }
        protected void WriteInfoToEventLog(Exception ex)
        {
            ELWrapper.WriteInfoToEventLog(ex);
        }
        protected void WriteInfoToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteInfoToEventLog(s, ex);
        }

        protected void WriteErrorToEventLog(string s)
        {
            ELWrapper.WriteErrorToEventLog(s);
        }
        protected void WriteErrorToEventLog(Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(ex);
        }
        protected void WriteErrorToEventLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToEventLog(s, ex);
        }
        #endregion

        #region "Service Logger Helper Function "

        /// <summary>
        /// Same three overload shapes as the event log helpers, but written to the service log.
        /// </summary>
        protected void WriteInfoToServiceLog(string s)
        {
            ELWrapper.WriteInfoToServiceLog(s);
        }
        protected void WriteInfoToServiceLog(Exception ex)
        {
            ELWrapper.WriteInfoToServiceLog(ex);
        }
        protected void WriteInfoToServiceLog(string s, Exception ex)
        {
            ELWrapper.WriteInfoToServiceLog(s, ex);
        }

        protected void WriteErrorToServiceLog(string s)
        {
            ELWrapper.WriteErrorToServiceLog(s);
        }
        protected void WriteErrorToServiceLog(Exception ex)
        {
            ELWrapper.WriteErrorToServiceLog(ex);
        }
        protected void WriteErrorToServiceLog(string s, Exception ex)
        {
            ELWrapper.WriteErrorToServiceLog(s, ex);
        }
        #endregion

        //========End event member functions==================================

        #endregion

        #region "Properties"
        public string SubDialogName
        {
            get { return subDialogName; }
            set { subDialogName = value; }
        }

        /// <summary>
        /// The backing field is static, so reading or assigning through any dialog affects all of
        /// them.
        /// </summary>
        public Dictionary<string,IDialog> DialogCollections
        {
            get { return BaseDialogControl.dialogCollections; }
            set { dialogCollections = value; }
        }
        #endregion

        /// <summary>
        /// Does nothing while the form is hidden; Close is called only on a visible dialog.
        /// </summary>
        public void CloseForm()
        {
            if (Visible)
                this.Close();
        }
	}
}
