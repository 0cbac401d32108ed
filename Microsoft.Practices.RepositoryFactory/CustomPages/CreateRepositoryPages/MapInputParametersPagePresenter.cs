using System.Collections.Generic;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;

namespace Microsoft.Practices.RepositoryFactory.CustomPages.CreateRepositoryPages
{
    /// <summary>
    /// Keeps the mappings of stored procedure input parameters to entity properties and tells the
    /// view what to show.
    /// </summary>
    public class MapInputParametersPagePresenter
    {
        private readonly List<Parameter> parameters;
        private readonly List<Property> properties;
        private readonly List<PropertyParameterMapping> mappings;
        private IMapInputParametersPage view;

        /// <summary>
        /// The mappings list is the one the recipe keeps: mappings are added to it and removed from it.
        /// </summary>
        public MapInputParametersPagePresenter(List<Parameter> parameters, List<Property> properties,
            List<PropertyParameterMapping> mappings)
        {
            this.parameters = parameters;
            this.properties = properties;
            this.mappings = mappings;
        }

        public IMapInputParametersPage View
        {
            get { return view; }
            set { view = value; }
        }

        /// <summary>
        /// Shows the parameters and properties not yet mapped, and the existing mappings.
        /// </summary>
        public void OnPageLoad()
        {
            view.FillStoredProcedureInputParameters(parameters.FindAll(parameter => !mappings.Exists(mapping => mapping.Parameter == parameter)));
            view.FillEntityProperties(properties.FindAll(property => !mappings.Exists(mapping => mapping.Property == property)));
            view.FillExistingMappings(mappings);
        }

        public void OnAddMapping(Parameter parameter, Property property)
        {
            PropertyParameterMapping mapping = new PropertyParameterMapping(parameter, property);
            mappings.Add(mapping);
            view.UpdateDropDowns(parameter, property, mapping);
        }

        /// <summary>
        /// Drops the mapping; its parameter and property go back into the view's lists.
        /// </summary>
        public void OnRemoveMapping(PropertyParameterMapping mapping)
        {
            mappings.Remove(mapping);
            OnPageLoad();
        }

        public void OnComplete(int unmappedParameters)
        {
            if (unmappedParameters > 0)
            {
                view.DisplayWarningNonAllParametersMapped();
            }
        }
    }
}
