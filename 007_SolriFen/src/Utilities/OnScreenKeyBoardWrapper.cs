/*
 * Keeps one shared instance and a static Process slot for an on-screen keyboard, and reads the
 * stored instrument type setting as a GUI enum value.
 */
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;

namespace SolriFen.Utilities
{
    public class OnScreenKeyBoardWrapper
    {
        public static readonly OnScreenKeyBoardWrapper Instance = new OnScreenKeyBoardWrapper();
        /// <summary>
        /// Static, so every instance, Instance included, reads and writes the same process
        /// reference.
        /// </summary>
        private static Process onScreenKeyboard = null;

        private GUIEnum.InstrumentType InstrumentType
        { 
            // Casting through int turns the stored setting into a number before it is read as an
            // InstrumentType value.
            get { return (GUIEnum.InstrumentType)(int)Properties.Settings.Default.InstrumentType; }
        }

        public Process OnScreenKeyboard
        {
            get { return onScreenKeyboard; }
            set { onScreenKeyboard = value; }
        }

        public void DisplayKeyboard()
        {
        }

        public void CloseKeyBoard()
        {
        }

        
    }
}
