using System;

using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.TablesDialogsComponents.Dialogs;

namespace SolriFen.MenuComponents.Menus
{
    /// <summary>
    /// User interface Calibration Module Selct Menu
    /// </summary>
    public partial class AlcCalModSelMBBMenu : BaseALCMBBCal
    {
        /// <summary>
        /// Defualt constructor.
        /// </summary>
        public AlcCalModSelMBBMenu()
        {
            // Builds the items with the 125 GHz radio selected. The selection is replaced from
            // ModType when events are subscribed.
            InitializeComponent();
        }
        /// <summary>
        /// Overridable method for subscribing to events.
        /// </summary>
        /// <param name="subscribe">Pass true to subscribe, false to unsubscribe</param>
        protected override void SubscribeEvents(bool subscribe)
        {
            //Base call.
            base.SubscribeEvents(subscribe);
            //Should we be subscribing?
            if (subscribe)
            {
                //Yes, update.
                this.updateLocalVariables();
            }
        }

        /// <summary>
        /// Sets the standard module Radio Button True/Visible if Modular,True/not visible if MM+
        /// </summary>
        /// <param name="value"></param>
        public void SetEraseCalMenuItems(bool value)
        {
            // The item and its separator are shown and hidden together, so no stray separator
            // remains when the standard item is hidden.
            StdFunc.Visible = value;
            StdFuncSeparator.Visible = value;
        }
        
        /// <summary>
        /// Updates all local variables.
        /// </summary>
        protected override void updateLocalVariables()
        {
            // Sets exactly one radio in the "modules" group to match ModType. ModuleString carries
            // the label of the matching item.
            switch (ModType)
            {
                case MTEnum.ModularBBModule.ModularBB125:
                    {
                        this.HB1func.RadioSelected = true;
                        ModuleString = "125GHz Capable";
                        break;
                    }
                case MTEnum.ModularBBModule.ModularBB145:
                    {
                        this.HB2func.RadioSelected = true;
                        ModuleString = "145GHz Capable";
                        break;
                    }
                case MTEnum.ModularBBModule.ModularBB220:
                    {
                        this.HB3Func.RadioSelected = true;
                        ModuleString = "220GHz Capable";
                        break;
                    }
                case MTEnum.ModularBBModule.ModularBBExtreme:
                    {
                        // ModuleString carries the Standard label in this case.
                        this.StdFunc.RadioSelected = true;
                        ModuleString = "Standard";
                        break;
                    }
                // Any module type without its own case shows as 125 GHz Capable.
                default:
                    {
                        this.HB1func.RadioSelected = true;
                        ModuleString = "125GHz Capable";
                        break;
                    }
            }
            
        }

