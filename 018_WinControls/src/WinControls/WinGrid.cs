using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Data;

namespace WinControls
{
    /// <summary>
    /// DataGridView with an optional row-number column (ShowIndexColumn, first) and row-state
    /// column (ShowStateColumn, next: "*" on rows changed since loading), the selected row
    /// coloured SelectedRowColor, and outside buttons that act on the grid: Insert, Edit, Enter
    /// (end the edit), Delete, Find and Find Next.
    /// </summary>
    public class WinGrid : DataGridView
    {
        private const string IndexColumnName = "colWinGridIndex";
        private const string StateColumnName = "colWinGridState";

        private readonly HashSet<DataGridViewRow> _changedRows = new HashSet<DataGridViewRow>();
        private Control _buttonDelete, _buttonEdit, _buttonEnter, _buttonFind, _buttonFindNext, _buttonInsert;
        private string _findText;

        public WinGrid()
        {
            SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        #region Columns

        [Category("!WinGrid"), DefaultValue(false)]
        public bool ShowIndexColumn
        {
            get { return Columns.Contains(IndexColumnName); }
            set { SetExtraColumn(IndexColumnName, value, 0, "#", 35); }
        }

        [Category("!WinGrid"), DefaultValue(false)]
        public bool ShowStateColumn
        {
            get { return Columns.Contains(StateColumnName); }
            set { SetExtraColumn(StateColumnName, value, ShowIndexColumn ? 1 : 0, string.Empty, 20); }
        }

        private void SetExtraColumn(string name, bool show, int index, string header, int width)
        {
            if (show && !Columns.Contains(name))
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = name;
                column.HeaderText = header;
                column.Width = width;
                column.ReadOnly = true;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.DefaultCellStyle.BackColor = SystemColors.Control;
                Columns.Insert(Math.Min(index, Columns.Count), column);
            }
            else if (!show && Columns.Contains(name))
            {
                Columns.Remove(name);
            }
        }

        /// <summary>
        /// Background of the selected cells.
        /// </summary>
        [Category("!WinGrid")]
        public Color SelectedRowColor
        {
            get { return DefaultCellStyle.SelectionBackColor; }
            set
            {
                DefaultCellStyle.SelectionBackColor = value;
                DefaultCellStyle.SelectionForeColor = Color.Black;
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                string name = Columns[e.ColumnIndex].Name;
                if (name == IndexColumnName)
                {
                    e.Value = Rows[e.RowIndex].IsNewRow ? string.Empty : (e.RowIndex + 1).ToString();
                    e.FormattingApplied = true;
                }
                else if (name == StateColumnName)
                {
                    e.Value = _changedRows.Contains(Rows[e.RowIndex]) ? "*" : string.Empty;
                    e.FormattingApplied = true;
                }
            }
            base.OnCellFormatting(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex].Name != IndexColumnName && Columns[e.ColumnIndex].Name != StateColumnName)
            {
                _changedRows.Add(Rows[e.RowIndex]);
                if (Columns.Contains(StateColumnName))
                    InvalidateCell(Columns[StateColumnName].Index, e.RowIndex);
            }
            base.OnCellValueChanged(e);
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            _changedRows.RemoveWhere(r => r.Index < 0);
            base.OnRowsRemoved(e);
            if (Columns.Contains(IndexColumnName))
                InvalidateColumn(Columns[IndexColumnName].Index);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            _changedRows.Clear();
            base.OnDataBindingComplete(e);
        }

        #endregion

        #region Buttons

        [Category("!WinGrid"), DefaultValue(null)]
        public Control ButtonDelete { get { return _buttonDelete; } set { Hook(ref _buttonDelete, value, buttonDelete_Click); } }

        [Category("!WinGrid"), DefaultValue(null)]
        public Control ButtonEdit { get { return _buttonEdit; } set { Hook(ref _buttonEdit, value, buttonEdit_Click); } }

        [Category("!WinGrid"), DefaultValue(null)]
        public Control ButtonEnter { get { return _buttonEnter; } set { Hook(ref _buttonEnter, value, buttonEnter_Click); } }

        [Category("!WinGrid"), DefaultValue(null)]
        public Control ButtonFind { get { return _buttonFind; } set { Hook(ref _buttonFind, value, buttonFind_Click); } }

        [Category("!WinGrid"), DefaultValue(null)]
        public Control ButtonFindNext { get { return _buttonFindNext; } set { Hook(ref _buttonFindNext, value, buttonFindNext_Click); } }

        [Category("!WinGrid"), DefaultValue(null)]
        public Control ButtonInsert { get { return _buttonInsert; } set { Hook(ref _buttonInsert, value, buttonInsert_Click); } }

        private static void Hook(ref Control field, Control value, EventHandler handler)
        {
            if (field != null)
                field.Click -= handler;
            field = value;
            if (field != null)
                field.Click += handler;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (CurrentRow == null || CurrentRow.IsNewRow || !AllowUserToDeleteRows || ReadOnly)
                return;
            Rows.Remove(CurrentRow);
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (CurrentCell != null)
            {
                Focus();
                BeginEdit(true);
            }
        }

        private void buttonEnter_Click(object sender, EventArgs e)
        {
            EndEdit();
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            if (!AllowUserToAddRows || ReadOnly)
                return;
            int index = DataSource == null ? Rows.Add() : NewRowIndex;
            if (index < 0 || index >= Rows.Count)
                return;
            int column = FirstEditableColumn();
            if (column >= 0)
                CurrentCell = Rows[index].Cells[column];
            Focus();
        }

        private int FirstEditableColumn()
        {
            foreach (DataGridViewColumn column in Columns)
                if (column.Visible && !column.ReadOnly && column.Name != IndexColumnName && column.Name != StateColumnName)
                    return column.Index;
            return -1;
        }

        private void buttonFind_Click(object sender, EventArgs e)
        {
            string caption = AppBaseEntity.RightToLeft ? "بحث" : "Find";
            string searchText = Microsoft.VisualBasic.Interaction.InputBox(caption, caption, _findText ?? string.Empty);
            if (string.IsNullOrEmpty(searchText))
                return;
            _findText = searchText;
            FindFrom(0, -1);
        }

        private void buttonFindNext_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_findText))
            {
                buttonFind_Click(sender, e);
                return;
            }
            if (CurrentCell == null)
                FindFrom(0, -1);
            else
                FindFrom(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
        }

        /// <summary>
        /// Makes current the first cell after (row, column) whose shown text contains the find
        /// text, case ignored.
        /// </summary>
        private void FindFrom(int row, int column)
        {
            for (int r = row; r < Rows.Count; r++)
            {
                for (int c = r == row ? column + 1 : 0; c < Columns.Count; c++)
                {
                    if (!Columns[c].Visible)
                        continue;
                    object value = Rows[r].Cells[c].FormattedValue;
                    if (value != null && value.ToString().IndexOf(_findText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        CurrentCell = Rows[r].Cells[c];
                        return;
                    }
                }
            }
        }

        #endregion
    }
}
