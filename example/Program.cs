// The start: plays the host's part (the IDE and the recipe framework, through the stand-ins in stubs/)
// and runs the plug-in's actions, helpers, references and wizard pages on a folder project it makes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ClassLibrary1;
using ClassLibrary1.Business;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.Repository;
using Microsoft.Practices.RepositoryFactory.Actions;
using Microsoft.Practices.RepositoryFactory.Actions.Configuration;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings;
using Microsoft.Practices.RepositoryFactory.CodeGeneration.ObjectModel.Mappings.Helper;
using Microsoft.Practices.RepositoryFactory.CommonHelpers;
using Microsoft.Practices.RepositoryFactory.CustomPages;
using Microsoft.Practices.RepositoryFactory.CustomPages.CreateRepositoryPages;
using Microsoft.Practices.RepositoryFactory.References;
using Microsoft.Practices.RepositoryFactory.SchemaDiscovery.ObjectModel.Base;
using Microsoft.Practices.WizardFramework;

static class Program
{
    /// <summary>
    /// Windows Forms expects a single-threaded apartment on the thread that shows its forms, and
    /// the wizard dialog below runs on this one.
    /// </summary>
    [STAThread]
    static void Main()
    {
        DaoTableTest row = new DaoTableTest(1, "Widget", 2.5m);
        // GetCustomAttribute returns null when DaoTableTest carries no CodeGenDbTableAttribute, so
        // the next line relies on that attribute being present.
        CodeGenDbTableAttribute table = (CodeGenDbTableAttribute)Attribute.GetCustomAttribute(typeof(DaoTableTest), typeof(CodeGenDbTableAttribute));
        Console.WriteLine("DaoTableTest row of {0}.{1}: id={2}, name={3}, quantity={4}", table.TableSchema, table.TableName, row.id, row.name, row.quantity);
        Customer customer = new Customer("1 Main St", "Suite 2", "Springfield", 42, "ann@example.com", 7, "555-0100",
            "Ann", "555-0101", "Lee", "B.", "IL", "Jr.", "555-0102", "62701");
        Console.WriteLine("Customer {0}: {1} {2} {3} {4}, {5}, {6}, {7} {8}, employee {9}", customer.CustomerId, customer.FirstName,
            customer.MiddleName, customer.LastName, customer.Suffix, customer.Address1, customer.City, customer.State, customer.Zip, customer.EmployeeId);

        // The IDE: a solution folder with one project folder, and the item templates under VS80COMNTOOLS.
        string root = Path.Combine(Path.GetTempPath(), "RepositoryFactoryExample");
        // Removing the folder from an earlier run lets each run start from an empty project; the
        // stub Project constructor then recreates the project folder.
        if (Directory.Exists(root)) { Directory.Delete(root, true); }
        Project project = new Project(Path.Combine(root, "Service"));
        // The stub DteHelperEx counts a .cs file in the folder as the mark of a C# web project,
        // and as a project item this file has a code model, unlike Web.config.
        File.WriteAllText(Path.Combine(project.FullName, "Customer.cs"), "public class Customer { }");
        // Globals hold strings here: the project converter reads them with bool.TryParse on the
        // value cast as a string, so a boxed bool true would not select the project.
        project.Globals.set_VariableValue("IsWCFDataContractsProject", "true");
        project.Globals.set_VariableValue("IsHostProject", "true");
        string templates = Path.Combine(root, "Common7/IDE/ItemTemplatesCache/Web/CSharp/1033/WebConfig.zip");
        Directory.CreateDirectory(templates);
        Directory.CreateDirectory(Path.Combine(root, "Common7/Tools"));
        File.WriteAllText(Path.Combine(templates, "WebConfig.vstemplate"), "<configuration><connectionStrings>" +
            "<add name=\"Repository\" connectionString=\"Data Source=.;Initial Catalog=Repository\" /></connectionStrings></configuration>");
        Environment.SetEnvironmentVariable("VS80COMNTOOLS", Path.Combine(root, "Common7/Tools"));
        DTE dte = new DTE();
        dte.Solution.Projects.Add(project);
        DictionaryService dictionary = new DictionaryService();
        // Components added to the recipe container reach these two services through their site,
        // because RecipeContainer asks this provider first; an action not added before Execute has
        // no site, and the stub Action's GetService with ensureExists then throws.
        ServiceContainer services = new ServiceContainer();
        services.AddService(typeof(DTE), dte);
        services.AddService(typeof(IDictionaryService), dictionary);
        RecipeContainer recipe = new RecipeContainer(services);

        GetWebConfigurationAction getConfiguration = new GetWebConfigurationAction();
        recipe.Add(getConfiguration);
        getConfiguration.Project = project;
        getConfiguration.Execute();
        Console.WriteLine("Web.config template {0}", getConfiguration.Template);
        // Indexing ConnectionStrings by an absent name returns null, so this line needs a
        // Repository entry, like the one in the template written above.
        Console.WriteLine("Configuration {0}: {1}", getConfiguration.Configuration.FilePath,
            getConfiguration.Configuration.ConnectionStrings.ConnectionStrings["Repository"].ConnectionString);

        // The path has the form folder/name.rcpstate, built from the SolutionPath and SolutionName
        // given to the action below; the file is made read-only before Execute, and its content is
        // printed after.
        string statePath = Path.Combine(root, "Example.rcpstate");
        File.WriteAllText(statePath, "<RecipeState />");
        File.SetAttributes(statePath, FileAttributes.ReadOnly);
        PersistRecipeStateAction persist = new PersistRecipeStateAction();
        recipe.Add(persist);
        persist.SolutionPath = root;
        persist.SolutionName = "Example";
        persist.RecipeState = new XmlDocument();
        persist.RecipeState.LoadXml("<RecipeState><Recipe Name=\"CreateRepository\" /></RecipeState>");
        persist.Execute();
        Console.WriteLine("Recipe state {0}: {1}", statePath, File.ReadAllText(statePath));

        string controlled = Path.Combine(root, "Controlled.rcpstate");
        string locked = Path.Combine(root, "Locked.rcpstate");
        // Both files must exist before SourceControl.Add, which reads and sets their attributes;
        // the stub then marks them read-only.
        File.WriteAllText(controlled, "");
        File.WriteAllText(locked, "");
        dte.SourceControl.Add(controlled, false);
        // Passing true registers the file as refusing checkout, so the stub's CheckOutItem returns
        // false for it and leaves it read-only, while the first file becomes writable and checked
        // out.
        dte.SourceControl.Add(locked, true);
        TFSHelper.CheckOutFile(dte, controlled);
        Console.WriteLine("{0} checked out: {1}", controlled, dte.SourceControl.IsItemCheckedOut(controlled));
        try
        {
            TFSHelper.CheckOutFile(dte, locked);
        }
        catch (CheckoutException e)
        {
            Console.WriteLine("Checkout refused: {0}", e.Message);
        }

        Console.WriteLine("Artifacts folder {0}, namespace {1}", NameResolver.ResolveFolderName("Company.Data.Entities", "Company.Data.Access", "Customer"),
            NameResolver.ResolveNamespace("Company.Data.Entities", "Company.Data.Access", "Customer"));

        Entity entity = new Entity();
        entity.Name = "Customer";
        entity.TableName = "Customers";
        entity.Properties.Add(new Property { Name = "CustomerId", ColumnName = "CustomerID", IsPrimaryKey = true, Type = typeof(long) });
        entity.Properties.Add(new Property { Name = "LastName", ColumnName = "LastName", IsNullable = true, Type = typeof(string) });
        // The last value printed is True only when the clone holds new Property objects rather
        // than the ones in entity.Properties.
        Entity clone = (Entity)ClonerHelper.CloneEntities(new ArrayList { entity })[0];
        Console.WriteLine("Clone of {0} ({1}): {2}, {3}; a new instance: {4}", clone.Name, clone.TableName, clone.Properties[0].Name,
            clone.Properties[1].Name, !ReferenceEquals(clone.Properties[0], entity.Properties[0]));

        ProjectItem configItem = null;
        ProjectItem codeItem = null;
        // Each file in the folder is an item. Any name other than exactly Web.config (case counts)
        // becomes codeItem, and the last one seen wins. configItem stays null unless such a file
        // exists, and the loop below dereferences it.
        foreach (ProjectItem item in project.ProjectItems)
        {
            if (item.Name == "Web.config") { configItem = item; } else { codeItem = item; }
        }
        // For each reference the line prints whether it is enabled for the configuration file and
        // for the code file; in the stub only the .cs item has a non-null FileCodeModel.
        UnboundRecipeReference[] references = { new ConfigurationFileRecipeReference("ConfigureConnection"), new FileCodeModelReference("CreateRepository") };
        foreach (UnboundRecipeReference reference in references)
        {
            Console.WriteLine("{0}: recipe {1} applies to {2}: {3} {4}, {5} {6}", reference.GetType().Name, reference.Recipe,
                reference.AppliesTo, configItem.Name, reference.IsEnabledFor(configItem), codeItem.Name, reference.IsEnabledFor(codeItem));
        }

        // The wizard: the connection page lists the host projects and the connection strings of the
        // chosen project's configuration; the mapping page maps the procedure's input parameters.
        List<Parameter> parameters = new List<Parameter>();
        parameters.Add(new Parameter { Name = "customerId", DBName = "@CustomerId", Direction = ParameterDirection.Input });
        parameters.Add(new Parameter { Name = "lastName", DBName = "@LastName", Direction = ParameterDirection.Input });
        // The presenter adds mappings to this same list and removes them from it, so after the
        // wizard closes it holds what the user mapped, and the loop at the end prints it.
        List<PropertyParameterMapping> mappings = new List<PropertyParameterMapping>();
        using (WizardForm wizard = new WizardForm(recipe))
        {
            wizard.AddPage(new ConnectionCP(wizard));
            // entity.Properties is passed as is: the presenter hides properties that are already
            // mapped by comparing references to these Property objects.
            MapInputParametersPage mapPage = new MapInputParametersPage(new MapInputParametersPagePresenter(parameters, entity.Properties, mappings));
            wizard.AddPage(mapPage);
            // Complete runs only when the dialog ends with OK and the mapping page reports valid
            // data.
            if (wizard.ShowDialog() == DialogResult.OK && mapPage.IsDataValid)
            {
                mapPage.Complete();
            }
        }
        // The stub DictionaryService returns null for a key that was never set, and the (none)
        // branches below print that case.
        Project hostProject = (Project)dictionary.GetValue("ServiceHostProject");
        ConnectionStringSettings settings = (ConnectionStringSettings)dictionary.GetValue("ConnectionSettings");
        Console.WriteLine("ServiceHostProject: {0}", hostProject == null ? "(none)" : hostProject.Name);
        Console.WriteLine("ConnectionSettings: {0}", settings == null ? "(none)" : settings.Name + " = " + settings.ConnectionString);
        foreach (PropertyParameterMapping mapping in mappings)
        {
            // ToString gives the parameter name, then the property name, as in customerId ->
            // CustomerId.
            Console.WriteLine("Mapping {0}", mapping);
        }
    }
}
