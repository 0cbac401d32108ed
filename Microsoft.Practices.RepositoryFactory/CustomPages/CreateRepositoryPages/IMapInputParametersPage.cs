/*
 * The view side of the parameter-mapping page. MapInputParametersPagePresenter calls the three
 * Fill methods on page load and after each removal, giving only unmapped parameters and
 * properties, and it calls UpdateDropDowns after it adds a mapping.
 */
using System.Collections.Generic;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;

namespace Microsoft.Practices.RepositoryFactory.CustomPages.CreateRepositoryPages
{
    /// <summary>
    /// The view of the page that maps stored procedure input parameters to entity properties.
    /// </summary>
    public interface IMapInputParametersPage : IWizardPage
    {
        void FillEntityProperties(List<Property> properties);

        void FillStoredProcedureInputParameters(List<Parameter> parameters);

        void FillExistingMappings(List<PropertyParameterMapping> mappings);

        void UpdateDropDowns(Parameter parameter, Property property, PropertyParameterMapping parameterMapping);

        /// <summary>
        /// The presenter's OnComplete calls this when the unmapped count it is given is above zero.
        /// </summary>
        void DisplayWarningNonAllParametersMapped();
    }
}
