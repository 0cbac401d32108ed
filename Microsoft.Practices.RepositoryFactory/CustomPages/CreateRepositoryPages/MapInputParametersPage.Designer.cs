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
            this.resultSetListbox = new System.Windows.Forms.Label();
            this.entityPropertiesLabel = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.removeButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.propertiesListbox = new System.Windows.Forms.ListBox();
            this.parametersListbox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // resultSetListbox
            // 
            this.resultSetListbox.AutoSize = true;
            this.resultSetListbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultSetListbox.Location = new System.Drawing.Point(14, 11);
            this.resultSetListbox.Name = "resultSetListbox";
            this.resultSetListbox.Size = new System.Drawing.Size(117, 15);
            this.resultSetListbox.TabIndex = 13;
            this.resultSetListbox.Text = "Input Parameters";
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
            // listBox3
            // 
            this.listBox3.FormattingEnabled = true;
            this.listBox3.Location = new System.Drawing.Point(17, 189);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(473, 95);
            this.listBox3.TabIndex = 11;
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
            this.Controls.Add(this.resultSetListbox);
            this.Controls.Add(this.entityPropertiesLabel);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.propertiesListbox);
            this.Controls.Add(this.parametersListbox);
            this.Name = "MapInputParametersPage";
            this.Size = new System.Drawing.Size(504, 294);
            this.Load += new System.EventHandler(this.OnMapResultSetPageLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label resultSetListbox;
        private System.Windows.Forms.Label entityPropertiesLabel;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.ListBox propertiesListbox;
        private System.Windows.Forms.ListBox parametersListbox;
    }
}
