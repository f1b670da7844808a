/*
 * Lists, read only, the lines recorded for one voucher: date, account, debit, credit, cost center
 * and note, with debit and credit totals below the grid. The voucher id arrives through
 * currentObj; Load reads and clears it before building the columns and filling the grid.
 * refreshGrid reloads the lines through TeacherFDM, names the window after the voucher's kind and
 * number, and rewrites the totals. The toolbar's refresh repeats this, and the print buttons pass
 * the same list on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Common
{
    /// <summary>
    /// Shows the ledger lines a voucher posted (its accounts with debit and credit), read only.
    /// Opened with the voucher's id in currentObj (ShowFormDialog).
    /// </summary>
    public partial class frmVoucherShow : AppFormBase
    {
        #region Fields

        private IList<TeacherVO> _list = new List<TeacherVO>();
        private readonly TeacherFDM _fdm = new TeacherFDM();
        /// <summary>
        /// Set once in Load; it is left unset when currentObj did not hold a Guid.
        /// </summary>
        private Guid _voucherId;

        #endregion

        #region Constructor

        public frmVoucherShow()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void refreshGrid()
        {
            _list = _fdm.GetByVoucherId(_voucherId);
            gcVoucherShow.DataSource = _list;
            gvVoucherShow.RefreshData();
            TeacherVO first = _list.FirstOrDefault();
            // The title is taken from the first line's voucher. With no lines, or no voucher
            // loaded on the first line, the title keeps its previous text.
            if (first?.Voucher != null)
            {
                Text = first.Voucher.VoucherKindDescription + " " + first.Voucher.Code.ToString();
            }
            // Both sums run over every line and show two decimals; an empty list shows 0.00 on
            // both sides. For one line of 150 debit and two lines of 100 and 50 credit, the label
            // reads "Debit = 150.00   Credit = 150.00" in an English-style culture.
            lblTotal.Text = (AppHelper.RightToLeft ? "مدين = " : "Debit = ") + _list.Sum(o => o.LocalDebit).ToString("N2")
                + (AppHelper.RightToLeft ? "   دائن = " : "   Credit = ") + _list.Sum(o => o.LocalCredit).ToString("N2");
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            gvVoucherShow.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "MovementDate", FieldName = "MovementDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            // A dotted field name reads a property of the related object on each line, here the
            // account's CodeName.
            gvVoucherShow.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Account.CodeName", FieldName = "Account.CodeName", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvVoucherShow.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalDebit", FieldName = "LocalDebit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvVoucherShow.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalCredit", FieldName = "LocalCredit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvVoucherShow.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "CostCenter.Name", FieldName = "CostCenter.Name", Caption = AppHelper.RightToLeft ? "مركز التكلفة" : "Cost Center" });
            gvVoucherShow.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvVoucherShow.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmVoucherShow_Load(object sender, EventArgs e)
        {
            try
            {
                if (currentObj is Guid)
                {
                    _voucherId = (Guid)currentObj;
                    // Cleared so that the id is consumed by this form and not seen by the next
                    // reader of currentObj.
                    currentObj = null;
                }
                // The columns are added before the first bind, so the lines show in the layout
                // defined here.
                createGrid();
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsVoucherShow_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnPrint":
                case "btnPrintDefault":
                    // Both print buttons pass the lines on screen to the print step through
                    // currentObj.
                    currentObj = _list;
                    AppHelper.ShowPrintDefault(gcVoucherShow);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvVoucherShow, Name);
                    break;
            }
        }

        #endregion
    }
}
