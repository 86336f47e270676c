using System.Windows.Forms;

namespace brilaRio
{
    /// <summary>
    /// Asks to restart the computer now, or, made with mode 1, to save the changed settings to
    /// CMOS. OK or Cancel.
    /// </summary>
    public partial class RebootForm : Form
    {
        public RebootForm()
        {
            InitializeComponent();
            lab_Msg.Text = "Do you want to restart now ?";
        }

        public RebootForm(int mode)
        {
            InitializeComponent();
            if (mode == 1)
                lab_Msg.Text = "Do you want to save the changed settings to CMOS now ?";
            else
                lab_Msg.Text = "Do you want to restart now ?";
        }
    }
}
