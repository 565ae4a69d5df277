/*
 * Table registry reached by object key or string dictionary, with a count, enumeration, a
 * visibility flag for the tables and shared system control.
 */
using System.Collections.Generic;
using AC_MiddleTierPublic;

namespace SolriFen.TablesDialogsComponents
{
    public interface ITableCollections
    {
        int TableCount { get; }

        IEnumerator<ITable> GetEnumerator();

        ITable this[object key] { get; set; }
        IDictionary<string, ITable> TableCollection { get; }
        bool TableVisible { get; set; }
        ISystemControl SystemControl { get; set; }
    }
}
