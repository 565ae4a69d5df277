/*
 * Provides a password-gated dialog that, once unlocked, shows instrument identity details and lets
 * the user apply a serial number, a model type and hashed passwords to the system configuration.
 * The constructor resolves the system control and configuration from the object factory and opens
 * on the password panel. HandleEntryPassword checks the entry against two stored hashes; on a
 * match, HandlePanelControl swaps in the settings panel and fills it through UpdateView. Buttons
 * and Enter key presses all funnel into buttonClicked, which runs the matching Handle method and
 * disables the button once that method reports success. ValidateInput and showAdvisory share the
 * single red advisory label for feedback.
 */
using System;
using System.Windows.Forms;
using BrireZo;
using AC_MiddleTier;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    internal partial class InstrumentSettings : Form
    {
        /// <summary>
        /// Selects which handler buttonClicked runs and which text box ValidateInput checks.
        /// SerialNumber, OptionsAdminPassword and InstrumentSettingsPassword are reached through
        /// HandleButtonClickEvents, while EntryPassword and ModelNumber come from their own click
        /// handlers.
        /// </summary>
        private enum Field
        {
            SerialNumber,
            OptionsAdminPassword,
            InstrumentSettingsPassword,
            EntryPassword,
            ModelNumber
            
        }
        private ManagedEventLog m_EventLog;
        /// <summary>
        /// System control for the instrument selected by the main form's key; it supplies the
        /// variant (ValleNor), the paths, the configuration and the channel whose application is
        /// committed after writes.
        /// </summary>
        private ISystemControl m_iSystemControl = null;
        private ISystemPath m_systemPath;
        private IObjectFactory m_objectFactory;
        private ISystemConfiguration m_iSystemConfiguration = null;
        /// <summary>
        /// Salt passed to every hash comparison and every hash creation in this class, so entered
        /// passwords and stored ones are hashed the same way.
        /// </summary>
        private String m_strHashSlt;

        public InstrumentSettings()
        {
            // Must run before any panel is touched. The path and configuration are read once below
            // and reused by all handlers.
            InitializeComponent();
            m_EventLog = ManagedEventLog.GetInstance();
            m_objectFactory =
                RootFactory.Instance.GetFactory(string.Empty);
            m_iSystemControl = m_objectFactory.
                GetSystemControl(MainFrame.MainForm.Key);

            m_systemPath = m_iSystemControl.SystemPath;
            m_iSystemConfiguration = m_iSystemControl.Configuration;

            // Starts locked: only the password panel is visible until HandleEntryPassword
            // succeeds.
            pnlSerialNumber.Visible = false;
            pnlPassword.Visible = true;

            m_strHashSlt = "CajanuevSlt";
            // Clears the entry box and re-applies the locked panel visibility.
            HandlePanelControl(true);
        }

        /// <summary>
        /// Fills the unlocked panel. The two password rows are repurposed as disabled read-only
        /// displays: the instrument settings row shows SerialNum and the admin row shows
        /// BackplaneFPGAVersion, with their Change buttons hidden. The model number controls are
        /// hidden as well.
        /// </summary>
        private void UpdateView()
        {
            // MOLLY instruments keep their serial number in SerialNumMolly; every other variant
            // shows ExternalSerialNum.
            if (m_iSystemControl.ValleNor == MTEnum.ValleNor.MOLLY)
                txtSerialNumber.Text = m_iSystemConfiguration.SerialNumMolly;
            else
                txtSerialNumber.Text = m_iSystemConfiguration.ExternalSerialNum;
            lblSerialNumber.Text = "Serial Number :";

            // Preselects the current model even though the combo is hidden; a null from
            // GetModelType leaves no item selected.
            combo_ModelNumber.SelectedItem = GetModelType( );
            lbl_ModelNumber.Visible = false;
            btnApplyModelNumber.Visible = false;
            combo_ModelNumber.Visible = false;


            
            txtInstrumentSettingsPassword.Visible = true;
            txtInstrumentSettingsPassword.Text = m_iSystemConfiguration.SerialNum;
            txtInstrumentSettingsPassword.Enabled = false;
            lblInstrumentSettingsPassword.Visible = true;
            lblInstrumentSettingsPassword.Text = "K Serial Number :";
            btnChangeInstrumentSettinsPassword.Visible = false;

            txtOptionsAdminPassword.Visible = true;
            txtOptionsAdminPassword.Text = m_iSystemConfiguration.BackplaneFPGAVersion;
            lblOptionsAdminPassword.Visible = true;
            lblOptionsAdminPassword.Text = "Backplane FPGA Version :";
            txtOptionsAdminPassword.Enabled = false;

            txtLOCalVersion.Visible = true;
            txtLOCalVersion.Text = m_iSystemConfiguration.LOCalVersion;
            btnChangeOptionsAdminPassword.Visible = false;
        }

        /// <summary>
        /// Builds the license path by appending Constants.LICENSE_FILE directly to
        /// SerializationPath with no separator added, then returns whether that file exists.
        /// </summary>
        private bool DoesOptionsSourceExist()
        {
            
            string sOptionsSource = m_systemPath.SerializationPath +
                Constants.LICENSE_FILE;

            bool exists = System.IO.File.Exists(sOptionsSource);
            return(exists);
           
        }

        /// <summary>
        /// True shows the password panel with an empty entry box, both initially and after a failed
        /// entry. False moves the settings panel onto the password panel's location (4, 12 instead
        /// of its designed 4, 25), refreshes it through UpdateView and shows it in place of the
        /// password panel.
        /// </summary>
        private void HandlePanelControl(bool bPasswordShow)
        {
            if (bPasswordShow)
            {
                txtEntryPassword.Clear();
            }
            else
            {
                pnlSerialNumber.Location = pnlPassword.Location;
                UpdateView();
            }
            pnlPassword.Visible = bPasswordShow == true;
            pnlSerialNumber.Visible = bPasswordShow == false;
        }

        /// <summary>
        /// Enter submits the password exactly as the OK button does; the handler ignores its
        /// arguments, so nulls are passed.
        /// </summary>
        private void txtEntryPassword_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    btnEntryPasswordOK_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Dispatches on the designer Name of the sending button, so renaming one of these buttons
        /// without updating its string here silently stops its handler. The Enter key handlers pass
        /// the button itself as sender to reuse this path.
        /// </summary>
        private void HandleButtonClickEvents(object sender, EventArgs e)
        {
            switch (((Button)sender).Name)
            {
                case "btnApplySerialNumber":
                    buttonClicked(Field.SerialNumber);
                    break;
                case "btnChangeOptionsAdminPassword":
                    buttonClicked(Field.OptionsAdminPassword);
                    break;
                case "btnChangeInstrumentSettinsPassword":
                    buttonClicked(Field.InstrumentSettingsPassword);
                    break;
            }
        }

        /// <summary>
        /// Only the visibility changes; every advisory shows the same invalid-value message.
        /// </summary>
        private void showAdvisory(bool bShow)
        {
            lblAdvisory.Visible = bShow == true;
            lblAdvisory.Text = "Invalid value entered! Please try again.";
        }

        /// <summary>
        /// Each Handle method returns true on success, so a button is disabled after a successful
        /// apply and stays enabled for a retry after a failure. Any exception is caught and dropped
        /// here, leaving the button as it was.
        /// </summary>
        private void buttonClicked(Field enumField)
        {
            try
            {
                switch (enumField)
                {
                    case Field.SerialNumber:
                        btnApplySerialNumber.Enabled = HandleSerialNumber() == false;
                        break;
                    case Field.OptionsAdminPassword:
                        btnChangeOptionsAdminPassword.Enabled = 
                            HandleOptionsAdminPassword() == false;
                        break;
                    case Field.InstrumentSettingsPassword:
                        btnChangeInstrumentSettinsPassword.Enabled = 
                            HandleInstrumentSettingsPassword() == false;
                        break;
                    case Field.EntryPassword:
                        HandleEntryPassword() ;
                        break;
                    case Field.ModelNumber:
                        btnApplyModelNumber.Enabled = 
                            HandleModelNumber() == false;
                        break;
                        
                }
            }
            catch (Exception)
            {
                
              
            }
        }

        /// <summary>
        /// Returns true when the chosen text box has text. When it is empty, it shows the advisory
        /// and returns false. For example, txtSerialNumber holding "123" gives bRet false, hides
        /// the advisory and returns true.
        /// </summary>
        private bool ValidateInput(Field enumField)
        {
            bool bRet = true;
            bool bShowAdvisory = false;

            switch (enumField)
            {
                case Field.EntryPassword:
                    bRet = txtEntryPassword.Text.Length == 0 ? true : false;
                    break;
                case Field.InstrumentSettingsPassword:
                    bRet = txtInstrumentSettingsPassword.Text.Length == 0 ? true : false; 
                    break;
                case Field.OptionsAdminPassword:
                    bRet = txtOptionsAdminPassword.Text.Length == 0 ? true : false;
                    break;
                case Field.SerialNumber:
                    bRet = txtSerialNumber.Text.Length == 0 ? true : false;
                    break;
            }

            bShowAdvisory = !bRet;
            showAdvisory(bRet);
            return (bShowAdvisory);
        }

        /// <summary>
        /// Unlocks the settings panel when the entered text matches either stored hash.
        /// InstrumentSettingPassword is tried first, and Pswd only when that comparison fails. An
        /// empty entry returns early with the advisory already shown.
        /// </summary>
        private void HandleEntryPassword()
        {
            if (ValidateInput(Field.EntryPassword ) == false)
            {
                return;
            }
           
            showAdvisory(false);
            Constants.Result hashRetVal = Constants.Result.FAILED_HASH;
            string sHashKey = m_iSystemConfiguration.InstrumentSettingPassword;
            Utilities.CompareHash(txtEntryPassword.Text, m_strHashSlt,
                                  sHashKey, out hashRetVal);
            if (hashRetVal != Constants.Result.SUCCEEDED_HASH)
            {
                sHashKey = m_iSystemConfiguration.Pswd;
                Utilities.CompareHash(txtEntryPassword.Text, m_strHashSlt,
                sHashKey, out hashRetVal);
            }

            // Both comparisons failed; the panel stays locked, and HandlePanelControl(true) below
            // clears the entry box.
            if (hashRetVal != Constants.Result.SUCCEEDED_HASH)
            {
                showAdvisory(true);
            }

            bool bIsPasswordMatched=true;
            bIsPasswordMatched = hashRetVal == Constants.Result.SUCCEEDED_HASH ? 
                true : false;
            // A match passes false, which switches to the settings panel.
            HandlePanelControl(!bIsPasswordMatched);

        }

        /// <summary>
        /// Writes the serial number according to the instrument variant. MOLLY goes through the
        /// system control and is committed on channel 0's current application. LINGER and LEMONAIDE
        /// set ExternalSerialNum on the configuration with no commit here. Any other variant writes
        /// nothing but still returns true.
        /// </summary>
        private bool HandleSerialNumber()
        {
            if (ValidateInput(Field.SerialNumber) == false)
            {
                return (false);
            }

            if (m_iSystemControl.ValleNor == MTEnum.ValleNor.MOLLY)
            {
                m_iSystemControl.WriteSerialNumberMolly(txtSerialNumber.Text);
                m_iSystemControl.ChannelCollection[0].CurrentApplication.Commit();
            }
            else if (m_iSystemControl.ValleNor == MTEnum.ValleNor.LINGER ||
                     m_iSystemControl.ValleNor == MTEnum.ValleNor.LEMONAIDE)
            {
                m_iSystemConfiguration.ExternalSerialNum = txtSerialNumber.Text;
            }
            

            return (true);
        }

        /// <summary>
        /// Hashes the entered admin password with the shared salt, stores the hash as AdminPassword
        /// and commits it on channel 0. A failed hash shows the advisory and returns false, so the
        /// Change button stays enabled.
        /// </summary>
        private bool HandleOptionsAdminPassword()
        {
            if (ValidateInput(Field.OptionsAdminPassword) == false)
            {
                return (false);
            }
            string sHash;
            Constants.Result hashRetVal = Utilities.getHashedString
                (txtOptionsAdminPassword.Text, m_strHashSlt,out sHash);
            if (hashRetVal == Constants.Result.SUCCEEDED_HASH)
            {
                m_iSystemConfiguration.AdminPassword = sHash;
                m_iSystemControl.ChannelCollection[0].CurrentApplication.Commit();
                return (true);
            }
            showAdvisory(true);
            return (false);
        }

        /// <summary>
        /// Maps the configured model to the matching combo box item text from the designer list;
        /// any model outside the five cases yields null.
        /// </summary>
        private String GetModelType( )
        {
            String retVal = null;
            switch( m_iSystemConfiguration.ModelType )
            {
                case MTEnum.Model.i3642A:
                    retVal = "MS4642A";
                    break;

                case MTEnum.Model.i3644A:
                    retVal = "MS4644A";
                    break;

                case MTEnum.Model.i3645A:
                    retVal = "MS4645A";
                    break;

                case MTEnum.Model.i3647A:
                    retVal = "MS4647A";
                    break;

                case MTEnum.Model.DEFAULT:
                    retVal = "DEFAULT";
                    break;



            }
            return( retVal );
        }
        /// <summary>
        /// When the license file exists, the model is locked: the combo is reset to the current
        /// model, and false keeps the Apply button enabled. Otherwise the selected text is mapped
        /// back to a model type; DEFAULT and any unmatched text change nothing yet still return
        /// true. No commit is issued here.
        /// </summary>
        private bool HandleModelNumber( )
        {
            if( DoesOptionsSourceExist( ) == true )
            {
                combo_ModelNumber.SelectedItem = GetModelType();
                return false;

            }
            else
            {
                switch (combo_ModelNumber.Text)
                {
                    case "MS4642A":
                        m_iSystemConfiguration.ModelType = MTEnum.Model.i3642A;
                        break;

                    case "MS4644A":
                        m_iSystemConfiguration.ModelType = MTEnum.Model.i3644A;
                        break;

                    case "MS4645A":
                        m_iSystemConfiguration.ModelType = MTEnum.Model.i3645A;
                        break;

                    case "MS4647A":
                        m_iSystemConfiguration.ModelType = MTEnum.Model.i3647A;
                        break;

                }
            }
            return (true);
        }
        /// <summary>
        /// Follows the same flow as HandleOptionsAdminPassword, but the hash becomes the
        /// InstrumentSettingPassword that HandleEntryPassword checks first, so a change here alters
        /// the password that unlocks this dialog.
        /// </summary>
        private bool HandleInstrumentSettingsPassword()
        {
            if (ValidateInput(Field.InstrumentSettingsPassword) == false)
            {
                return (false);
            }
            string sHash;
            Constants.Result hashRetVal = Utilities.getHashedString(txtInstrumentSettingsPassword.Text, 
                                                                    m_strHashSlt, out sHash);
            if (hashRetVal == Constants.Result.SUCCEEDED_HASH)
            {
                m_iSystemConfiguration.InstrumentSettingPassword = sHash;
                m_iSystemControl.ChannelCollection[0].CurrentApplication.Commit();
                return (true);
            }
            showAdvisory(true);
            return (false);

        }

        private void btnEntryPasswordOK_Click(object sender, EventArgs e)
        {
            buttonClicked(Field.EntryPassword);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter applies the serial number by passing the Apply button as sender, so the name
        /// switch in HandleButtonClickEvents picks the right field.
        /// </summary>
        private void txtSerialNumber_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    HandleButtonClickEvents(btnApplySerialNumber, null);
                    break;
            }
        }

        /// <summary>
        /// Enter routes through the Change button's name, exactly as clicking it would.
        /// </summary>
        private void txtOptionsAdminPassword_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    HandleButtonClickEvents(btnChangeOptionsAdminPassword, null);
                    break;
            }
        }

        /// <summary>
        /// Enter routes through the Change button's name, exactly as clicking it would.
        /// </summary>
        private void txtInstrumentSettingsPassword_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    HandleButtonClickEvents(btnChangeInstrumentSettinsPassword, null);
                    break;
            }
        }

        /// <summary>
        /// The model number uses its own handler rather than the name-based dispatch.
        /// </summary>
        private void btnApplyModelNumber_Click(object sender, EventArgs e)
        {
            buttonClicked(Field.ModelNumber);
        }

    }
}
