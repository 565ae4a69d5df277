/*
 * Runs the form that shows an instrument's licensed options and, for admin users, lets them switch
 * options on or off and save the result. The constructor gets the system control and
 * configuration, then GetControllerInstance either reuses an options controller (when options are
 * already defined) or works out the model from the stored configuration. It then triggers the
 * combo handler, which calls CreateController. DisplayMode picks a display-state object from the
 * user type, and PopulateOptionStatus passes each option's label and button pair to it. Option
 * buttons toggle status through the controller and redraw all rows. The password button and the
 * Close button control whether the option payload is written back and committed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BrireZo;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;
using AC_MiddleTier;
using System.Collections.Generic;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    /// <summary>
    /// Every option row is handed to m_CurrentState, so the form only works once DisplayMode has
    /// set that state. Model changes, password checks and saving all go through
    /// m_VectorStarOptionController and m_iSystemConfiguration.
    /// </summary>
    internal class OptionStatusDisplay : Form
    {
        /// <summary>
        /// Static, so the chosen model is shared by every instance of this form and keeps its value
        /// between openings. S6423C is the starting value, and CreateController treats it as "no
        /// specific model picked yet".
        /// </summary>
        private static Constants.VectorStarModelType m_ModelType = Constants.VectorStarModelType.S6423C;  
        /// <summary>
        /// Replaced in CreateController whenever the selected model differs from the controller's
        /// own model. Null until GetControllerInstance or CreateController assigns it, and several
        /// handlers return early while it is null.
        /// </summary>
        private OptionsControllerBase       m_VectorStarOptionController;
        private ManagedEventLog             m_EventLog;
        private Constants.UserType          m_eUserType;  
        /// <summary>
        /// One of StandardDisplayState, AdminDisplayState or
        /// VectorStarStarOptionStatusDisplayState, chosen in DisplayMode. Close and password
        /// handling check its concrete type with "as AdminDisplayState".
        /// </summary>
        private DisplayStateBase            m_CurrentState;                
        private ISystemControl              m_systemControl;                        
        private ISystemPath                 m_systemPath;
        private IObjectFactory              m_objectFactory;
        private ISystemConfiguration        m_iSystemConfiguration;        
        /// <summary>
        /// Designer size captured before any mode change. DisplayMode resets Width from it, so
        /// widening for one mode is not added again on later calls.
        /// </summary>
        private Size                        m_OriginalSize;
        private System.Windows.Forms.Button Close_Button;
        private Panel pnlTabOptions;
        private Panel pnlPasswordPage;
        private TextBox txtPassword;
        private Label lblPassword;        
        private TabControl tabOptions;
        private TabPage SWPage;
        private TabPage HWPage;
        private Button Serial_ATA_Button;
        private Label Serial_ATA_Label;
        private Button Rack_Mount_Option_Button;
        private Label Rack_Mount_Option_Label;
        private TabPage MiscPage;
        private Button btnVConnector;
        private Label lblVConnector;
        private Button btnKConnector;
        private Label lblKConnector;
        private Label Password_Description;
        private Button btnPassword;
        private Label lblPasswordWarning;
        private Label lblModel;
        private ComboBox cmbVectorStarModel;
        private Button btnVConnectorFemale;
        private Label lblVConnectorFemale;
        private Button btnKConnectorFemale;
        private Label lblKConnectorFemale;
        private Panel pnlOptions;
        private Button Direct_Access_Loops_Button;
        private Label Direct_Access_Loops_Label;
        private Label lblUnauthorizedUser;
        private Button Low_End_Frequency_Extension_Button;
        private Label Low_End_Frequency_Extension_Label;
        private Button Active_Measurement_Suite_4Step_Button;
        private Label Active_Measurement_Suite_4Step_Label;
        private Button Active_Measurement_Suite_2Step_Button;
        private Label Active_Measurement_Suite_2Step_Label;
        private Button Receiver_Offset_Button;
        private Label Receiver_Offset_Label;
        private Button Time_Domain_Button;
        private Label Time_Domain_Label;
        private Panel pnlListViewOptionDisplay;
        public OptionsStatusListView optionsStatusListView;
        private Button Condor_Button;
        private Label Condor_Label;
        private IContainer components = null;

        public delegate void OptionEventHandler(object sender, SolriFen.Events.OptionsEventArgs e);

        private Constants.UserType GetUserType()
        {
            return (m_eUserType);
        }
        /// <summary>
        /// The order of steps matters. InitializeComponent must run before any control is touched,
        /// the configuration must be fetched before GetControllerInstance reads ModelType, and
        /// m_OriginalSize must be captured before DisplayMode uses it for Width.
        /// PopulateOptionStatus relies on m_CurrentState, which DisplayMode sets while the
        /// controller is being obtained.
        /// </summary>
        public OptionStatusDisplay(Constants.UserType enumUserType, string title)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Text = title;
            // The tab panel stays hidden, and no other method in this form makes it visible again.
            pnlTabOptions.Visible = false;
            m_eUserType = enumUserType;                        
            m_EventLog = ManagedEventLog.GetInstance();            
            lblPasswordWarning.Visible = false;
            lblUnauthorizedUser.Visible = false;

            m_objectFactory = RootFactory.Instance.GetFactory(string.Empty);
            m_systemControl = m_objectFactory.GetSystemControl(MainFrame.MainForm.Key);
            m_systemPath = m_systemControl.SystemPath;
            m_iSystemConfiguration =  m_systemControl.Configuration;       
            // Read here, after InitializeComponent has applied the designer ClientSize, so it
            // reflects the unmodified layout.
            m_OriginalSize = this.Size;
            GetControllerInstance();
            PopulateOptionStatus();            

            // set the focus on password
            txtPassword.Select();
        }
        /// <summary>
        /// Reports two failure conditions without changing any option. A corrupt options source
        /// brings up a modal error box. An authentication failure is detected by reading the
        /// TIME_DOMAIN option as a probe and comparing its display text with a fixed string.
        /// </summary>
        private void DisplayMessageOnFailure()
        {
            IVectorStarOption optionToCheck;
            Constants.OptionStatus status = Constants.OptionStatus.NotSet;

            // if the options controller is null return

            if (null == m_VectorStarOptionController)
                return;

            // This is only a notice; the method goes on to the authentication check after the box
            // is dismissed.
            if (m_VectorStarOptionController.CorruptOptionsSource == true)
            {
                MessageBox.Show(this, 
                    "Options are not configured correctly on this instrument. Please contact Rendalor Customer Service for further assitance",
                    "Options Configuration",
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
            }
            // Only TIME_DOMAIN is checked. An authentication failure recorded on any other option
            // does not show the label here.
            m_VectorStarOptionController.GetOptionData(Constants.Options.TIME_DOMAIN, out optionToCheck, out status);
            // Check the optionToCheck
            if ((optionToCheck != null) && (optionToCheck.DisplayOptionStatus == "User Authentication Failed"))
            {

                lblUnauthorizedUser.Visible = true;
                return; 
            }
            lblUnauthorizedUser.Visible = false;

        }
        /// <summary>
        /// AreOptionsDefined reports through bCreated whether an options source already exists. If
        /// it does, the existing controller is reused, the combo is set to that controller's model
        /// and locked, and the display mode is applied directly. If it does not, the model is
        /// derived from the middle-tier configuration instead.
        /// </summary>
        private void GetControllerInstance()
        {
            bool bCreated = false;
            // get the vectorstar option controller
            // check if the options source already exist with in persistent store and create
            // the controller only if source is defined
            Utilities.AreOptionsDefined(out bCreated);
            if (true == bCreated)
            {
                m_VectorStarOptionController = VectorStarOptionController.Instance();
                // Setting the combo's selection can raise SelectedIndexChanged. The handler then
                // calls CreateController, which returns at once because the controller already
                // reports the same model.
                SetSelectedItem(m_VectorStarOptionController.GetVectorStarModelType());
                cmbVectorStarModel.Enabled = false;                
                DisplayMode(m_eUserType);
            }
            else
            {
                QueryModelTypeFromMT();
            }          
        }
        //
        // For i_Score update, model value in MT.db is specific to have the model,
        // while middle tier Model enum values are for all model
        //
        private void QueryModelTypeFromMT()
        {
            switch (m_iSystemConfiguration.ModelType)
            {
                case MTEnum.Model.S6424A:
                    m_ModelType = Constants.VectorStarModelType.MS4642A;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6440A:
                    m_ModelType = Constants.VectorStarModelType.MS4644A;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6464A:
                    m_ModelType = Constants.VectorStarModelType.MS4645A;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6423C61IS:
                    m_ModelType = Constants.VectorStarModelType.MS4647A;
                    // This uses the enum member's name, which is not one of the combo's listed
                    // items. The handler call below maps any unlisted text to MS4647A, the same
                    // model this case assigns.
                    cmbVectorStarModel.SelectedItem = MTEnum.Model.S6423C61IS.ToString();
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6423C611L:
                    m_ModelType = Constants.VectorStarModelType.MS4614A;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6425:
                    m_ModelType = Constants.VectorStarModelType.MS4616A;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6427:
                    m_ModelType = Constants.VectorStarModelType.S810E;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6436:
                    m_ModelType = Constants.VectorStarModelType.S840E;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6437:
                    m_ModelType = Constants.VectorStarModelType.SM6441;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                case MTEnum.Model.S6629A:
                    m_ModelType = Constants.VectorStarModelType.SM6441_08;
                    SetSelectedItem(m_ModelType);
                    cmbVectorStarModel.Enabled = false;
                    break;
                // No combo item is set here, and the combo stays enabled. CreateController later
                // skips writing a model number back for this configuration type.
                case MTEnum.Model.NI_BASED_ANALYZER:
                    m_ModelType = Constants.VectorStarModelType.MS4647A;
                    break;
            }
            // Called directly with null arguments because the handler reads only the combo's
            // SelectedItem. It calls ToString on that value, so an item or text must already be
            // selected.
            cmbVectorStarModel_SelectedIndexChanged(null, null);
        }
        //
        // set the edited model type if it is all 
        private void CreateController()
        {
            //
            // For i_Score update, model S6423C should correspond to different models MS4647,   
            // following code does mapping to get the setting right
            //
            // If model has not been specified, but if still trying to edit any Option
            // we need to pop-up to let the user know that Model needs to be specific,ex.  MS4647 or MS4648 etc.
            // For now, it just defaults to MS4647
            //
            if (m_ModelType == Constants.VectorStarModelType.S6423C)
            {   
                // Resolves the undecided S6423C default from the analyzer family: SM6441 for the
                // two ValleNor values named here, MS4647A for anything else.
                if ((m_systemControl.ValleNor == MTEnum.ValleNor.Ni206xVNA) || (m_systemControl.ValleNor == MTEnum.ValleNor.Ni1092)) 
                    m_ModelType = Constants.VectorStarModelType.SM6441;
                else
                    m_ModelType = Constants.VectorStarModelType.MS4647A;
            }
            if (null != m_VectorStarOptionController)
            {   // check if user is just clicking on the same Model again, return;
                // Picking the model the controller already has does nothing further, not even
                // DisplayMode.
                if (m_ModelType == m_VectorStarOptionController.GetVectorStarModelType())
                {
                    return;
                }
                else
                {   // if we come to here - it means that user picked a specific S6423C model, need to create new Option Controller
                    m_VectorStarOptionController = null;
                }
            }
            
            // Create new option controller
            m_VectorStarOptionController = VectorStarOptionController.InstanceWithCreate(m_ModelType);
            // An NI_BASED_ANALYZER configuration keeps its stored ModelType; all other
            // configurations get the chosen model written back and committed.
            if (m_iSystemConfiguration.ModelType != MTEnum.Model.NI_BASED_ANALYZER)
            {
                SetModelNumber(m_ModelType);
            }

            DisplayMode(m_eUserType);
        }
        //
        // need to make the distinction between model 6423C 6411L and 6423C 6111,
        // May need to consider related software changes: i-Score, FieldFox 
        // For the purpose of simplicity, i-Score need to configure only for 6423C610 and 6423C611
        // For the time being,  MS4647A should be configured to default 6423C610 
        private void SetModelNumber(Constants.VectorStarModelType enumVectorStarModelType)
        {
            MTEnum.Model enumModelType = MTEnum.Model.S6424A;

            switch (enumVectorStarModelType)
            {
                case Constants.VectorStarModelType.MS4642A:
                    enumModelType = MTEnum.Model.S6424A;
                    break;
                case Constants.VectorStarModelType.MS4644A:
                    enumModelType = MTEnum.Model.S6440A;
                    break;
                case Constants.VectorStarModelType.MS4645A:
                    enumModelType = MTEnum.Model.S6464A;
                    break;
                case Constants.VectorStarModelType.MS4614A:
                    enumModelType = MTEnum.Model.S6423C611L;
                    break;
                case Constants.VectorStarModelType.MS4616A:                    
                    enumModelType = MTEnum.Model.S6425;
                    break;
                case Constants.VectorStarModelType.S810E:
                    enumModelType = MTEnum.Model.S6427;
                    break;
                case Constants.VectorStarModelType.S840E:
                    enumModelType = MTEnum.Model.S6436;
                    break;
                case Constants.VectorStarModelType.SM6441:
                    enumModelType = MTEnum.Model.S6437;
                    break;
                case Constants.VectorStarModelType.MS4647A:
                    enumModelType = MTEnum.Model.S6423C61IS;   // assume IS model is default
                    break;
                case Constants.VectorStarModelType.SM6441_08:
                    enumModelType = MTEnum.Model.S6629A;
                    break;
            }
            // The value is stored on the configuration, then committed through the current
            // application of channel 0. That step assumes at least one channel exists.
            m_iSystemConfiguration.ModelType = enumModelType;
            //save down the Model in MT/database
            m_systemControl.ChannelCollection[0].CurrentApplication.Commit();
        }
        /// <summary>
        /// The license path is built by plain string concatenation with no separator added.
        /// SerializationPath and LICENSE_FILE must therefore form a valid path between them.
        /// </summary>
        private bool DoesOptionsSourceExist()
        {
            string strPath = m_systemPath.SerializationPath + Constants.LICENSE_FILE;
            bool bDoesFileExist = System.IO.File.Exists(strPath);
            return (bDoesFileExist);
        }
        /// <summary>
        /// Converts a model enum to the exact combo item text. SM6441_08 becomes "SM6441-08" with a
        /// hyphen, matching the designer item list. Any other value, including S6423C, selects
        /// "MS4647A".
        /// </summary>
        private void SetSelectedItem(Constants.VectorStarModelType enumModelType)
        {
            string strModelNumber;
            switch (enumModelType)
            {
                case Constants.VectorStarModelType.MS4642A:
                    strModelNumber = "MS4642A";
                    break;
                case Constants.VectorStarModelType.MS4644A:
                    strModelNumber = "MS4644A";
                    break;
                case Constants.VectorStarModelType.MS4645A:
                    strModelNumber = "MS4645A";
                    break;
                case Constants.VectorStarModelType.MS4647A:
                    strModelNumber = "MS4647A";
                    break;
                case Constants.VectorStarModelType.MS4614A:
                    strModelNumber = "MS4614A";
                    break;
                case Constants.VectorStarModelType.MS4616A:
                    strModelNumber = "MS4616A";
                    break;
                case Constants.VectorStarModelType.S810E:
                    strModelNumber = "S810E";
                    break;
                case Constants.VectorStarModelType.S840E:
                    strModelNumber = "S840E";
                    break;
                case Constants.VectorStarModelType.SM6441:
                    strModelNumber = "SM6441";
                    break;                
                case Constants.VectorStarModelType.SM6441_08:
                    strModelNumber = "SM6441-08";
                    break;
                default:
                    strModelNumber = "MS4647A"; // default to MS4647A
                    break;                
            }
            cmbVectorStarModel.SelectedItem = (object)strModelNumber;
        }
        /// <summary>
        /// All three panels are hidden first, so the display-state object built for the user type
        /// decides which panel appears. Restricted users get the standard state and Admin users get
        /// the admin state, both at the original width. Unrestricted users get the list-view state
        /// at the original width plus 95 pixels. Any other user type leaves m_CurrentState
        /// unchanged.
        /// </summary>
        private void DisplayMode(Constants.UserType enumUserType)
        {
            pnlListViewOptionDisplay.Visible = false;
            pnlOptions.Visible = false;
            pnlPasswordPage.Visible = false;

            // Display message if unauthorized user
            if (m_eUserType == Constants.UserType.Restricted || m_eUserType == Constants.UserType.Unrestricted)
                DisplayMessageOnFailure();

            // Runs after DisplayMessageOnFailure, so the state constructors below see the label
            // and message results already applied.
            if (m_eUserType == Constants.UserType.Restricted)
            {
                Width = m_OriginalSize.Width;
                m_CurrentState = new StandardDisplayState(m_VectorStarOptionController, pnlPasswordPage, pnlOptions);
                this.Text = "Option Status";
            }
            else if (m_eUserType == Constants.UserType.Admin)
            {
                Width = m_OriginalSize.Width;
                this.Text = "Options Configurator";
                m_CurrentState = new AdminDisplayState(m_VectorStarOptionController, pnlPasswordPage, pnlOptions);
            }
            else if (m_eUserType == Constants.UserType.Unrestricted)
            {                
                this.Text = "Option Status";
                // Adding Close_Button to this panel moves it out of the form's own control
                // collection, because a WinForms control has only one parent. It is then visible
                // only when this panel is shown.
                pnlListViewOptionDisplay.Controls.Add(this.Close_Button);
                this.Width = m_OriginalSize.Width + 95;
                m_CurrentState = new VectorStarStarOptionStatusDisplayState(this, m_VectorStarOptionController, pnlPasswordPage, pnlListViewOptionDisplay);
            }
        }
        /// <summary>
        /// The state object gets the label at index 0 and the button at index 1. Any new option row
        /// must keep that order.
        /// </summary>
        private void HandleStatusDisplay(Constants.Options enumOptionName, Label optionLabel, Button buttonreference)
        {
            Control[] arrControls = new Control[2];
            arrControls[0] = (Control)optionLabel;
            arrControls[1] = (Control)buttonreference;

            m_CurrentState.SetDisplayState(enumOptionName, arrControls);     
        }
        /// <summary>
        /// Refreshes seven option rows in a fixed order through the current display state. Any
        /// exception is discarded, so a throw on one row leaves the rows after it unrefreshed.
        /// </summary>
        private void PopulateOptionStatus()
        {
            try
            {
                HandleStatusDisplay(Constants.Options.TIME_DOMAIN, this.Time_Domain_Label, this.Time_Domain_Button);
                HandleStatusDisplay(Constants.Options.RECEIVER_OFFSET, this.Receiver_Offset_Label, this.Receiver_Offset_Button);
                HandleStatusDisplay(Constants.Options.DIRECT_ACCESS_LOOPS, this.Direct_Access_Loops_Label, this.Direct_Access_Loops_Button);
                HandleStatusDisplay(Constants.Options.ACTIVE_MEASUREMENT_SUITE_TWO_STEP, this.Active_Measurement_Suite_2Step_Label, this.Active_Measurement_Suite_2Step_Button);
                HandleStatusDisplay(Constants.Options.ACTIVE_MEASUREMENT_SUITE_FOUR_STEP, this.Active_Measurement_Suite_4Step_Label, this.Active_Measurement_Suite_4Step_Button);
                HandleStatusDisplay(Constants.Options.LOW_END_FREQUENCY_EXTENSION, this.Low_End_Frequency_Extension_Label, this.Low_End_Frequency_Extension_Button);

                // We need to handle Condor Option Status display
                HandleStatusDisplay(Constants.Options.CONDOR, this.Condor_Label, this.Condor_Button);
            }
            catch (Exception)
            {
            }
        }  
        /// <summary>
        /// Saves only when the current state is AdminDisplayState and the password panel is hidden.
        /// In that case the payload string becomes OptionStr, is committed through channel 0, and
        /// the backup source is written if the controller is the concrete
        /// VectorStarOptionController type. Exceptions are logged, and the form closes either way.
        /// </summary>
        private void Close_Button_Click(object sender, System.EventArgs e)
        {
            try
            {
               AdminDisplayState state = m_CurrentState as AdminDisplayState;
               if ((null != state) && (pnlPasswordPage.Visible == false))
               {
                  string strOptionPayLoad = string.Empty;
                  QueryOptionPayLoad(out strOptionPayLoad);

                  m_iSystemConfiguration.OptionStr = strOptionPayLoad; 
                  m_systemControl.ChannelCollection[0].CurrentApplication.Commit();

                  VectorStarOptionController controller = m_VectorStarOptionController as VectorStarOptionController;
                  if (null != controller)
                  {
                     controller.EncryptwithCreateOrDecryptOptionsBackupSource(true);

                  }

               }
               // else we are in admin state but had not entered the correct password, 
               // we dont want to underwrite the depends string, just close the window
            }
            catch (Exception exc)
            {
                m_EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.OPTIONS, "caught an exception in the options close handler" + exc.ToString());
            }
            this.Close();
        }
        /// <summary>
        /// This function queries for the Option PayLoad in the UI to be set on the MiddleTier 
        /// database as a string
        /// </summary>
        /// <param name="strPayLoad"></param>
        private void QueryOptionPayLoad(out string strPayLoad)
        {
            strPayLoad = string.Empty;
            try
            {
                UInt64 optionPayLoad = 0;
                if (null != m_VectorStarOptionController)
                {
                    m_VectorStarOptionController.GetOptionPayLoad(out optionPayLoad);
                    string strPayLoadWithoutDepends = optionPayLoad.ToString();
                    strPayLoad = strPayLoadWithoutDepends + m_iSystemConfiguration.Scramble;
                }
 
            }
            catch (Exception)
            {
            }
        }
        private void tabOptions_DrawItem(object sender, DrawItemEventArgs e)
        {            
            
        }
        /// <summary>
        /// Updates the option set within the controller transitively between installed state
        /// and the two non installed states update that state within the GUI
        /// </summary>
        /// <param name="buttonRereference"></param>
        private void HandleOptionChangeStatusRequest(Constants.Options enumOptionName, Button buttonRereference)
        {
            try
            {
                IVectorStarOption optionLocal = new VectorStarOption();
                Constants.OptionStatus status = Constants.OptionStatus.NotSet;
                Constants.ErrorStatus error = Constants.ErrorStatus.NotSet;

                // we might have come to this point, where the m_VectorStarController was disposed and had
                // thrown an exception having to do with a reference to something null, this would be 
                // a rare case, since the instrument is expected and required to have the options source...
                // nevertheless, getting option data when source file is corrupt, we would be throwing the
                // exception out of the caller, to avoid crashing the user interface, handling the null case.

                if (null == m_VectorStarOptionController)                
                    return;

                m_VectorStarOptionController.GetOptionData(enumOptionName, out optionLocal, out status);

                // Check the optionToCheck
                if ((optionLocal != null) && (optionLocal.DisplayOptionStatus == "User Authentication Failed"))
                {
                    lblUnauthorizedUser.Visible = true;
                    return;

                }
                lblUnauthorizedUser.Visible = false;

                if ((null != optionLocal) && (optionLocal.Status == Constants.OptionStatus.Installed))
                {
                    optionLocal.Status = Constants.OptionStatus.Disabled;
                    optionLocal.DisplayOptionStatus = "Not Installed"; 
                    m_VectorStarOptionController.SetOptionData(optionLocal, out error);
                    
                    buttonRereference.Text = "Install Now";
                    buttonRereference.BackColor = Color.DarkSalmon;
                }
                else if ((null != optionLocal) && 
                        ((optionLocal.Status == Constants.OptionStatus.Disabled) ||
                        (optionLocal.Status == Constants.OptionStatus.EvalOption)))
                {
                    optionLocal.Status = Constants.OptionStatus.Installed;
                    optionLocal.DisplayOptionStatus = "Installed";
                    m_VectorStarOptionController.SetOptionData(optionLocal, out error);
                    buttonRereference.Text = "UnInstall Now";
                    buttonRereference.BackColor = Color.Honeydew; 
                }
                // Runs after either branch, so the encrypted store always reflects the latest
                // SetOptionData calls before the rows are redrawn.
                m_VectorStarOptionController.SerializeAndEncrypt();
                
                // Redraws every row through the display state, which can override the button text
                // and colour set just above.
                PopulateOptionStatus();


            }
            catch (Exception exc)
            {
                // Let caller handle
                throw exc;
            }
        }
        /// <summary>
        /// Dispatches a click by the sending button's Name, so each case string must match a
        /// designer Name exactly. Names with empty cases do nothing. A sender that is not a Button
        /// throws an InvalidCastException, which is caught and logged along with anything
        /// HandleOptionChangeStatusRequest rethrows.
        /// </summary>
        private void OptionChangeStatusRequest(object sender, EventArgs e)
        {
            try
            {
                // un box the sender switch on the name of the button sending the
                // message.
                switch (((Button)sender).Name)
                {
                    case "Time_Domain_Button":
                        HandleOptionChangeStatusRequest(Constants.Options.TIME_DOMAIN, this.Time_Domain_Button);
                        break;                   
                    case "Receiver_Offset_Button":
                        HandleOptionChangeStatusRequest(Constants.Options.RECEIVER_OFFSET, this.Receiver_Offset_Button);
                        break;                    
                    case "Active_Measurement_Suite_2Step_Button":
                        HandleOptionChangeStatusRequest(Constants.Options.ACTIVE_MEASUREMENT_SUITE_TWO_STEP, this.Active_Measurement_Suite_2Step_Button);
                        break;
                    case "Active_Measurement_Suite_4Step_Button":
                        HandleOptionChangeStatusRequest(Constants.Options.ACTIVE_MEASUREMENT_SUITE_FOUR_STEP, this.Active_Measurement_Suite_4Step_Button);
                        break;
                    case "Low_End_Frequency_Extension_Button":
                        HandleOptionChangeStatusRequest(Constants.Options.LOW_END_FREQUENCY_EXTENSION, this.Low_End_Frequency_Extension_Button);
                        break;
                    case "Rack_Mount_Option_Button":
                        break;
                    case "Serial_ATA_Button":
                        break;                    
                    case "Direct_Access_Loops_Button":
                        HandleOptionChangeStatusRequest(Constants.Options.DIRECT_ACCESS_LOOPS, this.Direct_Access_Loops_Button);
                        break;
                    case "Condor_Button":
                        HandleOptionChangeStatusRequest(Constants.Options.CONDOR, this.Condor_Button);
                        break;
                    case "btnKConnector":
                        break;
                    case "btnVConnector":
                        break;
                    case "btnVConnectorFemale":
                        break;
                    case "btnKConnectorFemale":
                        break;
                    case "Extended_Power_Range_Button":
                        break;
                    case "Real_Time_Mode_Button":
                        break;
                    case "Low_End_Frequency_5KHz_Button":
                        break;
                    default:
                        // This is an error like the default in a switch
                        // should not really happen.
                        break;
                }
            }
            catch (Exception exc)
            {
                m_EventLog.WriteInfoFromSource(ManagedEventLog.LogSources.OPTIONS, "Caught an exception in the Options Change Status request  " + exc.ToString());
            }
        }
        //
        // For i-Score Upgrade, user will be verified by SystemControl.ValidatePassword(),
        // and with it, S6423C model will be configured to perform password check
        //
        // After  log-in, Options framework will map and set the specific S6423C model to Option control object.
        // Specific S6423C model will be set and save to MT DB, so that iS_Channel has the model information. 
        //
        private void btnPassword_Click(object sender, EventArgs e)
        {
            try
            {
                lblPasswordWarning.Visible = false;

                // Added code to verify password   
                if (0 != m_iSystemConfiguration.SerialNum.CompareTo("12345"))
                {
                    Constants.Result result = Constants.Result.fail;

                    // Get the MiddleTier stored password (after hashing it using Vesu behavior)
                    // and compare against the input on the page after hashing it.
                    string userPasswordHash = m_iSystemConfiguration.AdminPassword;
                    Utilities.CompareHash(txtPassword.Text, "SALT_PLACEHOLDER", userPasswordHash, out result);
                    if (result == Constants.Result.fail)
                    {
                        userPasswordHash = m_iSystemConfiguration.Pswd;
                        Utilities.CompareHash(txtPassword.Text, "SALT_PLACEHOLDER", userPasswordHash, out result);
                    }
                    //  We are now authenticated. Don't need to go further, and update MT DB model during creation of controller 
                    //  - MS4647 or MS4648
                    //
                    // Let the AdminDisplayState handle the response
                    AdminDisplayState state = m_CurrentState as AdminDisplayState;
                    // In non-admin states the comparison result is not used, and nothing else
                    // happens.
                    if (null != state)
                    {
                        state.HandlePasswordEntry(result, lblPasswordWarning, txtPassword, pnlPasswordPage, pnlOptions);
                        // By here - Option control object is valid and MT DB has been updated 
                        // MT DB is updated with the model type, once the model has been verified as valid.
                        if (result == Constants.Result.success)
                        {
                            SetModelNumber(m_ModelType);
                        }
                    }
                }
                else
                {
                    lblPasswordWarning.Visible = true;
                    lblPasswordWarning.Text = "This instrument is missing a Serial Number!" + System.Environment.NewLine + "A Serial Number is required before configuring Options on the instrument.";
                    txtPassword.Clear();
                }
            }
            catch (Exception exc)
            {
                throw exc; 
            }
        }
        /// <summary>
        /// Pressing Enter in the password box acts like clicking OK. Passing null is fine because
        /// btnPassword_Click never reads its arguments.
        /// </summary>
        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (key != Keys.Return)
                return;

            btnPassword_Click(null,null);


        }
        //
        //  UI for VectorStarModel
        //  Option Status only needs to be displayed for VS model S6423C.
        //  For S6423C model, user can select any from the list -  MS4647,MS4648,MS4650 etc.
        //  User can only change Option Status for S6423C from MS4647-S6423C to MS4648.   
        //  If the model is not 6423, then combo selection is disabled and the status is shown in read-only.
        //
        private void cmbVectorStarModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            object objString = cmbVectorStarModel.SelectedItem;
            String sStringVerify = objString.ToString();
            switch (sStringVerify)
            {
                case "MS4642A":
                    m_ModelType = Constants.VectorStarModelType.MS4642A;                  
                    break;
                case "MS4644A":
                    m_ModelType = Constants.VectorStarModelType.MS4644A;                    
                    break;
                case "MS4645A":
                    m_ModelType = Constants.VectorStarModelType.MS4645A;                 
                    break;
                case "MS4647A":
                    m_ModelType = Constants.VectorStarModelType.MS4647A;                    
                    break;
                case "MS4614A":
                    m_ModelType = Constants.VectorStarModelType.MS4614A;                  
                    break;
                case "MS4616A":
                    m_ModelType = Constants.VectorStarModelType.MS4616A;                 
                    break;
                case "S810E":
                    m_ModelType = Constants.VectorStarModelType.S810E;                
                    break;
                case "S840E":
                    m_ModelType = Constants.VectorStarModelType.S840E;                  
                    break;
                case "SM6441":
                    m_ModelType = Constants.VectorStarModelType.SM6441;                   
                    break;
                
                case "SM6441-08":
                    m_ModelType = Constants.VectorStarModelType.SM6441_08;
                    break;
                default:
                    m_ModelType = Constants.VectorStarModelType.MS4647A;
                    break;
            }
            CreateController(); //create the controller based on the m_ModelType
        }

        

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionStatusDisplay));
         this.Close_Button = new System.Windows.Forms.Button();
         this.pnlTabOptions = new System.Windows.Forms.Panel();
         this.tabOptions = new System.Windows.Forms.TabControl();
         this.SWPage = new System.Windows.Forms.TabPage();
         this.HWPage = new System.Windows.Forms.TabPage();
         this.Serial_ATA_Button = new System.Windows.Forms.Button();
         this.Serial_ATA_Label = new System.Windows.Forms.Label();
         this.Rack_Mount_Option_Button = new System.Windows.Forms.Button();
         this.Rack_Mount_Option_Label = new System.Windows.Forms.Label();
         this.MiscPage = new System.Windows.Forms.TabPage();
         this.btnVConnectorFemale = new System.Windows.Forms.Button();
         this.lblVConnectorFemale = new System.Windows.Forms.Label();
         this.btnKConnectorFemale = new System.Windows.Forms.Button();
         this.lblKConnectorFemale = new System.Windows.Forms.Label();
         this.btnVConnector = new System.Windows.Forms.Button();
         this.lblVConnector = new System.Windows.Forms.Label();
         this.btnKConnector = new System.Windows.Forms.Button();
         this.lblKConnector = new System.Windows.Forms.Label();
         this.pnlPasswordPage = new System.Windows.Forms.Panel();
         this.cmbVectorStarModel = new System.Windows.Forms.ComboBox();
         this.lblModel = new System.Windows.Forms.Label();
         this.lblPasswordWarning = new System.Windows.Forms.Label();
         this.btnPassword = new System.Windows.Forms.Button();
         this.Password_Description = new System.Windows.Forms.Label();
         this.txtPassword = new System.Windows.Forms.TextBox();
         this.lblPassword = new System.Windows.Forms.Label();
         this.pnlOptions = new System.Windows.Forms.Panel();
         this.Condor_Button = new System.Windows.Forms.Button();
         this.Condor_Label = new System.Windows.Forms.Label();
         this.Direct_Access_Loops_Button = new System.Windows.Forms.Button();
         this.Direct_Access_Loops_Label = new System.Windows.Forms.Label();
         this.lblUnauthorizedUser = new System.Windows.Forms.Label();
         this.Low_End_Frequency_Extension_Button = new System.Windows.Forms.Button();
         this.Low_End_Frequency_Extension_Label = new System.Windows.Forms.Label();
         this.Active_Measurement_Suite_4Step_Button = new System.Windows.Forms.Button();
         this.Active_Measurement_Suite_4Step_Label = new System.Windows.Forms.Label();
         this.Active_Measurement_Suite_2Step_Button = new System.Windows.Forms.Button();
         this.Active_Measurement_Suite_2Step_Label = new System.Windows.Forms.Label();
         this.Receiver_Offset_Button = new System.Windows.Forms.Button();
         this.Receiver_Offset_Label = new System.Windows.Forms.Label();
         this.Time_Domain_Button = new System.Windows.Forms.Button();
         this.Time_Domain_Label = new System.Windows.Forms.Label();
         this.pnlListViewOptionDisplay = new System.Windows.Forms.Panel();
         this.optionsStatusListView = new SolriFen.Options_Framework.OptionsStatusListView();
         this.pnlTabOptions.SuspendLayout();
         this.tabOptions.SuspendLayout();
         this.HWPage.SuspendLayout();
         this.MiscPage.SuspendLayout();
         this.pnlPasswordPage.SuspendLayout();
         this.pnlOptions.SuspendLayout();
         this.pnlListViewOptionDisplay.SuspendLayout();
         this.SuspendLayout();
         // 
         // Close_Button
         // 
         this.Close_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Close_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Close_Button.Location = new System.Drawing.Point(554, 321);
         this.Close_Button.Name = "Close_Button";
         this.Close_Button.Size = new System.Drawing.Size(162, 38);
         this.Close_Button.TabIndex = 1;
         this.Close_Button.Text = "Close";
         this.Close_Button.UseVisualStyleBackColor = true;
         this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
         // 
         // pnlTabOptions
         // 
         this.pnlTabOptions.Controls.Add(this.tabOptions);
         this.pnlTabOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.pnlTabOptions.Location = new System.Drawing.Point(-1, 375);
         this.pnlTabOptions.Name = "pnlTabOptions";
         this.pnlTabOptions.Size = new System.Drawing.Size(819, 76);
         this.pnlTabOptions.TabIndex = 2;
         this.pnlTabOptions.Visible = false;
         // 
         // tabOptions
         // 
         this.tabOptions.Controls.Add(this.SWPage);
         this.tabOptions.Controls.Add(this.HWPage);
         this.tabOptions.Controls.Add(this.MiscPage);
         this.tabOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.tabOptions.Location = new System.Drawing.Point(0, 52);
         this.tabOptions.Name = "tabOptions";
         this.tabOptions.SelectedIndex = 0;
         this.tabOptions.Size = new System.Drawing.Size(816, 312);
         this.tabOptions.TabIndex = 2;
         this.tabOptions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabOptions_DrawItem);
         // 
         // SWPage
         // 
         this.SWPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.SWPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.SWPage.Location = new System.Drawing.Point(4, 25);
         this.SWPage.Name = "SWPage";
         this.SWPage.Padding = new System.Windows.Forms.Padding(3);
         this.SWPage.Size = new System.Drawing.Size(808, 283);
         this.SWPage.TabIndex = 0;
         this.SWPage.Text = "Page I";
         this.SWPage.UseVisualStyleBackColor = true;
         // 
         // HWPage
         // 
         this.HWPage.Controls.Add(this.Serial_ATA_Button);
         this.HWPage.Controls.Add(this.Serial_ATA_Label);
         this.HWPage.Controls.Add(this.Rack_Mount_Option_Button);
         this.HWPage.Controls.Add(this.Rack_Mount_Option_Label);
         this.HWPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.HWPage.Location = new System.Drawing.Point(4, 25);
         this.HWPage.Name = "HWPage";
         this.HWPage.Padding = new System.Windows.Forms.Padding(3);
         this.HWPage.Size = new System.Drawing.Size(808, 283);
         this.HWPage.TabIndex = 1;
         this.HWPage.Text = "Page II";
         this.HWPage.UseVisualStyleBackColor = true;
         // 
         // Serial_ATA_Button
         // 
         this.Serial_ATA_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Serial_ATA_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Serial_ATA_Button.Location = new System.Drawing.Point(551, 86);
         this.Serial_ATA_Button.Name = "Serial_ATA_Button";
         this.Serial_ATA_Button.Size = new System.Drawing.Size(162, 35);
         this.Serial_ATA_Button.TabIndex = 10;
         this.Serial_ATA_Button.Text = "Not Installed";
         this.Serial_ATA_Button.UseVisualStyleBackColor = true;
         this.Serial_ATA_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Serial_ATA_Label
         // 
         this.Serial_ATA_Label.AutoSize = true;
         this.Serial_ATA_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Serial_ATA_Label.Location = new System.Drawing.Point(18, 93);
         this.Serial_ATA_Label.Name = "Serial_ATA_Label";
         this.Serial_ATA_Label.Size = new System.Drawing.Size(312, 16);
         this.Serial_ATA_Label.TabIndex = 9;
         this.Serial_ATA_Label.Text = "Hard Drive, Serial ATA, with OS (Option 004)";
         // 
         // Rack_Mount_Option_Button
         // 
         this.Rack_Mount_Option_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Rack_Mount_Option_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Rack_Mount_Option_Button.Location = new System.Drawing.Point(551, 29);
         this.Rack_Mount_Option_Button.Name = "Rack_Mount_Option_Button";
         this.Rack_Mount_Option_Button.Size = new System.Drawing.Size(162, 35);
         this.Rack_Mount_Option_Button.TabIndex = 4;
         this.Rack_Mount_Option_Button.Text = "Not Installed";
         this.Rack_Mount_Option_Button.UseVisualStyleBackColor = true;
         this.Rack_Mount_Option_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Rack_Mount_Option_Label
         // 
         this.Rack_Mount_Option_Label.AutoSize = true;
         this.Rack_Mount_Option_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Rack_Mount_Option_Label.Location = new System.Drawing.Point(18, 36);
         this.Rack_Mount_Option_Label.Name = "Rack_Mount_Option_Label";
         this.Rack_Mount_Option_Label.Size = new System.Drawing.Size(225, 16);
         this.Rack_Mount_Option_Label.TabIndex = 3;
         this.Rack_Mount_Option_Label.Text = "Rack Mount Option (Option 001)";
         // 
         // MiscPage
         // 
         this.MiscPage.Controls.Add(this.btnVConnectorFemale);
         this.MiscPage.Controls.Add(this.lblVConnectorFemale);
         this.MiscPage.Controls.Add(this.btnKConnectorFemale);
         this.MiscPage.Controls.Add(this.lblKConnectorFemale);
         this.MiscPage.Controls.Add(this.btnVConnector);
         this.MiscPage.Controls.Add(this.lblVConnector);
         this.MiscPage.Controls.Add(this.btnKConnector);
         this.MiscPage.Controls.Add(this.lblKConnector);
         this.MiscPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.MiscPage.Location = new System.Drawing.Point(4, 25);
         this.MiscPage.Name = "MiscPage";
         this.MiscPage.Padding = new System.Windows.Forms.Padding(3);
         this.MiscPage.Size = new System.Drawing.Size(808, 283);
         this.MiscPage.TabIndex = 2;
         this.MiscPage.Text = "Page III";
         this.MiscPage.UseVisualStyleBackColor = true;
         // 
         // btnVConnectorFemale
         // 
         this.btnVConnectorFemale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnVConnectorFemale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.btnVConnectorFemale.Location = new System.Drawing.Point(552, 197);
         this.btnVConnectorFemale.Name = "btnVConnectorFemale";
         this.btnVConnectorFemale.Size = new System.Drawing.Size(162, 35);
         this.btnVConnectorFemale.TabIndex = 16;
         this.btnVConnectorFemale.Text = "Not Installed";
         this.btnVConnectorFemale.UseVisualStyleBackColor = true;
         this.btnVConnectorFemale.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // lblVConnectorFemale
         // 
         this.lblVConnectorFemale.AutoSize = true;
         this.lblVConnectorFemale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblVConnectorFemale.Location = new System.Drawing.Point(19, 204);
         this.lblVConnectorFemale.Name = "lblVConnectorFemale";
         this.lblVConnectorFemale.Size = new System.Drawing.Size(158, 16);
         this.lblVConnectorFemale.TabIndex = 15;
         this.lblVConnectorFemale.Text = "V Connector (Female)";
         // 
         // btnKConnectorFemale
         // 
         this.btnKConnectorFemale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnKConnectorFemale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.btnKConnectorFemale.Location = new System.Drawing.Point(552, 85);
         this.btnKConnectorFemale.Name = "btnKConnectorFemale";
         this.btnKConnectorFemale.Size = new System.Drawing.Size(162, 35);
         this.btnKConnectorFemale.TabIndex = 14;
         this.btnKConnectorFemale.Text = "Not Installed";
         this.btnKConnectorFemale.UseVisualStyleBackColor = true;
         this.btnKConnectorFemale.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // lblKConnectorFemale
         // 
         this.lblKConnectorFemale.AutoSize = true;
         this.lblKConnectorFemale.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblKConnectorFemale.Location = new System.Drawing.Point(19, 92);
         this.lblKConnectorFemale.Name = "lblKConnectorFemale";
         this.lblKConnectorFemale.Size = new System.Drawing.Size(165, 16);
         this.lblKConnectorFemale.TabIndex = 13;
         this.lblKConnectorFemale.Text = "K Connector (Female)  ";
         // 
         // btnVConnector
         // 
         this.btnVConnector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnVConnector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.btnVConnector.Location = new System.Drawing.Point(551, 142);
         this.btnVConnector.Name = "btnVConnector";
         this.btnVConnector.Size = new System.Drawing.Size(162, 35);
         this.btnVConnector.TabIndex = 12;
         this.btnVConnector.Text = "Not Installed";
         this.btnVConnector.UseVisualStyleBackColor = true;
         this.btnVConnector.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // lblVConnector
         // 
         this.lblVConnector.AutoSize = true;
         this.lblVConnector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblVConnector.Location = new System.Drawing.Point(18, 149);
         this.lblVConnector.Name = "lblVConnector";
         this.lblVConnector.Size = new System.Drawing.Size(140, 16);
         this.lblVConnector.TabIndex = 11;
         this.lblVConnector.Text = "V Connector (Male)";
         // 
         // btnKConnector
         // 
         this.btnKConnector.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnKConnector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.btnKConnector.Location = new System.Drawing.Point(551, 29);
         this.btnKConnector.Name = "btnKConnector";
         this.btnKConnector.Size = new System.Drawing.Size(162, 35);
         this.btnKConnector.TabIndex = 10;
         this.btnKConnector.Text = "Not Installed";
         this.btnKConnector.UseVisualStyleBackColor = true;
         this.btnKConnector.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // lblKConnector
         // 
         this.lblKConnector.AutoSize = true;
         this.lblKConnector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblKConnector.Location = new System.Drawing.Point(18, 36);
         this.lblKConnector.Name = "lblKConnector";
         this.lblKConnector.Size = new System.Drawing.Size(139, 16);
         this.lblKConnector.TabIndex = 9;
         this.lblKConnector.Text = "K Connector (Male)";
         // 
         // pnlPasswordPage
         // 
         this.pnlPasswordPage.Controls.Add(this.cmbVectorStarModel);
         this.pnlPasswordPage.Controls.Add(this.lblModel);
         this.pnlPasswordPage.Controls.Add(this.lblPasswordWarning);
         this.pnlPasswordPage.Controls.Add(this.btnPassword);
         this.pnlPasswordPage.Controls.Add(this.Password_Description);
         this.pnlPasswordPage.Controls.Add(this.txtPassword);
         this.pnlPasswordPage.Controls.Add(this.lblPassword);
         this.pnlPasswordPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.pnlPasswordPage.Location = new System.Drawing.Point(12, 300);
         this.pnlPasswordPage.Name = "pnlPasswordPage";
         this.pnlPasswordPage.Size = new System.Drawing.Size(530, 225);
         this.pnlPasswordPage.TabIndex = 3;
         // 
         // cmbVectorStarModel
         // 
         this.cmbVectorStarModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.cmbVectorStarModel.FormattingEnabled = true;
         this.cmbVectorStarModel.Items.AddRange(new object[] {
            "MS4642A",
            "MS4644A",
            "MS4645A",
            "MS4647A",
            "MS4614A",
            "MS4616A",
            "S810E",
            "S840E",
            "SM6441",
            "SM6441-08"});
         this.cmbVectorStarModel.Location = new System.Drawing.Point(205, 68);
         this.cmbVectorStarModel.Name = "cmbVectorStarModel";
         this.cmbVectorStarModel.Size = new System.Drawing.Size(121, 24);
         this.cmbVectorStarModel.TabIndex = 6;
         this.cmbVectorStarModel.Text = "MS4647A";
         this.cmbVectorStarModel.SelectedIndexChanged += new System.EventHandler(this.cmbVectorStarModel_SelectedIndexChanged);
         // 
         // lblModel
         // 
         this.lblModel.AutoSize = true;
         this.lblModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblModel.Location = new System.Drawing.Point(2, 67);
         this.lblModel.Name = "lblModel";
         this.lblModel.Size = new System.Drawing.Size(128, 16);
         this.lblModel.TabIndex = 5;
         this.lblModel.Text = "VectorStar Model";
         // 
         // lblPasswordWarning
         // 
         this.lblPasswordWarning.AutoSize = true;
         this.lblPasswordWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPasswordWarning.ForeColor = System.Drawing.Color.Red;
         this.lblPasswordWarning.Location = new System.Drawing.Point(5, 166);
         this.lblPasswordWarning.Name = "lblPasswordWarning";
         this.lblPasswordWarning.Size = new System.Drawing.Size(265, 16);
         this.lblPasswordWarning.TabIndex = 4;
         this.lblPasswordWarning.Text = "Password Incorrect. Please try again!";
         // 
         // btnPassword
         // 
         this.btnPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.btnPassword.Location = new System.Drawing.Point(409, 129);
         this.btnPassword.Name = "btnPassword";
         this.btnPassword.Size = new System.Drawing.Size(109, 34);
         this.btnPassword.TabIndex = 3;
         this.btnPassword.Text = "OK";
         this.btnPassword.UseVisualStyleBackColor = true;
         this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
         // 
         // Password_Description
         // 
         this.Password_Description.AutoSize = true;
         this.Password_Description.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Password_Description.Location = new System.Drawing.Point(4, 100);
         this.Password_Description.Name = "Password_Description";
         this.Password_Description.Size = new System.Drawing.Size(428, 16);
         this.Password_Description.TabIndex = 2;
         this.Password_Description.Text = "Please enter the password below and click OK when finished.";
         // 
         // txtPassword
         // 
         this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.txtPassword.Location = new System.Drawing.Point(205, 135);
         this.txtPassword.Name = "txtPassword";
         this.txtPassword.PasswordChar = '*';
         this.txtPassword.Size = new System.Drawing.Size(184, 22);
         this.txtPassword.TabIndex = 1;
         this.txtPassword.UseSystemPasswordChar = true;
         this.txtPassword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyUp);
         // 
         // lblPassword
         // 
         this.lblPassword.AutoSize = true;
         this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblPassword.Location = new System.Drawing.Point(4, 135);
         this.lblPassword.Name = "lblPassword";
         this.lblPassword.Size = new System.Drawing.Size(76, 16);
         this.lblPassword.TabIndex = 0;
         this.lblPassword.Text = "Password";
         // 
         // pnlOptions
         // 
         this.pnlOptions.Controls.Add(this.Condor_Button);
         this.pnlOptions.Controls.Add(this.Condor_Label);
         this.pnlOptions.Controls.Add(this.Direct_Access_Loops_Button);
         this.pnlOptions.Controls.Add(this.Direct_Access_Loops_Label);
         this.pnlOptions.Controls.Add(this.lblUnauthorizedUser);
         this.pnlOptions.Controls.Add(this.Low_End_Frequency_Extension_Button);
         this.pnlOptions.Controls.Add(this.Low_End_Frequency_Extension_Label);
         this.pnlOptions.Controls.Add(this.Active_Measurement_Suite_4Step_Button);
         this.pnlOptions.Controls.Add(this.Active_Measurement_Suite_4Step_Label);
         this.pnlOptions.Controls.Add(this.Active_Measurement_Suite_2Step_Button);
         this.pnlOptions.Controls.Add(this.Active_Measurement_Suite_2Step_Label);
         this.pnlOptions.Controls.Add(this.Receiver_Offset_Button);
         this.pnlOptions.Controls.Add(this.Receiver_Offset_Label);
         this.pnlOptions.Controls.Add(this.Time_Domain_Button);
         this.pnlOptions.Controls.Add(this.Time_Domain_Label);
         this.pnlOptions.Location = new System.Drawing.Point(2, -10);
         this.pnlOptions.Name = "pnlOptions";
         this.pnlOptions.Size = new System.Drawing.Size(815, 325);
         this.pnlOptions.TabIndex = 17;
         // 
         // Condor_Button
         // 
         this.Condor_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Condor_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Condor_Button.Location = new System.Drawing.Point(552, 249);
         this.Condor_Button.Name = "Condor_Button";
         this.Condor_Button.Size = new System.Drawing.Size(162, 25);
         this.Condor_Button.TabIndex = 29;
         this.Condor_Button.Text = "Not Installed";
         this.Condor_Button.UseVisualStyleBackColor = true;
         this.Condor_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Condor_Label
         // 
         this.Condor_Label.AutoSize = true;
         this.Condor_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Condor_Label.Location = new System.Drawing.Point(16, 249);
         this.Condor_Label.Name = "Condor_Label";
         this.Condor_Label.Size = new System.Drawing.Size(152, 16);
         this.Condor_Label.TabIndex = 28;
         this.Condor_Label.Text = "Modular BB (Option 080)";
         // 
         // Direct_Access_Loops_Button
         // 
         this.Direct_Access_Loops_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Direct_Access_Loops_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Direct_Access_Loops_Button.Location = new System.Drawing.Point(552, 115);
         this.Direct_Access_Loops_Button.Name = "Direct_Access_Loops_Button";
         this.Direct_Access_Loops_Button.Size = new System.Drawing.Size(162, 25);
         this.Direct_Access_Loops_Button.TabIndex = 27;
         this.Direct_Access_Loops_Button.Text = "Not Installed";
         this.Direct_Access_Loops_Button.UseVisualStyleBackColor = true;
         this.Direct_Access_Loops_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Direct_Access_Loops_Label
         // 
         this.Direct_Access_Loops_Label.AutoSize = true;
         this.Direct_Access_Loops_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Direct_Access_Loops_Label.Location = new System.Drawing.Point(16, 115);
         this.Direct_Access_Loops_Label.Name = "Direct_Access_Loops_Label";
         this.Direct_Access_Loops_Label.Size = new System.Drawing.Size(206, 16);
         this.Direct_Access_Loops_Label.TabIndex = 26;
         this.Direct_Access_Loops_Label.Text = "Direct Access Loops (Option 051)";
         // 
         // lblUnauthorizedUser
         // 
         this.lblUnauthorizedUser.AutoSize = true;
         this.lblUnauthorizedUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblUnauthorizedUser.ForeColor = System.Drawing.Color.Red;
         this.lblUnauthorizedUser.Location = new System.Drawing.Point(16, 24);
         this.lblUnauthorizedUser.Name = "lblUnauthorizedUser";
         this.lblUnauthorizedUser.Size = new System.Drawing.Size(206, 16);
         this.lblUnauthorizedUser.TabIndex = 25;
         this.lblUnauthorizedUser.Text = "Unauthorized User acccess!!";
         // 
         // Low_End_Frequency_Extension_Button
         // 
         this.Low_End_Frequency_Extension_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Low_End_Frequency_Extension_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Low_End_Frequency_Extension_Button.Location = new System.Drawing.Point(552, 216);
         this.Low_End_Frequency_Extension_Button.Name = "Low_End_Frequency_Extension_Button";
         this.Low_End_Frequency_Extension_Button.Size = new System.Drawing.Size(162, 25);
         this.Low_End_Frequency_Extension_Button.TabIndex = 24;
         this.Low_End_Frequency_Extension_Button.Text = "Not Installed";
         this.Low_End_Frequency_Extension_Button.UseVisualStyleBackColor = true;
         this.Low_End_Frequency_Extension_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Low_End_Frequency_Extension_Label
         // 
         this.Low_End_Frequency_Extension_Label.AutoSize = true;
         this.Low_End_Frequency_Extension_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Low_End_Frequency_Extension_Label.Location = new System.Drawing.Point(16, 216);
         this.Low_End_Frequency_Extension_Label.Name = "Low_End_Frequency_Extension_Label";
         this.Low_End_Frequency_Extension_Label.Size = new System.Drawing.Size(304, 16);
         this.Low_End_Frequency_Extension_Label.TabIndex = 23;
         this.Low_End_Frequency_Extension_Label.Text = "70 kHz Low End Frequency Extension (Option 070)";
         // 
         // Active_Measurement_Suite_4Step_Button
         // 
         this.Active_Measurement_Suite_4Step_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Active_Measurement_Suite_4Step_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Active_Measurement_Suite_4Step_Button.Location = new System.Drawing.Point(552, 183);
         this.Active_Measurement_Suite_4Step_Button.Name = "Active_Measurement_Suite_4Step_Button";
         this.Active_Measurement_Suite_4Step_Button.Size = new System.Drawing.Size(162, 25);
         this.Active_Measurement_Suite_4Step_Button.TabIndex = 22;
         this.Active_Measurement_Suite_4Step_Button.Text = "Not Installed";
         this.Active_Measurement_Suite_4Step_Button.UseVisualStyleBackColor = true;
         this.Active_Measurement_Suite_4Step_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Active_Measurement_Suite_4Step_Label
         // 
         this.Active_Measurement_Suite_4Step_Label.AutoSize = true;
         this.Active_Measurement_Suite_4Step_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Active_Measurement_Suite_4Step_Label.Location = new System.Drawing.Point(16, 183);
         this.Active_Measurement_Suite_4Step_Label.Name = "Active_Measurement_Suite_4Step_Label";
         this.Active_Measurement_Suite_4Step_Label.Size = new System.Drawing.Size(373, 16);
         this.Active_Measurement_Suite_4Step_Label.TabIndex = 21;
         this.Active_Measurement_Suite_4Step_Label.Text = "Active Measurement Suite with 4 Step Attenuators (Option 062)";
         // 
         // Active_Measurement_Suite_2Step_Button
         // 
         this.Active_Measurement_Suite_2Step_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Active_Measurement_Suite_2Step_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Active_Measurement_Suite_2Step_Button.Location = new System.Drawing.Point(552, 149);
         this.Active_Measurement_Suite_2Step_Button.Name = "Active_Measurement_Suite_2Step_Button";
         this.Active_Measurement_Suite_2Step_Button.Size = new System.Drawing.Size(162, 25);
         this.Active_Measurement_Suite_2Step_Button.TabIndex = 20;
         this.Active_Measurement_Suite_2Step_Button.Text = "Not Installed";
         this.Active_Measurement_Suite_2Step_Button.UseVisualStyleBackColor = true;
         this.Active_Measurement_Suite_2Step_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Active_Measurement_Suite_2Step_Label
         // 
         this.Active_Measurement_Suite_2Step_Label.AutoSize = true;
         this.Active_Measurement_Suite_2Step_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Active_Measurement_Suite_2Step_Label.Location = new System.Drawing.Point(15, 149);
         this.Active_Measurement_Suite_2Step_Label.Name = "Active_Measurement_Suite_2Step_Label";
         this.Active_Measurement_Suite_2Step_Label.Size = new System.Drawing.Size(373, 16);
         this.Active_Measurement_Suite_2Step_Label.TabIndex = 19;
         this.Active_Measurement_Suite_2Step_Label.Text = "Active Measurement Suite with 2 Step Attenuators (Option 061)";
         // 
         // Receiver_Offset_Button
         // 
         this.Receiver_Offset_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Receiver_Offset_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Receiver_Offset_Button.Location = new System.Drawing.Point(552, 81);
         this.Receiver_Offset_Button.Name = "Receiver_Offset_Button";
         this.Receiver_Offset_Button.Size = new System.Drawing.Size(162, 25);
         this.Receiver_Offset_Button.TabIndex = 18;
         this.Receiver_Offset_Button.Text = "Not Installed";
         this.Receiver_Offset_Button.UseVisualStyleBackColor = true;
         this.Receiver_Offset_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Receiver_Offset_Label
         // 
         this.Receiver_Offset_Label.AutoSize = true;
         this.Receiver_Offset_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Receiver_Offset_Label.Location = new System.Drawing.Point(16, 81);
         this.Receiver_Offset_Label.Name = "Receiver_Offset_Label";
         this.Receiver_Offset_Label.Size = new System.Drawing.Size(174, 16);
         this.Receiver_Offset_Label.TabIndex = 17;
         this.Receiver_Offset_Label.Text = "Receiver Offset (Option 007)";
         // 
         // Time_Domain_Button
         // 
         this.Time_Domain_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.Time_Domain_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Time_Domain_Button.Location = new System.Drawing.Point(552, 47);
         this.Time_Domain_Button.Name = "Time_Domain_Button";
         this.Time_Domain_Button.Size = new System.Drawing.Size(162, 25);
         this.Time_Domain_Button.TabIndex = 16;
         this.Time_Domain_Button.Text = "Not Installed";
         this.Time_Domain_Button.UseVisualStyleBackColor = true;
         this.Time_Domain_Button.Click += new System.EventHandler(this.OptionChangeStatusRequest);
         // 
         // Time_Domain_Label
         // 
         this.Time_Domain_Label.AutoSize = true;
         this.Time_Domain_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Time_Domain_Label.Location = new System.Drawing.Point(15, 47);
         this.Time_Domain_Label.Name = "Time_Domain_Label";
         this.Time_Domain_Label.Size = new System.Drawing.Size(163, 16);
         this.Time_Domain_Label.TabIndex = 15;
         this.Time_Domain_Label.Text = "Time Domain (Option 002)";
         // 
         // pnlListViewOptionDisplay
         // 
         this.pnlListViewOptionDisplay.Controls.Add(this.optionsStatusListView);
         this.pnlListViewOptionDisplay.Font = new System.Drawing.Font("Tahoma", 14.25F);
         this.pnlListViewOptionDisplay.Location = new System.Drawing.Point(2, -18);
         this.pnlListViewOptionDisplay.Name = "pnlListViewOptionDisplay";
         this.pnlListViewOptionDisplay.Size = new System.Drawing.Size(825, 380);
         this.pnlListViewOptionDisplay.TabIndex = 28;
         this.pnlListViewOptionDisplay.Visible = false;
         // 
         // optionsStatusListView
         // 
         this.optionsStatusListView.FullRowSelect = true;
         this.optionsStatusListView.GridLines = true;
         this.optionsStatusListView.HideSelection = false;
         this.optionsStatusListView.Location = new System.Drawing.Point(-2, 18);
         this.optionsStatusListView.MultiSelect = false;
         this.optionsStatusListView.Name = "optionsStatusListView";
         this.optionsStatusListView.Size = new System.Drawing.Size(819, 291);
         this.optionsStatusListView.TabIndex = 0;
         this.optionsStatusListView.UseCompatibleStateImageBehavior = false;
         this.optionsStatusListView.View = System.Windows.Forms.View.Details;
         // 
         // OptionStatusDisplay
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(730, 368);
         this.ControlBox = false;
         this.Controls.Add(this.pnlOptions);
         this.Controls.Add(this.Close_Button);
         this.Controls.Add(this.pnlPasswordPage);
         this.Controls.Add(this.pnlTabOptions);
         this.Controls.Add(this.pnlListViewOptionDisplay);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "OptionStatusDisplay";
         this.Text = "Installed Options";
         this.pnlTabOptions.ResumeLayout(false);
         this.tabOptions.ResumeLayout(false);
         this.HWPage.ResumeLayout(false);
         this.HWPage.PerformLayout();
         this.MiscPage.ResumeLayout(false);
         this.MiscPage.PerformLayout();
         this.pnlPasswordPage.ResumeLayout(false);
         this.pnlPasswordPage.PerformLayout();
         this.pnlOptions.ResumeLayout(false);
         this.pnlOptions.PerformLayout();
         this.pnlListViewOptionDisplay.ResumeLayout(false);
         this.ResumeLayout(false);

        }
        #endregion // end region windows forms designer
    }
}
