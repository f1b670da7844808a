/*
 * Searches vouchers, invoices, orders and voucher cheques in one call and flattens the results
 * into TransactionVO rows for a single list. GetSearchFor checks the code, asks TransactionDAO for
 * a list of up to four row sets, and hands that list to convertSearchTransaction, which reads each
 * set by fixed column positions. The flags given to the DAO are passed again to the converter, so
 * it reads only the sets that were requested. Any failure during conversion ends it quietly with
 * the rows built so far.
 */
using Business.Tools;
using Data;
using Data.DAO.Commons;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using System;
using System.Collections.Generic;

namespace Business.Settings
{
    public class TransactionBE
    {
        private TransactionDAO _dao = new TransactionDAO();

        public IList<TransactionVO> GetSearchFor(DateTime fromDate, DateTime toDate, Guid? currency, List<Guid> userIds, VoucherVO.VoucherKinds? voucherKind, InvoiceVO.Kinds? invoiceKind, Data.VO.Commons.BranchVO branch, string code,
            bool isVoucher, bool isInvoice, bool isOrder, TransactionVO.SearchParameters searchParameter)
        {
            validate(code, searchParameter);

            System.Collections.IList list = _dao.GetSearchFor(fromDate, toDate, currency, userIds, voucherKind, invoiceKind, branch, code,
                isVoucher, isInvoice, isOrder, searchParameter);

            return convertSearchTransaction(list, isVoucher, isInvoice, isOrder);
        }

        /// <summary>
        /// An empty code is refused. When searchParameter is None, the code is also read as a
        /// decimal and refused if negative; a code that is not numeric makes Convert.ToDecimal
        /// throw a FormatException out of this method.
        /// </summary>
        private void validate(string code, TransactionVO.SearchParameters searchParameter)
        {
            if (String.IsNullOrEmpty(code))
                throw new BEException(code, BEException.MessageNumber.FieldIsNull);
            if (searchParameter == TransactionVO.SearchParameters.None && Convert.ToDecimal(code) < 0)
                throw new BEException(code, BEException.MessageNumber.FieldIsNull);
        }

