/*
 * Keeps this menu and the pulse setup's modulation control in step in both directions.
 * SubscribeEvents fetches the control from CurrentApp.PulseSetup, hooks its change events and
 * loads its current values through updateLocalVariables. Each change handler then stores the new
 * value through a private property whose setter redraws the matching menu item. Going the other
 * way, the click and value-changed handlers read the item's state, write it to the modulation
 * control, and then set SendCommit. The Disabled-All-PGs and Modify-HSTL rows and their separators
 * are hidden as soon as the menu is built.
 */
using System;
using System.Windows.Forms;
using AC_MiddleTierPublic;
using SolriFen.Events;


namespace SolriFen.MenuComponents.Menus
{
    public partial class ModulationControlSetupMenu : BaseMenuControl
    {
        public ModulationControlSetupMenu()
        {
            // InitializeComponent has to run first, because it creates the items that the next
            // lines hide.
            InitializeComponent();

            diabledAllPGTOSeparator.Visible = false;
            disabledAllPGsTO.Visible = false;

            modifyHSTLTO.Visible = false;
            modifyHSTLTOSeparator.Visible = false;
        }



        /// <summary>
        /// ModCtrl is read again from CurrentApp on every call, for subscribing and for
        /// unsubscribing. Removing a handler with a new delegate still works, because delegates are
        /// equal when their target and method match. After subscribing, updateLocalVariables fills
        /// the items straight away instead of waiting for the next change event.
        /// </summary>
        protected override void SubscribeEvents(bool subscribe)
        {
            base.SubscribeEvents(subscribe);
            ModCtrl = CurrentApp.PulseSetup.ModulationControl;

            if (subscribe)
            {
                ModCtrl.EnabledModControlChangeEvent += new EventHandler<OneParamEventArg<bool>>(ModCtrl_EnabledModControlChangeEvent);
                ModCtrl.FreqChangeEvent += new EventHandler<OneParamEventArg<double>>(ModCtrl_FreqChangeEvent);
                ModCtrl.GainChangeEvent += new EventHandler<OneParamEventArg<uint>>(ModCtrl_GainChangeEvent);
                ModCtrl.A1ModControlChangeEvent += new EventHandler<OneParamEventArg<bool>>(ModCtrl_A1ModControlChangeEvent);
                ModCtrl.A2ModControlChangeEvent += new EventHandler<OneParamEventArg<bool>>(ModCtrl_A2ModControlChangeEvent);
                updateLocalVariables();
            }
            else
            {
                ModCtrl.EnabledModControlChangeEvent -= new EventHandler<OneParamEventArg<bool>>(ModCtrl_EnabledModControlChangeEvent);
                ModCtrl.FreqChangeEvent -= new EventHandler<OneParamEventArg<double>>(ModCtrl_FreqChangeEvent);
                ModCtrl.GainChangeEvent -= new EventHandler<OneParamEventArg<uint>>(ModCtrl_GainChangeEvent);
                ModCtrl.A1ModControlChangeEvent -= new EventHandler<OneParamEventArg<bool>>(ModCtrl_A1ModControlChangeEvent);
                ModCtrl.A2ModControlChangeEvent -= new EventHandler<OneParamEventArg<bool>>(ModCtrl_A2ModControlChangeEvent);
            }
        }

        /// <summary>
        /// Each value goes through its property setter, so the menu items are updated as well as
        /// the backing fields. The base call comes after the local values are set.
        /// </summary>
        protected override void updateLocalVariables()
        {
            EnabledModulationControl = ModCtrl.EnabledModControl;
            ModulationFreq = ModCtrl.Freq;
            ModulationGain = ModCtrl.Gain;
            A1ModulationControl = ModCtrl.A1ModOn;
            A2ModulationControl = ModCtrl.A2ModOn;
            base.updateLocalVariables();

        }
        /// <summary>
        /// Runs when the modulation control reports a change to a2. Assigning through the setter
        /// moves the toggle without writing back to ModCtrl, so this does not start another change.
        /// </summary>
        void ModCtrl_A2ModControlChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            A2ModulationControl = e.Arg1;
        }



