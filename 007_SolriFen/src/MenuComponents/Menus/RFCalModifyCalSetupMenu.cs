/*
 * Turns the current calibration settings into the name of the dialog to open when "Edit Cal
 * Params" is clicked. Setting CalType decodes it into a menu category held in a static field, so
 * every instance of this menu shares it. Setting CalMethod or LineType stores the value in the
 * base class and updates a menu item's label. On click, GetCorrectDialogName picks a per-category
 * helper. That helper combines LineType, CalMethod and whether the external ports test set is on
 * into a dialog name, which is handed to TableDialogController.ChangeDialog. A category must be
 * decoded before the click for any name to be produced.
 */
using System;
using System.Windows.Forms;
using GUIEnum = SolriFen.GUIEnum;
using AC_MiddleTierPublic;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// Menu Summary: Shows line type and cal method, and opens the edit cal params dialog
    /// 
    /// Menu Type: RFCalPerform
    /// 
    /// </summary>
    public partial class RFCalModifyCalSetupMenu : BaseRFCal
    {
        #region variables

        /// <summary>
        /// Static, so the decoded category is shared by all instances and survives from one
        /// instance to the next; it starts at the enum's default value until DecodeCalByMenuType
        /// first assigns it.
        /// </summary>
        private static GUIEnum.CalPerformMenuType calTypeByPort;

        #endregion

        #region constructor
        /// <summary>
        /// Constructor intializing the components  
        /// </summary>

        public RFCalModifyCalSetupMenu()
        {
            // Must run first, because the menu items used on the following lines are only created
            // inside InitializeComponent and would be null before it.
            InitializeComponent();
            // Sets the base class MenuType to None; the category this menu actually routes on is
            // kept separately in CalMenuType, not in MenuType.
            MenuType = GUIEnum.CalPerformMenuType.None;
            // The designer creates two items for each setting, one without a submenu arrow and one
            // with it; these four lines show the plain item and hide the one with the arrow for
            // both cal method and line type.
            calMethodSub.Visible = false;
            calMethodNoSelection.Visible = true;
            lineTypeNoSelection.Visible = true;
            lineTypeSub.Visible = false;
        }

        #endregion

        #region properties


        /// <summary>
        /// set and get the values for calType
        /// </summary>
        protected override AC_MiddleTierPublic.MTEnum.CalType CalType
        {
            get
            {
                return base.CalType;
            }
            // The decode runs only when the new value differs from the current one, so setting the
            // same CalType twice leaves CalMenuType alone even if it was changed elsewhere;
            // updateLocalVariables is the path that forces a fresh decode.
            set
            {
                // Compares against the getter, which reads base.CalType, so the test sees whatever
                // the base class currently holds.
                if (this.CalType != value)
                {
                    base.CalType = value;
                    // Runs after base.CalType is stored. DecodeCalByMenuType receives the value as
                    // an argument rather than reading the property, so it sees the new type either
                    // way.
                    this.DecodeCalByMenuType(value);
                }
            }
        }

        /// <summary>
        /// sets and gets the calmethod
        /// </summary>
        protected override AC_MiddleTierPublic.MTEnum.CalMethod CalMethod
        {
            get
            {
                return base.CalMethod;
            }
            // Always stores the value in the base class first, then maps it to the label text of
            // calMethodSub. This setter does not re-run the dialog selection; the choice is made
            // only when the button is clicked.
            set
            {
                base.CalMethod = value;
                // Pairs of related methods share one label, for example both SOLT and SOLR show
                // "SOLT/SOLR", and both LRL and LRM show "LRL/LRM".
                switch (value)
                {
                    case MTEnum.CalMethod.SOLT:
                    case MTEnum.CalMethod.SOLR:
                        calMethodSub.Selection = "SOLT/SOLR";
                        break;
                    case MTEnum.CalMethod.SSLT:
                        calMethodSub.Selection = "SSLT";
                        break;
                    case MTEnum.CalMethod.SSST:
                        calMethodSub.Selection = "SSST";
                        break;
                    case MTEnum.CalMethod.LRL:
                    case MTEnum.CalMethod.LRM:
                        calMethodSub.Selection = "LRL/LRM";
                        break;
                    // Any method not listed above, including values added to the enum later, gets
                    // the "SOLT/R" label.
                    default:
                        calMethodSub.Selection = "SOLT/R";
                        break;
                }
            }
        }

        /// <summary>
        /// sets and gets the linetype
        /// </summary>
        protected override AC_MiddleTierPublic.MTEnum.LineType LineType
        {
            get
            {
                return base.LineType;
            }
            // Same pattern as CalMethod: the base value is stored unconditionally, and only the
            // label of lineTypeSub changes here.
            set
            {
                base.LineType = value;
                switch (value)
                {
                    case MTEnum.LineType.Coax:
                        lineTypeSub.Selection = "Coaxial";
                        break;
                    case MTEnum.LineType.NonDispersive:
                        lineTypeSub.Selection = "Non-Dispersive";
                        break;
                    case MTEnum.LineType.Microstrip:
                        lineTypeSub.Selection = "Microstrip";
                        break;
                    case MTEnum.LineType.Waveguide:
                        lineTypeSub.Selection = "Waveguide";
                        break;
                    // Unlisted line types fall back to the "Coaxial" label, which is the same text
                    // the designer gives this item initially.
                    default:
                        lineTypeSub.Selection = "Coaxial";
                        break;
                }
            }
        }
        #endregion

        #region overrides

        /// <summary>
        /// used to upadte the local variables
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Re-decodes the current base CalType without the change check in the CalType setter,
            // so the shared CalMenuType is brought back in line with this instance's settings.
            this.DecodeCalByMenuType(CalType);
        }

        /// <summary>
        /// The base class does its own subscribing or unsubscribing first. Then, on subscribe only,
        /// the cal category is refreshed so the next click uses current data.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            // Because CalMenuType is static, another instance may have overwritten it since this
            // menu was last shown, and this refresh on subscribe puts back the category that
            // matches this menu's CalType.
            if (subscribe)
            {
                updateLocalVariables();
            }
            else
            {
            }
        }

        #endregion

        #region methods


        /// <summary>
        /// Wraps the static calTypeByPort field. Reads and writes through this property therefore
        /// affect every RFCalModifyCalSetupMenu instance, not just this one.
        /// </summary>
        protected GUIEnum.CalPerformMenuType CalMenuType
        {
            get { return calTypeByPort; }
            set
            {
                // Writes only when the value differs; an equal value leaves the field as it is, so
                // either path ends with the same stored value.
                if (calTypeByPort != value)
                    calTypeByPort = value;
            }
        }


        /// <summary>
        /// decodes the calType and sets the value to calMenuType
        /// </summary>
        /// <param name="type"></param>
        private void DecodeCalByMenuType(AC_MiddleTierPublic.MTEnum.CalType type)
        {
            GUIEnum.CalPerformMenuType menuCalType = CalMenuType;
            // Any CalType not named in a case leaves CalMenuType at whatever it held before,
            // whether from this instance or another one, because there is no default branch.
            switch (type)
            {

                // Both one-port response types and both thru responses map to Response, which
                // GetCorrectDialogName routes to the frequency response dialogs.
                case MTEnum.CalType.OnePortRespP1:
                case MTEnum.CalType.OnePortRespP2:
                case MTEnum.CalType.TwoPortRespP1Thru:
                case MTEnum.CalType.TwoPortRespP2Thru:
                    CalMenuType = GUIEnum.CalPerformMenuType.Response;
                    break;
                // One-port and full one-port types for either port all route to the full one-port
                // dialogs chosen by GetCorrectOnePortDialog.
                case MTEnum.CalType.OnePortP1:
                case MTEnum.CalType.OnePortP2:
                case MTEnum.CalType.OnePortFullP1:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullOnePort;
                    break;
                // All three TFR variants, including the precision one and the three-port one,
                // share the TFR category and so the same GetCorrectTwoPortTFRDialog choice.
                case MTEnum.CalType.TFRP1:
                case MTEnum.CalType.TFRP1P2P3:
                case MTEnum.CalType.PrecisionTFRP1:
                    CalMenuType = GUIEnum.CalPerformMenuType.TFR;
                    break;
                // Both port orders, the ratioed variant and the thru variant on port 1 all route
                // to GetCorrectTwoPortDialog.
                case MTEnum.CalType.TwoPortP1P2:
                case MTEnum.CalType.TwoPortP2P1:
                case MTEnum.CalType.TwoPortP1WfRatioed:
                case MTEnum.CalType.TwoPortP1Thru:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullTwoPort;
                    break;
                // Both the full three-port type and the port 1 reflection type share the
                // three-port category.
                case MTEnum.CalType.ThreePortP1P2P3:
                case MTEnum.CalType.ThreePortReflP1:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullThreePort;
                    break;
                // Only this one CalType reaches the four-port category.
                case MTEnum.CalType.FourPortP1P2P3P4:
                    CalMenuType = GUIEnum.CalPerformMenuType.FullFourPort;
                    break;


            }            
        }

        #region math to get next dialog
        /// <summary>
        /// Methods gets the correct dialog to shoe the user
        /// </summary>
        /// <returns></returns>
        private string GetCorrectDialogName()
        {

            // Starts empty, and nothing below overwrites it when CalMenuType is None or any
            // category without a case here. In that situation the click passes an empty name to
            // ChangeDialog.
            string dialogName = "";
            // Dispatches on the shared category. Each helper then reads the LineType and CalMethod
            // properties and the live test-set state at the moment of the click.
            switch (CalMenuType)
            {
                case GUIEnum.CalPerformMenuType.FullOnePort:
                    dialogName = GetCorrectOnePortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.Response:
                    dialogName = GetCorrectFreqResponseDialog();
                    break;
                case GUIEnum.CalPerformMenuType.FullTwoPort:
                    dialogName = GetCorrectTwoPortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.FullThreePort:
                    dialogName = GetCorrectThreePortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.FullFourPort:
                    dialogName = GetCorrectFourPortDialog();
                    break;
                case GUIEnum.CalPerformMenuType.TFR:
                    dialogName = GetCorrectTwoPortTFRDialog();
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Read from system configuration on every access, not cached, so a test set switched on or
        /// off while this menu is open affects the next click.
        /// </summary>
        private bool ExtTestSetConnected
        {
            get { return SystemControl.Configuration.IsExternalPortsTestSetOn; }
        }
        /// <summary>
        /// Methods gets the correct frequency response dialog based on linetype and cal method
        /// </summary>
        /// <returns></returns>
        private string GetCorrectFreqResponseDialog()
        {
            // Stays empty if LineType is none of the three handled kinds, because the outer switch
            // has no default branch.
            string dialogName = "";
            // Coax and NonDispersive share one branch here and in every other helper, so a
            // non-dispersive line always opens the coax dialog for its category.
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                        case MTEnum.CalMethod.SSST:
                            // Example: LineType Coax, CalMethod SSLT, with the test set off, gives
                            // "ResponseTwoPortCoaxDlg"; with the test set on, it gives
                            // "ResponseCoaxDlg".
                            if (ExtTestSetConnected)
                                dialogName = "ResponseCoaxDlg";
                            else
                                dialogName = "ResponseTwoPortCoaxDlg";
                            break;
                        // Methods other than the four listed, such as LRL or LRM, get the plain
                        // coax response dialog whatever the test-set state.
                        default:
                            dialogName = "ResponseCoaxDlg";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "ResponseMicrostripDlg";
                            else
                                dialogName = "ResponseTwoPortMicrostripDlg";
                            break;
                        default:
                            dialogName = "ResponseMicrostripDlg";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "ResponseWaveguideDlg";
                            else
                                dialogName = "ResponseTwoPortWaveguideDlg";
                            break;
                        default:
                            dialogName = "ResponseWaveguideDlg";
                            break;

                    }
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Picks the one-port dialog from line type, then cal method, then test-set state. SSST
        /// gets its own dialog pair, and SOLT, SOLR and SSLT share the other pair.
        /// </summary>
        private string GetCorrectOnePortDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            // With the test set on, the plain one-port coax dialog is used.
                            // Otherwise a two-port variant of it is chosen.
                            if (ExtTestSetConnected)
                                dialogName = "OnePortCoaxialDlg";
                            else
                            {
                                dialogName = "OnePortTwoPortCoaxialForVesuviusDlg";
                            }
                            break;
                        // SSST has separate dialogs from the other methods. Example: Coax with
                        // SSST and the test set off gives "OnePortTwoPortCoaxialSSSTDlg".
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "OnePortCoaxialSSSTDlg";
                            else
                                dialogName = "OnePortTwoPortCoaxialSSSTDlg";
                            break;
                        // Methods without a case here, for example LRL, go to the plain one-port
                        // dialog for the line type, with no test-set check.
                        default:
                            dialogName = "OnePortCoaxialDlg";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            // The microstrip names here lack the "Dlg" suffix the coax and
                            // waveguide branches use; the exact strings are what ChangeDialog
                            // receives, so they must match the registered dialog names character
                            // for character.
                            if (ExtTestSetConnected)
                                dialogName = "OnePortMicrostrip";
                            else
                                dialogName = "OnePortTwoPortMicrostrip";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "OnePortMicrostripSSST";
                            else
                                dialogName = "OnePortTwoPortMicrostripSSST";
                            break;
                        default:
                            dialogName = "OnePortMicrostrip";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            if (ExtTestSetConnected)
                                dialogName = "OnePortWaveguideDlg";
                            else
                                dialogName = "OnePortTwoPortWaveguideDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "OnePortWaveguideSSSTDlg";
                            else
                                dialogName = "OnePortTwoPortWaveguideSSSTDlg";
                            break;
                        default:
                            dialogName = "OnePortWaveguideDlg";
                            break;
                    }
                    break;
            }

            return dialogName;
        }
        /// <summary>
        /// Depends only on LineType: coax and non-dispersive give the coax dialog, and any unlisted
        /// line type also falls back to it, so this helper never returns an empty name.
        /// </summary>
        private string GetCorrectOnePortResponseDialog()
        {
            string dialogName = "";
            switch (LineType)
            {

                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    dialogName = "OnePortRespCoaxDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    dialogName = "OnePortRespMcrstrpDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    dialogName = "OnePortRespWvgdDialog";
                    break;
                default:
                    dialogName = "OnePortRespCoaxDialog";
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Same shape as the one-port response helper: LineType alone picks the dialog, and
        /// unlisted line types default to the coax name, so the result is never empty.
        /// </summary>
        private string GetCorrectTwoPortResponseDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    dialogName = "TwoPortRespCoaxDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    dialogName = "TwoPortRespMcrstrpDialog";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    dialogName = "TwoPortRespWvgdDialog";
                    break;
                default:
                    dialogName = "TwoPortRespCoaxDialog";
                    break;
            }
            return dialogName;
        }
        /// <summary>
        /// Handles four groups of methods per line type: SOLT/SOLR/SSLT, SSST, LRL/LRM, and
        /// everything else. The last group gets "TwoPortSOLXCoaxDialog" for every line type,
        /// microstrip and waveguide included.
        /// </summary>
        private string GetCorrectTwoPortDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            // Example: CalType TwoPortP1P2 decodes to FullTwoPort; with LineType
                            // Coax, CalMethod SOLR and the test set on, this returns
                            // "TwoPortWFourPortCoaxialDlg".
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortCoaxialDlg";
                            else
                            {
                                dialogName = "TwoPortWTwoPortCoaxialForVesuviusDlg";
                            }
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortCoaxialSSSTDlg";
                            else
                                dialogName = "TwoPortWTwoPortCoaxialSSSTDlg";
                            break;
                        // LRL and LRM share one dialog per line type. Example: Microstrip with LRM
                        // and the test set off gives "TwoPortLRLMcrstrpDialog".
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortLRLCoaxialDlg";
                            else
                                dialogName = "TwoPortLRLCoaxDialog";
                            break;
                        // Unlisted methods skip the test-set check and always go to the coax SOLX
                        // two-port dialog.
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortMicrostripDlg";
                            else
                                dialogName = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortMicrostripSSSTDlg";
                            else
                                dialogName = "TwoPortWTwoPortMicrostripSSSTDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortLRLMicrostripDlg";
                            else
                                dialogName = "TwoPortLRLMcrstrpDialog";
                            break;
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortWaveguideDlg";
                            else
                                dialogName = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortWaveguideSSSTDlg";
                            else
                                dialogName = "TwoPortWTwoPortWaveguideSSSTDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "TwoPortWFourPortLRLWaveguideDlg";
                            else
                                dialogName = "TwoPortLRLWvgdDialog";
                            break;
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
            }
            return dialogName;
        }
        /// <summary>
        /// Uses the three-port calibration dialogs only when the external ports test set is on.
        /// With it off, each branch falls back to a two-port dialog for the same line type.
        /// </summary>
        private string GetCorrectThreePortDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            // With the test set off, SOLT/SOLR/SSLT and SSST lead to the same
                            // "TwoPortWTwoPortCoaxialDlg". The SSST distinction is lost in that
                            // case, unlike in the two-port helper.
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalCoaxialDlg";
                            else
                                dialogName = "TwoPortWTwoPortCoaxialDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalCoaxialSSSTDlg";
                            else
                                dialogName = "TwoPortWTwoPortCoaxialDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            // Example: Coax with LRL gives "ThreePortCalLRLCoaxial" with the test
                            // set on, or "TwoPortLRLCoaxDialog" with it off.
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalLRLCoaxial";
                            else
                                dialogName = "TwoPortLRLCoaxDialog";
                            break;
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            // Example: CalType ThreePortReflP1 with Microstrip, SSLT and the test
                            // set on gives "ThreePortCalMicrostripDlg".
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalMicrostripDlg";
                            else
                                dialogName = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalMicrostripSSSTDlg";
                            else
                                dialogName = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalLRLMicrostripDlg";
                            else
                                dialogName = "TwoPortLRLMcrstrpDialog";
                            break;
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalWaveguideDlg";
                            else
                                dialogName = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalWaveguideSSSTDlg";
                            else
                                dialogName = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "ThreePortCalLRLWaveguideDlg";
                            else
                                dialogName = "TwoPortLRLWvgdDialog";
                            break;
                        default:
                            // As in the other multi-port helpers, methods outside the listed cases
                            // go to the coax SOLX two-port dialog whatever the line type.
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
            }
            return dialogName;
        }
        /// <summary>
        /// Follows the three-port helper's structure: four-port dialogs need the external test set,
        /// and without it the same two-port fallbacks as the three-port case are returned.
        /// </summary>
        private string GetCorrectFourPortDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            // Example: CalType FourPortP1P2P3P4 with Waveguide, SOLT and the test
                            // set off reaches the waveguide branch below and yields
                            // "TwoPortWTwoPortWaveguideDlg".
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalCoaxial";
                            else
                                dialogName = "TwoPortWTwoPortCoaxialDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalCoaxialSSST";
                            else dialogName = "TwoPortWTwoPortCoaxialDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalLRLCoaxialDlg";
                            else
                                dialogName = "TwoPortLRLCoaxDialog";
                            break;
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalMicrostrip";
                            else
                                dialogName = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalMicrostripSSST";
                            else
                                dialogName = "TwoPortWTwoPortMicrostripDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalLRLMicrostripDlg";
                            else
                                dialogName = "TwoPortLRLMcrstrpDialog";
                            break;
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalWaveguide";
                            else
                                dialogName = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case MTEnum.CalMethod.SSST:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalWaveguideSSST";
                            else
                                dialogName = "TwoPortWTwoPortWaveguideDlg";
                            break;
                        case MTEnum.CalMethod.LRL:
                        case MTEnum.CalMethod.LRM:
                            if (ExtTestSetConnected)
                                dialogName = "FourPortCalLRLWaveguideDlg";
                            else
                                dialogName = "TwoPortLRLWvgdDialog";
                            break;
                        default:
                            dialogName = "TwoPortSOLXCoaxDialog";
                            break;
                    }
                    break;

            }
            return dialogName;
        }

        /// <summary>
        /// Chooses a one-path two-port dialog from line type and cal method only, without checking
        /// the test set. SSST selects the "SSS" dialog, and other unlisted methods fall back to the
        /// coax SOLX dialog.
        /// </summary>
        private string GetCorrectOnePathTwoPortDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            // Example: Coax or NonDispersive with SOLT, SOLR or SSLT gives
                            // "OnePthTwoPrtSOLXCoaxDialog", the same name as this branch's
                            // default.
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                        case MTEnum.CalMethod.SSST:
                            dialogName = "OnePthTwoPrtSSSCoaxDialog";
                            break;
                        default:
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            dialogName = "OnePthTwoPrtSOLXMcrstrpDialog";
                            break;
                        case MTEnum.CalMethod.SSST:
                            dialogName = "OnePthTwoPrtSSSMcrstrpDialog";
                            break;
                        default:
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            dialogName = "OnePthTwoPrtSOLXWvgdDialog";
                            break;
                        case MTEnum.CalMethod.SSST:
                            dialogName = "OnePthTwoPrtSSSWvgdDialog";
                            break;
                        default:
                            dialogName = "OnePthTwoPrtSOLXCoaxDialog";
                            break;
                    }
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Ignores CalMethod entirely. Only LineType and the test-set state decide the TFR dialog,
        /// so every cal method with a given line type opens the same dialog.
        /// </summary>
        private string GetCorrectTwoPortTFRDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    // Example: CalType TFRP1 with Coax and the test set on gives "TFRCoaxDlg2",
                    // and with it off gives "TFRTwoPortCoaxDlg".
                    if (ExtTestSetConnected)
                        dialogName = "TFRCoaxDlg2";
                    else
                        dialogName = "TFRTwoPortCoaxDlg";
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    if (ExtTestSetConnected)
                    {
                        dialogName = "TFRMicrostripDlg";
                    }
                    else
                    {
                        dialogName = "TFRTwoPortMicrostripDlg";
                    }
                    break;
                // An unlisted line type falls through all cases and leaves the name empty.
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    if (ExtTestSetConnected)
                    {
                        dialogName = "TFRWaveguideDlg";
                    }
                    else
                    {
                        dialogName = "TFRTwoPortWaveguideDlg";
                    }
                    break;
            }
            return dialogName;
        }

        /// <summary>
        /// Same structure as the one-path helper with reflection dialog names: no test-set check,
        /// SSST selects the "SSS" dialog, and other unlisted methods default to the coax SOLX
        /// reflection dialog.
        /// </summary>
        private string GetCorrectTwoPortReflectionDialog()
        {
            string dialogName = "";
            switch (LineType)
            {
                case AC_MiddleTierPublic.MTEnum.LineType.Coax:
                case AC_MiddleTierPublic.MTEnum.LineType.NonDispersive:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                        case MTEnum.CalMethod.SSST:
                            dialogName = "TwoPortReflSSSCoaxDialog";
                            break;
                        default:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Microstrip:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            dialogName = "TwoPortReflSOLXMcrstrpDialog";
                            break;
                        case MTEnum.CalMethod.SSST:
                            dialogName = "TwoPortReflSSSMcrstrpDialog";
                            break;
                        default:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                    }
                    break;
                case AC_MiddleTierPublic.MTEnum.LineType.Waveguide:
                    switch (CalMethod)
                    {
                        case MTEnum.CalMethod.SOLT:
                        case MTEnum.CalMethod.SOLR:
                        case MTEnum.CalMethod.SSLT:
                            dialogName = "TwoPortReflSOLXWvgdDialog";
                            break;
                        case MTEnum.CalMethod.SSST:
                            dialogName = "TwoPortReflSSSWvgdDialog";
                            break;
                        default:
                            dialogName = "TwoPortReflSOLXCoaxDialog";
                            break;
                    }
                    break;
            }
            return dialogName;
        }
        #endregion
        #endregion
        #region Event Handlers
        /// <summary>
        /// Wired to the "Edit Cal Params" item in the designer. Computes the dialog name from the
        /// current state at click time and switches to that dialog.
        /// </summary>
        private void editCalParamsFunc_Click(object sender, EventArgs e)
        {
            string nextDialogName = "";
            // The result depends on the shared CalMenuType, so this menu's CalType must already
            // have been decoded, through the CalType setter or updateLocalVariables, before a
            // click.
            nextDialogName = GetCorrectDialogName();
            // The name is passed on even when it is empty, which happens when no category or line
            // type branch matched.
            TableDialogController.ChangeDialog(nextDialogName);
        }
        #endregion
    }
}
