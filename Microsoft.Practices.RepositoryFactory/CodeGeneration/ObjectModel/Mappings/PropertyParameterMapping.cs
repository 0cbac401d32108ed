using System.Globalization;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;

namespace Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings
{
    /// <summary>
    /// Maps a stored procedure parameter to an entity property.
    /// </summary>
    public class PropertyParameterMapping
    {
        private readonly Parameter parameter;
        private readonly Property property;

        public PropertyParameterMapping(Parameter parameter, Property property)
        {
            this.parameter = parameter;
            this.property = property;
        }

        public Parameter Parameter
        {
            get { return parameter; }
        }

        public Property Property
        {
            get { return property; }
        }

        /// <summary>
        /// The mapping as the wizard lists it: parameter, then property.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} -> {1}", parameter.Name, property.Name);
        }
    }
}
