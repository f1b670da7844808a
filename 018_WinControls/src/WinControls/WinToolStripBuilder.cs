using System.Drawing;
using System.Windows.Forms;
using Data;

namespace WinControls
{
    /// <summary>
    /// Builds the named items of the Win* tool strips: the forms switch on the clicked item's
    /// Name and find items by it (Items["btnSave"]); the shown text follows the interface
    /// language.
    /// </summary>
    internal static class WinToolStripBuilder
    {
        public static ToolStripButton Button(string name, string english, string arabic)
        {
            ToolStripButton button = new ToolStripButton();
            button.Name = name;
            button.Text = AppBaseEntity.RightToLeft ? arabic : english;
            button.ToolTipText = button.Text;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.ImageTransparentColor = Color.Magenta;
            return button;
        }

        /// <summary>
        /// The search box, named tbSearch.
        /// </summary>
        public static ToolStripTextBox SearchBox()
        {
            ToolStripTextBox textBox = new ToolStripTextBox();
            textBox.Name = "tbSearch";
            textBox.ToolTipText = AppBaseEntity.RightToLeft ? "بحث" : "Search";
            textBox.AutoSize = false;
            textBox.Width = 150;
            return textBox;
        }

        /// <summary>
        /// Exit goes to the far end of the strip.
        /// </summary>
        public static ToolStripButton ExitButton()
        {
            ToolStripButton button = Button("btnExit", "Exit", "خروج");
            button.Alignment = ToolStripItemAlignment.Right;
            return button;
        }
    }
}
