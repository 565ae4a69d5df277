/*
 * Menu registry reached by object key through the indexer or by string in MenuCollection, with a
 * count, enumeration and the next active menu's name.
 */
using System.Collections.Generic;

namespace SolriFen.MenuComponents
{
    public interface IMenuCollections
    {
        int Count { get; }

        IEnumerator<IMenu> GetEnumerator();

        IMenu this[object key] { get; set; }
        IDictionary<string, IMenu> MenuCollection { get; }
        string NextActiveMenuName { get; }

        /// <summary>
        /// Text-box visibility can be queried and conditionally hidden.
        /// </summary>
        void HideTextBoxIfNeedTo();
        bool GetTextBoxVisible();
    }
}
