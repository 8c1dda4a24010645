using System.Windows.Forms;

namespace MineRia
{
    /// <summary>
    /// Tells the user that a newer version of the product is available.
    /// </summary>
    public partial class FormUpdate : Form
    {
        public FormUpdate()
        {
            InitializeComponent();
            labelMessage.Text = string.Format("A newer version of {0} is available.", Application.ProductName);
        }
    }
}
