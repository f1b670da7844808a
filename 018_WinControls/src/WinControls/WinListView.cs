using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// ListView whose column headers can carry a drop-down: clicking such a header raises
    /// HeaderDropdown, and the control the handler puts in the arguments is shown below the
    /// header (a filter list, for example).
    /// </summary>
    public class WinListView : ListView
    {
        private readonly HashSet<int> _dropdownColumns = new HashSet<int>();

        public WinListView()
        {
        }

        public WinListView(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>
        /// Arguments of HeaderDropdown: the header's column, and the control to show.
        /// </summary>
        public class HeaderDropdownArgs : EventArgs
        {
            public HeaderDropdownArgs(int column)
            {
                Column = column;
            }

            public int Column { get; private set; }

            /// <summary>
            /// Set by the handler: the control shown under the header; null shows nothing.
            /// </summary>
            public Control Control { get; set; }
        }

        public event EventHandler<HeaderDropdownArgs> HeaderDropdown;

        /// <summary>
        /// Gives a column's header a drop-down (or takes it away).
        /// </summary>
        public void SetHeaderDropdown(int column, bool enable)
        {
            if (enable)
                _dropdownColumns.Add(column);
            else
                _dropdownColumns.Remove(column);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (!_dropdownColumns.Contains(e.Column))
                return;

            HeaderDropdownArgs args = new HeaderDropdownArgs(e.Column);
            HeaderDropdown?.Invoke(this, args);
            if (args.Control == null)
                return;

            ToolStripDropDown dropDown = new ToolStripDropDown();
            dropDown.Padding = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(args.Control);
            host.AutoSize = false;
            host.Size = args.Control.Size;
            dropDown.Items.Add(host);
            dropDown.Closed += (s, a) => dropDown.Dispose();
            dropDown.Show(this, new Point(HeaderLeft(e.Column), HeaderHeight()));
        }

        private int HeaderLeft(int column)
        {
            int left = 0;
            for (int i = 0; i < column && i < Columns.Count; i++)
                left += Columns[i].Width;
            return left;
        }

        private int HeaderHeight()
        {
            return Font.Height + 8;
        }
    }
}
