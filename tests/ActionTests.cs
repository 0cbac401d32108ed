/*
 * Checks the recipe actions and the source-control helper against real files, each test in its own
 * fresh temporary folder. GetWebConfigurationAction is expected to read a project's existing
 * configuration file, or create Web.config from a template, and to pick its default template by
 * project language. PersistRecipeStateAction is expected to check out and overwrite the solution's
 * .rcpstate file. TFSHelper.CheckOutFile is expected to clear a read-only flag on a file outside
 * source control and to throw when it has no DTE or the checkout is refused.
 */
using System;
using System.ComponentModel.Design;
using System.IO;
using System.Xml;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RepositoryFactory.Actions;
using Microsoft.Practices.RepositoryFactory.Actions.Configuration;
using Microsoft.Practices.RepositoryFactory.CommonHelpers;
using Xunit;

public class ActionTests
{
    [Fact]
    public void GetWebConfigurationAddsWebConfigFromTheTemplateWhenTheProjectHasNone()
    {
        Project project = new Project(Path.Combine(Folders.New(), "Site"));
        GetWebConfigurationAction action = new GetWebConfigurationAction();
        action.Project = project;
        // The template path climbs one level from the project folder, so the template file sits in
        // the fresh temporary folder beside the project, not inside it.
        action.Template = Path.Combine(project.FullName, "..", "WebConfig.vstemplate");
        // The template holds a plain configuration document. After Execute its appSettings entry
        // must be readable through action.Configuration, and a Web.config must exist in the
        // project folder, so the template is expected to be turned into the project's own file.
        File.WriteAllText(action.Template, "<configuration><appSettings><add key=\"from\" value=\"template\" /></appSettings></configuration>");

        action.Execute();

        Assert.Equal("template", action.Configuration.AppSettings.Settings["from"].Value);
        Assert.True(File.Exists(Path.Combine(project.FullName, "Web.config")));
    }

    [Fact]
    public void GetWebConfigurationReadsAnExistingAppConfig()
    {
        Project project = new Project(Folders.New());
        // With an App.config already in the project, that file is expected to become the
        // configuration, and no Web.config may be created beside it.
        File.WriteAllText(Path.Combine(project.FullName, "App.config"), "<configuration />");
        GetWebConfigurationAction action = new GetWebConfigurationAction();
        action.Project = project;

        action.Execute();

        Assert.EndsWith("App.config", action.Configuration.FilePath);
        Assert.False(File.Exists(Path.Combine(project.FullName, "Web.config")));
    }

    [Fact]
    public void TheDefaultTemplateIsChosenByProjectLanguage()
    {
        string root = Folders.New();
        // Builds the template layout Web\<language>\1033\WebConfig.zip\WebConfig.vstemplate for
        // both languages. Each template's text is its language name, so the file the action picks
        // can be identified by its content.
        string web = Path.Combine(root, "Common7", "IDE", "ItemTemplatesCache", "Web");
        foreach (string language in new[] { "CSharp", "VisualBasic" })
        {
            Directory.CreateDirectory(Path.Combine(web, language, "1033", "WebConfig.zip"));
            File.WriteAllText(Path.Combine(web, language, "1033", "WebConfig.zip", "WebConfig.vstemplate"), language);
        }
        // Points VS80COMNTOOLS at Common7\Tools under the fresh root, next to the Common7\IDE tree
        // built above. The variable is process-wide, so it stays set for any test that runs after
        // this one in the same process.
        Environment.SetEnvironmentVariable("VS80COMNTOOLS", Directory.CreateDirectory(Path.Combine(root, "Common7", "Tools")).FullName);
        Project csharp = new Project(Path.Combine(root, "CSharpSite"));
        // The only difference between the two projects is this .cs code-behind file. Its presence
        // is expected to select the CSharp template, and its absence the VisualBasic one.
        File.WriteAllText(Path.Combine(csharp.FullName, "Default.aspx.cs"), "");
        GetWebConfigurationAction forCSharp = new GetWebConfigurationAction();
        forCSharp.Project = csharp;
        GetWebConfigurationAction forOther = new GetWebConfigurationAction();
        forOther.Project = new Project(Path.Combine(root, "OtherSite"));

        // Template is read without calling Execute, so the default is expected to be resolved when
        // the property is read.
        Assert.Equal("CSharp", File.ReadAllText(forCSharp.Template));
        Assert.Equal("VisualBasic", File.ReadAllText(forOther.Template));
    }

    [Fact]
    public void PersistRecipeStateChecksOutAndSavesTheSolutionsStateFile()
    {
        string folder = Folders.New();
        string path = Path.Combine(folder, "Sample.rcpstate");
        File.WriteAllText(path, "<RecipeState Version=\"0\" />");
        DTE dte = new DTE();
        // Registers the state file with source control, passing false. The refusal test below
        // passes true for the same call and expects a CheckoutException.
        dte.SourceControl.Add(path, false);
        ServiceContainer services = new ServiceContainer();
        services.AddService(typeof(DTE), dte);
        PersistRecipeStateAction action = new PersistRecipeStateAction();
        // Adding the action to a RecipeContainer built over the service container is the only way
        // this test hands it the DTE.
        new RecipeContainer(services).Add(action);
        // The file to update is expected to be built from SolutionPath and SolutionName as
        // folder\Sample.rcpstate, the path written above.
        action.SolutionPath = folder;
        action.SolutionName = "Sample";
        action.RecipeState = new XmlDocument();
        action.RecipeState.LoadXml("<RecipeState Version=\"1\" />");

        action.Execute();

        // Passing needs both steps: the file is checked out, and the new Version 1 document has
        // replaced the Version 0 one on disk.
        Assert.True(dte.SourceControl.IsItemCheckedOut(path));
        XmlDocument saved = new XmlDocument();
        saved.Load(path);
        Assert.Equal("1", saved.DocumentElement.GetAttribute("Version"));
    }

    [Fact]
    public void CheckOutFileClearsReadOnlyOnAFileNotUnderSourceControl()
    {
        string path = Path.Combine(Folders.New(), "Free.txt");
        File.WriteAllText(path, "");
        File.SetAttributes(path, FileAttributes.ReadOnly);

        TFSHelper.CheckOutFile(new DTE(), path);

        // Masking the attributes with ReadOnly and comparing with 0 asserts the flag was cleared.
        // The DTE here has no entry for the file, unlike the ones registered through
        // SourceControl.Add.
        Assert.Equal(0, (int)(File.GetAttributes(path) & FileAttributes.ReadOnly));
    }

    [Fact]
    public void CheckOutFileFailsWithoutTheIdeOrWhenTheCheckoutIsRefused()
    {
        string path = Path.Combine(Folders.New(), "Locked.txt");
        File.WriteAllText(path, "");
        DTE dte = new DTE();
        dte.SourceControl.Add(path, true);

        // A null DTE is expected to give ArgumentNullException. A file registered with true is
        // expected to give CheckoutException, and that exception's message must name the path.
        Assert.Throws<ArgumentNullException>(() => TFSHelper.CheckOutFile(null, path));
        CheckoutException refused = Assert.Throws<CheckoutException>(() => TFSHelper.CheckOutFile(dte, path));
        Assert.Contains(path, refused.Message);
    }
}
