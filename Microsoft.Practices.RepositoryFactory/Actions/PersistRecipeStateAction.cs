using System;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.RepositoryFactory.CommonHelpers;
using EnvDTE80;
using EnvDTE;
using System.Xml;
using System.IO;

namespace Microsoft.Practices.RepositoryFactory.Actions
{
    /// <summary>
    /// Persists the RecipeState file for the Solution
    /// </summary>
    public class PersistRecipeStateAction : Microsoft.Practices.RecipeFramework.Action
    {
        private string solutionPath;
        
        /// <summary>
        /// Path where the solution resides
        /// </summary>
        [Input(Required=true)]
        public string SolutionPath
        {
            get { return solutionPath; }
            set { solutionPath = value; }
        }

        private string solutionName;

        /// <summary>
        /// The name of the solution
        /// </summary>
        [Input(Required = true)]
        public string SolutionName
        {
            get { return solutionName; }
            set { solutionName = value; }
        }

        private XmlDocument recipeState;

        /// <summary>
        /// The RecipeState in xml
        /// </summary>
        [Input(Required = true)]
        public XmlDocument RecipeState
        {
            get { return recipeState; }
            set { recipeState = value; }
        }

        /// <summary>
        /// Executes the action
        /// </summary>
        public override void Execute()
        {
            // The state file is <SolutionPath>\<SolutionName>.rcpstate. SolutionPath must not end
            // with a backslash, or the path gets a doubled separator.
            string filenameRecipeState = string.Format("{0}\\{1}.rcpstate", solutionPath, solutionName);

            DTE dte = base.GetService<DTE>(true);
            // Checkout has to come before Save, because a file under source control or marked
            // read-only could not be overwritten otherwise. If checkout fails, CheckOutFile throws
            // and nothing is saved.
            TFSHelper.CheckOutFile(dte, filenameRecipeState);
            recipeState.Save(filenameRecipeState);
        }

        /// <summary>
        /// Undo action with no undo operations.
        /// </summary>
        public override void Undo()
        {
        }
    }
}
