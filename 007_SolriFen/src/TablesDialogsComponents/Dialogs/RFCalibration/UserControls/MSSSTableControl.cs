/*
 * Hosts one setup control per port, each on its own tab page, and coordinates them for a two- or
 * four-port instrument. Initialize binds each child control to a calibrator and a port number,
 * records the port count in is4Port and rebuilds the tabs. Every later per-port action reads
 * is4Port, so Initialize must run first. UpdateMTVariables first runs
 * ValidateIfShortValuesIdentical, which may show message boxes, and has the child controls write
 * their values only when no port has all its standards identical.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AC_MiddleTierPublic.PostProcessing;
using System.Windows.Forms;
using System.Globalization;
using SolriFen.Utilities;
using static AC_MiddleTierPublic.MTEnum;

namespace SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls
{
    public class MSSSTableControl : UserControl
    {
        #region Class Variables
        /// <summary>
        /// Nothing in InitializeComponent assigns this, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;//declare for INIT COMPONENT
        //These are declared so that they can be referenced throughout the class to enable/disable for coax/waveguide
        private System.Windows.Forms.TabControl ShortDefTabControl;
        private System.Windows.Forms.TabPage Port1TabPage;
        /// <summary>
        /// The designer sets Port to zero on all four child controls; Initialize passes each one
        /// its real port through UpdateControl.
        /// </summary>
        private MSSSSetupUserControl mSSSSetupPort1;
        private System.Windows.Forms.TabPage Port2TabPage;
        private MSSSSetupUserControl mSSSSetupPort2;
        private System.Windows.Forms.TabPage Port3TabPage;
        private MSSSSetupUserControl mSSSSetupPort3;
        private System.Windows.Forms.TabPage Port4TabPage;
        private MSSSSetupUserControl mSSSSetupPort4;
        /// <summary>
        /// Stays false until Initialize runs. While false, ports 3 and 4 are skipped in every
        /// per-port method and only two tabs are shown.
        /// </summary>
        private bool is4Port = false;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructs the user control
        /// </summary>
        public MSSSTableControl()
        {
            // Builds all four tab pages and setup controls whatever the port count; UpdateTabPages
            // later leaves out the ones that don't apply.
            InitializeComponent();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Initialize this user control
        /// </summary>
        /// <param name="MTCalibrator">MT calibrator object</param>
        /// <param name="isInitialization">Is initialization or just update, if initialization we must setup the connector list and update the temperature label</param>
        /// <param name="cList">list of connectors</param>
        /// <param name="is4Port">whether it is a 4Port instrument or not</param>
        /// <param name="dialogCollections">dialog collections</param>
        public void Initialize(IRFCalibrator MTCalibrator, bool isInitialization, ConnectorList cList, bool is4Port, Dictionary<string, IDialog> dialogCollections)
        {
            try
            {
                // Only port 1's control is given the dialog collection.
                this.mSSSSetupPort1.DialogCollections = dialogCollections;
                // Tab order maps to ports: control 1 gets zero, 2 gets one, 3 gets two and 4 gets
                // three.
                this.mSSSSetupPort1.UpdateControl(MTCalibrator, isInitialization, PortNumberEnum.zero, cList);
                this.mSSSSetupPort2.UpdateControl(MTCalibrator, isInitialization, PortNumberEnum.one, cList);
                // Stored only after ports 1 and 2 update, so if either of those calls throws, the
                // old port count and tab layout stay in place.
                this.is4Port = is4Port;
                if (this.is4Port)
                {
                    this.mSSSSetupPort3.UpdateControl(MTCalibrator, isInitialization, PortNumberEnum.two, cList);
                    this.mSSSSetupPort4.UpdateControl(MTCalibrator, isInitialization, PortNumberEnum.three, cList);
                }
                // Must come after is4Port is set, because that flag decides whether tabs 3 and 4
                // are added.
                this.UpdateTabPages();
            }
            catch (Exception exc)
            {
                // The exception is logged and not rethrown, so the caller can't tell that
                // initialization stopped partway.
                ELWrapper.WriteErrorToEventLog("Exception caught in Initialize of MSSTTableControl.", exc);
            }
        }
        /// <summary>
        /// Update Connector Information for all ports
        /// </summary>
        public void UpdateConnectorInfo()
        {
            try
            {
                this.mSSSSetupPort1.UpdateConnectorInfo();
                this.mSSSSetupPort2.UpdateConnectorInfo();
                if (this.is4Port)
                {
                    this.mSSSSetupPort3.UpdateConnectorInfo();
                    this.mSSSSetupPort4.UpdateConnectorInfo();

                }
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateConnectorInfo of MSSTTableControl.", exc);
            }
        }
        /// <summary>
        /// Update Connector Information for specified port
        /// </summary>
        public void UpdateConnectorInfo(PortNumberEnum port)
        {            
            try
            {
                // Any enum value not matched below falls back to port 1's control.
                MSSSSetupUserControl mssSSetup = mSSSSetupPort1;
                switch (port)
                {
                    case PortNumberEnum.zero:
                        mssSSetup = mSSSSetupPort1;
                        break;
                    case PortNumberEnum.one:
                        mssSSetup = mSSSSetupPort2;
                        break;
                    case PortNumberEnum.two:
                        mssSSetup = mSSSSetupPort3;
                        break;
                    case PortNumberEnum.three:
                        mssSSetup = mSSSSetupPort4;
                        break;
                }
                mssSSetup.UpdateConnectorInfo();
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateConnectorInfo with specified port of MSSTTableControl.", exc);
            }
        }
        /// <summary>
        /// Display message box for all values being identical
        /// </summary>
        /// <param name="portStr">port on which values are identical</param>
        private void DisplayWarningMessageForAllEqual(string portStr)
        {
            // A modal error box owned by this control; the user must dismiss it before validation
            // goes on.
            MessageBox.Show(this, "All standards may be defined identically for " + portStr + ". Not Allowed.", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Check if all xpulse values are identical on a port
        /// </summary>
        ///<param name="InvalidCountDict">ref dictionary that is populated with count of invalid fields per port</param>
        private bool IsAllShortValuesEqualByPort(ref IDictionary<PortNumberEnum, int> InvalidCountDict, MSSSSetupUserControl portVal,
            string portStr
            )
        {
            int invalidCount = 0;
            // Returns true when every standard on this port is defined identically, and gives the
            // number of invalid fields through the out value.
            bool allValuesEqual = portVal.ValidateShortValues(out invalidCount);
            // Dictionary.Add throws if this port's key is already there, so the dictionary must
            // not already hold a count for any port checked; the caller's catch logs such a
            // failure.
            InvalidCountDict.Add(portVal.Port, invalidCount);
            if (allValuesEqual)
            {
                this.DisplayWarningMessageForAllEqual(portStr);
            }
            return allValuesEqual;
        }
        /// <summary>
        /// return true if all xpulse values on a port are identical, false otherwise
        /// </summary>
        public bool ValidateIfShortValuesIdentical(ref IDictionary<PortNumberEnum, int> InvalidCountDict)
        {
            // Ports are checked in order and checking stops at the first port whose values are all
            // identical. Later ports are not counted and get no message.
            bool isAllEqual = false;
            try
            {
                // Because the parameter is by ref, the caller receives the new dictionary made
                // here.
                if (InvalidCountDict == null)
                {
                    InvalidCountDict = new Dictionary<PortNumberEnum, int>();
                }
                if (IsAllShortValuesEqualByPort(ref InvalidCountDict, this.mSSSSetupPort1, "Port 1"))
                {
                    isAllEqual = true;
                }
                if (!isAllEqual)
                {
                    if (IsAllShortValuesEqualByPort(ref InvalidCountDict, this.mSSSSetupPort2, "Port 2"))
                    {
                        isAllEqual = true;
                    }
                }
                if (this.is4Port)
                {
                    if (!isAllEqual)
                    {
                        if (IsAllShortValuesEqualByPort(ref InvalidCountDict, this.mSSSSetupPort3, "Port 3"))
                        {
                            isAllEqual = true;
                        }
                    }
                    if (!isAllEqual)
                    {
                        if (IsAllShortValuesEqualByPort(ref InvalidCountDict, this.mSSSSetupPort4, "Port 4"))
                        {
                            isAllEqual = true;
                        }
                    }
                }
                // The softer warning is shown only when no port was fully identical, so the user
                // never gets both boxes.
                if (!isAllEqual)
                {
                    StringBuilder sb = new StringBuilder();
                    // Worked example: counts {zero:0, one:2, two:1} build "2,3,", trimmed to
                    // "2,3", and the comma gives the text "port(s) 2,3". A count only on one gives
                    // "port 2".
                    foreach (KeyValuePair<PortNumberEnum, int> kvp in InvalidCountDict)
                    {
                        if (kvp.Value > 0)
                        {
                            // Adds 1 to the enum's underlying value to make the port label the
                            // user sees.
                            int port = (Int32)kvp.Key + 1;
                            sb.Append(port.ToString(CultureInfo.InvariantCulture) + ",");
                        }
                    }
                    string ports = sb.ToString();
                    // An empty string means no port had invalid fields, so no warning is shown.
                    if (!ports.Equals(string.Empty))
                    {
                        string portStr = "port ";
                        ports = ports.Remove(ports.Length - 1);
                        if (ports.Contains(","))
                        {
                            portStr = "port(s) ";
                        }
                        MessageBox.Show(this, "Two or more standards may be defined identically for " + portStr + ports + ".", "Standards defined identically", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                // The partial-duplicate warning does not change the result; only a fully identical
                // port returns true.
                return isAllEqual;
            }
            catch (Exception exc)
            {
                // Logs the error and returns whatever was found before it; the text names
                // UpdateMTVariables.
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateMTVariables of MSSTTableControl.", exc);
                return isAllEqual;
            }
        }
        /// <summary>
        /// Update the MT cal variables
        /// </summary>
        public bool UpdateMTVariables()
        {
            // Ends up true only on the path where validation passed and the child controls wrote
            // their values, so true means the values were applied.
            bool hasInvalidEntry = false;
            try
            {
                IDictionary<PortNumberEnum, int> InvalidCountDict = new Dictionary<PortNumberEnum, int>();
                // Validation runs first, so a port whose standards are all identical blocks
                // writing for every port, not just itself.
                if (!this.ValidateIfShortValuesIdentical(ref InvalidCountDict))
                {
                    hasInvalidEntry = true;
                    this.mSSSSetupPort1.UpdateMTVariables();
                    this.mSSSSetupPort2.UpdateMTVariables();
                    if (this.is4Port)
                    {
                        this.mSSSSetupPort3.UpdateMTVariables();
                        this.mSSSSetupPort4.UpdateMTVariables();
                    }
                }
                return hasInvalidEntry;
            }
            catch (Exception exc)
            {
                ELWrapper.WriteErrorToEventLog("Exception caught in UpdateMTVariables of MSSTTableControl.", exc);
                return hasInvalidEntry;
            }
        }
        /// <summary>
        /// Turns a port into a tab position; any unmatched value maps to 0. On a two-port setup
        /// only positions 0 and 1 exist, so two or three would make the TabPages indexer in Enable
        /// and BringTabPageToFront throw.
        /// </summary>
        private int GetIndex(PortNumberEnum p)
        {
            int index = 0;
            switch (p)
            {
                case PortNumberEnum.zero:
                    index = 0;
                    break;
                case PortNumberEnum.one:
                    index = 1;
                    break;
                case PortNumberEnum.two:
                    index = 2;
                    break;
                case PortNumberEnum.three:
                    index = 3;
                    break;
            }
            return index;
        }
        /// <summary>
        /// Update the Tab Pages
        /// </summary>
        private void UpdateTabPages()
        {
            // This is the control's live collection, so after Clear the ContainsKey checks find
            // nothing and the pages are re-added in port order. Calling Initialize again therefore
            // gives no duplicates.
            TabControl.TabPageCollection tabPages = ShortDefTabControl.TabPages;
            ShortDefTabControl.TabPages.Clear();
            if (!tabPages.ContainsKey("Port1TabPage"))
            {
                tabPages.Add(this.Port1TabPage);
            }
            if (!tabPages.ContainsKey("Port2TabPage"))
            {
                tabPages.Add(this.Port2TabPage);
            }
            // On a two-port instrument, pages 3 and 4 stay off the tab control but are not
            // disposed, so a later four-port Initialize can add them back.
            if (this.is4Port)
            {
                if (!tabPages.ContainsKey("Port3TabPage"))
                {
                    tabPages.Add(this.Port3TabPage);
                }
                if (!tabPages.ContainsKey("Port4TabPage"))
                {
                    tabPages.Add(this.Port4TabPage);
                }
            }
        }
        /// <summary>
        /// Enables the user control for waveguide calibration
        /// </summary>
        public void Enable(PortNumberEnum p, bool enabled)
        {
            // Uses GetIndex, which assumes tab position matches port order; that holds because
            // UpdateTabPages adds pages in port order.
            ShortDefTabControl.TabPages[GetIndex(p)].Enabled = enabled;
        }
        public void BringTabPageToFront(PortNumberEnum p)
        {
            // Switches the visible tab to the given port, using the same index mapping as Enable.
            this.ShortDefTabControl.SelectedTab = ShortDefTabControl.TabPages[GetIndex(p)];
        }
        #endregion
        #region Auto-Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container when disposing explicitly; child controls are released
            // through the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ShortDefTabControl = new System.Windows.Forms.TabControl();
            this.Port1TabPage = new System.Windows.Forms.TabPage();
            this.Port2TabPage = new System.Windows.Forms.TabPage();
            this.Port3TabPage = new System.Windows.Forms.TabPage();
            this.Port4TabPage = new System.Windows.Forms.TabPage();
            this.mSSSSetupPort1 = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSSetupUserControl();
            this.mSSSSetupPort2 = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSSetupUserControl();
            this.mSSSSetupPort3 = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSSetupUserControl();
            this.mSSSSetupPort4 = new SolriFen.TablesDialogsComponents.Dialogs.RFCalibration.UserControls.MSSSSetupUserControl();
            this.ShortDefTabControl.SuspendLayout();
            this.Port1TabPage.SuspendLayout();
            this.Port2TabPage.SuspendLayout();
            this.Port3TabPage.SuspendLayout();
            this.Port4TabPage.SuspendLayout();
            this.SuspendLayout();
            //
            // mSSSSetupPort1
            //
            this.mSSSSetupPort1.DialogCollections = null;
            this.mSSSSetupPort1.Location = new System.Drawing.Point(4, 6);
            this.mSSSSetupPort1.Name = "mSSSSetupPort1";
            this.mSSSSetupPort1.Port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.zero;
            this.mSSSSetupPort1.Size = new System.Drawing.Size(799, 357);
            this.mSSSSetupPort1.TabIndex = 0;
            //
            // mSSSSetupPort2
            //
            this.mSSSSetupPort2.DialogCollections = null;
            this.mSSSSetupPort2.Location = new System.Drawing.Point(6, 2);
            this.mSSSSetupPort2.Name = "mSSSSetupPort2";
            this.mSSSSetupPort2.Port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.zero;
            this.mSSSSetupPort2.Size = new System.Drawing.Size(799, 366);
            this.mSSSSetupPort2.TabIndex = 1;
            //
            // mSSSSetupPort3
            //
            this.mSSSSetupPort3.DialogCollections = null;
            this.mSSSSetupPort3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSSSSetupPort3.Location = new System.Drawing.Point(3, 3);
            this.mSSSSetupPort3.Name = "mSSSSetupPort3";
            this.mSSSSetupPort3.Port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.zero;
            this.mSSSSetupPort3.Size = new System.Drawing.Size(795, 358);
            this.mSSSSetupPort3.TabIndex = 0;
            //
            // mSSSSetupPort4
            //
            this.mSSSSetupPort4.DialogCollections = null;
            this.mSSSSetupPort4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mSSSSetupPort4.Location = new System.Drawing.Point(3, 3);
            this.mSSSSetupPort4.Name = "mSSSSetupPort4";
            this.mSSSSetupPort4.Port = AC_MiddleTierPublic.MTEnum.PortNumberEnum.zero;
            this.mSSSSetupPort4.Size = new System.Drawing.Size(795, 358);
            this.mSSSSetupPort4.TabIndex = 0;
            //
            // ShortDefTabControl
            //
            this.ShortDefTabControl.Controls.Add(this.Port1TabPage);
            this.ShortDefTabControl.Controls.Add(this.Port2TabPage);
            this.ShortDefTabControl.Controls.Add(this.Port3TabPage);
            this.ShortDefTabControl.Controls.Add(this.Port4TabPage);
            this.ShortDefTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShortDefTabControl.Location = new System.Drawing.Point(0, 0);
            this.ShortDefTabControl.Name = "ShortDefTabControl";
            this.ShortDefTabControl.SelectedIndex = 0;
            this.ShortDefTabControl.Size = new System.Drawing.Size(782, 390);
            this.ShortDefTabControl.TabIndex = 26;
            //
            // Port1TabPage
            //
            this.Port1TabPage.Controls.Add(this.mSSSSetupPort1);
            this.Port1TabPage.Location = new System.Drawing.Point(4, 22);
            this.Port1TabPage.Name = "Port1TabPage";
            this.Port1TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Port1TabPage.Size = new System.Drawing.Size(774, 364);
            this.Port1TabPage.TabIndex = 0;
            this.Port1TabPage.Text = "Port 1";
            this.Port1TabPage.UseVisualStyleBackColor = true;
            //
            // Port2TabPage
            //
            this.Port2TabPage.Controls.Add(this.mSSSSetupPort2);
            this.Port2TabPage.Location = new System.Drawing.Point(4, 22);
            this.Port2TabPage.Name = "Port2TabPage";
            this.Port2TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Port2TabPage.Size = new System.Drawing.Size(801, 364);
            this.Port2TabPage.TabIndex = 1;
            this.Port2TabPage.Text = "Port 2";
            this.Port2TabPage.UseVisualStyleBackColor = true;
            //
            // Port3TabPage
            //
            this.Port3TabPage.Controls.Add(this.mSSSSetupPort3);
            this.Port3TabPage.Location = new System.Drawing.Point(4, 22);
            this.Port3TabPage.Name = "Port3TabPage";
            this.Port3TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Port3TabPage.Size = new System.Drawing.Size(801, 364);
            this.Port3TabPage.TabIndex = 2;
            this.Port3TabPage.Text = "Port 3";
            this.Port3TabPage.UseVisualStyleBackColor = true;
            //
            // Port4TabPage
            //
            this.Port4TabPage.Controls.Add(this.mSSSSetupPort4);
            this.Port4TabPage.Location = new System.Drawing.Point(4, 22);
            this.Port4TabPage.Name = "Port4TabPage";
            this.Port4TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Port4TabPage.Size = new System.Drawing.Size(801, 364);
            this.Port4TabPage.TabIndex = 3;
            this.Port4TabPage.Text = "Port4";
            this.Port4TabPage.UseVisualStyleBackColor = true;
            //
            // MSSSTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ShortDefTabControl);
            this.Name = "MSSSTableControl";
            this.Size = new System.Drawing.Size(782, 390);
            this.ShortDefTabControl.ResumeLayout(false);
            this.Port1TabPage.ResumeLayout(false);
            this.Port2TabPage.ResumeLayout(false);
            this.Port3TabPage.ResumeLayout(false);
            this.Port4TabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
