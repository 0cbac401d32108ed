/*
 * Checks when the recipe references apply to a project item. ConfigurationFileRecipeReference
 * should apply to .config files whose root element is configuration. FileCodeModelReference should
 * apply to .cs files of a project whose IsWCFDataContractsProject global is the string "true".
 * Item writes the file into the project folder, then looks it up by name among
 * project.ProjectItems and returns null if it is not listed.
 */
using System.IO;
using EnvDTE;
using Microsoft.Practices.RepositoryFactory.References;
using Xunit;

public class ReferenceTests
{
    private static ProjectItem Item(Project project, string name, string content)
    {
        File.WriteAllText(Path.Combine(project.FullName, name), content);
        foreach (ProjectItem item in project.ProjectItems)
        {
            if (item.Name == name) { return item; }
        }
        return null;
    }

    /// <summary>
    /// The first row shows that an XML declaration and a comment before the root are still
    /// accepted. A different root, text that is not XML, or another extension are each expected to
    /// leave the reference disabled.
    /// </summary>
    [Theory]
    [InlineData("Web.config", "<?xml version=\"1.0\"?>\n<!-- settings -->\n<configuration />", true)]
    [InlineData("Web.config", "<settings />", false)]
    [InlineData("Web.config", "not xml", false)]
    [InlineData("Settings.xml", "<configuration />", false)]
    public void ConfigurationFileReferenceIsEnabledForConfigFilesWithAConfigurationRoot(string name, string content, bool enabled)
    {
        ConfigurationFileRecipeReference reference = new ConfigurationFileRecipeReference("Recipe");

        Assert.Equal(enabled, reference.IsEnabledFor(Item(new Project(Folders.New()), name, content)));
        Assert.NotEmpty(reference.AppliesTo);
    }

    [Theory]
    [InlineData("Contract.cs", "true", true)]
    [InlineData("Contract.cs", "false", false)]
    [InlineData("Contract.cs", null, false)]
    [InlineData("Contract.cs", true, false)]
    [InlineData("Contract.xml", "true", false)]
    public void FileCodeModelReferenceIsEnabledForCodeOfADataContractsProject(string name, object global, bool enabled)
    {
        Project project = new Project(Folders.New());
        // The global is set only for non-null rows, so the null case tests a project where the
        // variable is absent.
        if (global != null) { project.Globals.set_VariableValue("IsWCFDataContractsProject", global); }
        FileCodeModelReference reference = new FileCodeModelReference("Recipe");

        Assert.Equal(enabled, reference.IsEnabledFor(Item(project, name, "")));
        Assert.NotEmpty(reference.AppliesTo);
    }
}
