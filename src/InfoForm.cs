using System.Windows.Forms;

namespace brilaRio
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public partial class InfoForm : Form
    {
        public InfoForm()
        {
            InitializeComponent();
            lab_Name.Text = Application.ProductName;
            lab_Ver.Text = "Version " + Application.ProductVersion;
        }
    }
}
