using System;
using Microsoft.Practices.RecipeFramework;
using System.Runtime.Serialization;
using EnvDTE;
using System.Xml;
using Microsoft.Practices.RepositoryFactory.Properties;

namespace Microsoft.Practices.RepositoryFactory.References
{
    /// <summary>
    /// Enables a Recipe menu item when the current projectItem is a configuration file.
    /// </summary>
    [Serializable]
    public class ConfigurationFileRecipeReference : UnboundRecipeReference
    {
        /// <summary>
        /// Constructor for deserializing the object
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context.</param>
        protected ConfigurationFileRecipeReference(SerializationInfo info,
                                       StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Creates a reference to a recipe file that will appear on context menus
        /// when the selected ProjectItem is a config file
        /// </summary>
        /// <param name="recipe">The fully qualified path to the recipe</param>
        public ConfigurationFileRecipeReference(string recipe)
            : base(recipe)
        {
        }

        /// <summary>
        /// Evaluates true when the selected item is has a config extension and
        /// the root element is a configuration node.
        /// </summary>
        public override bool IsEnabledFor(object target)
        {
            ProjectItem item = target as ProjectItem;

            // get_FileNames(1) is the item's first file path, since EnvDTE indexes from 1. The
            // extension check runs before the file is opened, so other files are never parsed.
            if (item != null && item.get_FileNames(1).EndsWith(".config", StringComparison.InvariantCultureIgnoreCase))
            {
                // Only XmlException is caught. An IO error while opening the file is not handled
                // here.
                try
                {
                    // Only the root is read. MoveToContent skips the declaration, comments and
                    // whitespace to the first element, and the rest of the file is not parsed.
                    using (XmlReader reader = XmlReader.Create(item.get_FileNames(1)))
                    {
                        // The root name is compared case-insensitively, so <Configuration> also
                        // qualifies.
                        if (reader.MoveToContent() == XmlNodeType.Element &&
                            reader.LocalName.Equals("configuration", StringComparison.InvariantCultureIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
                catch (XmlException)
                {
                    //This is not a valid config file; might be a binary.
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The Product family where the mapping is used
        /// </summary>
        public override string AppliesTo
        {
            get { return Resources.ConfigurationFile_AppliesTo; }
        }

    }
}
