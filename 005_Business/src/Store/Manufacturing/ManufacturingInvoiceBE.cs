/*
 * Manages manufacturing invoices, each of which pairs a purchase invoice with a sale invoice made
 * from one manufacturing property. GetNew_ManufacturingInvoice loads the property and creates both
 * invoices. Persist gives new records a code and number, validates and persists both invoices
 * through InvoiceBE, merges the manufacturing invoice and, for a new record, renumbers the sale
 * invoice's voucher. Delete reloads the record and unposts both invoices before deleting it.
 */
using System;
using Data.DAO.Store.Manufacturing;
using Data;
using Data.VO.Store;
using Data.VO.Accounts;
using Data.VO.Store.Manufacturing;
using Data.DAO.Commons;
using Data.DAO.Accounts;
using Business.Tools;

namespace Business.Store.Manufacturing
{
    public class ManufacturingInvoiceBE
    {
        /// <summary>
        /// invoiceBE is shared by Delete and Persist, while GetNew_ManufacturingInvoice creates its
        /// own InvoiceBE instances.
        /// </summary>
        ManufacturingInvoiceDAO _dao = new ManufacturingInvoiceDAO();
        InvoiceBE invoiceBE = new InvoiceBE();
        public string Delete(ManufacturingInvoiceVO manufacturingInvoice)
        {
            // Reloaded by id, so the linked invoices come from stored data rather than from the
            // caller's copy.
            manufacturingInvoice = _dao.GetEntityById<ManufacturingInvoiceVO>(manufacturingInvoice.Id);
            if (manufacturingInvoice.PurchaseInvoice != null)
            {
                invoiceBE.InvoiceUnPost(manufacturingInvoice.PurchaseInvoice, true, true, true);
            }
            if (manufacturingInvoice.SaleInvoice != null)
            {
                invoiceBE.InvoiceUnPost(manufacturingInvoice.SaleInvoice, true, true, true);
            }
            return _dao.Delete(manufacturingInvoice);
        }

        /// <summary>
        /// With no argument, the default property is used and its absence throws; with one, the
        /// property is reloaded by its Id. In both cases each invoice property must be set, or
        /// BEException is thrown before that invoice is created.
        /// </summary>
        public ManufacturingInvoiceVO GetNew_ManufacturingInvoice(ManufacturingPropertyVO manufacturingProperty = null)
        {
            ManufacturingInvoiceVO result = new ManufacturingInvoiceVO();
            if (manufacturingProperty == null)
            {
                result.ManufacturingProperty = new ManufacturingPropertyDAO().GetDefaultManufacturingPropertyBy();
                if (result.ManufacturingProperty==null)
                {
                    throw new BEException("Manufacturing Property", BEException.MessageNumber.FieldIsNull);
                }
            }
            else
            {
                result.ManufacturingProperty = new ManufacturingPropertyDAO().GetManufacturingPropertyBy(manufacturingProperty.Id);
            }

            if (result.ManufacturingProperty.InvoicePurchaseProperty==null)
            {
                throw new BEException("Invoice Purchase Property", BEException.MessageNumber.FieldIsNull);
            }
            result.PurchaseInvoice = new InvoiceBE().GetNewInvoice(result.ManufacturingProperty.InvoicePurchaseProperty);

            if (result.ManufacturingProperty.InvoiceSaleProperty==null)
            {
                throw new BEException("Invoice Sale Property", BEException.MessageNumber.FieldIsNull);
            }
            result.SaleInvoice = new InvoiceBE().GetNewInvoice(result.ManufacturingProperty.InvoiceSaleProperty);
            return result;
        }

        /// <summary>
        /// Both invoices are posted first, then saved once through the merge of the manufacturing
        /// invoice (Cascade.All); if posting the purchase invoice fails, the sale invoice is unposted.
        /// </summary>
        public string Persist(ManufacturingInvoiceVO manufacturingInvoice)
        {
            string result=string.Empty;
            // A code and number are assigned only when saving a new record.
            if (manufacturingInvoice.Id == Guid.Empty)
            {
                getLastCodeNumber(ref manufacturingInvoice);
            }
            // Both invoices are stamped with the current user before validation and persisting.
            manufacturingInvoice.PurchaseInvoice.UserEdited = AppBaseEntity.UserCurrentStatic;
            manufacturingInvoice.SaleInvoice.UserEdited = AppBaseEntity.UserCurrentStatic;
            // Both invoices are validated before either one is persisted, so a validation error
            // leaves neither saved.
            invoiceBE.invoiceValidation(manufacturingInvoice.SaleInvoice);
            invoiceBE.invoiceValidation(manufacturingInvoice.PurchaseInvoice);
            invoiceBE.Persist(manufacturingInvoice.SaleInvoice, false);
            try
            {
                invoiceBE.Persist(manufacturingInvoice.PurchaseInvoice, false);
            }
            catch (Exception ex)
            {
                // Unposts the sale invoice persisted just above, so a failure on the purchase side
                // does not leave it standing alone, and then rethrows.
                invoiceBE.InvoiceUnpost(manufacturingInvoice.SaleInvoice.Id, null);
                throw ex;
            }
            // Captured before the merge, so it reflects whether the record was new when Persist
            // was called.
            bool isNew = manufacturingInvoice.Id == Guid.Empty;
            result = _dao.Merge(manufacturingInvoice);

            if (isNew)
            {
                // For a new record, the sale invoice's voucher is fetched by its code and
                // property, then given the next code and number for its kind and property, each
                // written with a separate Update.
                if (manufacturingInvoice.SaleInvoice.Voucher!=null)
                {
                    VoucherDAO voucherDAO = new VoucherDAO();
                    VoucherVO newVoucher = voucherDAO.GetVoucherMiniBy(manufacturingInvoice.SaleInvoice.Voucher.Code,manufacturingInvoice.SaleInvoice.Voucher.VoucherProperty.Id);
                    newVoucher.Code = voucherDAO.GetLastCode(newVoucher.VoucherKind, newVoucher.VoucherProperty);
                    voucherDAO.Update(newVoucher, "Code", newVoucher.Code);
                    newVoucher.Number = voucherDAO.getLastNumber(newVoucher.VoucherKind, newVoucher.VoucherProperty);
                    voucherDAO.Update(newVoucher, "Number", newVoucher.Number);
                }
            }
            return result;
        }
        /// <summary>
        /// The code is stepped by GetLastDigit until IsCodeExist reports it free; the number is the
        /// DAO's last number plus one, so a last number of 41 gives 42.
        /// </summary>
        private void getLastCodeNumber(ref ManufacturingInvoiceVO manufacturingInvoice)
        {
            manufacturingInvoice.Code = _dao.GetLastCode(typeof(ManufacturingInvoiceVO));
            manufacturingInvoice.Code = StringLib.GetLastDigit(manufacturingInvoice.Code);
            while (_dao.IsCodeExist(typeof(ManufacturingInvoiceVO), manufacturingInvoice.Id, manufacturingInvoice.Code))
            {
                manufacturingInvoice.Code = StringLib.GetLastDigit(manufacturingInvoice.Code);
            }
            manufacturingInvoice.Number = _dao.getLastNumber() + 1;
        }
    }
}
