using System.Data;

namespace Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base
{
    /// <summary>
    /// A parameter of a stored procedure.
    /// </summary>
    public class Parameter
    {
        public string Name { get; set; }

        public string DBName { get; set; }

        public ParameterDirection Direction { get; set; }

        public DbDataType DbDataType { get; set; }
    }
}
