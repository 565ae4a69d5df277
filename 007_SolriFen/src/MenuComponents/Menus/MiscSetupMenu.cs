/*
 * Mirrors three data-file settings into toggle items and writes user toggles back: the
 * optional-header flag to SystemControl, and the S1P driving port and M2P port pair to CurrentApp.
 * Each toggle handler sets SendCommit once it finishes. updateLocalVariables reads the current
 * values into the properties below, whose setters move the toggles. It also switches which items
 * are visible depending on whether the external-ports test set is on. SubscribeEvents hooks the
 * header-changed event and refreshes everything on subscribe. The remaining items open modal
 * dialogs.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Options_Framework;


namespace SolriFen.MenuComponents.Menus
{
    public partial class MiscSetupMenu : BaseMenuControl
    {
        /// <summary>
        /// The setter stores the port and moves the s1PTO toggle: Port1 selects Selection1 ("Port
        /// 1"), and any other value selects Selection2 ("Port 2"). It never writes to CurrentApp;
        /// only s1PTO_Click does that.
        /// </summary>
        private MTEnum.S1PPortEnum S1pPort
        {
            get { return s1pPort; }
            set
            {
                s1pPort = value;
                if (value == MTEnum.S1PPortEnum.Port1)
                    s1PTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    s1PTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }


        /// <summary>
        /// Port12 selects Selection1, labelled "(1:2)". Any other pair, such as Port34, selects
        /// Selection2, labelled "(2:1)".
        /// </summary>
        private MTEnum.MixedModePortPairEnum M2pPortPair
        {
            get { return m2pPortPair; }
            set
            {
                
                m2pPortPair = value;
                if (value == MTEnum.MixedModePortPairEnum.Port12)
                    mxpSetupTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                else
                    mxpSetupTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// true selects Selection1 ("ON") and false selects Selection2 ("OFF") on includeOptTO.
        /// </summary>
        private bool IncludeOptHeader
        {
            get { return includeOptHeader; }
            set
            {
                includeOptHeader = value;
                if (value) // turn on
                {
                    includeOptTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
                else
                    includeOptTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
            }
        }

        /// <summary>
        /// These defaults match the designer's initial toggle values (all Selection1), so fields
        /// and toggles agree before the first refresh.
        /// </summary>
        private bool includeOptHeader = true;
        private MTEnum.MixedModePortPairEnum m2pPortPair = MTEnum.MixedModePortPairEnum.Port12;
        private MTEnum.S1PPortEnum s1pPort = MTEnum.S1PPortEnum.Port1;

        
        public MiscSetupMenu()
        {

            InitializeComponent();
            // These replace the designer's single-line labels with two-line ones.
            instrSetttingDlg.ParamLabel = "Instrument" + Environment.NewLine + "Settings";
            snpSetupSub.ParamLabel = "SnP Files" + Environment.NewLine + "Setup";
            snpSetupDlgSub.ParamLabel = "SnP Files" + Environment.NewLine + "Setup";
            // updateLocalVariables never touches these items again, so they stay hidden.
            // mxpSetupTO also stays hidden, because neither branch there sets it visible. Its
            // toggle is still kept in step by M2pPortPair.
            manageOptionsDlg.Enabled = false;
            manageOptionsDlg.Visible = false;
            manageOptionsDlgSeparator.Visible = false;
            instrSetttingDlg.Enabled = false;
            instrSetttingDlg.Visible = false;
            instrumentSettingDlgSeparator.Visible = false;
            installOptions.Enabled = false;
            installOptions.Visible = false;
            installedOptionsSeparator.Visible = false;
            mxpSetupTO.Enabled = false;
            mxpSetupTO.Visible = false;
           
        }

        /// <summary>
        /// Any exception from building or showing the dialog is dropped here and not reported.
        /// </summary>
        private void instrSettingDlg_Click(object sender, EventArgs e)
        {

            try
            {
                InstrumentSettings isform = new InstrumentSettings();
                isform.ShowDialog();
            }
            catch (Exception )
            {
            }

        }

        private void manageOptionsDlg_Click(object sender, EventArgs e)
        {
            try
            {
                OptionStatusDisplay optionStatusForm = new OptionStatusDisplay(SolriFen.Options_Framework_NotUsed.Constants.UserType.MSFT,"Manage Options");
                optionStatusForm.ShowDialog();
               

            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Unlike the other two dialog handlers, this one writes a failure to the event log.
        /// </summary>
        private void installOptions_Click(object sender, EventArgs e)
        {
            try
            {
                OptionStatusDisplay optionStatusForm = new OptionStatusDisplay(SolriFen.Options_Framework_NotUsed.Constants.UserType.Regular,"Installed Options");
                optionStatusForm.ShowDialog();
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Exception caught when trying to display" +
                    " install options in MiscSetupMenu.cs", ex);
            }
                
          }

        /// <summary>
        /// In external-ports mode, the dialog-launching items (mxpSetupSub, snpSetupDlgSub) replace
        /// the SnP submenu and the S1P toggle, and the port values are not read. Otherwise the port
        /// values are loaded from CurrentApp through the property setters. The header flag is read
        /// in both modes. The base call comes last, after the local state is set.
        /// </summary>
        protected override void updateLocalVariables()
        {

            IncludeOptHeader = SystemControl.IncludeOptionalHeaderForDataFile;

            if(SystemControl.Configuration.IsExternalPortsTestSetOn)
            {
                mxpSetupSub.Visible = true;
                mxpSetupTO.Visible = false;
                snpSetupDlgSub.Visible = true;
                snpSetupSub.Visible = false;

                s1PTO.Visible = false;
                s1PTOSeparator.Visible = false;
            }
            else
            {
                mxpSetupSub.Visible = false;
                snpSetupSub.Visible = true;
                snpSetupDlgSub.Visible = false;

                s1PTO.Visible = true;
                s1PTOSeparator.Visible = true;

               
                S1pPort = CurrentApp.SnPSetups.S1PPort;
                M2pPortPair = CurrentApp.MXPSetups.M2PSetup.Pair1;
            }

            base.updateLocalVariables();
        }

        /// <summary>
        /// Subscribing calls updateLocalVariables right away, so the toggles reflect current state
        /// whenever the menu is attached. Removal with a new delegate works because delegates
        /// compare equal by target and method.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                SystemControl.IncludeOptionalHeaderChangedEvent += new EventHandler<OneParamEventArg<bool>>(SystemControl_IncludeOptionalHeaderChangedEvent);

                updateLocalVariables();
            }
            else
            {
                SystemControl.IncludeOptionalHeaderChangedEvent -= new EventHandler<OneParamEventArg<bool>>(SystemControl_IncludeOptionalHeaderChangedEvent);
            }
        }

        /// <summary>
        /// Keeps the header toggle in step when the flag is changed from outside this menu.
        /// </summary>
        private void SystemControl_IncludeOptionalHeaderChangedEvent(object sender, OneParamEventArg<bool> e)
        {
            IncludeOptHeader = e.Arg1;
        }

     

        /// <summary>
        /// Selection1 on the sending toggle maps to true and anything else to false. The finally
        /// block sets SendCommit even if the assignment throws.
        /// </summary>
        private void includeOptTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tsel = ((ToggleRMenuItem)sender).ToggleValue; 
                if (tsel == GUIEnum.ToggleSel.Selection1)   // on
                {
                    SystemControl.IncludeOptionalHeaderForDataFile= true;
                }
                else
                    SystemControl.IncludeOptionalHeaderForDataFile = false;
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }


        /// <summary>
        /// Selection1 writes Port12 and anything else writes Port34. The m2pPortPair field is not
        /// updated here; it is read back at the next updateLocalVariables.
        /// </summary>
        private void mxpSetupTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tsel = ((ToggleRMenuItem)sender).ToggleValue;
                if (tsel == GUIEnum.ToggleSel.Selection1)   // port 12
                {
                    CurrentApp.MXPSetups.M2PSetup.Pair1=AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum.Port12;
                }
                else
                    CurrentApp.MXPSetups.M2PSetup.Pair1 = AC_MiddleTierPublic.MTEnum.MixedModePortPairEnum.Port34;

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }
        }

        /// <summary>
        /// Selection1 writes Port1 and anything else writes Port2 to CurrentApp. As with the other
        /// toggles, SendCommit is set in finally regardless of the outcome.
        /// </summary>
        private void s1PTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel tsel = ((ToggleRMenuItem)sender).ToggleValue;
                if (tsel == GUIEnum.ToggleSel.Selection1)   // port 1
                {
                    CurrentApp.SnPSetups.S1PPort = MTEnum.S1PPortEnum.Port1;
                }
                else
                    CurrentApp.SnPSetups.S1PPort = MTEnum.S1PPortEnum.Port2;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                SendCommit = true;
            }

        }

        /// <summary>
        /// This item is only visible in external-ports mode, so the dialog is reachable only there.
        /// The dialog is looked up by name through TableDialogController.
        /// </summary>
        private void mxpSetupSub_Click(object sender, EventArgs e)
        {
            DialogResult dlgresult = DialogResult.None;
            dlgresult = TableDialogController.DisplayDlgAndGetResult("MXPSetupDlg");
        }

        /// <summary>
        /// Same pattern as mxpSetupSub_Click, for the SnP setup dialog. It stands in for the
        /// snpSetupSub submenu when the external-ports test set is on.
        /// </summary>
        private void snpSetupDlgSub_Click(object sender, EventArgs e)
        {

            DialogResult dlgresult = DialogResult.None;
            dlgresult = TableDialogController.DisplayDlgAndGetResult("SnPSetupDlg");
        }



    }
}
