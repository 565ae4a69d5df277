/*
 * Dialog registry reached by object key through the indexer, by string in DialogCollection, or by
 * enumeration, with a count.
 */
using System.Collections.Generic;

namespace SolriFen.TablesDialogsComponents
{
    public interface IDialogCollections
    {
        int DialogCount { get; }

        IEnumerator<IDialog> GetEnumerator();

        IDialog this[object key] { get; set; }
        IDictionary<string, IDialog> DialogCollection { get; }
    }
}
