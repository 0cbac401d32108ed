/*
 * A view for mapping stored procedure input parameters to entity properties, with every decision
 * passed to a presenter. The constructor registers the page as the presenter's View so the
 * presenter can call back into its fill and update methods. Load, add, remove and completion
 * events go to the presenter. UpdateDropDowns moves a mapped parameter and property out of their
 * list boxes and into the mappings list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;

namespace Microsoft.Practices.RepositoryFactory.CustomPages.CreateRepositoryPages
{
    public partial class MapInputParametersPage : UserControl, IMapInputParametersPage
    {
        MapInputParametersPagePresenter presenter;

        public MapInputParametersPage(MapInputParametersPagePresenter presenter)
        {
            InitializeComponent();
            this.presenter = presenter;
            // Setting View here lets OnPageLoad fill the lists through this instance.
            this.presenter.View = this;
        }

        #region IMapInputParametersPage Members

        public void FillEntityProperties(List<Property> properties)
        {
            // Clearing first makes a repeated fill replace the list instead of appending;
            // DisplayMember shows each property by its Name.
            propertiesListbox.Items.Clear();
            propertiesListbox.DisplayMember = "Name";
            foreach (Property property in properties)
            {
                propertiesListbox.Items.Add(property);
            }
        }

        public void FillStoredProcedureInputParameters(List<Parameter> parameters)
        {
            parametersListbox.Items.Clear();
            parametersListbox.DisplayMember = "Name";
            foreach (Parameter parameter in parameters)
            {
                parametersListbox.Items.Add(parameter);
            }
        }

        #endregion

        #region IWizardPage Members

        public bool IsDataValid
        {
            // Always true: this page runs no validation of its own.
            get { return true;}
        }

        public void Complete()
        {
            // Passes the number of parameters still listed. Since UpdateDropDowns removes each
            // mapped parameter from this list, 3 parameters with 2 mapped pass 1.
            presenter.OnComplete(parametersListbox.Items.Count);
        }

        #endregion

        private void OnMapInputParametersPageLoad(object sender, System.EventArgs e)
        {
            presenter.OnPageLoad();
        }

        private void addButton_Click(object sender, System.EventArgs e)
        {
            // SelectedIndex -1 means no selection, so the click does nothing unless both lists
            // have a selection.
            if (parametersListbox.SelectedIndex != -1 && propertiesListbox.SelectedIndex != -1)
            {
                Parameter parameter = (Parameter)parametersListbox.SelectedItem;
                Property property = (Property)propertiesListbox.SelectedItem;
                presenter.OnAddMapping(parameter, property);
            }
        }

        #region IMapInputParametersPage Members


        public void UpdateDropDowns(Parameter parameter, Property property, PropertyParameterMapping parameterMapping)
        {
            // Taking the mapped items out of the source lists keeps the same parameter or property
            // from being picked again.
            parametersListbox.Items.Remove(parameter);
            propertiesListbox.Items.Remove(property);
            // mappingsListbox has no DisplayMember, so each mapping is shown by its ToString().
            mappingsListbox.Items.Add(parameterMapping);
        }

        public void FillExistingMappings(List<PropertyParameterMapping> mappings)
        {
            // Clearing first replaces any mappings shown earlier.
            mappingsListbox.Items.Clear();
            foreach (PropertyParameterMapping mapping in mappings)
            {
                mappingsListbox.Items.Add(mapping);
            }
        }

        #endregion

        private void removeButton_Click(object sender, System.EventArgs e)
        {
            // Without a selected mapping the click does nothing; removal itself is left to the
            // presenter.
            if (mappingsListbox.SelectedIndex != -1)
            {
                PropertyParameterMapping mapping = (PropertyParameterMapping)mappingsListbox.SelectedItem;
                presenter.OnRemoveMapping(mapping);
            }
        }

        #region IMapInputParametersPage Members


        public void DisplayWarningNonAllParametersMapped()
        {
            // Shown as a modal box owned by this page.
            MessageBox.Show(this, "Warning! Not all the input parameters were mapped it might produce runtime errors.", "Warning",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion
    }
}
