/*
 * Owns one DialogController created in the constructor and an optional TableController assigned by
 * property. The Channels and DisplayController setters pass their values down to the controllers.
 * InitializeController gives the tables their channels and display, initializes the tables, and
 * then initializes the dialogs. The remaining members forward by name to one controller or the
 * other. The table members use TableControl directly, so they throw NullReferenceException when no
 * table controller was assigned.
 */
namespace SolriFen.TablesDialogsComponents
{
    using System.Windows.Forms;
    using AC_MiddleTierPublic;
    using SolriFen.DisplayComponents;

    /// <summary>
    /// Joins the dialog controller and the table controller: MainForm hands it to the menus,
    /// which open dialogs and tables through it by name.
    /// </summary>
    public class TableDialogController
    {
        /// <summary>
        /// This is created once and never replaced, so the references handed to the dialogs stay
        /// valid.
        /// </summary>
        private readonly DialogController dialogControl;
        private DisplayController displayController;
        private IChannelCollection channels;

        public TableDialogController()
            : this(null)
        {
        }

        /// <summary>
        /// The parameterless constructor passes null here.
        /// </summary>
        public TableDialogController(AC_MiddleTier.IObjectFactory objectFactory)
        {
            dialogControl = new DialogController(objectFactory);
        }

        public DialogController DialogControl
        {
            get { return dialogControl; }
        }

        public TableController TableControl { get; set; }

        public DisplayController DisplayController
        {
            get { return displayController; }
            set
            {
                displayController = value;
                // Only the dialogs get the display at once. The tables receive it in
                // InitializeController.
                dialogControl.DisplayController = value;
            }
        }

        public IChannelCollection Channels
        {
            get { return channels; }
            set
            {
                channels = value;
                dialogControl.Channels = value;
                // The tables get channels here only if they already exist. InitializeController
                // assigns them again, so Channels and TableControl can be set in either order.
                if (TableControl != null)
                    TableControl.Channels = value;
            }
        }

        /// <summary>Creates the dialogs and the tables; MainForm calls it once both are set.</summary>
        public void InitializeController()
        {
            if (TableControl != null)
            {
                TableControl.Channels = channels;
                TableControl.DisplayController = displayController;
                TableControl.InitializeController();
            }
            // The dialogs are initialized after the tables, and always, even without a table
            // controller.
            dialogControl.InitializeController();
        }

        public void ChangeDialog(string name)
        {
            dialogControl.ChangeActiveDialogs(name, false);
        }

        public DialogResult DisplayDlgAndGetResult(string name)
        {
            // ShowDialog is modal, so this returns only after the named dialog closes.
            return dialogControl.DialogCollection[name].ShowDialog();
        }

        public string ActiveTableName
        {
            // This and the table members below require TableControl to be set.
            get { return TableControl.ActiveTableName; }
        }

        public void ChangeTable(string name)
        {
            TableControl.ChangeActiveTable(name);
        }

        public void ChangeTableVisible(bool isVisible)
        {
            TableControl.ChangeActiveTableVisible(isVisible);
        }

        public bool TableVisible
        {
            get { return TableControl.TableVisible; }
            set { TableControl.TableVisible = value; }
        }
    }
}
