using System;
using System.Configuration;
using EnvDTE;

namespace Microsoft.Practices.RepositoryFactory.Actions.Configuration.Helpers
{
    /// <summary>
    /// Reads the configuration file of a project.
    /// </summary>
    public static class ConfigurationVSHelper
    {
        /// <summary>
        /// Opens the project's Web.config or App.config item, or returns null when it has neither.
        /// </summary>
        public static System.Configuration.Configuration GetConfiguration(Project project)
        {
            ProjectItem item = GetConfigurationItem(project);
            if (item == null)
            {
                return null;
            }
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = item.get_FileNames(1);
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Returns the project's Web.config or App.config item, or null when it has neither.
        /// </summary>
        public static ProjectItem GetConfigurationItem(Project project)
        {
            foreach (ProjectItem item in project.ProjectItems)
            {
                if (item.Name.Equals("Web.config", StringComparison.OrdinalIgnoreCase) ||
                    item.Name.Equals("App.config", StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }
    }
}
