/*
 * Delegate for value-change events, passing the sender and a ValueChangedEventArg.
 */
using SolriFen.Events;

namespace SolriFen.TablesDialogsComponents.Dialogs
{
    public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArg e);
}
