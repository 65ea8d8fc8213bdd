using System.Windows.Forms;

namespace AOB_Slave
{
    /// <summary>
    /// Shows a table value as text and lets the user change it.
    /// </summary>
    public partial class FormSetValue : Form
    {
        public FormSetValue()
        {
            InitializeComponent();
        }

        public void SetValue(string value)
        {
            textBoxValue.Text = value;
        }

        public string GetValue()
        {
            return textBoxValue.Text;
        }
    }
}
