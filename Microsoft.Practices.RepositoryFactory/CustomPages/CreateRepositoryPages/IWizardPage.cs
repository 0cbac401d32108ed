namespace Microsoft.Practices.RepositoryFactory.CustomPages.CreateRepositoryPages
{
    /// <summary>
    /// A page of the create repository wizard.
    /// </summary>
    public interface IWizardPage
    {
        /// <summary>
        /// Whether the wizard may move on from this page.
        /// </summary>
        bool IsDataValid { get; }

        /// <summary>
        /// Called when the wizard finishes.
        /// </summary>
        void Complete();
    }
}
