// Stand-in for the wizard framework (Microsoft.Practices.WizardFramework): a plain wizard form that
// shows its pages one below the other and sites them in the recipe's container, the custom page base,
// and the value editor, which offers its converter's standard values in a drop-down list, asked again
// each time the list takes the focus.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Microsoft.Practices.WizardFramework
{
    /// <summary>The wizard: its pages, and Finish, which closes it with DialogResult.OK.</summary>
    public class WizardForm : Form
    {
        private readonly IContainer container;
        private readonly FlowLayoutPanel pages = new FlowLayoutPanel();

        public WizardForm(IContainer container)
        {
            this.container = container;
            Text = "Wizard";
            ClientSize = new Size(700, 560);
            pages.Dock = DockStyle.Fill;
            pages.FlowDirection = FlowDirection.TopDown;
            pages.WrapContents = false;
            pages.AutoScroll = true;
            Button finish = new Button();
            finish.Text = "Finish";
            finish.Dock = DockStyle.Bottom;
            finish.DialogResult = DialogResult.OK;
            Controls.Add(pages);
            Controls.Add(finish);
        }

        /// <summary>Sites the page in the recipe's container and shows it.</summary>
        public void AddPage(Control page)
        {
            container.Add(page);
            pages.Controls.Add(page);
        }
    }

    /// <summary>A page of the wizard; its own controls go into infoPanel.</summary>
    public class CustomWizardPage : UserControl, ISupportInitialize
    {
        protected Panel infoPanel = new Panel();

        public CustomWizardPage(WizardForm parent)
        {
            Size = new Size(680, 120);
            infoPanel.Dock = DockStyle.Fill;
            Controls.Add(infoPanel);
        }

        /// <summary>The size of the page's help box, which this stand-in does not draw.</summary>
        public Size InfoRTBoxSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Edits one value, chosen among the standard values of its converter.</summary>
    public class ValueEditor : UserControl, ISupportInitialize, ITypeDescriptorContext
    {
        private readonly ComboBox values = new ComboBox();
        private object value;

        public ValueEditor()
        {
            Dock = DockStyle.Top;
            values.Dock = DockStyle.Fill;
            values.DropDownStyle = ComboBoxStyle.DropDownList;
            values.FormattingEnabled = true;
            values.Format += delegate(object sender, ListControlConvertEventArgs e) { e.Value = ConverterInstance.ConvertToString(this, e.ListItem); };
            values.SelectedIndexChanged += delegate { Value = values.SelectedItem; };
            values.Enter += delegate { ListValues(); };
            Height = values.PreferredHeight + 4;
            Controls.Add(values);
        }

        public event ComponentChangedEventHandler ValueChanged;

        public TypeConverter ConverterInstance { get; set; }

        public UITypeEditor EditorInstance { get; set; }

        public Type EditorType { get; set; }

        public bool ReadOnly { get; set; }

        public string ToolTip { get; set; }

        public bool ValueRequired { get; set; }

        public Type ValueType { get; set; }

        /// <summary>Raises ValueChanged whenever the value changes.</summary>
        public object Value
        {
            get { return value; }
            set
            {
                object oldValue = this.value;
                if (Equals(oldValue, value)) { return; }
                this.value = value;
                if (ValueChanged != null) { ValueChanged(this, new ComponentChangedEventArgs(this, null, oldValue, value)); }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ListValues();
        }

        /// <summary>Lists the converter's standard values, once one is assigned, keeping the shown choice.</summary>
        private void ListValues()
        {
            string shown = values.Text;
            values.Items.Clear();
            if (ConverterInstance != null && ConverterInstance.GetStandardValuesSupported(this))
            {
                foreach (object item in ConverterInstance.GetStandardValues(this))
                {
                    values.Items.Add(item);
                }
            }
            values.SelectedIndex = values.FindStringExact(shown);
        }

        IContainer ITypeDescriptorContext.Container { get { return Site == null ? null : Site.Container; } }

        object ITypeDescriptorContext.Instance { get { return this; } }

        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor { get { return null; } }

        bool ITypeDescriptorContext.OnComponentChanging() { return true; }

        void ITypeDescriptorContext.OnComponentChanged() { }

        object IServiceProvider.GetService(Type serviceType) { return GetService(serviceType); }
    }
}
