// Stand-in for the recipe framework's extension library (Microsoft.Practices.RecipeFramework.Extensions):
// the IDE helper and the two converters that the plug-in's pages configure.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Globalization;
using System.IO;
using EnvDTE;

namespace Microsoft.Practices.RecipeFramework.Extensions.CommonHelpers
{
    public static class DteHelperEx
    {
        /// <summary>A folder project is taken for a C# web project when it holds C# code files.</summary>
        public static bool IsWebCSharpProject(Project project)
        {
            // Any .cs file anywhere under the folder, subfolders included, makes this true, so
            // this stub also counts a plain C# library folder as a C# web project; the real helper
            // judges a project by its kind and language, not by the files it holds.
            return Directory.GetFiles(project.FullName, "*.cs", SearchOption.AllDirectories).Length > 0;
        }
    }
}

namespace Microsoft.Practices.RecipeFramework.Extensions.Converters
{
    /// <summary>Offers the solution's projects whose global named by ResponsibilityArgument is true.</summary>
    public class ProjectWithResponsibilityConverter : TypeConverter
    {
        private string responsibility;

        public void Configure(StringDictionary attributes)
        {
            responsibility = attributes["ResponsibilityArgument"];
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<Project> projects = new List<Project>();
            foreach (Project project in ((DTE)context.GetService(typeof(DTE))).Solution.Projects)
            {
                bool value;
                if (project.Globals.get_VariableExists(responsibility) &&
                    bool.TryParse(project.Globals.get_VariableValue(responsibility) as string, out value) && value)
                {
                    projects.Add(project);
                }
            }
            return new StandardValuesCollection(projects);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            Project project = value as Project;
            return project != null && destinationType == typeof(string) ? project.Name : base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Offers the connection strings of the configuration file in the argument named by ConfigurationItemArgument.</summary>
    public class ConnectionStringConverter : TypeConverter
    {
        private string configurationItemArgument;

        public void Configure(StringDictionary attributes)
        {
            configurationItemArgument = attributes["ConfigurationItemArgument"];
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<ConnectionStringSettings> settings = new List<ConnectionStringSettings>();
            IDictionaryService dictionary = (IDictionaryService)context.GetService(typeof(IDictionaryService));
            ProjectItem item = dictionary.GetValue(configurationItemArgument) as ProjectItem;
            if (item != null)
            {
                ExeConfigurationFileMap map = new ExeConfigurationFileMap();
                map.ExeConfigFilename = item.get_FileNames(1);
                foreach (ConnectionStringSettings setting in ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).ConnectionStrings.ConnectionStrings)
                {
                    settings.Add(setting);
                }
            }
            return new StandardValuesCollection(settings);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            ConnectionStringSettings setting = value as ConnectionStringSettings;
            return setting != null && destinationType == typeof(string) ? setting.Name : base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
