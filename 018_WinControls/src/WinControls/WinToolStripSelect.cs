/*
 * Selection-form tool strip with a Select button named "btnSelect" and an Exit button, both from
 * WinToolStripBuilder and kept in no field. Added and removed items go to the relay's Attach and
 * Detach, and a click reaches its Raised before ItemClicked fires.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// Tool strip of the selection forms: Select and Exit (ItemClicked with btnSelect, btnExit).
    /// </summary>
    public class WinToolStripSelect : ToolStrip
    {
        private readonly ItemClickRelay _itemClickRelay;

        public WinToolStripSelect()
        {
            // Must exist before the Items.Add calls below, since each one runs OnItemAdded.
            _itemClickRelay = new ItemClickRelay(OnItemClicked);
            GripStyle = ToolStripGripStyle.Hidden;
            Items.Add(WinToolStripBuilder.Button("btnSelect", "Select", "اختيار"));
            Items.Add(WinToolStripBuilder.ExitButton());
        }

        public WinToolStripSelect(IContainer container) : this()
        {
            container?.Add(this);
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            _itemClickRelay.Attach(e.Item);
        }

        protected override void OnItemRemoved(ToolStripItemEventArgs e)
        {
            base.OnItemRemoved(e);
            _itemClickRelay.Detach(e.Item);
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            _itemClickRelay.Raised(e.ClickedItem);
            base.OnItemClicked(e);
        }
    }
}
