using System;

namespace Microsoft.Practices.Repository
{
    /// <summary>
    /// Maps a generated business entity to its database table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class CodeGenDbTableAttribute : Attribute
    {
        /// <summary>
        /// The name of the table.
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// The schema the table belongs to.
        /// </summary>
        public string TableSchema { get; set; }
    }
}
