using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// Makes a Win* tool strip raise ItemClicked for every click of its buttons, a
    /// ToolStripItem.PerformClick too (some runtimes raise only the item's Click then), and
    /// once only where the runtime raises ItemClicked itself.
    /// </summary>
    internal sealed class ItemClickRelay
    {
        private readonly Action<ToolStripItemClickedEventArgs> _raiseItemClicked;
        private readonly HashSet<ToolStripItem> _raised = new HashSet<ToolStripItem>();

        public ItemClickRelay(Action<ToolStripItemClickedEventArgs> raiseItemClicked)
        {
            _raiseItemClicked = raiseItemClicked;
        }

        /// <summary>
        /// Called by the strip's OnItemClicked: the runtime (or the relay) raised it for item.
        /// </summary>
        public void Raised(ToolStripItem item)
        {
            if (item is ToolStripButton)
                _raised.Add(item);
        }

        public void Attach(ToolStripItem item)
        {
            if (item is ToolStripButton)
                item.Click += item_Click;
        }

        public void Detach(ToolStripItem item)
        {
            item.Click -= item_Click;
            _raised.Remove(item);
        }

        private void item_Click(object sender, EventArgs e)
        {
            ToolStripItem item = (ToolStripItem)sender;
            // The runtime raises ItemClicked before the item's Click; when it has not, the click
            // came from PerformClick.
            if (!_raised.Remove(item))
            {
                _raiseItemClicked(new ToolStripItemClickedEventArgs(item));
                _raised.Remove(item);
            }
        }
    }
}
