/*
 * Implements a grid cell that draws a bound object's text with a painted "..." button at its right
 * edge. It turns button clicks, F4 presses and finished edits into a selection request on its
 * owning XPGrid2SelectTextBoxColumn. Paint gets its text from TryGetFormattedValue, which reads
 * the column's DisplayPropertyName from the row's bound item through the reflection helpers
 * TryGetPropertyValue and GetPropertyOrBaseProperty. Clicks in the button zone are replayed
 * through OnKeyDown as F4, and both that path and ParseFormattedValue end in SelectButtonClick,
 * whose handler can write the chosen object into the cell value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
 

namespace Common.Forms
{
    /// <summary>
    /// Реализует ячейку с текстовым редактором и кнопкой вызова диалогового окна выбора
    /// </summary>
    public class WinGridSelectTextBoxColumn : DataGridViewTextBoxCell
    {

        #region переопределенные методы

        /// <summary>
        /// Whatever value is assigned, the base flag is stored as false and any current editing
        /// control is re-enabled, so even the column constructor's ReadOnly = true leaves the cell
        /// editable.
        /// </summary>
        public override bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {               
                base.ReadOnly = false;
                if (DataGridView != null && DataGridView.EditingControl != null)
                    DataGridView.EditingControl.Enabled = true;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public WinGridSelectTextBoxColumn()
        {
        }
        /// <summary>
        /// Перед закрытием ячейки.
        /// </summary>
        /// <param name="rowIndex"></param> 
        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            base.OnLeave(rowIndex, throughMouseClick);
        }

        /// <summary>
        /// Перед открытием ячейки.
        /// </summary>
        /// <param name="rowIndex"></param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The base call prepares the shared editing control first; only after that is it
            // re-enabled, so the editor accepts input for this cell.
            DataGridView.EditingControl.Enabled = true;            
        }

        public override void DetachEditingControl()
        {          
            DataGridView.EditingControl.Enabled = true;
        }

        /// <summary>
        /// Разбор введенных пользователем данных
        /// </summary>
        /// <param name="formattedValue"></param>
        /// <param name="cellStyle"></param>
        /// <param name="formattedValueTypeConverter"></param>
        /// <param name="valueTypeConverter"></param>
        /// <returns></returns>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // The raw editor text is stored in the cell before the selection event runs, so a
            // handler can read what was typed from the cell value.
            DataGridView[ColumnIndex, RowIndex].Value = DataGridView.EditingControl.Text;
            DataGridViewCellEventArgs a = new DataGridViewCellEventArgs(ColumnIndex, RowIndex);
            SelectButtonClick(this, a);
            // Returns whatever the cell holds after the event: the typed text if no handler ran or
            // Cancel stayed true, otherwise the handler's Obj. For example, typing "abc" with a
            // handler that sets Obj = item and Cancel = false returns item.
            return DataGridView[ColumnIndex, RowIndex].Value;
        }

        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
        }


        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            try
            {
            // The try block returns null, so the text that is drawn comes from
            // TryGetFormattedValue in Paint, which falls back to this null when there is no
            // display property to read.
            return null;
            }
            catch (Exception)
            {
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }

        /// <summary>
        /// Над 17-пиксельной кнопкой показываем курсор-руку
        /// </summary>
        /// <param name="e"></param>
        ///                 
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
                       
            Point ptCurrentCell = e.Location;
            if (RowIndex >= 0)
            {
                // e.Location is relative to the cell, so for a 100-pixel-wide cell an X of 84 to
                // 99 is the button zone. That zone is the rightmost 17 pixels, slightly wider than
                // the 15-pixel face drawn in Paint.
                if (ptCurrentCell.X > ((this.Size.Width - 17)))
                {
                    Cursor.Current = Cursors.Hand;
                }

            }
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            Point ptCurrentCell = e.Location;
            if (ptCurrentCell.X > ((this.Size.Width - 17)))
            {
                // A click in the button zone is replayed as a bare F4 press, so mouse and keyboard
                // share one path through OnKeyDown to SelectButtonClick.
                OnKeyDown(new KeyEventArgs(Keys.F4), RowIndex);
            }           
        }

        #endregion

        #region форматированный вывод данных

        /// <summary>
        /// Устанавливает значение, которое будет выводиться как текст в ячейке
        /// </summary>        
        private object TryGetFormattedValue(object defaultValue, int rowIndex)
        {
            if (DataGridView != null)
            {
                if (DataGridView.Rows[rowIndex].DataBoundItem != null)
                {
                    // The cast expects the owning column to be an XPGrid2SelectTextBoxColumn. Its
                    // DisplayPropertyName may be a dotted path such as "Name.FirstName", and when
                    // it is empty or null the grid's value is drawn unchanged.
                    string iPropertyName = (OwningColumn as XPGrid2SelectTextBoxColumn).DisplayPropertyName;
                    if ((iPropertyName != "") && (iPropertyName != null))
                        return TryGetPropertyValue<object>(DataGridView.Rows[rowIndex].DataBoundItem, iPropertyName);
                    else
                        return defaultValue;
                }
                else
                    return defaultValue;
            }
            else
                return defaultValue;
        }

        /// <summary>
        /// Gets given property value (using reflection) or type's default value if anything (object, property, ...) is null.
        /// Property can include parents also.
        /// If property is not found, returns type's default value of [T].
        /// Sample usage: TryGetPropertyValue{string}(employee, "Name.FirstName", false)
        /// </summary>
        /// <typeparam name="T">Type of the property</typeparam>
        /// <param name="obj">Object to read it's property value</param>
        /// <param name="propertyName">Name of the property to get it's value</param>
        /// <returns>Value of the property or default value of type [T] if anything is null</returns>
        public static T TryGetPropertyValue<T>(object obj, string propertyName)
        {
            // Passes checkPropertyExists as true, but that overload catches its own exception, so
            // a missing property still yields default(T) instead of an error.
            return TryGetPropertyValue<T>(obj, propertyName, true);
        }

        public static T TryGetPropertyValue<T>(object obj, string propertyName, bool checkPropertyExists)
        {
            if (obj == null)
            {
                return default(T);
            }
            try
            {
                // Commas also work as separators, so "Name,FirstName" and "Name.FirstName" walk
                // the same path.
                propertyName = propertyName.Replace(',','.');

                string[] propertyNames = propertyName.Split(new char[] { '.' });

                System.Reflection.PropertyInfo property = GetPropertyOrBaseProperty(obj.GetType(), propertyNames[0]);
                if (property == null)
                {
                    if (checkPropertyExists)
                    {
                        // The catch block below catches this exception, so the caller receives
                        // default(T) here as well.
                        throw new Exception(string.Format("Property `{0}` does not exists in object of type `{1}`!", propertyName, obj.GetType().FullName));
                    }

                    return default(T);
                }

                object propertyValue = property.GetValue(obj, null);

                // Walks the remaining segments. A null value partway returns default(T); an
                // unknown segment makes GetPropertyOrBaseProperty return null, and the
                // NullReferenceException that follows is caught below.
                for (int i = 1; i < propertyNames.Length; i++)
                {
                    if (propertyValue == null)
                    {
                        return default(T);
                    }

                    propertyValue = GetPropertyOrBaseProperty(propertyValue.GetType(), propertyNames[i]).GetValue(propertyValue, null);
                }

                // A value that cannot be cast to T throws InvalidCastException, which the catch
                // also turns into default(T).
                return (T)propertyValue;
            }
            catch (Exception)
            {
                return default(T);
        }
        }

        private static System.Reflection.PropertyInfo GetPropertyOrBaseProperty(Type type, string propertyName)
        {
            try
            {
                // Searches public and non-public, instance and static properties. GetProperty
                // returns null when no property matches. It throws AmbiguousMatchException when
                // more than one matches, for example a base property hidden with new; the lookup
                // is then retried on the base type's public properties.
                return type.GetProperty(propertyName, System.Reflection.BindingFlags.Instance 
                    | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public 
                    | System.Reflection.BindingFlags.NonPublic);
            }
            catch (Exception)
            {
                return type.BaseType.GetProperty(propertyName);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Swaps the grid-supplied formatted value for the bound item's display property before
            // the base paints background and text.
            formattedValue = TryGetFormattedValue(formattedValue, rowIndex);
            
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);   
                
            // отрисовка кнопки 

            Rectangle borders = BorderWidths(advancedBorderStyle);

                // Only the size of Button is used, through styleRect: its width is the cell width
                // minus the right border width.
                Rectangle Button = cellBounds;
                Button.Offset(borders.X + cellBounds.Width - 17, borders.Y);
                Button.Width -= borders.Right;
                Button.Height -= borders.Bottom;

                Rectangle styleRect = new Rectangle(0, 0, Button.Width, Button.Height);
                if ((styleRect.Width > 0) && (styleRect.Height > 0))
                {                   
                    //отрисовка кнопки
                    Rectangle borderRect = new Rectangle(cellBounds.Left + styleRect.Width - 15, cellBounds.Top, 15,
                                                         styleRect.Height);
                    // The face covers the 15 pixels that end at cellBounds.Left + styleRect.Width.
                    // For example, Left 200, Width 100 and a 1-pixel right border give
                    // styleRect.Width 99 and a face from x 284 up to 299. The brush fades from top
                    // to bottom.
                    using (LinearGradientBrush gradientbrush =
                        new LinearGradientBrush(borderRect,
                                                Color.FromArgb(250, 250, 248),
                                                Color.FromArgb(230, 230, 224), 90, false))
                    {
                        graphics.FillRectangle(gradientbrush, borderRect);
                        // A line in the grid colour marks the face's left edge, and "..." starts
                        // one pixel inside it, 5 pixels below the cell top.
                        graphics.DrawLine(new Pen(DataGridView.GridColor), cellBounds.Left + styleRect.Width - 15,
                                          cellBounds.Top, cellBounds.Left + styleRect.Width - 15,
                                          cellBounds.Top + styleRect.Height);
                        graphics.DrawString("...", DataGridView.DefaultCellStyle.Font,
                                            new SolidBrush(Color.DarkGray), cellBounds.Left + styleRect.Width - 14,
                                            cellBounds.Top + 5);
                    }
                }
        }

        #endregion

        /// <summary>
        /// Перехват нажатия клавиши F4
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rowIndex"></param>
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            // OR-ing the key code with the modifiers matches only a bare F4. Alt+F4 gives F4|Alt,
            // which differs from F4 and goes to the base handler.
            if ((e.KeyCode | e.Modifiers) == Keys.F4)
            {
                DataGridViewCellEventArgs a = new DataGridViewCellEventArgs(ColumnIndex, RowIndex);
                SelectButtonClick(this, a);
            }
            else base.OnKeyDown(e, rowIndex);
        }

        /// <summary>
        /// Вызывает у столбца событие нажатия кнопки выбора
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectButtonClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler receives these arguments with Obj null and Cancel true, and must set
            // Cancel to false for its Obj to be written into the cell.
            XPGrid2SelectEventsArguments args = new XPGrid2SelectEventsArguments(e.ColumnIndex, e.RowIndex);
            (OwningColumn as XPGrid2SelectTextBoxColumn).RaiseSelectButtonClick(sender, args);
        }
    }
}