        /// <summary>
        /// list[0] for voucher , list[1] for invoice , list[2] for order, list[3] for VoucherCheque
        /// </summary>
        public IList<TransactionVO> convertSearchTransaction(System.Collections.IList list, bool isVoucher, bool isInvoice, bool isOrder)
        {
            int index;

            // Row sets are chosen by position and by flag. Invoices and orders are read only when
            // the list is long enough to hold their set, while the cheque set at index 3 is read
            // whenever isVoucher is set.
            IList<TransactionVO> transactions = new List<TransactionVO>();

            // A null list gives an empty result rather than an error.
            if (list == null)
                return transactions;

            // Every cast and parse below sits in this try. On any exception the catch returns the
            // transactions added so far, so a bad row keeps the rows already built and leaves the
            // rest unread.
            try
            {
                if (isVoucher)
                {
                    // Voucher rows: 0 Id, 1 Code, 2 Number, 3 SpecialNumber, 4 date, 5 Note, 6
                    // voucher kind, 7 IsPost, 8 LocalTotal, 9–10 the editing user's local and
                    // English names, and 11–12 the property's local and English names.
                    foreach (object[] objectItem in list[0] as System.Collections.IList)
                    {
                        index = 0;
                        TransactionVO transaction = new TransactionVO();
                        transaction.Id = (Guid)objectItem[index++];
                        transaction.Code = Convert.ToString(objectItem[index++]);
                        transaction.Number = Convert.ToInt32(objectItem[index++]);
                        transaction.SpecialNumber = Convert.ToString(objectItem[index++]);
                        transaction.ItemDate = Convert.ToDateTime(objectItem[index++]);
                        transaction.Note = Convert.ToString(objectItem[index++]);
                        // Column 6 is read here without advancing the index, then read again on
                        // the next line, which does advance it.
                        transaction.ItemKind = Data.DAO.Commons.DataHelper.GetDescriptionResource((VoucherVO.VoucherKinds)objectItem[index]);
                        // The kind becomes a MovementTypes value by name, so every voucher kind
                        // met must have a member of the same name there. Otherwise Enum.Parse
                        // throws and the catch ends the conversion.
                        transaction.MovementType = (Data.VO.Accounts.MovementTypes)Enum.Parse(typeof(Data.VO.Accounts.MovementTypes), ((VoucherVO.VoucherKinds)objectItem[index++]).ToString());
                        transaction.ItemType = TransactionVO.ItemTypes.Voucher;
                        transaction.IsPost = Convert.ToBoolean(objectItem[index++]);
                        transaction.LocalTotal = Convert.ToDecimal(objectItem[index++]);
                        // Only the first user column is tested. When it is null, both user columns
                        // are skipped so the property names are still read from 11 and 12. For
                        // example, a row with no editor leaves UserEdited null and moves the index
                        // from 9 to 11.
                        if (objectItem[index] != null)
                        {
                            transaction.UserEdited = new Data.UserVO();
                            transaction.UserEdited.LocalName = Convert.ToString(objectItem[index++]);
                            transaction.UserEdited.EnglishName = Convert.ToString(objectItem[index++]);
                        }
                        else
                            index += 2;
                        transaction.PropertyLocalName = Convert.ToString(objectItem[index++]);
                        transaction.PropertyEnglishName = Convert.ToString(objectItem[index++]);
                        transactions.Add(transaction);
                    }
                }

                if (isInvoice && list.Count > 1)
                {
                    // Invoice rows follow the voucher layout, with an invoice kind in column 6,
                    // and then add 13 IsPointOfSale and 14 IsTouchScreen.
                    foreach (object[] objectItem in list[1] as System.Collections.IList)
                    {
                        index = 0;
                        TransactionVO transaction = new TransactionVO();
                        transaction.Id = (Guid)objectItem[index++];
                        transaction.Code = Convert.ToString(objectItem[index++]);
                        transaction.Number = Convert.ToInt32(objectItem[index++]);
                        transaction.SpecialNumber = Convert.ToString(objectItem[index++]);
                        transaction.ItemDate = Convert.ToDateTime(objectItem[index++]);

                        transaction.Note = Convert.ToString(objectItem[index++]);
                        transaction.ItemKind = Data.DAO.Commons.DataHelper.GetDescriptionResource((InvoiceVO.Kinds)objectItem[index]);
                        transaction.MovementType = (Data.VO.Accounts.MovementTypes)Enum.Parse(typeof(Data.VO.Accounts.MovementTypes), ((InvoiceVO.Kinds)objectItem[index++]).ToString());
                        transaction.ItemType = TransactionVO.ItemTypes.Invoice;

                        transaction.IsPost = Convert.ToBoolean(objectItem[index++]);
                        transaction.LocalTotal = Convert.ToDecimal(objectItem[index++]);
                        if (objectItem[index] != null)
                        {
                            transaction.UserEdited = new Data.UserVO();
                            transaction.UserEdited.LocalName = Convert.ToString(objectItem[index++]);
                            transaction.UserEdited.EnglishName = Convert.ToString(objectItem[index++]);
                        }
                        else
                            index += 2;

                        transaction.PropertyLocalName = Convert.ToString(objectItem[index++]);
                        transaction.PropertyEnglishName = Convert.ToString(objectItem[index++]);

                        transaction.IsPointOfSale = Convert.ToBoolean(objectItem[index++]);
                        transaction.IsTouchScreen = Convert.ToBoolean(objectItem[index++]);
                        transactions.Add(transaction);
                    }
                }

                if (isOrder && list.Count > 2)
                {
                    // Order rows differ: 0–4 as above, 5 order kind, 6 order type, 7 Note, 8
                    // LocalTotal, 9–10 user names and 11–12 property names. There is no IsPost
                    // column.
                    foreach (object[] objectItem in list[2] as System.Collections.IList)
                    {
                        index = 0;
                        TransactionVO transaction = new TransactionVO();
                        transaction.Id = (Guid)objectItem[index++];
                        transaction.Code = Convert.ToString(objectItem[index++]);
                        transaction.Number = Convert.ToInt32(objectItem[index++]);
                        transaction.SpecialNumber = Convert.ToString(objectItem[index++]);
                        // This is a direct cast, so column 4 must already hold a DateTime;
                        // Convert.ToDateTime is not used here.
                        transaction.ItemDate = (DateTime)objectItem[index++];
                        transaction.ItemKind = Data.DAO.Commons.DataHelper.GetDescriptionResource((OrderVO.Kinds)objectItem[index]);
                        transaction.MovementType = (Data.VO.Accounts.MovementTypes)Enum.Parse(typeof(Data.VO.Accounts.MovementTypes), ((OrderVO.Kinds)objectItem[index++]).ToString());
                        // Appends the order type's description, so ItemKind reads as the kind, a
                        // comma, then the type.
                        transaction.ItemKind = transaction.ItemKind + ", " + Data.DAO.Commons.DataHelper.GetDescriptionResource((OrderVO.OrderTypes)objectItem[index++]);
                        transaction.Note = Convert.ToString(objectItem[index++]);
                        transaction.LocalTotal = Convert.ToDecimal(objectItem[index++]);
                        transaction.ItemType = TransactionVO.ItemTypes.OrderInvoice;
                        if (objectItem[index] != null)
                        {
                            transaction.UserEdited = new Data.UserVO();
                            transaction.UserEdited.LocalName = Convert.ToString(objectItem[index++]);
                            transaction.UserEdited.EnglishName = Convert.ToString(objectItem[index++]);
                        }
                        else
                            index += 2;

                        transaction.PropertyLocalName = Convert.ToString(objectItem[index++]);
                        transaction.PropertyEnglishName = Convert.ToString(objectItem[index++]);

                        transactions.Add(transaction);
                    }
                }

                // Reading list[3] needs a list of at least four sets. With fewer, the indexer
                // throws and the catch returns the rows already built.
                if (isVoucher)
                {
                    // Cheque rows repeat voucher columns 0–8, then add 9 the cheque status and 10
                    // the main voucher's Id. This moves the user names to 11–12 and the property
                    // names to 13–14.
                    foreach (object[] objectItem in list[3] as System.Collections.IList)
                    {
                        index = 0;
                        TransactionVO transaction = new TransactionVO();
                        transaction.Id = (Guid)objectItem[index++];
                        transaction.Code = Convert.ToString(objectItem[index++]);
                        transaction.Number = Convert.ToInt32(objectItem[index++]);
                        transaction.SpecialNumber = Convert.ToString(objectItem[index++]);
                        transaction.ItemDate = Convert.ToDateTime(objectItem[index++]);
                        transaction.Note = Convert.ToString(objectItem[index++]);
                        transaction.ItemKind = Data.DAO.Commons.DataHelper.GetDescriptionResource((VoucherVO.VoucherKinds)objectItem[index]);
                        transaction.MovementType = (Data.VO.Accounts.MovementTypes)Enum.Parse(typeof(Data.VO.Accounts.MovementTypes), ((VoucherVO.VoucherKinds)objectItem[index++]).ToString());
                        transaction.ItemType = TransactionVO.ItemTypes.VoucherCheque;
                        transaction.IsPost = Convert.ToBoolean(objectItem[index++]);
                        transaction.LocalTotal = Convert.ToDecimal(objectItem[index++]);

                        transaction.chequeStatus = (VoucherChequeVO.ChequeStatuses)(objectItem[index++]);
                        transaction.VoucherMainId = (Guid)(objectItem[index++]);

                        if (objectItem[index] != null)
                        {
                            transaction.UserEdited = new Data.UserVO();
                            transaction.UserEdited.LocalName = Convert.ToString(objectItem[index++]);
                            transaction.UserEdited.EnglishName = Convert.ToString(objectItem[index++]);
                        }
                        else
                            index += 2;
                        transaction.PropertyLocalName = Convert.ToString(objectItem[index++]);
                        transaction.PropertyEnglishName = Convert.ToString(objectItem[index++]);
                        transactions.Add(transaction);
                    }
                }
                return transactions;
            }
            catch (Exception)
            {
                return transactions;
            }
        }
    }

}
