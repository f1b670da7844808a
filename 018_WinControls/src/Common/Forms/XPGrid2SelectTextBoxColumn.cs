/*
 * Defines the grid column that hosts WinGridSelectTextBoxColumn cells, and the event arguments
 * passed between those cells and the form's handlers. A cell calls RaiseSelectButtonClick or
 * RaiseGetObject with an XPGrid2SelectEventsArguments. The column raises its event and then copies
 * the handler's Obj into the addressed cell. Each cell reads DisplayPropertyName from the column
 * when painting.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Common.Forms
{
    #region Column

    /// <summary>
    /// Column for select values
    /// </summary>
    [Designer("System.Windows.Forms.Design.DataGridViewColumnDesigner, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
    ToolboxItem(false),
    DesignTimeVisible(false)]
    public class XPGrid2SelectTextBoxColumn : DataGridViewColumn
    {
        #region Private members

        private string _dataValueMember;

        #endregion

        #region Overrides
        /// <summary>
        /// These designer attributes let the display property be picked in the designer from the
        /// bound data source's members.
        /// </summary>
        [
        DefaultValue(""),
        Editor("System.Windows.Forms.Design.DataGridViewColumnDataPropertyNameEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor)),
        TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"),
        Category("Data"),
        Browsable(true)
        ]
        public string DisplayPropertyName
        {
            get
            {
                return _dataValueMember;
            }
            set
            {
                _dataValueMember = value;                
            }
        }

        #endregion

        #region other methods
        /// <summary>
        /// Работает как конструктор копии
        /// </summary>
        public override object Clone()
        {
            // base.Clone creates the copy and fills the standard column properties.
            // DisplayPropertyName is a custom property and must be copied here, or the cloned
            // column's cells would have no display property to read.
            XPGrid2SelectTextBoxColumn result = base.Clone() as XPGrid2SelectTextBoxColumn;
            result.DisplayPropertyName = this._dataValueMember;
           
            return result;
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public XPGrid2SelectTextBoxColumn() : base(new WinGridSelectTextBoxColumn())
        {
            // The same cell type goes to the base constructor and is set again as CellTemplate,
            // which new rows copy.
            CellTemplate = new WinGridSelectTextBoxColumn();
            // This goes to the ReadOnly override below, which stores false, so the column ends up
            // editable.
            ReadOnly = true;
        }
        /// <summary>
        /// Событие возвращающее объект конкретной записи
        /// </summary>
        ///        
        [Category("!!Nugno")]
        public event DataGridViewSelectTextBoxColumnEventHandler SelectButtonClick;
        [Category("!!Nugno")]
        public event DataGridViewSelectTextBoxColumnEventHandler GetObject;

        /// <summary>
        /// Вызывает собыие получения объекта, по значению
        /// </summary>
        public void RaiseGetObject(object sender, XPGrid2SelectEventsArguments e)
        {
            // With no subscriber nothing happens. Otherwise e.Obj is written into the cell after
            // the handlers run, whether or not they changed Cancel.
            if (GetObject != null)
            {
                GetObject(sender, e);                 
                 DataGridView[e.ColumnIndex, e.RowIndex].Value = e.Obj;
            }
        }


        public void RaiseSelectButtonClick(object sender, XPGrid2SelectEventsArguments e)
        {
            if (SelectButtonClick != null)
            {
                SelectButtonClick(sender, e);
                // Cancel starts as true in the argument class, so only a handler that clears it
                // gets its Obj into the cell.
                if (!e.Cancel)
                {
                    DataGridView[e.ColumnIndex, e.RowIndex].Value = e.Obj;

                    // на всякий
                    DataGridView.NotifyCurrentCellDirty(true);
                    // Setting and then clearing the dirty flag signals a change to the grid and
                    // leaves the current cell not marked dirty.
                    DataGridView.NotifyCurrentCellDirty(false);
                }
            }
        }

        #region переопределенные методы

        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // Ignores the assigned value and always stores false, the same as the cell's
                // override.
                base.ReadOnly = false;
            }
        }

        #endregion
    }

    #endregion


        /// <summary>
        /// Defines the event arguments passed in DataGridViewSelectTextBoxColumnEventHandler delegates.
        /// </summary>
        public class XPGrid2SelectEventsArguments : DataGridViewCellEventArgs
        {
            #region Private members

            private object obj;
            private string _inputString;
            /// <summary>
            /// Defaults to true, so an event counts as cancelled unless the handler clears it.
            /// </summary>
            private bool _cancel = true;

            #endregion

            /// <param name="columnIndex">The index of the column containing the given cell.</param>
            /// <param name="rowIndex">The index of the row containing the given cell.</param>
            public XPGrid2SelectEventsArguments(int columnIndex, int rowIndex)
                : base(columnIndex, rowIndex)
            {
            }

            /// <summary>
            /// Значение объекта передаваемое в событие
            /// </summary>
            public object Obj
            {
                get
                {
                    return obj;
                }
                set
                {
                    obj = value;
                }
            }
            /// <summary>
            /// Строка введенная пользователем в ячейку
            /// </summary>
            public string InputString
            {
                get
                {
                    return _inputString;
                }
                set
                {
                    _inputString = value;
                }
            }

            /// <summary>
            /// Признак отмены или нет
            /// </summary>
            public bool Cancel
            {
                get
                {
                    return _cancel;
                }
                set
                {
                    _cancel = value;
                }
            }
        }
    }