        void ModCtrl_A1ModControlChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            A1ModulationControl = e.Arg1;
        }

        /// <summary>
        /// The gain is a uint, and the setter widens it to double for the numeric item.
        /// </summary>
        void ModCtrl_GainChangeEvent(object sender, OneParamEventArg<uint> e)
        {
            ModulationGain = e.Arg1;
        }

        void ModCtrl_FreqChangeEvent(object sender, OneParamEventArg<double> e)
        {
            ModulationFreq = e.Arg1;
        }

        void ModCtrl_EnabledModControlChangeEvent(object sender, OneParamEventArg<bool> e)
        {
            EnabledModulationControl = e.Arg1;
        }

        /// <summary>
        /// This is null until SubscribeEvents runs. A handler that fires before then fails when it
        /// dereferences it, and that exception is caught and written to the console.
        /// </summary>
        private ITSModulationControl modCtrl = null;
        private ITSModulationControl ModCtrl
        {
            get { return modCtrl; }
            set { modCtrl = value; }
        }
        private bool enabledModulationControl = false;
        /// <summary>
        /// The setter maps true to Selection2 and false to Selection1. The designer labels these ON
        /// and OFF, so the toggle shows ON exactly when the value is true.
        /// </summary>
        private bool EnabledModulationControl
        {
            get { return enabledModulationControl; }
            set 
            {
                enabledModulationControl = value;
                if(enabledModulationControl)
                {
                    enabledModulationControlTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    enabledModulationControlTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        private double modulationFreq = 0.0;
        /// <summary>
        /// The setter stores the value, copies it into the item's DNumericVal, and then calls
        /// UpdateTextBox so the item's display follows the new value.
        /// </summary>
        private double ModulationFreq
        {
            get { return modulationFreq; }
            set 
            {
                modulationFreq = value;
                modulationFreqPE.DNumericVal = value;
                UpdateTextBox();
            }
        }
        private bool disabledAllPGs = false;
        private bool DisabledAllPGs
        {
            get { return disabledAllPGs; }
            set
            {
                disabledAllPGs = value;
                if(disabledAllPGs)
                {
                    disabledAllPGsTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    disabledAllPGsTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }

        private bool modifyHSTL = false;
        private bool ModifyHSTL
        {
            get { return modifyHSTL; }
            set
            {
                modifyHSTL = value;
                if(modifyHSTL)
                {
                    modifyHSTLTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    modifyHSTLTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }
        private uint modulationGain = 0;
        /// <summary>
        /// The designer limits this item to 0 through 63 with zero decimal places. A gain of 10 is
        /// therefore shown as 10.
        /// </summary>
        private uint ModulationGain
        {
            get { return modulationGain; }
            set 
            {
                modulationGain = value;
                modulationGainPE.DNumericVal = value;
                UpdateTextBox();
            }
        }

        private bool a1ModulationControl = false;
        private bool A1ModulationControl
        {
            get { return a1ModulationControl; }
            set
            {
                a1ModulationControl = value;
                if (a1ModulationControl)
                {
                    a1ModControlTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    a1ModControlTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }
        }



        private bool a2ModulationControl = false;
        private bool A2ModulationControl
        {
            get { return a2ModulationControl; }
            set 
            {
                a2ModulationControl = value;
                if (a2ModulationControl)
                {
                    a2ModControlTO.ToggleValue = GUIEnum.ToggleSel.Selection2;
                }
                else
                {
                    a2ModControlTO.ToggleValue = GUIEnum.ToggleSel.Selection1;
                }
            }

        }

        /// <summary>
        /// The event args are cast to NumericItemEvent and the value is converted to uint. If the
        /// cast fails, or the value is negative or too large for a uint, the exception message is
        /// written to the console and ModCtrl.Gain is not changed.
        /// </summary>
        private void modulationGainPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ni = (NumericItemEvent)e;
                uint val;
                val = System.Convert.ToUInt32(ni.NumericVal);
                ModCtrl.Gain = val;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // This runs in finally, so a commit is requested whether or not the write to
                // ModCtrl succeeded.
                SendCommit = true;
            }
        }

        /// <summary>
        /// This works like the gain handler, but the value is converted to double and written to
        /// ModCtrl.Freq. The designer allows 0 through 8000000 with the Hz frequency terminator.
        /// </summary>
        private void modulationFreqPE_NumericValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericItemEvent ni = (NumericItemEvent)e;
                double val;
                val = System.Convert.ToDouble(ni.NumericVal);
                ModCtrl.Freq = val;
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
        /// The handler reads the toggle's ToggleValue through sender rather than through the field.
        /// Selection1 (OFF) becomes false, and any other selection becomes true.
        /// </summary>
        private void enabledModulationControlTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel ts = ((ToggleRMenuItem)sender).ToggleValue;
                if (ts == GUIEnum.ToggleSel.Selection1) ModCtrl.EnabledModControl = false;
                else ModCtrl.EnabledModControl = true;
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
        /// This is the same mapping as the enable toggle, applied to A1ModOn: Selection1 turns it
        /// off and any other selection turns it on.
        /// </summary>
        private void a1ModControlTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel ts = ((ToggleRMenuItem)sender).ToggleValue;
                if (ts == GUIEnum.ToggleSel.Selection1) ModCtrl.A1ModOn = false;
                else ModCtrl.A1ModOn = true;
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
        /// This is the same mapping applied to A2ModOn, and a commit is requested afterwards even
        /// if the write throws.
        /// </summary>
        private void a2ModControlTO_Click(object sender, EventArgs e)
        {
            try
            {
                GUIEnum.ToggleSel ts = ((ToggleRMenuItem)sender).ToggleValue;
                if (ts == GUIEnum.ToggleSel.Selection1) ModCtrl.A2ModOn = false;
                else ModCtrl.A2ModOn = true;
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

        private void disabledAllPGsTO_Click(object sender, EventArgs e)
        {

        }

        private void modifyHSTLTO_Click(object sender, EventArgs e)
        {

        }

    }
}
