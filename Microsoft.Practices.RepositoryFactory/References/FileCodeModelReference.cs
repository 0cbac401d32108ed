using System;
using Microsoft.Practices.RecipeFramework;
using System.Runtime.Serialization;
using Microsoft.Practices.RepositoryFactory.Properties;
using EnvDTE;

namespace Microsoft.Practices.RepositoryFactory.References
{
    /// <summary>
    /// Validates that the ProjectItem has a code model and belongs to a data contracts project
    /// </summary>
    [Serializable]
    public class FileCodeModelReference : UnboundRecipeReference
    {
        /// <summary>
		/// This constructor is necessary for the serialization process
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected FileCodeModelReference(SerializationInfo info,
								StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="recipe"></param>
		public FileCodeModelReference(string recipe)
			: base(recipe)
		{
		}

        /// <summary>
        /// The Product family where the mapping is used
        /// </summary>
        public override string AppliesTo
        {
            get { return Resources.FileCodeModelReference; }
        }

        /// <summary>
        /// Validates that the ProjectItem 
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public override bool IsEnabledFor(object target)
        {
            // Enabled only for project items with a code model whose project has the
            // IsWCFDataContractsProject global set to a string that parses as true.
            ProjectItem item = target as ProjectItem;

            if (item != null && item.FileCodeModel != null)
            {
                Project project = item.ContainingProject;
                //If we cannot get this value the item is not valid
                try
                {
                    // Reading project globals can throw, and so can the string cast of a
                    // non-string value. Any exception leaves the item disabled.
                    if (project.Globals.get_VariableExists("IsWCFDataContractsProject"))
                    {
                        string value = (string)project.Globals.get_VariableValue("IsWCFDataContractsProject");
                        bool boolValue;
                        // bool.TryParse ignores case and surrounding whitespace. Anything other
                        // than true or false falls through to false.
                        if (bool.TryParse(value, out boolValue))
                        {
                            return boolValue;
                        }
                    }
                }
                catch
                { }
            }
            return false;
        }

    }
}
