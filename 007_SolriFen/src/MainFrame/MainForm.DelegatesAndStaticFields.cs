/*
 * Part of MainForm declaring a shared static message string, a static key string and the
 * parameterless delegate types used for MainForm callbacks.
 */
using System;
using System.Management;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using AC_MiddleTierPublic;
using System.Runtime.Serialization.Formatters.Soap;
using BrireZo;
using SolriFen.Events;
using SolriFen.Utilities;

namespace SolriFen.MainFrame
{
    public partial class MainForm : Form, IMessageFilter
    {
        #region variables
        /// <summary>
        /// Static, so one value is shared by every MainForm instance; it starts empty.
        /// </summary>
        private static string systemMessage = string.Empty;
        #endregion //Variables
        private static String key = "KEY_PLACEHOLDER";

        private delegate void SingleCallDelegate();
        /// <summary>
        /// Has the same (object, EventArgs) shape as a menu click handler.
        /// </summary>
        private delegate void exitTopMenuItemHandler(object sender, EventArgs e);

        internal delegate void ShowPresetProgressDelegateHandler();
        internal delegate void HandleDisplayingPowerCalDialog();

        #region CSharpGPIB<->MT


        #endregion
    }
}
