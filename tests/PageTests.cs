/*
 * Drives the custom wizard pages through their controls. ConnectionCP is hosted in a WizardForm
 * whose RecipeContainer supplies a DTE and a dictionary service, and choices made in its value
 * editors are expected to land in that dictionary. MapInputParametersPage is shown in a form, and
 * its list boxes and buttons add and remove parameter-to-property mappings. A recording view
 * checks when the presenter warns about unmapped parameters.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RecipeFramework.Extensions.Converters;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings;
using Microsoft.Practices.RepositoryFactory.CustomPages;
using Microsoft.Practices.RepositoryFactory.CustomPages.CreateRepositoryPages;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;
using Microsoft.Practices.WizardFramework;
using Xunit;

public class PageTests
{
    [Fact]
    public void ConnectionPagePutsEachChoiceIntoTheRecipeDictionary()
    {
        DictionaryService dictionary = new DictionaryService();
        ServiceContainer services = new ServiceContainer();
        services.AddService(typeof(DTE), new DTE());
        services.AddService(typeof(IDictionaryService), dictionary);
        using (WizardForm wizard = new WizardForm(new RecipeContainer(services)))
        {
            ConnectionCP page = new ConnectionCP(wizard);
            ValueEditor hostProject = (ValueEditor)page.Controls.Find("veHostProject", true)[0];
            ValueEditor connectionSettings = (ValueEditor)page.Controls.Find("veConnectionSettings", true)[0];
            // Before AddPage the editor has no converter. The assertion further down expects a
            // ProjectWithResponsibilityConverter once the page has been added to the wizard's
            // container.
            Assert.Null(hostProject.ConverterInstance);

            wizard.AddPage(page);
            Project project = new Project(Folders.New());
            File.WriteAllText(Path.Combine(project.FullName, "Web.config"),
                "<configuration><connectionStrings><add name=\"Main\" connectionString=\"Data Source=.\" /></connectionStrings></configuration>");
            // Setting Value raises ValueChanged. The project is then expected to appear under
            // "ServiceHostProject", and the connection editor's converter to offer the connection
            // strings from this project's Web.config.
            hostProject.Value = project;
            ConnectionStringSettings main = null;
            // The settings object is taken from the converter's standard values, not built by
            // hand. If no entry is named Main, main stays null, Value stays at its initial null
            // without raising ValueChanged, and the final assertion fails.
            foreach (ConnectionStringSettings settings in connectionSettings.ConverterInstance.GetStandardValues(connectionSettings))
            {
                if (settings.Name == "Main") { main = settings; }
            }
            connectionSettings.Value = main;

            Assert.IsType<ProjectWithResponsibilityConverter>(hostProject.ConverterInstance);
            Assert.Same(project, dictionary.GetValue("ServiceHostProject"));
            // The page is expected to expose the project's Web.config as ConfigurationItem, with
            // get_FileNames(1) returning its full path.
            Assert.Equal(Path.Combine(project.FullName, "Web.config"), page.ConfigurationItem.get_FileNames(1));
            Assert.Equal("Main", ((ConnectionStringSettings)dictionary.GetValue("ConnectionSettings")).Name);
        }
    }

    [Fact]
    public void MapInputParametersPageAddsAndRemovesMappings()
    {
        Parameter id = new Parameter { Name = "id" };
        Parameter name = new Parameter { Name = "name" };
        Property idProperty = new Property { Name = "Id" };
        Property nameProperty = new Property { Name = "Name" };
        // One mapping exists from the start, name to Name, so only id and Id begin unmapped.
        List<PropertyParameterMapping> mappings = new List<PropertyParameterMapping> { new PropertyParameterMapping(name, nameProperty) };
        MapInputParametersPage page = new MapInputParametersPage(new MapInputParametersPagePresenter(
            new List<Parameter> { id, name }, new List<Property> { idProperty, nameProperty }, mappings));
        ListBox parameters = (ListBox)page.Controls["parametersListbox"];
        ListBox properties = (ListBox)page.Controls["propertiesListbox"];
        ListBox mapped = (ListBox)page.Controls["mappingsListbox"];
        using (Form form = new Form())
        {
            form.Controls.Add(page);
            // The lists are checked only after the form is shown, so the page is expected to have
            // filled them by then.
            form.Show();
            // Already-mapped parameters and properties are expected to be left out of the two
            // lists.
            Assert.Equal(new object[] { id }, new ArrayList(parameters.Items).ToArray());
            Assert.Equal(new object[] { idProperty }, new ArrayList(properties.Items).ToArray());
            Assert.Equal("name -> Name", Assert.Single(mapped.Items).ToString());

            parameters.SelectedItem = id;
            properties.SelectedItem = idProperty;
            ((Button)page.Controls["addButton"]).PerformClick();
            // Clicking Add with id and Id selected is expected to append to the very list given to
            // the presenter. Both items must then leave their list boxes, emptying them.
            Assert.Equal(2, mappings.Count);
            Assert.Empty(parameters.Items);
            Assert.Empty(properties.Items);
            Assert.Equal("id -> Id", mapped.Items[1].ToString());

            // Index 0 is the original name -> Name mapping. Removing it must return name and Name
            // to their lists and leave id -> Id as the only mapping, both in the list box and in
            // the shared list.
            mapped.SelectedIndex = 0;
            ((Button)page.Controls["removeButton"]).PerformClick();
            Assert.Same(id, Assert.Single(mappings).Parameter);
            Assert.Equal(new object[] { name }, new ArrayList(parameters.Items).ToArray());
            Assert.Equal(new object[] { nameProperty }, new ArrayList(properties.Items).ToArray());
            Assert.Equal("id -> Id", Assert.Single(mapped.Items).ToString());
        }
    }

    /// <summary>
    /// Implements the view with no-op members and counts calls to
    /// DisplayWarningNonAllParametersMapped, so the presenter is tested without controls.
    /// IsDataValid is always true.
    /// </summary>
    private class RecordingView : IMapInputParametersPage
    {
        public int Warnings;

        public bool IsDataValid { get { return true; } }

        public void Complete() { }

        public void FillEntityProperties(List<Property> properties) { }

        public void FillStoredProcedureInputParameters(List<Parameter> parameters) { }

        public void FillExistingMappings(List<PropertyParameterMapping> mappings) { }

        public void UpdateDropDowns(Parameter parameter, Property property, PropertyParameterMapping parameterMapping) { }

        public void DisplayWarningNonAllParametersMapped() { Warnings++; }
    }

    /// <summary>
    /// Two unmapped parameters are expected to produce exactly one warning, and zero unmapped
    /// parameters none.
    /// </summary>
    [Theory]
    [InlineData(2, 1)]
    [InlineData(0, 0)]
    public void CompletingWarnsOnlyWhenParametersStayUnmapped(int unmapped, int warnings)
    {
        RecordingView view = new RecordingView();
        // The presenter gets empty lists, so in this test only the count passed to OnComplete
        // decides whether it warns.
        MapInputParametersPagePresenter presenter = new MapInputParametersPagePresenter(new List<Parameter>(), new List<Property>(), new List<PropertyParameterMapping>());
        presenter.View = view;

        presenter.OnComplete(unmapped);

        Assert.Equal(warnings, view.Warnings);
    }
}
