/*
 * A wizard page with two value editors: one chooses the project that hosts the repository service,
 * the other chooses connection string settings. When the page is given a non-null site, the Site
 * setter assigns each editor its value type and a configured converter, and adds it to the site's
 * container. Each editor's ValueChanged handler copies the new choice into the wizard's
 * IDictionaryService under fixed keys. The two recipe arguments read and write the editors'
 * values, with ConfigurationItem converting between a project and its configuration item.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using Microsoft.Practices.RecipeFramework;
using Microsoft.Practices.WizardFramework;
using Microsoft.Practices.RecipeFramework.Extensions.Converters;
using System.Configuration;
using EnvDTE;
using Microsoft.Practices.RepositoryFactory.Actions.Configuration.Helpers;

namespace Microsoft.Practices.RepositoryFactory.CustomPages
{
	/// <summary>
	/// Obtains the connection settings for the service hosting the repository
	/// </summary>
	public class ConnectionCP : CustomWizardPage
	{
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both editors are created in InitializeComponent but get their value types and converters
        /// only in the Site setter.
        /// </summary>
        private ValueEditor veConnectionSettings;
        private ValueEditor veHostProject;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the components container; the finalizer path just
			// calls the base.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Places both editors in infoPanel and wires their ValueChanged handlers. Value types and
        /// converters stay null here and are filled in by the Site setter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionCP));
            this.veHostProject = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.veConnectionSettings = new Microsoft.Practices.WizardFramework.ValueEditor();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.veHostProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.veConnectionSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.AccessibleDescription = null;
            this.infoPanel.AccessibleName = null;
            resources.ApplyResources(this.infoPanel, "infoPanel");
            this.infoPanel.BackgroundImage = null;
            this.infoPanel.Controls.Add(this.veHostProject);
            this.infoPanel.Controls.Add(this.veConnectionSettings);
            this.infoPanel.Font = null;
            this.infoPanel.Controls.SetChildIndex(this.veConnectionSettings, 0);
            this.infoPanel.Controls.SetChildIndex(this.veHostProject, 0);
            // 
            // veHostProject
            // 
            this.veHostProject.AccessibleDescription = null;
            this.veHostProject.AccessibleName = null;
            resources.ApplyResources(this.veHostProject, "veHostProject");
            this.veHostProject.BackColor = System.Drawing.SystemColors.Window;
            this.veHostProject.BackgroundImage = null;
            this.veHostProject.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veHostProject.ConverterInstance = null;
            this.veHostProject.EditorInstance = null;
            this.veHostProject.EditorType = null;
            this.veHostProject.Font = null;
            this.veHostProject.ForeColor = System.Drawing.SystemColors.WindowText;
            this.veHostProject.Name = "veHostProject";
            this.veHostProject.ReadOnly = false;
            this.veHostProject.ToolTip = "";
            this.veHostProject.ValueRequired = false;
            this.veHostProject.ValueType = null;
            this.veHostProject.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veHostProject_ValueChanged);
            // 
            // veConnectionSettings
            // 
            this.veConnectionSettings.AccessibleDescription = null;
            this.veConnectionSettings.AccessibleName = null;
            resources.ApplyResources(this.veConnectionSettings, "veConnectionSettings");
            this.veConnectionSettings.BackColor = System.Drawing.SystemColors.Window;
            this.veConnectionSettings.BackgroundImage = null;
            this.veConnectionSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.veConnectionSettings.ConverterInstance = null;
            this.veConnectionSettings.EditorInstance = null;
            this.veConnectionSettings.EditorType = null;
            this.veConnectionSettings.Font = null;
            this.veConnectionSettings.ForeColor = System.Drawing.SystemColors.WindowText;
            this.veConnectionSettings.Name = "veConnectionSettings";
            this.veConnectionSettings.ReadOnly = false;
            this.veConnectionSettings.ToolTip = "";
            this.veConnectionSettings.ValueRequired = false;
            this.veConnectionSettings.ValueType = null;
            this.veConnectionSettings.ValueChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.veConnectionSettings_ValueChanged);
            // 
            // ConnectionCP
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.InfoRTBoxSize = new System.Drawing.Size(661, 74);
            this.Name = "ConnectionCP";
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.veHostProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.veConnectionSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">The parent wizard</param>
		public ConnectionCP( WizardForm parent )
			: base( parent )
		{
			// The Site setter dereferences both editors, so they must exist before a site is
			// assigned.
			InitializeComponent();
		}

        /// <summary>
        /// The configuration <see cref="ProjectItem"/> of the project to host the Repository Service
        /// </summary>
        [RecipeArgument]
        public ProjectItem ConfigurationItem
        {
            // The editor holds the host project; the argument is that project's configuration item.
            get { return veHostProject.Value == null ? null : ConfigurationVSHelper.GetConfigurationItem((Project)veHostProject.Value); }
            // The editor stores only the item's containing project. The getter therefore returns
            // the item that ConfigurationVSHelper finds for that project, which need not be the
            // item that was assigned.
            set { veHostProject.Value = value == null ? null : value.ContainingProject; }
        }

        /// <summary>
        /// Connection string settings for the Repository
        /// </summary>
        [RecipeArgument]
        public ConnectionStringSettings ConnectionSettings
        {
            // as yields null when the editor holds nothing or a value of another type.
            get { return veConnectionSettings.Value as ConnectionStringSettings; }
            set { veConnectionSettings.Value = value; }
        }
 
        /// <summary>
        /// Assigns the value editors their respective converters
        /// </summary>
        public override ISite Site
        {
            get { return base.Site; }
            set
            {
                // The base site is set first because the editors are added to base.Site.Container
                // below.
                base.Site = value;

                // With a null site nothing is configured, and the editors stay without converters.
                if (value != null)
                {
                    // The value type, container membership and converter are all assigned between
                    // BeginInit and EndInit.
                    veHostProject.BeginInit();
                    veHostProject.ValueType = typeof(Project);
                    base.Site.Container.Add(veHostProject);

                    ProjectWithResponsibilityConverter projectConverter = new ProjectWithResponsibilityConverter();
                    StringDictionary projectConverterSettings = new StringDictionary();
                    projectConverterSettings.Add("ResponsibilityArgument", "IsHostProject");
                    // The converter receives its settings through Configure before it is attached
                    // to the editor.
                    projectConverter.Configure(projectConverterSettings);
                    veHostProject.ConverterInstance = projectConverter;
                    veHostProject.EndInit();


                    veConnectionSettings.BeginInit();
                    veConnectionSettings.ValueType = typeof (ConnectionStringSettings);
                    base.Site.Container.Add(veConnectionSettings);

                    ConnectionStringConverter connectionConverter = new ConnectionStringConverter();
                    StringDictionary connectionConverterSettings = new StringDictionary();
                    // "ConfigurationItem" is the same key under which veHostProject_ValueChanged
                    // stores the host project's configuration item.
                    connectionConverterSettings.Add("ConfigurationItemArgument", "ConfigurationItem");
                    connectionConverter.Configure(connectionConverterSettings);
                    veConnectionSettings.ConverterInstance = connectionConverter;
                    veConnectionSettings.EndInit();
                }
            }
        }

        /// <summary>
        /// ConnectionStringSettings changed handler
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">Event arguments</param>
        private void veConnectionSettings_ValueChanged(object sender, ComponentChangedEventArgs e)
        {
            // The direct cast throws InvalidCastException for a value that is not
            // ConnectionStringSettings; a null value passes and is stored as null.
            ConnectionStringSettings settings = (ConnectionStringSettings)veConnectionSettings.Value;
            IDictionaryService dictionarySrv = (IDictionaryService)GetService(typeof(IDictionaryService));
            dictionarySrv.SetValue("ConnectionSettings", settings);
        }

        /// <summary>
        /// HostProject changed handler
        /// </summary>
        /// <param name="sender">Object that raises the event</param>
        /// <param name="e">Event arguments</param>
        private void veHostProject_ValueChanged(object sender, ComponentChangedEventArgs e)
        {
            // The project is stored under "ServiceHostProject", and its configuration item under
            // "ConfigurationItem", where the connection converter reads it. A non-Project value makes the cast throw.
            Project project = (Project)veHostProject.Value;
            IDictionaryService dictionarySrv = (IDictionaryService)GetService(typeof(IDictionaryService));
            dictionarySrv.SetValue("ServiceHostProject", project);
            // This runs after the project is stored. ConfigurationItem re-derives the item from
            // veHostProject and gives null when no project is chosen.
            dictionarySrv.SetValue("ConfigurationItem", ConfigurationItem);
        }
	}
}
