/*
 * Builds the "Clear Markers" menu: all-on and all-off items, then eight marker on/off toggles,
 * each starting off.
 */
namespace SolriFen.MenuComponents.Menus {
    public partial class MarkerClearMenu : BaseMenuControl {
        public MarkerClearMenu() {
            // Creates every menu item field; they stay null until this runs.
            InitializeComponent();
        }
    }
}
