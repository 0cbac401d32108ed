using System.Collections.Generic;

namespace Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel
{
    /// <summary>
    /// An entity mapped to a table, with its properties.
    /// </summary>
    public class Entity
    {
        private List<Property> properties = new List<Property>();

        public string Name { get; set; }

        public string TableName { get; set; }

        public List<Property> Properties
        {
            get { return properties; }
        }
    }
}
