/*
 * Blank form carrying only the designer's 800 by 450 size and title.
 */
using System.Windows.Forms;

namespace AppServer.Commons.School
{
    public partial class frmTest : Form
    {
        public frmTest()
        {
            InitializeComponent();
        }
    }
}
