/*
 * User control showing one designer-placed text box; no further logic.
 */
using System.Windows.Forms;

namespace Settings.Base
{
    public partial class ucAccountSelect : UserControl
    {
        public ucAccountSelect()
        {
            InitializeComponent();
        }
    }
}
