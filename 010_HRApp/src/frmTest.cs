/*
 * Test form that only builds its designer-laid grid and nav bar.
 */
using System.Windows.Forms;

namespace HRApp
{
    public partial class frmTest : Form
    {
        public frmTest()
        {
            InitializeComponent();
        }
    }
}
