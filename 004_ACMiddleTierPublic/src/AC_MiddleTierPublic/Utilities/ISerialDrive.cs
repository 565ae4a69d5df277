/*
 * Open and close calls, queries for switch type, handshake and serial number, and a set of
 * bool-returning connect calls, each selecting one standard combination.
 */
namespace AC_MiddleTierPublic.Utilities
{
    public interface ISerialDrive
    {
        bool Open();

        void Close();

        int getSwitchType();

        int getHandShake();

        string getSerialNumber();

      
        /// <summary>
        /// OpenShort and ShortOpen are separate calls, and loads 1 to 3 appear in both orders, so
        /// order in a name is significant.
        /// </summary>
        bool connectShortShort();
        bool connectOpenShort();
        bool connectShortOpen();

        bool connectLoad1Short();
        bool connectLoad2Short();
        bool connectLoad3Short();
        bool connectShortLoad1();
        bool connectShortLoad2();
        bool connectShortLoad3();
        bool connectThru1();
        bool connectThru2();
        bool connectThru3();
        bool connectThru4();
        bool connectAssurance();

        /// <summary>
        /// The Lightning calls form their own set, with thru, open, short, load and assurance.
        /// </summary>
        bool connectLightningThru();

        bool connectLightningOpen();

        bool connectLightningShort();

        bool connectLightningLoad();

        bool connectLightningAssurance();

    }
}
