/*
 * Lists every reminder from ReminderFDM in a read-only grid, with a toolstrip that adds, edits,
 * deletes and refreshes. Add and edit both open ucReminderItem as a modal dialog, passing null for
 * a new reminder or the focused row's object. Delete asks for confirmation first. Every path that
 * changes data ends in refreshGrid, which reloads the whole list and rebinds the grid. Load must
 * build the columns before the first refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AppServer.AppCode;
using Data.VO.Commons.Reminder;
using DevExpress.XtraGrid.Columns;
using FDM.Commons.Reminder;

namespace Settings.Reminder
{
    /// <summary>
    /// The reminders that the reminder service and the mails fire: listed, added and opened in
    /// ucReminderItem, deleted.
    /// </summary>
    public class ucReminderList : UserControl
    {
        #region Properties
        private IContainer components;
        private DevExpress.XtraGrid.GridControl gcReminder;
        private DevExpress.XtraGrid.Views.Grid.GridView gvReminder;
        private WinControls.WinToolStripIndex tsReminder;
        /// <summary>
        /// Replaced on each refresh and never edited in place.
        /// </summary>
        IList<ReminderVO> _reminders = new List<ReminderVO>();
        ReminderFDM _fdm = new ReminderFDM();
        #endregion

        #region Constructor
        public ucReminderList()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void ucReminderList_Load(object sender, EventArgs e)
        {
            try
            {
                tsReminder.Items["btnExit"].Visible = false;
                tsReminder.Items["tbSearch"].Visible = false;
                createGrid();
                refreshGrid();
            }
            catch (Exception ex)
            {
                // Load errors show over the dashboard form rather than over this control's parent.
                AppHelper.ShowException(AppHelper.GetDashBoardForm(), ex);
            }
        }

        private void tsReminder_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's name; names not listed here are ignored.
            switch (e.ClickedItem.Name)
            {
                case "btnAdd":
                    openReminder(null);
                    break;
                case "btnEdit":
                    // Negative handles are not data rows, for example the auto-filter row enabled
                    // in createGrid, so editing needs a real row focused.
                    if (gvReminder.FocusedRowHandle >= 0)
                        openReminder((ReminderVO)gvReminder.GetRow(gvReminder.FocusedRowHandle));
                    break;
                case "btnDelete":
                    deleteReminder();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
            }
        }
        #endregion

        #region Methods
        private void createGrid()
        {
            // Each FieldName binds to the ReminderVO property of that name, and VisibleIndex 1 to
            // 3 sets the column order.
            GridColumn clm = new GridColumn();
            clm.VisibleIndex = 1;
            clm.Name = "Name";
            clm.FieldName = "Name";
            clm.Caption = AppHelper.RightToLeft ? "الاسم" : "Name";
            gvReminder.Columns.Add(clm);

            clm = new GridColumn();
            clm.VisibleIndex = 2;
            clm.Name = "TriggerKind";
            clm.FieldName = "TriggerKind";
            clm.Caption = AppHelper.RightToLeft ? "التنبيه" : "Trigger";
            gvReminder.Columns.Add(clm);

            clm = new GridColumn();
            clm.VisibleIndex = 3;
            clm.Name = "IsActive";
            clm.FieldName = "IsActive";
            clm.Caption = AppHelper.RightToLeft ? "فعال" : "Active";
            gvReminder.Columns.Add(clm);

            // Rows can't be edited in the grid; changes go through the reminder dialog.
            gvReminder.OptionsBehavior.Editable = false;
            gvReminder.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>
        /// The reminder item is modal; the list reloads when it closes.
        /// </summary>
        private void openReminder(ReminderVO reminder)
        {
            try
            {
                // The using block disposes the dialog once it closes, and the refresh runs
                // whatever result the dialog returned.
                using (var form = new ucReminderItem(reminder))
                    form.ShowDialog();
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void deleteReminder()
        {
            try
            {
                // Stops when no real row is focused or the user answers No; only then is the
                // focused object passed to Delete.
                if (gvReminder.FocusedRowHandle < 0 || AppHelper.ConfirmBeforeDeleted() == DialogResult.No) return;
                AppHelper.ShowMessage(_fdm.Delete((ReminderVO)gvReminder.GetRow(gvReminder.FocusedRowHandle)));
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void refreshGrid()
        {
            // Reloads the full list and rebinds the grid, so the latest add, edit or delete shows
            // up.
            _reminders = _fdm.getReminders("");
            gcReminder.DataSource = _reminders;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gcReminder = new DevExpress.XtraGrid.GridControl();
            gvReminder = new DevExpress.XtraGrid.Views.Grid.GridView();
            tsReminder = new WinControls.WinToolStripIndex(components);
            ((System.ComponentModel.ISupportInitialize)(gcReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gvReminder)).BeginInit();
            SuspendLayout();
            gcReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            gcReminder.Location = new System.Drawing.Point(0, 38);
            gcReminder.MainView = gvReminder;
            gcReminder.Name = "gcReminder";
            gcReminder.Size = new System.Drawing.Size(654, 470);
            gcReminder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvReminder });
            gvReminder.GridControl = gcReminder;
            gvReminder.Name = "gvReminder";
            tsReminder.Location = new System.Drawing.Point(0, 0);
            tsReminder.Name = "tsReminder";
            tsReminder.Size = new System.Drawing.Size(654, 38);
            tsReminder.ItemClicked += tsReminder_ItemClicked;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gcReminder);
            Controls.Add(tsReminder);
            Name = "ucReminderList";
            Size = new System.Drawing.Size(654, 508);
            Load += ucReminderList_Load;
            ((System.ComponentModel.ISupportInitialize)(gcReminder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gvReminder)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
