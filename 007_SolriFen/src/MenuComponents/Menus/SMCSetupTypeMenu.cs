/*
 * Shows a three-item radio menu of setup types and keeps it in step with
 * MTCalibrator.SecondaryMatchSetupType in both directions. A click writes the chosen type to the
 * calibrator, then sets SendCommit and returns to the previous menu. Subscribing hooks the
 * calibrator's change event and reads the current value at once. Every read goes through the
 * SMCSetupType property, whose setter marks the matching radio item.
 */
using System;
using AC_MiddleTierPublic;
using System.Windows.Forms;


namespace SolriFen.MenuComponents.Menus
{
    public partial class SMCSetupTypeMenu : BaseRFCal
    {
        public SMCSetupTypeMenu()
        {
            InitializeComponent();
            MenuType = GUIEnum.CalPerformMenuType.None;
        }

        #region Local variables

        /// <summary>
        /// Starts at Normal, matching the designer's preselected item, until updateLocalVariables
        /// reads the calibrator.
        /// </summary>
        MTEnum.SMCSetupType setupType =  MTEnum.SMCSetupType.Normal;

        private MTEnum.SMCSetupType SMCSetupType
        {
            get { return setupType; }
            set
            {
                // The field must be stored first, because UpdateSMCSetupTypeSelection switches on
                // the field rather than on value.
                setupType = value; 
                UpdateSMCSetupTypeSelection();
            }
        }

        #endregion

        protected override void HandleSubClick(BaseRMenuItem item)
        {
            
            string s1 = item.Name;


            try
            {
                // Cases match the item names set in the designer; any other name falls to Normal.
                switch (s1)
                {
                    case "NormalSel":
                        MTCalibrator.SecondaryMatchSetupType = MTEnum.SMCSetupType.Normal;
                        break;
                    case "DirectTestPortSel":
                        MTCalibrator.SecondaryMatchSetupType = MTEnum.SMCSetupType.DirectTestPort;
                        break;
                    case "ElectricallyLongSel":
                        MTCalibrator.SecondaryMatchSetupType = MTEnum.SMCSetupType.ElectricallyLong;
                        break;
                    default:
     
                        MTCalibrator.SecondaryMatchSetupType = MTEnum.SMCSetupType.Normal;
                        break;
                }
                
               
                }

            catch (Exception e)
            {
                Console.WriteLine(e.Message);

            }

            finally
            {
                // Runs even when the assignment throws, so every click leaves the menu.
                SendCommit = true;
                ReturnToPrevMenu();
              
            }
        }

        protected override void updateLocalVariables()
        {
            SMCSetupType = MTCalibrator.SecondaryMatchSetupType;
          
        }
        private void UpdateSMCSetupTypeSelection()
        {
          
            switch (setupType)
            {
                case MTEnum.SMCSetupType.Normal:
                    NormalSel.RadioSelected = true;
                    break;
                case MTEnum.SMCSetupType.DirectTestPort:
                    DirectTestPortSel.RadioSelected = true;
                    break;
                case MTEnum.SMCSetupType.ElectricallyLong:
                    ElectricallyLongSel.RadioSelected = true;
                    break;
                default:
                    NormalSel.RadioSelected = true;
                    break;

            }
        }

        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            if (subscribe)
            {
                MTCalibrator.SecondaryMatchSetupTypeChangeEvent += new EventHandler<ThreeParamEventArgs<MTEnum.SMCSetupType>>(MTCalibrator_SecondaryMatchSetupTypeChangeEvent);
                // Reading right after subscribing makes the radio marks match the calibrator at
                // that moment.
                updateLocalVariables();
            }
            else
            {
                // Removing a new delegate instance works because delegates compare equal by target
                // and method.
                MTCalibrator.SecondaryMatchSetupTypeChangeEvent -= new EventHandler<ThreeParamEventArgs<MTEnum.SMCSetupType>>(MTCalibrator_SecondaryMatchSetupTypeChangeEvent);
            }
        }
 

        private void MTCalibrator_SecondaryMatchSetupTypeChangeEvent(object sender, ThreeParamEventArgs<MTEnum.SMCSetupType> e)
        {
            // Rereads the calibrator property and ignores the event arguments.
            SMCSetupType = MTCalibrator.SecondaryMatchSetupType;

        }

    }
}
