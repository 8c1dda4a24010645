using System;
using System.Windows.Forms;

namespace ReaderUtils
{
    /// <summary>
    /// Asks for a URL. OK leaves it in Tag.
    /// </summary>
    public partial class FormURL : Form
    {
        public FormURL()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Tag = textBoxURL.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
