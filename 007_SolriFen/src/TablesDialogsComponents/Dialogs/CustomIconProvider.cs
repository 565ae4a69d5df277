/*
 * Keeps user-defined toolbar icons, each holding a chain of menu names and a target menu item to
 * replay, and stores them in a file with BinaryFormatter. CustomIconProvider keys the icons by
 * image index, 32 to 36 when CreateCustomIconsList builds them. DeserializeCustomIcon loads the
 * file through a type-checking binder, and SerializeCustomIcon writes it back; both log failures
 * instead of throwing. CustomIconClick replays an icon's stored navigation on a MenuController.
 * Three static properties hold selection state shared by all providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using BrireZo;
using SolriFen.MenuComponents;
using GUIEnum = SolriFen.GUIEnum;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents.Dialogs
{

    /// <summary>
    /// One toolbar slot, written field by field by BinaryFormatter as part of the provider's
    /// dictionary, so renaming or retyping a field changes what a saved file loads into.
    /// </summary>
    [Serializable]
    public class CustomIcon
    {
        private string iconName;
        /// <summary>
        /// Menu names from innermost to outermost. CustomIconClick reads the list from the end, so
        /// the last entry is the top-level menu and the first is the submenu holding MenuItemName.
        /// An empty list marks the slot as undefined.
        /// </summary>
        private List<String> prevMenus = new List<String>();
        private String menuItemName = String.Empty;
        private String cusIconToolTipText = String.Empty;

        /// <summary>
        /// Starts false, so a new slot stays off the toolbar until IsVisibleOnToolBar is set.
        /// </summary>
        private bool isVisible = false;

        public CustomIcon(String name)
        {
            iconName = name;
        }

        public String CustomIconName
        {
            get
            {
                return iconName;
            }
            set
            {
                iconName = value;
            }
        }

        public List<String> PrevMenus
        {
            get
            {
                return prevMenus;
            }
            set
            {
                prevMenus = value;
            }
        }

        public String MenuItemName
        {
            get
            {
                return menuItemName;
            }
            set
            {
                menuItemName = value;
            }
        }

        public String CustomIconToolTipText
        {
            get
            {
                return cusIconToolTipText;
            }
            set
            {
                cusIconToolTipText = value;
            }
        }

        public bool IsVisibleOnToolBar
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
            }
        }

        /// <summary>
        /// IconIndex is the dictionary key, not a 0-based position: key 32 gives "Set as Icon 1"
        /// and key 36 gives "Set as Icon 5", matching the names CreateCustomIconsList assigns. The
        /// tooltip text is left unchanged.
        /// </summary>
        public void SetToDefault(int IconIndex)
        {
            CustomIconName = "Set as Icon " + 
                                (IconIndex + 1 - 32).ToString();
            PrevMenus.Clear();
            MenuItemName = String.Empty;
            IsVisibleOnToolBar = false;
        }
    }

    /// <summary>
    /// GetObjectData stores only the dictionary, so systemControl and the static selection state
    /// are never saved, and the deserialization constructor reads only that entry back.
    /// </summary>
    [Serializable]
    public class CustomIconProvider : ISerializable
    {
        /// <summary>
        /// DeserializeCustomIcon and the setter replace this instance, so a reference taken earlier
        /// stops tracking the provider's icons.
        /// </summary>
        private Dictionary<int, CustomIcon> customIconList = new Dictionary<int, CustomIcon>();
        /// <summary>
        /// Static, so these three values are shared by every provider and are not saved with any of
        /// them.
        /// </summary>
        static string selectedMenuItemName = String.Empty;
        static bool isOnMenuItem = false;
        static String menuToolTipText;

        private readonly ISystemControl systemControl;

        private const int CustomIconCount = 5;
        public CustomIconProvider(ISystemControl sysCtrl)
        {
            customIconList = new Dictionary<int, CustomIcon>();
            systemControl = sysCtrl;
        }

        #region Serialize

        /// <summary>
        /// Adds slots only when the dictionary is empty, so calling it after a file has loaded
        /// keeps the loaded icons. With CustomIconCount at 5 it adds keys 32 to 36, named "Set as
        /// Icon 1" to "Set as Icon 5".
        /// </summary>
        public void CreateCustomIconsList()
        {
            if (CustomIconList != null && CustomIconList.Count == 0)
            {
                for (int i = 0; i < CustomIconCount; i++)
                {
                    customIconList.Add(i + 32,
                                            new CustomIcon("Set as Icon " + (i + 1).ToString()));
                }
            }
        }

        public Dictionary<int, CustomIcon> CustomIconList
        {
            get
            {
                return customIconList;
            }
            set
            {
                customIconList = value;
            }
        }

        public static String SelectedMenuItemName
        {
            get
            {
                return selectedMenuItemName;
            }
            set
            {
                selectedMenuItemName = value;
            }
        }

        public static bool IsOnMenuItem
        {
            get
            {
                return isOnMenuItem;
            }
            set
            {
                isOnMenuItem = value;
            }
        }

        public static String SelMenuToolTip
        {
            get
            {
                return menuToolTipText;
            }
            set
            {
                menuToolTipText = value;
            }
        }

        /// <summary>
        /// Returns true only for the five CustomIcon members of GUIEnum.ImageIndeces. Any other
        /// integer, including one that matches no enum member, falls through the switch and gives
        /// false.
        /// </summary>
        public Boolean IsCustomIcon(int itemIndex)
        {
            bool isCustomIcon = false;
            switch ((GUIEnum.ImageIndeces)itemIndex)
            {
                case GUIEnum.ImageIndeces.CustomIcon1:
                case GUIEnum.ImageIndeces.CustomIcon2:
                case GUIEnum.ImageIndeces.CustomIcon3:
                case GUIEnum.ImageIndeces.CustomIcon4:
                case GUIEnum.ImageIndeces.CustomIcon5:
                    isCustomIcon = true; break;
            }
            return isCustomIcon;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Called by the formatter. If the stream has no CustomIconList entry, the empty dictionary
        /// from the field initializer stays. systemControl stays null here, which is why
        /// DeserializeCustomIconItems takes only the list from this object.
        /// </summary>
        public CustomIconProvider(SerializationInfo info, StreamingContext context)
        {
            foreach(SerializationEntry entry in info)
            {
                switch(entry.Name)
                {
                    case "CustomIconList":
                        customIconList = (Dictionary<int, CustomIcon>)entry.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// The entry name must match the one the deserialization constructor looks for.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CustomIconList", customIconList);
        }

        /// <summary>
        /// While the icon file is read, only these types may be built: the two icon classes,
        /// string, int, bool, and System.Collections.Generic types from the core library, which
        /// covers the dictionary and lists. Any other type, or a name Type.GetType cannot resolve,
        /// throws SerializationException, which DeserializeCustomIcon catches and logs.
        /// </summary>
        private sealed class CustomIconBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type != null &&
                    (type == typeof(CustomIconProvider) || type == typeof(CustomIcon) ||
                     type == typeof(String) || type == typeof(Int32) || type == typeof(Boolean) ||
                     (type.Assembly == typeof(String).Assembly && type.Namespace == "System.Collections.Generic")))
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in custom icon file: " + typeName);
            }
        }

        /// <summary>
        /// Moves only the read dictionary into customIconContent and drops the rest of the read
        /// object. The provider built first is only ever replaced. If the file is missing, nothing
        /// changes. Read errors pass to the caller.
        /// </summary>
        public void DeserializeCustomIconItems(CustomIconProvider customIconContent, String pathName)
        {
            CustomIconProvider readCustomIconItems = new CustomIconProvider(systemControl);
            if (File.Exists(pathName))
            {
                Stream toReadStream = new FileStream(pathName, FileMode.Open);
                IFormatter iform = new BinaryFormatter();
                iform.Binder = new CustomIconBinder();

                readCustomIconItems = (CustomIconProvider)iform.Deserialize(toReadStream);

                customIconContent.customIconList = readCustomIconItems.customIconList;

                toReadStream.Close();
            }
        }

        /// <summary>
        /// Writes the whole provider, which through GetObjectData means just its dictionary. Errors
        /// pass to SerializeCustomIcon.
        /// </summary>
        public void SerializeCustomIconItems(CustomIconProvider customIconContent, String pathName)
        {
            Stream toWriteStream = new FileStream(pathName,FileMode.OpenOrCreate,
                                                    FileAccess.ReadWrite);
            IFormatter iform = new BinaryFormatter();
            iform.Serialize(toWriteStream, customIconContent);
            toWriteStream.Close();
        }

		#region Eventlog
		private ManagedEventLog EventLog
		{
			get { return ManagedEventLog.Instance; }
		}

		private void WriteErrorToEventLog(String s)
		{			
			EventLog.WriteErrorFromSource(ManagedEventLog.LogSources.ToolBar, s);
		}
		#endregion

        /// <summary>
        /// The file holds BinaryFormatter output whatever its extension. A missing file leaves the
        /// current icons in place. Any failure, including a type the binder rejects, is logged to
        /// the toolbar event source.
        /// </summary>
        public void DeserializeCustomIcon()
        {
            String customIconFilePath = systemControl.SystemPath.SerializationPath + "\\" +
                                        "CustomIconContent.xml";

            try
            {
                if (File.Exists(customIconFilePath))
                {
                    DeserializeCustomIconItems(this,customIconFilePath);   
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error when deserialize tool bar items: " + ex.Message);
            }
        }

        /// <summary>
        /// Writes to the same path DeserializeCustomIcon reads.
        /// </summary>
        public void SerializeCustomIcon()
        {
            String customIconFilePath = systemControl.SystemPath.SerializationPath + "\\" +
                                        "CustomIconContent.xml";

            try
            {
                SerializeCustomIconItems(this,customIconFilePath);
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Error when serialize tool bar items: " + ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// An unknown index does nothing, and an icon with no stored menus shows an "undefined"
        /// warning. Otherwise it opens the menus from outermost to innermost and then clicks the
        /// target item. If any step finds an item missing, disabled or hidden, a "not applicable"
        /// warning is shown. m_strTopicString ends as the name of the last menu reached.
        /// </summary>
        public void CustomIconClick(int iconImageIndex, ref MenuController menuController,
            ref String m_strTopicString)
        {
            try
            {
                bool notApplicable = false;
                if(CustomIconList.ContainsKey(iconImageIndex))
                {
                    CustomIcon custIcon = CustomIconList[iconImageIndex];

                    if (custIcon.PrevMenus.Count == 0)
                    {
                        MessageBox.Show("Selected icon is undefined", "Custom Icon",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // For ["Sub2", "Sub1", "Main"], index 2 makes Main active, index 1 clicks the
                    // item that opens Sub1, and index 0 clicks the item that opens Sub2. The first
                    // failure stops the walk.
                    for (int index = custIcon.PrevMenus.Count - 1; index >= 0; index--)
                    {
                        if (index == custIcon.PrevMenus.Count - 1)
                        {
                            menuController.ChangeActiveMenu(custIcon.PrevMenus[index]);
                            m_strTopicString = custIcon.PrevMenus[index];
                        }
                        else
                        {
                            // The cast inside the predicate throws for an item of another type,
                            // and the exception ends in the catch block below.
                            BaseRMenuItem menuItem = (BaseRMenuItem)menuController.OrderedListOfMenuItems.
                                Where(x => ((BaseRMenuItem)x).ShowHasSubMenu && 
                                ((BaseRMenuItem)x).SubMenuName.Equals(custIcon.PrevMenus[index])).
                                FirstOrDefault();
                            if (menuItem != null)
                            {
                                menuItem.Select();
                                // The item is selected before the check, so it stays selected even
                                // when it turns out to be disabled or hidden.
                                if (menuItem.IntEnabled && menuItem.Visible)
                                {
                                    menuItem.PerformClick();
                                    m_strTopicString = custIcon.PrevMenus[index];
                                }
                                else
                                {
                                    notApplicable = true;
                                    break;
                                }
                            }
                            else
                            {
                                notApplicable = true;
                                break;
                            }
                        }
                    }

                    // The target is matched on control Name, while the submenu steps match on
                    // SubMenuName.
                    if (!notApplicable)
                    {
                        BaseRMenuItem menuItem = (BaseRMenuItem)menuController.OrderedListOfMenuItems.
                                            Where(x => x.Name.Equals(custIcon.MenuItemName)).FirstOrDefault();
                        if (menuItem != null)
                        {
                            if (menuItem.IntEnabled && menuItem.Visible)
                            {
                                // IntEnabled is true in this branch, so this line sets Enabled to
                                // true before the click.
                                menuItem.Enabled = menuItem.IntEnabled;
                                menuItem.Select();
                                menuItem.PerformClick();
                            }
                            else
                            {
                                notApplicable = true;
                            }
                        }
                        else
                        {
                            notApplicable = true;
                        }
                    }

                    if (notApplicable)
                    {
                        MessageBox.Show("Icon selection not applicable in current selection/mode.", "Custom Icon",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                }
            }
            catch (Exception ex)
            {
                WriteErrorToEventLog("Unable to process custom icon click: " + ex.Message);
            }
        }
    }
}
