using System;

using AC_MiddleTierPublic;

namespace AC_MiddleTier.Impl
{
    /// <summary>
    /// The system's diagnostics: the hardware cal, troubleshooting and self test that the object
    /// factory wires in, the firmware upgrade requests (the GUI listens and runs them) and the
    /// diagnostic password check.
    /// </summary>
    internal class Diagnostics : IDiagnostics
    {
        private IHardwareCal hardwareCal;
        private ITroubleShooting troubleShooting;
        private ISelfTest selfTest;

        public event EventHandler UpgradeFpgaEvent;
        public event EventHandler UpgradeEepromEvent;

        public void UpgradeFpga()
        {
            EventHandler handler = UpgradeFpgaEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public void UpgradeEeprom()
        {
            EventHandler handler = UpgradeEepromEvent;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public bool ValidatePassword(string psswd)
        {
            return psswd == IntMTConstants.DiagnosticPsswd;
        }

        public ITroubleShooting TroubleShooting
        {
            get { return troubleShooting; }
            internal set { troubleShooting = value; }
        }

        public IHardwareCal HardwareCal
        {
            get { return hardwareCal; }
            internal set { hardwareCal = value; }
        }

        public ISelfTest SelfTest
        {
            get { return selfTest; }
            internal set { selfTest = value; }
        }

        private IIFDigitizerTroubleshooting ifDigitizerTroubleShooting;

        /// <summary>The IF digitizer's troubleshooting controls, made when first asked for.</summary>
        public IIFDigitizerTroubleshooting IFDigitizerTroubleShooting
        {
            get
            {
                if (ifDigitizerTroubleShooting == null)
                {
                    ifDigitizerTroubleShooting = new IFDigitizerTroubleshooting();
                }
                return ifDigitizerTroubleShooting;
            }
        }
    }
}