        /// <summary>
        /// Handles the submenu clicked event.
        /// </summary>
        /// <param name="item">The sub menu clicked</param>
        protected override void HandleSubClick(BaseRMenuItem item)
        {
            // The case labels below compare against the Name strings set in the designer. If an
            // item is renamed in one place and not the other, clicks on it fall through to the
            // default branch.
            String itemName = item.Name;

            // I make this try catch because if there is and exception in this method, 
            // we dont want to just crash but we also want to be sure we have a chance to
            // do pieces of clean up.
            try
            {
                // Whatever happens here, the finally block still recalibrates, informs the
                // calibration menu, commits and returns. So a failure inside the switch never
                // leaves the menu open.
                switch (itemName)
                {
                    case "HB1func":
                        {
                            ModType = MTEnum.ModularBBModule.ModularBB125;
                            // Leaves no fco145 or fco220 band selected with the 125 GHz module.
                            // Any other band is kept as it is.
                            if ((FreqRange == MTEnum.HardwareCalBand.fco145) || (FreqRange == MTEnum.HardwareCalBand.fco220))
                                FreqRange = MTEnum.HardwareCalBand.HighBand;
                        }
                        break;
                    case "HB2func":
                        {
                            ModType = MTEnum.ModularBBModule.ModularBB145;
                            //Switch from the cal band exclusive to 220 to the 145 one
                            if (FreqRange == MTEnum.HardwareCalBand.fco220) 
                            {
                                // Only the 220-only band is moved down to fco145. A band already
                                // at fco145, or any other band, stays as it is.
                                FreqRange = MTEnum.HardwareCalBand.fco145;
                            }
                        }
                        break;
                    case "HB3Func":
                        {
                            // FreqRange is left untouched here, so any band selected before the
                            // switch to the 220 GHz module remains.
                            ModType = MTEnum.ModularBBModule.ModularBB220;
                        }
                        break;
                    case "StdFunc":
                        {
                            // The standard module changes neither FreqRange nor ModuleString.
                            ModType = MTEnum.ModularBBModule.ModularBBExtreme;
                        }
                        break;
                    default:
                        {
                            // An unrecognised item is handled exactly like the 125 GHz choice,
                            // including the band fallback.
                            ModType = MTEnum.ModularBBModule.ModularBB125;
                            if ((FreqRange == MTEnum.HardwareCalBand.fco145) || (FreqRange == MTEnum.HardwareCalBand.fco220))
                                FreqRange = MTEnum.HardwareCalBand.HighBand;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is only written to the console, and processing continues in the
                // finally block.
                Console.WriteLine(e.Message);
            }
            finally
            {
                //Performs the actual calibration type change
                AlterCalType();
                //Set the module in the Cal Menu, that appears before this menu
                ((AlcCalibrationMenu)MenuCtrl.MenuCollection["AlcCalibrationMenu"]).ModType = ModType;
                //Pass it back to any parents out there.
                SendCommit = true;
                //return to calling menu
                ReturnToPrevMenu();

            }
        }

        /// <summary>
        /// Alters the current cal type when the user tries to switch
        /// from one module to another after already doing a cal.
        /// </summary>
        private void AlterCalType()
        {
            //grab the current cal type
            MTEnum.HardwareCalEnum type = ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection
                ["BaseHardwareCalDialogControl"]).HardwareCalType;

            //change the cal appropriately.
            if (ModType == MTEnum.ModularBBModule.ModularBB125)
            {
                // Maps the 145 and 220 variants of each calibration back to the base calibration.
                // Any type not listed passes through unchanged.
                switch (type)
                {
                    case MTEnum.HardwareCalEnum.CorrFlatnessCal_145:
                    case MTEnum.HardwareCalEnum.CorrFlatnessCal_220:
                        type = MTEnum.HardwareCalEnum.CorrFlatnessCal;
                        break;
                    case MTEnum.HardwareCalEnum.Error2Cal_145:
                    case MTEnum.HardwareCalEnum.Error2Cal_220:
                        type = MTEnum.HardwareCalEnum.Error2Cal;
                        break;
                    case MTEnum.HardwareCalEnum.Error3Cal_145:
                    case MTEnum.HardwareCalEnum.Error3Cal_220:
                        type = MTEnum.HardwareCalEnum.Error3Cal;
                        break;
                    case MTEnum.HardwareCalEnum.EdgeCompCal_145:
                    case MTEnum.HardwareCalEnum.EdgeCompCal_220:
                        type = MTEnum.HardwareCalEnum.EdgeCompCal;
                        break;

                    default:
                        break;
                }
            }
            if (ModType == MTEnum.ModularBBModule.ModularBB145)
            {
                // Maps the base and 220 variants to the 145 variant. For example, Error3Cal_220
                // becomes Error3Cal_145.
                switch (type)
                {
                    case MTEnum.HardwareCalEnum.CorrFlatnessCal:
                    case MTEnum.HardwareCalEnum.CorrFlatnessCal_220:
                        type = MTEnum.HardwareCalEnum.CorrFlatnessCal_145;
                        break;
                    case MTEnum.HardwareCalEnum.Error2Cal:
                    case MTEnum.HardwareCalEnum.Error2Cal_220:
                        type = MTEnum.HardwareCalEnum.Error2Cal_145;
                        break;
                    case MTEnum.HardwareCalEnum.Error3Cal:
                    case MTEnum.HardwareCalEnum.Error3Cal_220:
                        type = MTEnum.HardwareCalEnum.Error3Cal_145;
                        break;
                    case MTEnum.HardwareCalEnum.EdgeCompCal:
                    case MTEnum.HardwareCalEnum.EdgeCompCal_220:
                        type = MTEnum.HardwareCalEnum.EdgeCompCal_145;
                        break;

                    default:
                        break;
                }
            }
            else if (ModType == MTEnum.ModularBBModule.ModularBB220)
            {
                // Maps the base and 145 variants to the 220 variant. For example, EdgeCompCal
                // becomes EdgeCompCal_220.
                switch (type)
                {
                    case MTEnum.HardwareCalEnum.CorrFlatnessCal:
                    case MTEnum.HardwareCalEnum.CorrFlatnessCal_145:
                        type = MTEnum.HardwareCalEnum.CorrFlatnessCal_220;
                        break;
                    case MTEnum.HardwareCalEnum.Error2Cal:
                    case MTEnum.HardwareCalEnum.Error2Cal_145:
                        type = MTEnum.HardwareCalEnum.Error2Cal_220;
                        break;
                    case MTEnum.HardwareCalEnum.Error3Cal:
                    case MTEnum.HardwareCalEnum.Error3Cal_145:
                        type = MTEnum.HardwareCalEnum.Error3Cal_220;
                        break;
                    case MTEnum.HardwareCalEnum.EdgeCompCal:
                    case MTEnum.HardwareCalEnum.EdgeCompCal_145:
                        type = MTEnum.HardwareCalEnum.EdgeCompCal_220;
                        break;

                    default:
                        break;
                }
            }

           
            ((BaseHardwareCalDialogControl)TableDialogController.DialogControl.DialogCollection
                ["BaseHardwareCalDialogControl"]).HardwareCalType = type;
        }
    }
}
#pragma warning restore 1591
