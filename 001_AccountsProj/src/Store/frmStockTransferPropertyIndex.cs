/*
 * Lists stock transfer property records in a read-only DevExpress grid and runs add, edit, delete,
 * print and refresh from a toolbar. On load, GridCreate adds the Code, Name and BookNumber
 * columns, then refreshGrid fills the grid from StockTransferFDM, filtered by the toolbar's
 * tbSearch text. The _list field holds the last loaded records and is shared by the grid's data
 * source, the delete check and the print handler, so reloads go through refreshGrid to keep these
 * in step. Add and delete reload the grid afterward; edit does not.
 */
namespace AccountsProj.Store
{
    using AppServer.AppCode;
    using AppServer.BaseForm;
    using Data.CommonMethods;
    using Data.VO.Store.StockTransfer;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using FDM.Store;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using WinControls;

    public class frmStockTransferPropertyIndex : AppServer.BaseForm.AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinToolStripIndex tsOrderPropertyIndex;
        private DevExpress.XtraGrid.GridControl gcOrderPropertyIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrderPropertyIndex;
        /// <summary>
        /// Replaced on each refreshGrid; it starts empty, so before the first load the delete
        /// branch sees a count of zero and does nothing.
        /// </summary>
        private IList<StockTransferPropertyVO> _list = new List<StockTransferPropertyVO>();
        /// <summary>
        /// Supplies both the filtered list and the Delete call.
        /// </summary>
        private StockTransferFDM _fdm = new StockTransferFDM();

        public frmStockTransferPropertyIndex()
        {
            this.InitializeComponent();
        }

        private void frmOrderPropertyIndex_Load(object sender, EventArgs e)
        {
            // Columns are added before the first binding so the grid shows the three defined
            // fields.
            this.GridCreate();
            this.refreshGrid();
        }

        private void tsOrderPropertyIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the toolbar item's Name; any other name falls through with no action.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    base.Close();
                    break;

                case "btnAdd":
                    // Opens the editor with no record, then reloads so a newly saved record
                    // appears.
                    base.ShowFormDialog<frmStockTransferProperty>();
                    this.refreshGrid();
                    break;

                case "btnEdit":
                    // The null check skips the dialog when the focused handle yields no row.
                    StockTransferPropertyVO selected = (StockTransferPropertyVO)this.gvOrderPropertyIndex.GetRow(this.gvOrderPropertyIndex.FocusedRowHandle);
                    if (selected != null)
                    {
                        // Passes the record's Id and false to open the existing record in the
                        // editor.
                        base.ShowFormDialog<frmStockTransferProperty>(selected.Id, false);
                    }
                    break;

                case "btnDelete":
                    // The guard checks only that the list is non-empty, not that a row is focused.
                    if (this._list.Count != 0)
                    {
                        string deleteMessage = "";
                        try
                        {
                            StockTransferPropertyVO vo = (StockTransferPropertyVO)this.gvOrderPropertyIndex.GetRow(this.gvOrderPropertyIndex.FocusedRowHandle);
                            // Delete returns the text shown after the reload. An exception from
                            // the fetch, delete or reload is shown instead, and later steps are
                            // skipped.
                            deleteMessage = this._fdm.Delete(vo);
                            this.refreshGrid();
                            AppHelper.ShowMessage(this, deleteMessage);
                        }
                        catch (Exception exception)
                        {
                            AppHelper.ShowException(this, exception);
                        }
                    }
                    break;

                case "btnPrint":
                    // Stores the current list in the shared static currentObj; nothing else
                    // happens here.
                    AppFormBase.currentObj = this._list;
                    break;

                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(this.gcOrderPropertyIndex);
                    break;

                case "btnRefresh":
                    this.refreshGrid();
                    break;
            }
        }

        private void refreshGrid()
        {
            // The tbSearch text is passed as it stands, including when it is empty.
            this._list = this._fdm.GetProbertyBy(this.tsOrderPropertyIndex.Items["tbSearch"].Text);
            this.gcOrderPropertyIndex.DataSource = this._list;
        }

        private void GridCreate()
        {
            // Adds the three columns only while the view has two or fewer, so a repeated call does
            // not duplicate them.
            if (this.gvOrderPropertyIndex.Columns.Count <= 2)
            {
                GridColumn column1 = new GridColumn {
                    VisibleIndex = 1,
                    Name = "Code",
                    Caption = HelperName.Code,
                    FieldName = "Code"
                };
                this.gvOrderPropertyIndex.Columns.Add(column1);
                GridColumn column2 = new GridColumn {
                    VisibleIndex = 2,
                    Name = "Name",
                    FieldName = "Name",
                    Caption = HelperName.Name
                };
                this.gvOrderPropertyIndex.Columns.Add(column2);
                GridColumn column3 = new GridColumn {
                    VisibleIndex = 3,
                    Name = "BookNumber",
                    FieldName = "BookNumber",
                    Caption = HelperName.BookNumber
                };
                this.gvOrderPropertyIndex.Columns.Add(column3);
                // Keeps the grid read-only, so edits go through the dialog.
                this.gvOrderPropertyIndex.OptionsBehavior.Editable = false;
            }
        }

        private void gvOrderPropertyIndex_KeyDown(object sender, KeyEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the toolbar, which was created with that
            // container.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsOrderPropertyIndex = new WinToolStripIndex(this.components);
            this.gcOrderPropertyIndex = new DevExpress.XtraGrid.GridControl();
            this.gvOrderPropertyIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)this.gcOrderPropertyIndex).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gvOrderPropertyIndex).BeginInit();
            base.SuspendLayout();
            this.tsOrderPropertyIndex.Location = new System.Drawing.Point(0, 0);
            this.tsOrderPropertyIndex.Name = "tsOrderPropertyIndex";
            this.tsOrderPropertyIndex.Size = new System.Drawing.Size(0x26e, 0x26);
            this.tsOrderPropertyIndex.TabIndex = 0;
            this.tsOrderPropertyIndex.Text = "winToolStripIndex1";
            this.tsOrderPropertyIndex.ItemClicked += new ToolStripItemClickedEventHandler(this.tsOrderPropertyIndex_ItemClicked);
            this.gcOrderPropertyIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOrderPropertyIndex.Location = new System.Drawing.Point(0, 0x26);
            this.gcOrderPropertyIndex.MainView = this.gvOrderPropertyIndex;
            this.gcOrderPropertyIndex.Name = "gcOrderPropertyIndex";
            this.gcOrderPropertyIndex.Size = new System.Drawing.Size(0x26e, 0x1a6);
            this.gcOrderPropertyIndex.TabIndex = 1;
            GridView[] viewCollection = new GridView[] { this.gvOrderPropertyIndex };
            this.gcOrderPropertyIndex.ViewCollection.AddRange(viewCollection);
            this.gvOrderPropertyIndex.GridControl = this.gcOrderPropertyIndex;
            this.gvOrderPropertyIndex.Name = "gvOrderPropertyIndex";
            this.gvOrderPropertyIndex.KeyDown += new KeyEventHandler(this.gvOrderPropertyIndex_KeyDown);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x26e, 460);
            base.Controls.Add(this.gcOrderPropertyIndex);
            base.Controls.Add(this.tsOrderPropertyIndex);
            base.Name = "frmStockTransferPropertyIndex";
            this.Text = "Stock Transfer Property Index";
            base.Load += new EventHandler(this.frmOrderPropertyIndex_Load);
            ((System.ComponentModel.ISupportInitialize)this.gcOrderPropertyIndex).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gvOrderPropertyIndex).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
