/*
 * Lists manufacturing properties in a grid and routes toolbar clicks to add, edit, delete,
 * refresh, print and exit. On load the columns are built, then the list is fetched from _fdm into
 * _list, which is also the grid's data source. Add and edit open frmManufacturingProperty for an
 * id, with Guid.Empty meaning a new record. Every add, edit or delete ends by refetching the whole
 * list.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.XtraGrid;
using Data.VO.Store.Manufacturing;
using FDM.Store.Manufacturing;
using WinControls;

#endregion

namespace AccountsProj.Store.Manufacturing;

public class frmManufacturingProperties : AppFormBase
{
    private ManufacturingStageFDM _fdm = new();
    /// <summary>
    /// Holds the rows from the last fetch. It is replaced by each dgSearch and is passed with the
    /// view to FilteredDataSourceHelper on print.
    /// </summary>
    private IList<ManufacturingPropertyVO> _list;

    private IContainer components;
    private WinToolStripIndex tsManufacturingProperties;
    private DevExpress.XtraGrid.GridControl gcManufacturingProperties;
    private DevExpress.XtraGrid.Views.Grid.GridView gvManufacturingProperties;

    public frmManufacturingProperties()
    {
        InitializeComponent();
    }

    private void frmManufacturingProperties_Load(object sender, EventArgs e)
    {
        try
        {
            // Runs before dgSearch so the columns exist when the list is bound. A failure in
            // either step is shown rather than thrown.
            createGridColumns();
            dgSearch();
        }
        catch (Exception ex)
        {
            AppHelper.ShowException(ex);
        }
    }

    private void createGridColumns()
    {
        GridHelper.Create_ManufacturingProperties_Grid(gvManufacturingProperties);
    }

    private void beginEdit()
    {
    }

    private void tsManufacturingProperties_ItemClicked(object sender,ToolStripItemClickedEventArgs e)
    {
        // Dispatch uses the clicked item's Name, so an item whose name matches none of these cases
        // does nothing.
        switch (e.ClickedItem.Name)
        {
            case "btnExit":
                Close();
                break;

            case "btnAdd":
                addProperty();
                break;

            case "btnEdit":
                editProperty();
                break;

            case "btnDelete":
                deleteProperty();
                break;

            case "btnPrint":
                // Keeps in currentObj what FilteredDataSourceHelper derives from the view and
                // _list.
                currentObj = FilteredDataSourceHelper.GetFilteredDataSource(gvManufacturingProperties, _list);
                break;

            case "btnPrintDefault":
                AppHelper.ShowPrintDefault(gcManufacturingProperties);
                break;

            case "btnRefresh":
                dgSearch();
                break;
        }
    }

    private void dgSearch()
    {
        _list = _fdm.GetManufacturingProperties();
        gcManufacturingProperties.DataSource = _list;
    }

    private void deleteProperty()
    {
        try
        {
            // A negative handle means no data row is focused, since DevExpress uses negative
            // handles for no row and for group rows, so nothing is deleted.
            if (gvManufacturingProperties.FocusedRowHandle < 0) return;
            var property = (ManufacturingPropertyVO)gvManufacturingProperties.GetRow(gvManufacturingProperties.FocusedRowHandle);
            _fdm.DeleteManufacturingProperty(property);
            dgSearch();
        }
        catch (Exception ex)
        {
            AppHelper.ShowException(ex);
        }
    }

    private void editProperty()
    {
        if (gvManufacturingProperties.FocusedRowHandle < 0) return;
        var property = (ManufacturingPropertyVO)gvManufacturingProperties.GetRow(gvManufacturingProperties.FocusedRowHandle);
        // Passes the row's Id so the detail form loads that record. The grid is refetched
        // afterwards.
        new frmManufacturingProperty().ShowPropertyForm(property.Id);
        dgSearch();
    }

    private void addProperty()
    {
        // Guid.Empty makes the detail form start from _fdm.GetNew() instead of loading a record.
        new frmManufacturingProperty().ShowPropertyForm(Guid.Empty);
        dgSearch();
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
        tsManufacturingProperties = new WinControls.WinToolStripIndex(components);
        gcManufacturingProperties = new DevExpress.XtraGrid.GridControl();
        gvManufacturingProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)gcManufacturingProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gvManufacturingProperties).BeginInit();
        SuspendLayout();
        // 
        // tsManufacturingProperties
        // 
        tsManufacturingProperties.Location = new System.Drawing.Point(0, 0);
        tsManufacturingProperties.Name = "tsManufacturingProperties";
        tsManufacturingProperties.Size = new System.Drawing.Size(800, 38);
        tsManufacturingProperties.TabIndex = 0;
        tsManufacturingProperties.Text = "winToolStripIndex1";
        tsManufacturingProperties.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(tsManufacturingProperties_ItemClicked);
        // 
        // gcManufacturingProperties
        // 
        gcManufacturingProperties.Dock = System.Windows.Forms.DockStyle.Fill;
        gcManufacturingProperties.Location = new System.Drawing.Point(0, 38);
        gcManufacturingProperties.MainView = gvManufacturingProperties;
        gcManufacturingProperties.Name = "gcManufacturingProperties";
        gcManufacturingProperties.Size = new System.Drawing.Size(800, 412);
        gcManufacturingProperties.TabIndex = 1;
        gcManufacturingProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvManufacturingProperties });
        // 
        // gvManufacturingProperties
        // 
        gvManufacturingProperties.GridControl = gcManufacturingProperties;
        gvManufacturingProperties.Name = "gvManufacturingProperties";
        // 
        // frmManufacturingProperties
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(800, 450);
        Controls.Add(gcManufacturingProperties);
        Controls.Add(tsManufacturingProperties);
        Name = "frmManufacturingProperties";
        Text = "Manufacturing Properties";
        Load += new System.EventHandler(frmManufacturingProperties_Load);
        ((System.ComponentModel.ISupportInitialize)gcManufacturingProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)gvManufacturingProperties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
