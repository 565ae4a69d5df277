/*
 * Defines the event-argument carriers for menu item actions and numeric value changes. A menu
 * handler can pair the sender with an RMenuItemEventArg in a MenuItemEventObject. The argument
 * says whether to show a text box with a label, switch to a named sub-menu, show a named table, or
 * raise a general flag. RNumericItemValChangeEventArg carries a new decimal value together with
 * the terminator text and terminator type that came with it. All of these are mutable holders with
 * no validation.
 */
using System;
using AC_MiddleTierPublic;
using AC_MiddleTierPublic.Utilities;

namespace SolriFen.Events
{
    #region "No extended event information"

    /*===== Begin MenuItemEventObject =================
     * Wrapper for the sender ( object ) and the args ( event args ).
    ==========================================================================================*/
    class MenuItemEventObject
    {
        /// <summary>
        /// The object that raised the menu event; it is null when the parameterless constructor is
        /// used.
        /// </summary>
        private object sender;
        private RMenuItemEventArg args;

        internal RMenuItemEventArg Args
        {
            get { return args; }
            set { args = value; }
        }

        public object Sender
        {
            get { return sender; }
            set { sender = value; }
        }

        public MenuItemEventObject()
        {
            Sender = null;
            Args = null;
        }
        /// <summary>
        /// Both values are stored as given with no null check, so Args can still be null here.
        /// </summary>
        public MenuItemEventObject(object sender, RMenuItemEventArg args)
        {
            Sender = sender;
            Args = args;
        }
    }
    /*===== End MenuItemEventObject =================
    ==========================================================================================*/

    /*===== Begin RMenuItemEventArg =================
     * Wrapper for the event args.
    ==========================================================================================*/
    class RMenuItemEventArg : EventArgs
    {
        private bool showTextBox;
        private string label;
        private bool switchMenu;
        private string subMenuName;
        private bool showTable;
        private string tableName;
        /// <summary>
        /// Only the (bool, bool, string, bool) constructor sets this; every other overload leaves
        /// it false.
        /// </summary>
        private bool miscFlag=false;

        public bool MiscFlag
        {
            get { return miscFlag; }
            set { miscFlag = value; }
        }

        /// <summary>
        /// The DefaultValue attribute only informs designers and serializers. The field is false
        /// because every constructor assigns ShowTable and bool fields start false.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowTable
        {
            get { return showTable; }
            set { showTable = value; }
        }

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool SwitchMenu
        {
            get { return switchMenu; }
            set { switchMenu = value; }
        }

        public string SubMenuName
        {
            get { return subMenuName; }
            set { subMenuName = value; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowTextBox
        {
            get { return showTextBox; }
            set { showTextBox = value; }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        /// <summary>
        /// Starts as a no-op action: no text box, no menu switch, no table, and every string empty.
        /// </summary>
        public RMenuItemEventArg()
        {
            ShowTextBox = false;
            Label = "";
            SwitchMenu = false;
            subMenuName = "";
            ShowTable = false;
            tableName = "";
        }

        public RMenuItemEventArg(bool showText, string label)
        {
            ShowTextBox = showText;
            Label = label;
            SwitchMenu = false;
            subMenuName = "";
            ShowTable = false;
            tableName = "";
        }

        public RMenuItemEventArg(bool showText)
        {
            ShowTextBox = showText;
            Label = "";
            SwitchMenu = false;
            subMenuName = "";
            ShowTable = false;
            tableName = "";
        }

        public RMenuItemEventArg(bool showText, string label, bool switchMenu, string subName)
        {
            ShowTextBox = showText;
            Label = label;
            SwitchMenu = switchMenu;
            subMenuName = subName;
            ShowTable = false;
            tableName = "";
        }
        public RMenuItemEventArg(bool showText, string label, bool switchMenu, string subName, bool showTable, string tableName)
        {
            ShowTextBox = showText;
            Label = label;
            SwitchMenu = switchMenu;
            subMenuName = subName;
            ShowTable = showTable;
            this.tableName = tableName;
        }
        /// <summary>
        /// Label is not assigned here, so it keeps the field default null instead of the empty
        /// string. The same holds for the (bool, bool, string, bool), (string) and five-argument
        /// overloads.
        /// </summary>
        public RMenuItemEventArg(bool showText, bool switchMenu, string subName)
        {
            ShowTextBox = showText;
            SwitchMenu = switchMenu;
            subMenuName = subName;
            ShowTable = false;
            tableName = "";
        }

        public RMenuItemEventArg(bool showText, bool switchMenu, string subName, bool flag)
        {
            ShowTextBox = showText;
            SwitchMenu = switchMenu;
            subMenuName = subName;
            ShowTable = false;
            tableName = "";
            miscFlag = flag;
        }

        /// <summary>
        /// Shorthand for a pure menu switch: SwitchMenu is forced true, and the text box and table
        /// stay off. For example, passing "X" gives SwitchMenu true and SubMenuName "X".
        /// </summary>
        public RMenuItemEventArg(string subName)
        {
            ShowTextBox = false;
            SwitchMenu = true;
            subMenuName = subName;
            ShowTable = false;
            tableName = "";
        }

        /// <summary>
        /// One of the two overloads that set ShowTable and TableName from their arguments.
        /// </summary>
        public RMenuItemEventArg(bool showText, bool switchMenu, string subName, bool showTable, string tableName)
        {
            ShowTextBox = showText;
            SwitchMenu = switchMenu;
            subMenuName = subName;
            ShowTable = showTable;
            this.tableName = tableName;
        }
    }

    /// <summary>
    /// Public carrier for a numeric entry result. The terminator string and its TerminatorType are
    /// stored separately, and nothing checks that they agree.
    /// </summary>
    public class RNumericItemValChangeEventArg : EventArgs
    {
        private decimal value;
        private string terminator;
        private Terminator.TerminatorType terminatorType;

        public decimal Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Terminator
        {
            get { return terminator; }
            set { terminator = value; }
        }

        public Terminator.TerminatorType TerminatorType
        {
            get { return terminatorType; }
            set { terminatorType = value; }
        }

        /// <summary>
        /// The field shares its name with the property setter's implicit value, which is why the
        /// setter must write this.value; here the parameter is named val to avoid that clash.
        /// </summary>
        public RNumericItemValChangeEventArg(decimal val, string terminator, Terminator.TerminatorType type)
        {
            value = val;
            this.terminator = terminator;
            terminatorType = type;
        }
    }

    #endregion

}
