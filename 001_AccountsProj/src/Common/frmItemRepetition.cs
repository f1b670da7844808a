/*
 * Edits an ItemRepetition kept in the public repetition field. On load, beginEdit sets default
 * counts and an end date a week ahead, then copies cost center, customer and item from currentObj
 * when it is an ItemRepetition. Each selection box writes its picked entity into repetition
 * straight away, and a change to either date recomputes the recurrence box. Select runs endEdit to
 * copy the boxes and dates into repetition before closing; Exit closes without it.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.Accounts;
using Data.VO.Store;
using System;
using System.Windows.Forms;
using WinControls;

namespace AccountsProj.Common
{
    public partial class frmItemRepetition : AppFormBase
    {
        /// <summary>
        /// The result: the select handlers set its entities, and endEdit sets its counts and dates.
        /// </summary>
        public ItemRepetition repetition = new ItemRepetition();
        public frmItemRepetition()
        {
            InitializeComponent();
        }
        private void frmItemRecurrence_Load(object sender, EventArgs e)
        {
            try
            {
                beginEdit();
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }
        private void beginEdit()
        {
            tbEveryDay.Text = "1";
            tbRecurrence.Text = "1";
            dtToDate.Value = DateTime.Now.AddDays(7);
            // Only the three entities are copied from currentObj; its dates and counts are left,
            // so the defaults above stay.
            if (currentObj is ItemRepetition MyRepetition)
            {
                repetition.CostCenter = MyRepetition.CostCenter;
                stbCostCenter.Text = MyRepetition.CostCenter?.Name;
                repetition.Customer = MyRepetition.Customer;
                stbCustomer.Text = MyRepetition.Customer?.Name;
                repetition.Item = MyRepetition.Item;
                stbItem.Text = MyRepetition.Item?.Name;
            }
        }
        /// <summary>
        /// Runs only from Select. The select handlers never store null, so an emptied box is the
        /// only way a stored entity gets cleared.
        /// </summary>
        private void endEdit()
        {
            repetition.EveryDay = tbEveryDay.Text.ToInt();
            repetition.Recurrence = tbRecurrence.Text.ToInt();
            repetition.ToDate = dtToDate.Value;
            repetition.From = dtFrom.Value;
            if (string.IsNullOrEmpty(stbCostCenter.Text)) repetition.CostCenter = null;
            if (string.IsNullOrEmpty(stbCustomer.Text)) repetition.Customer = null;
            if (string.IsNullOrEmpty(stbItem.Text)) repetition.Item = null;
        }
        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            // A cancelled or mismatched pick yields null and keeps the earlier customer.
            var tempCust = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Customer) as CustomerSupplierVO; if (tempCust != null) repetition.Customer = tempCust;
        }
        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            var tempCostCenter = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.CostCenter) as CostCenterVO; if (tempCostCenter != null) repetition.CostCenter = tempCostCenter;
        }
        private void stbItem_SelectClick(object sender, EventArgs e)
        {
            var tempItem = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Item) as ItemVO; if (tempItem != null) repetition.Item = tempItem;
        }
        private void tsItemRepetition_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Buttons are matched by name; any other toolstrip item does nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit": Close(); break;
                case "btnSelect": endEdit(); Close(); break;
            }
        }
        /// <summary>
        /// Wired to ValueChanged of both dtFrom and dtToDate.
        /// </summary>
        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            calcRecurrence();
        }
        private void calcRecurrence()
        {
            // Whole days between the two dates divided by the Every Day box (blank or 0 counts as
            // 1), as each repetition covers that many days. Example: From today, To today+14,
            // Every Day 7 gives 2. Only the box is filled: Select stores it, Exit leaves no repetition.
            tbRecurrence.Text = Convert.ToString(((dtToDate.Value - dtFrom.Value).Days) / Math.Max(tbEveryDay.Text.ToInt(), 1));
        }
    }
 
    /// <summary>
    /// Plain holder with no checks; EveryDay and Recurrence come from the text boxes through ToInt.
    /// </summary>
    public class ItemRepetition
    {
        public CostCenterVO CostCenter;
        public CustomerSupplierVO Customer;
        public ItemVO Item;
        public DateTime ToDate;
        public DateTime From;
        public int EveryDay;
        public int Recurrence;
    }
}
