using System;
using System.Configuration;
using System.IO;
using EnvDTE;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RepositoryFactory.Actions.Configuration.Helpers;
using Microsoft.Practices.RecipeFramework.Extensions.CommonHelpers;

namespace Microsoft.Practices.RepositoryFactory.Actions.Configuration
{
    /// <summary>
    /// Retrieves the Configuration for the ProjectItem if it exists
    /// </summary>
    public class GetWebConfigurationAction : ConfigurableAction
    {
        private Project project;
        private string template;
        private System.Configuration.Configuration configuration;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetWebConfigurationAction()
        {
            template = string.Empty;
        }

        /// <summary>
        /// Executes the action
        /// </summary>
        public override void Execute()
        {
            // GetConfiguration returns null when the project has no configuration file. In that
            // case a Web.config is added from Template and the configuration is read again.
            configuration = ConfigurationVSHelper.GetConfiguration(Project);
            //If configuration is null we should create the project item
            if (configuration == null)
            {
                Project.ProjectItems.AddFromTemplate(Template, "Web.config");
                // If this second read also finds nothing, Configuration is output as null.
                configuration = ConfigurationVSHelper.GetConfiguration(Project);
            }
        }

        /// <summary>
        /// Undo operation
        /// </summary>
        public override void Undo()
        {
            //No action here
        }


        /// <summary>
        /// Output Configuration
        /// </summary>
        [Output]
        public System.Configuration.Configuration Configuration
        {
            get { return configuration; }
        }
	
        /// <summary>
        /// Project to look for the App.Config/Web.Config item
        /// </summary>
        [Input(Required=true)]
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }

        /// <summary>
        /// Template file to create the .config
        /// </summary>
        [Input(Required = false)]
        public string Template
        {
            get 
            {
                // The template path is resolved lazily and cached in the field. A value set
                // explicitly is used as given.
                if (string.IsNullOrEmpty(template))
                {                    
                    // Requires the VS80COMNTOOLS variable of this process. When it is unset,
                    // Path.Combine throws ArgumentNullException. The path goes up from that folder
                    // into the IDE item template cache.
                    template = Path.GetFullPath(Path.Combine(Environment.GetEnvironmentVariable("VS80COMNTOOLS", EnvironmentVariableTarget.Process), @"..\IDE\ItemTemplatesCache\Web"));
                    // Any project that is not a C# web project gets the Visual Basic template.
                    if (DteHelperEx.IsWebCSharpProject(project))
                    {
                        //Default template
                        template = Path.Combine(template, @"CSharp\1033\WebConfig.zip\WebConfig.vstemplate");
                    }
                    else
                    {
                        template = Path.Combine(template, @"VisualBasic\1033\WebConfig.zip\WebConfig.vstemplate");
                    }
                }
                return template; }
            set { template = value; }
        }
    }
}
