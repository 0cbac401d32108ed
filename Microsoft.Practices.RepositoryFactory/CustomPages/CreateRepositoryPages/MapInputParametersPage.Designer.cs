namespace Microsoft.Practices.RepositoryFactory.CustomPages.CreateRepositoryPages
{
    partial class MapInputParametersPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.inputParametersLabel = new System.Windows.Forms.Label();
            this.entityPropertiesLabel = new System.Windows.Forms.Label();
            this.mappingsListbox = new System.Windows.Forms.ListBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.propertiesListbox = new System.Windows.Forms.ListBox();
            this.parametersListbox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // inputParametersLabel
            // 
            this.inputParametersLabel.AutoSize = true;
            this.inputParametersLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputParametersLabel.Location = new System.Drawing.Point(14, 11);
            this.inputParametersLabel.Name = "inputParametersLabel";
            this.inputParametersLabel.Size = new System.Drawing.Size(117, 15);
            this.inputParametersLabel.TabIndex = 13;
            this.inputParametersLabel.Text = "Input Parameters";
            // 
            // entityPropertiesLabel
            // 
            this.entityPropertiesLabel.AutoSize = true;
            this.entityPropertiesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.entityPropertiesLabel.Location = new System.Drawing.Point(331, 11);
            this.entityPropertiesLabel.Name = "entityPropertiesLabel";
            this.entityPropertiesLabel.Size = new System.Drawing.Size(112, 15);
            this.entityPropertiesLabel.TabIndex = 12;
            this.entityPropertiesLabel.Text = "Entity Properties";
            // 
            // mappingsListbox
            // 
            this.mappingsListbox.FormattingEnabled = true;
            this.mappingsListbox.Location = new System.Drawing.Point(17, 189);
            this.mappingsListbox.Name = "mappingsListbox";
            this.mappingsListbox.Size = new System.Drawing.Size(473, 95);
            this.mappingsListbox.TabIndex = 11;
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(218, 91);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 10;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(218, 62);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 9;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // propertiesListbox
            // 
            this.propertiesListbox.FormattingEnabled = true;
            this.propertiesListbox.Location = new System.Drawing.Point(331, 30);
            this.propertiesListbox.Name = "propertiesListbox";
            this.propertiesListbox.Size = new System.Drawing.Size(159, 147);
            this.propertiesListbox.TabIndex = 8;
            // 
            // parametersListbox
            // 
            this.parametersListbox.FormattingEnabled = true;
            this.parametersListbox.Location = new System.Drawing.Point(17, 30);
            this.parametersListbox.Name = "parametersListbox";
            this.parametersListbox.Size = new System.Drawing.Size(159, 147);
            this.parametersListbox.TabIndex = 7;
            // 
            // MapInputParametersPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.inputParametersLabel);
            this.Controls.Add(this.entityPropertiesLabel);
            this.Controls.Add(this.mappingsListbox);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.propertiesListbox);
            this.Controls.Add(this.parametersListbox);
            this.Name = "MapInputParametersPage";
            this.Size = new System.Drawing.Size(504, 294);
            this.Load += new System.EventHandler(this.OnMapInputParametersPageLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label inputParametersLabel;
        private System.Windows.Forms.Label entityPropertiesLabel;
        private System.Windows.Forms.ListBox mappingsListbox;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.ListBox propertiesListbox;
        private System.Windows.Forms.ListBox parametersListbox;
    }
}
