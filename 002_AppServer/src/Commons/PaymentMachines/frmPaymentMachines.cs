/*
 * Lists the configured payment machines in a read-only grid and lets the user add, edit, delete or
 * reload them. On load it builds the columns by hand, restores the saved grid layout, then binds
 * the list from PaymentMachinesConfig; on closing it saves the layout under the form's Name. Add
 * and edit open the single-machine form and reload the grid once that call returns. Delete removes
 * the focused row's machine before reloading.
 */
using AppServer.AppCode;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinControls;

namespace AppServer.Commons.PaymentMachines
{
   public partial class frmPaymentMachines : BaseForm.AppFormBase
   {
      /// <summary>
      /// The list bound as the grid's DataSource, replaced as a whole on every refresh.
      /// </summary>
      private IList<Data.CommonMethods.PaymentMachine> paymentMachines = new List<Data.CommonMethods.PaymentMachine>();

      public frmPaymentMachines()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Columns are built before data is bound, so the restored layout and the binding both find
      /// the columns in place.
      /// </summary>
      private void frmPaymentMachines_Load(object sender, EventArgs e)
      {
         createGrid();
         refreshGrid();
      }


      private void createGrid()
      {
         // VisibleIndex starts at 1 and rises by one per column, so Id is 1, Name is 2, and so on
         // up to TerminalType at 16.
         var visibleIndex = 1;
         var column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "Id";
         // FieldName binds each column to the PaymentMachine property of that name, while the
         // caption text comes from HelperName.
         column.FieldName = "Id";
         column.Caption = Data.CommonMethods.HelperName.TerminalId;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "Name";
         column.FieldName = "Name";
         column.Caption = Data.CommonMethods.HelperName.Name;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "IsDefault";
         column.FieldName = "IsDefault";
         column.Caption = Data.CommonMethods.HelperName.IsDefault;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "TerminalId";
         column.FieldName = "TerminalId";
         column.Caption = Data.CommonMethods.HelperName.TerminalId;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "server";
         column.FieldName = "server";
         column.Caption = Data.CommonMethods.HelperName.Server;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "PortName";
         column.FieldName = "PortName";
         column.Caption = Data.CommonMethods.HelperName.Port;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "BaudRate";
         column.FieldName = "BaudRate";
         column.Caption = Data.CommonMethods.HelperName.BaudRate;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "Timeout";
         column.FieldName = "Timeout";
         column.Caption = Data.CommonMethods.HelperName.Timeout;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "TxnTimeout";
         column.FieldName = "TxnTimeout";
         column.Caption = Data.CommonMethods.HelperName.TransactionTimeout;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "UploadTimeout";
         column.FieldName = "UploadTimeout";
         column.Caption = Data.CommonMethods.HelperName.UploadTimeout;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "TracePath";
         column.FieldName = "TracePath";
         column.Caption = Data.CommonMethods.HelperName.TracePath;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "FlgTrace";
         column.FieldName = "FlgTrace";
         column.Caption = Data.CommonMethods.HelperName.FlgTrace;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "FlgWaitRes";
         column.FieldName = "FlgWaitRes";
         column.Caption = Data.CommonMethods.HelperName.FlgWaitRes;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "Delay";
         column.FieldName = "Delay";
         column.Caption = Data.CommonMethods.HelperName.Delay;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "DelayTimeout";
         column.FieldName = "DelayTimeout";
         column.Caption = Data.CommonMethods.HelperName.DelayTimeout;
         this.gvPaymentMachines.Columns.Add(column);

         column = new GridColumn();
         column.VisibleIndex = visibleIndex++;
         column.Name = "TerminalType";
         column.FieldName = "TerminalType";
         column.Caption = Data.CommonMethods.HelperName.TerminalType;
         this.gvPaymentMachines.Columns.Add(column);

         // Turns off cell editing, because changes go through the single-machine form. It also
         // shows the filter row and hides the group panel.
         gvPaymentMachines.OptionsBehavior.Editable = false;
         gvPaymentMachines.OptionsView.ShowAutoFilterRow = true;
         gvPaymentMachines.OptionsView.ShowGroupPanel = false;
         // Runs after every column is added, so the saved layout keyed by this.Name has columns to
         // apply to.
         AppHelper.RestoreLayoutFromXml(this.gvPaymentMachines, this.Name);
      }

      private void refreshGrid()
      {
         // Loads the list afresh on each call, so edits made elsewhere show after any button that
         // refreshes.
         paymentMachines = PaymentMachinesConfig.GetPaymentMachines();
         this.gcPaymentMachines.DataSource = paymentMachines;
      }

      /// <summary>
      /// Dispatches on the clicked item's Name, and names not listed do nothing.
      /// </summary>
      private void tsPaymentMachines_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
      {
         switch (e.ClickedItem.Name)
         {
            case "btnEdit":
               beginEdit();
               break;
            case "btnAdd":
               // A null machine opens the form for a new entry, and the grid reloads right after
               // the call returns.
               new PaymentMachines.frmPaymentMachine().ShowPaymentMachine(null);
               refreshGrid();
               break;
            case "btnDelete":
               // Leaves with no focused row. The success message shows only when
               // DeletePaymentMachine returns true, but the grid reloads either way.
               if (gvPaymentMachines.FocusedRowHandle < 0) return;
                  if (PaymentMachinesConfig.DeletePaymentMachine((Data.CommonMethods.PaymentMachine)this.gvPaymentMachines.GetRow(this.gvPaymentMachines.FocusedRowHandle)))
                  {
                     AppHelper.ShowMessage(this, "Payment Machine Deleted successfuly");
                  }
                  refreshGrid();
               break;
            case "btnRefresh":
               refreshGrid();
               break;
            default:
               break;
         }
      }

      /// <summary>
      /// Does nothing without a focused row; otherwise it passes the focused machine to the form
      /// and reloads afterwards.
      /// </summary>
      private void beginEdit()
      {
         if (this.gvPaymentMachines.FocusedRowHandle < 0) return;
         Data.CommonMethods.PaymentMachine paymentMachine = (Data.CommonMethods.PaymentMachine)this.gvPaymentMachines.GetRow(this.gvPaymentMachines.FocusedRowHandle);

         new PaymentMachines.frmPaymentMachine().ShowPaymentMachine(paymentMachine);  
        refreshGrid();
      }

      /// <summary>
      /// Saves under the same Name key that createGrid restores from, so column order and widths
      /// persist between openings.
      /// </summary>
      private void frmPaymentMachines_FormClosing(object sender, FormClosingEventArgs e)
      {
         AppHelper.SaveLayoutToXml(this.gvPaymentMachines, this.Name);
      }

   }


}
