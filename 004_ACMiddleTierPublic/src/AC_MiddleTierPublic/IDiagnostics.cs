/*
 * Groups diagnostics: FPGA and EEPROM upgrade calls, each with a matching plain event, a password
 * check returning bool, and read-only troubleshooting, calibration and self-test parts.
 */
using System;

namespace AC_MiddleTierPublic
{
	/// <summary>
	/// Summary description for IDiagnostics.
	/// </summary>
	public interface IDiagnostics
	{
		event EventHandler UpgradeFpgaEvent;
		event EventHandler UpgradeEepromEvent;
		void UpgradeFpga();
		void UpgradeEeprom();

		bool ValidatePassword(string psswd);


		ITroubleShooting TroubleShooting {get;}
		IHardwareCal HardwareCal {get;}
		ISelfTest SelfTest {get;}
		IIFDigitizerTroubleshooting IFDigitizerTroubleShooting {get;}


	}
}
