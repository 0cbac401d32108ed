using System;

namespace Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base
{
    /// <summary>
    /// The database type of a parameter and the .NET type it maps to.
    /// </summary>
    public class DbDataType
    {
        public int Precision { get; set; }

        public int ProviderType { get; set; }

        public int Scale { get; set; }

        public int Size { get; set; }

        public Type Type { get; set; }
    }
}
