using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

namespace EldaRia
{
    /// <summary>
    /// Extension helpers for LINQ to SQL data contexts.
    /// </summary>
    public static class LinqExtensions
    {
        /// <summary>
        /// Gets all the columns for a database table. It can be useful for easily constructing search queries based on a user's input.
        /// </summary>
        /// <typeparam name="TEntity">The LINQ-generated class for the table you want to search.</typeparam>
        /// <param name="source">The data source which we will use to generate the query.</param>
        /// <returns>Returns a collection of MetaData, each of which represents a table column.</returns>
        public static global::System.Collections.ObjectModel.ReadOnlyCollection<MetaDataMember> ColumnNames<TEntity>(this DataContext source)
        {
            // The model is the context's own mapping. Only persistent, non-association members
            // of TEntity are returned, so each one is a table column.
            return source.Mapping.GetMetaType(typeof(TEntity)).DataMembers
                .Where(m => m.IsPersistent && !m.IsAssociation).ToList().AsReadOnly();
        }
    }
}
