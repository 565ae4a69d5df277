/*
 * Event data holding one string, a menu item's new name; the constructor stores it through
 * MenuItemNewName, whose public setter lets any reader overwrite it later.
 */
using System;

namespace SolriFen.Events
{
    public class MenuItemNameChangedEventArgs : EventArgs
    {
        private string menuItemName; 
        public string MenuItemNewName
        {
            get
            {
                return this.menuItemName; 
            }
            set
            {
                this.menuItemName = value; 
            }
        }

        public MenuItemNameChangedEventArgs(string menuItemName)
        {
            this.MenuItemNewName = menuItemName; 
        }
    }
}
