using System;

namespace Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel
{
    /// <summary>
    /// A property of an entity, mapped to a table column.
    /// </summary>
    public class Property
    {
        public string ColumnName { get; set; }

        public bool IsNullable { get; set; }

        public bool IsPrimaryKey { get; set; }

        public string Name { get; set; }

        public bool ReadOnly { get; set; }

        public Type Type { get; set; }
    }
}
