/*
 * Trial form that builds a DevExpress grid in code and binds it to an invoice's item list. On
 * load, it adds an ItemPrice column and a Store column. The Store column is edited through a
 * lookup filled with all item-kind stores from `InvoiceFDM.GetStoreAll`. The grid is then bound to
 * ten empty `InvoiceItemVO` rows of an invoice numbered 10. Changing a lookup value only shows the
 * event arguments in a message box.
 */
using System;
using System.Windows.Forms;
using Data.VO.Store;
using AppServer.BaseForm;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using FDM.Store;

namespace AccountsProj.Store
{
    public partial class frmStoreTest : AppFormBase
    {
        FDM.Accounts.CurrencyFDM.Search se = new FDM.Accounts.CurrencyFDM.Search();
        InvoiceFDM _fdm = new InvoiceFDM();
        public frmStoreTest()
        {
            InitializeComponent();
        }

        private void frmTest_Load(object sender, EventArgs e)
        {
            GridColumn c100 = new GridColumn();
            c100.VisibleIndex = 1;
            c100.Name = "ItemPrice"; c100.FieldName = "ItemPrice";
            gridView1.Columns.Add(c100);

            RepositoryItemLookUpEdit BarcodeLookUp = new RepositoryItemLookUpEdit();
            // The lookup lists all stores of kind Item; the empty string is passed as the second
            // argument.
            BarcodeLookUp.DataSource = _fdm.GetStoreAll(StoreVO.Kinds.Item,"");
            BarcodeLookUp.ShowHeader = true; BarcodeLookUp.ShowFooter = true;
            BarcodeLookUp.ForceInitialize();
            BarcodeLookUp.Name = "storeLookUp";
            // Rows show their Name in the cell and take the lookup value from Id, with Code and
            // Name as the drop-down columns.
            BarcodeLookUp.DisplayMember = "Name";
            BarcodeLookUp.ValueMember = "Id";
            BarcodeLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 0, "Code"));
            BarcodeLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 0, "Name"));
            BarcodeLookUp.EditValueChanged += storeLookUp_EditValueChanged;

            GridColumn c1 = new GridColumn();
            c1.VisibleIndex = 1;
            c1.Name = "Store.Name";
            // The column is bound to each row's Store member and edited with the lookup above.
            c1.FieldName = "Store";
            c1.ColumnEdit = BarcodeLookUp;
            gridView1.Columns.Add(c1);

            InvoicePropertiesVO pp = new InvoicePropertiesVO();

            InvoiceVO  invoice=new InvoiceVO();
            invoice.Number = 10;
            invoice.Code = invoice.Number.ToString();
            invoice.InvoiceItems = new List<InvoiceItemVO>();
           
            // Adds ten default items, so the grid starts with ten blank rows.
            for (int i = 0; i < 10; i++)
            {
                invoice.InvoiceItems.Add(new InvoiceItemVO());
            }
            gridControl1.DataSource = invoice.InvoiceItems;
            
        }

        private void storeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            MessageBox.Show(e.ToString());
        }
    }
}
