using Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;

namespace AppServer.Commons
{
    /// <summary>
    /// Keeps which nodes of a tree are expanded and which one is focused across a reload:
    /// SaveState before the data source is replaced, LoadState after. Nodes are known by the Id of
    /// their record.
    /// </summary>
    public class TreeListViewState
    {
        private readonly TreeList _treeList;
        private readonly HashSet<Guid> _expanded = new HashSet<Guid>();
        private Guid _focused = Guid.Empty;

        public TreeListViewState(TreeList treeList)
        {
            _treeList = treeList;
        }

        public void SaveState()
        {
            _expanded.Clear();
            foreach (TreeListNode node in _treeList.Nodes)
                saveExpanded(node);
            _focused = idOf(_treeList.FocusedNode);
        }

        public void LoadState()
        {
            TreeListNode focused = null;
            foreach (TreeListNode node in _treeList.Nodes)
                focused = loadExpanded(node) ?? focused;
            if (focused != null)
                _treeList.FocusedNode = focused;
        }

        private void saveExpanded(TreeListNode node)
        {
            if (node.Expanded)
            {
                Guid id = idOf(node);
                if (id != Guid.Empty) _expanded.Add(id);
            }
            foreach (TreeListNode child in node.Nodes)
                saveExpanded(child);
        }

        /// <summary>
        /// Expands the saved nodes under node; returns the node that was focused, if found there.
        /// </summary>
        private TreeListNode loadExpanded(TreeListNode node)
        {
            TreeListNode focused = null;
            Guid id = idOf(node);
            if (id != Guid.Empty && _expanded.Contains(id)) node.Expanded = true;
            if (id != Guid.Empty && id == _focused) focused = node;
            foreach (TreeListNode child in node.Nodes)
                focused = loadExpanded(child) ?? focused;
            return focused;
        }

        private Guid idOf(TreeListNode node)
        {
            if (node == null) return Guid.Empty;
            var record = _treeList.GetDataRecordByNode(node) as AppBaseEntity;
            return record?.Id ?? Guid.Empty;
        }
    }
}
