/*
 * Builds a report of subscription invoice lines. One HQL query starts from each invoice-item
 * subscription and left-joins its subscriber, invoice line, item, group, unit, store, invoice,
 * editing user and stock movement, plus the optional color, size, cost center, tax and
 * representative. The query returns flat object arrays. Each array is then mapped by column
 * position into a new InvoiceItemMovementVO graph, so the SELECT list and the index reads below
 * must stay in the same order. Optional filters are passed as a value plus an "All" flag that
 * switches the condition off.
 */
using Data.VO.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using Data.VO.Accounts.Representative;
using Data.VO.Accounts;

namespace Data.DAO.Store
{
    /// <summary>
    /// كائن الوصول للبيانات لبنود الإشتراك
    /// </summary>
    public class InvoiceItemSubscriptionDAO : RepositoryBase
    {
        /// <summary>
        /// دالة الحصول على تقرير بنود الإشتراك
        /// </summary>
        public IList<InvoiceItemMovementVO> GetInvoiceItemSubscriptionBy(DateTime fromDate, DateTime toDate, InvoiceVO.Kinds? kind,InvoiceVO.InvoiceTypes? type, int fromCode, int toCode, ItemVO item, string bookNumber, string code, ItemAttributeVO itemColor, ItemAttributeVO itemSize, Guid? store, Guid representativeId, CustomerSupplierVO customerSupplier, InvoicePropertiesVO invoiceProperty)
        {
            // A toCode of zero means no upper bound because it becomes int.MaxValue. For example,
            // fromCode 5 with toCode 0 selects invoice numbers 5 and above.
            if (toCode ==0)
            {
                toCode = int.MaxValue;
            }
            // Starts empty and gets rows appended in query order, so an empty list means nothing
            // matched.
            IList<InvoiceItemMovementVO> data = new List<InvoiceItemMovementVO>();
            // Each optional filter has the form (field = :value OR 1 = :AllX). AllX is set to 1
            // when the filter is absent, which makes 1=1 true so every row passes that condition.
            // The date range applies to the subscription end date, the code range applies to the
            // invoice Number rather than its Code, and only posted invoices are kept. The code
            // text is wrapped in % so it matches anywhere in the item code or either name. A null
            // or empty code gives "%%", which matches any non-null value.
            IList result = Session.CreateQuery(@"
			SELECT itemMovement.MainQuantityIn,itemMovement.SecondaryQuantityIn, itemMovement.MainQuantityOut, itemMovement.SecondaryQuantityOut, itemMovement.MovementDate
			,item.Code,item.LocalName,item.EnglishName
			,itemGroup.LocalName,itemGroup.EnglishName
			,unit.LocalName,unit.EnglishName
			,store.LocalName,store.EnglishName
			,invoiceItem.ItemPrice,invoiceItem.Total,invoiceItem.ItemProfit,invoiceItem.ItemProfitMargin
			,invoiceItem.Invoice.Kind,invoiceItem.Invoice.Type,invoiceItem.Invoice.Code,invoiceItem.Invoice.ClientName,invoiceItem.Invoice.Id,invoiceItem.CostPrice
            ,invoiceItemColor.LocalName,invoiceItemColor.EnglishName
            ,invoiceItemSize.LocalName,invoiceItemSize.EnglishName
            ,costCenter.LocalName,costCenter.EnglishName
            ,invoiceItem.DiscountedMoney,invoiceItem.PercentageTax,invoiceItem.TaxAmount,invoiceItem.Quantity
            ,tax.Code,tax.LocalName,tax.EnglishName

            ,invoiceItem.CommissionPrice
            ,representative.LocalName,representative.EnglishName
            ,invoiceItem.Note

            ,subscriber.Code,subscriber.LocalName,subscriber.EnglishName,invoiceItemSubscription.SubscriptionFromDate,invoiceItemSubscription.SubscriptionToDate
            ,subscriber.TaxNumber
            ,userEdited.LocalName,userEdited.EnglishName


			FROM InvoiceItemSubscriptionVO as invoiceItemSubscription

            LEFT JOIN invoiceItemSubscription.Subscriber as subscriber
            LEFT JOIN invoiceItemSubscription.InvoiceItem  as invoiceItem
			LEFT JOIN invoiceItem.Item  item
			LEFT JOIN item.ItemGroup  itemGroup
			LEFT JOIN invoiceItem.Unit  unit
			LEFT JOIN invoiceItem.Store  store
            left join invoiceItem.Invoice invoice
            left join invoice.UserEdited as userEdited
            left join invoiceItem.InvoiceItemMovement as itemMovement

			left outer join invoiceItem.ItemColor invoiceItemColor
            left outer join invoiceItem.ItemSize invoiceItemSize
            left outer join invoiceItem.CostCenter costCenter
            left outer join invoiceItem.Tax tax
            left outer join invoice.Representative representative

			WHERE
			(
				invoiceItem.Item.Code LIKE :code
				OR invoiceItem.Item.LocalName LIKE :code
				OR invoiceItem.Item.EnglishName LIKE :code
			)

			AND (invoiceItemSubscription.SubscriptionToDate BETWEEN :fromDate AND :toDate)
			AND (invoiceItem.Invoice.Number BETWEEN :fromCode AND :toCode)
			AND (invoiceItem.Invoice.Kind =: kind OR 1=:AllKind )
			AND (invoiceItem.Invoice.Type =: type OR 1=:Alltype )
			AND (invoiceItem.Item.Id =: itemId OR 1=:AllItem )
            AND ( invoiceItem.Store.Id =:store OR 1= :Allstore )
            AND ( representative.Id =:representativeId OR 1= :AllrepresentativeId )
            AND ( subscriber.Id =:subscriberId OR 1= :Allsubscriber )
            AND invoiceItemSubscription IS NOT NULL
            AND invoiceItem.Invoice.IsPost=:post
            AND ( invoice.InvoiceProperty.Id = :invoiceProperty OR 1=:AllInvoiceProperty )
			ORDER BY invoiceItem.Item.Number DESC
			")
                .SetParameter("code", "%" + code + "%")

                .SetParameter("post", true)
                .SetParameter("fromDate", fromDate)
                .SetParameter("toDate", toDate)
                .SetParameter("fromCode", fromCode)
                .SetParameter("toCode", toCode)
                .SetParameter("kind", kind)
                .SetParameter("AllKind", kind.HasValue ? 0 : 1)
                .SetParameter("type", type)
                .SetParameter("Alltype", type.HasValue ? 0 : 1)
                .SetParameter("itemId", item != null ? item.Id : Guid.Empty)
                .SetParameter("AllItem", item != null ? 0 : 1)
                .SetParameter("store", store.HasValue ? store : Guid.Empty)
                .SetParameter("Allstore", store.HasValue ? 0 : 1)
                .SetParameter("representativeId", representativeId != Guid.Empty ? representativeId : Guid.Empty)
                .SetParameter("AllrepresentativeId", representativeId != Guid.Empty ? 0 : 1)
                .SetParameter("subscriberId", customerSupplier != null ? customerSupplier.Id : Guid.Empty)
                .SetParameter("Allsubscriber", customerSupplier != null ? 0 : 1)
                .SetParameter("invoiceProperty", invoiceProperty != null ? invoiceProperty.Id : Guid.Empty)
                .SetParameter("AllInvoiceProperty", invoiceProperty != null ? 0 : 1)
                .List();
            // Each row is an object[] whose positions follow the SELECT list: 0–4 movement, 5–13
            // item, group, unit and store names, 14–23 invoice line and invoice fields, 24–29
            // color, size and cost center, 30–33 amounts and quantity, 34–36 tax, 37 commission,
            // 38–39 representative, 40 note, 41–46 subscriber and dates, 47–48 editing user.
            foreach (object[] dataItem in result)
            {
                // A new object is built for each row. Only the columns read below are set, and all
                // other properties keep their defaults.
                InvoiceItemMovementVO itemMovement = new InvoiceItemMovementVO();
                // Indexes 0 to 4 come from the left-joined item movement and are read through
                // Convert, so a subscription line without a movement row reads as zero quantities.
                itemMovement.MainQuantityIn = Convert.ToDecimal(dataItem[0]);
                itemMovement.SecondaryQuantityIn = Convert.ToDecimal(dataItem[1]);
                itemMovement.MainQuantityOut = Convert.ToDecimal(dataItem[2]);
                itemMovement.SecondaryQuantityOut = Convert.ToDecimal(dataItem[3]);
                // A missing movement gives DateTime.MinValue here, since Convert.ToDateTime turns
                // null into that value.
                itemMovement.MovementDate = Convert.ToDateTime(dataItem[4]);
                itemMovement.Item = new ItemVO();
                // Item code and names, unit names and store names are read with ToString and no
                // null check, so these joins must return values. The group names use ?. and may be
                // null.
                itemMovement.Item.Code = dataItem[5].ToString();
                itemMovement.Item.LocalName = dataItem[6].ToString();
                itemMovement.Item.EnglishName = dataItem[7].ToString();
                itemMovement.Item.ItemGroup = new StoreVO();
                itemMovement.Item.ItemGroup.LocalName = dataItem[8]?.ToString();
                itemMovement.Item.ItemGroup.EnglishName = dataItem[9]?.ToString();
                itemMovement.Unit = new ItemAttributeVO();
                itemMovement.Unit.LocalName = dataItem[10].ToString();
                itemMovement.Unit.EnglishName = dataItem[11].ToString();
                itemMovement.Store = new StoreVO();
                itemMovement.Store.LocalName = dataItem[12].ToString();
                itemMovement.Store.EnglishName = dataItem[13].ToString();
                itemMovement.InvoiceItem = new InvoiceItemVO();
                itemMovement.InvoiceItem.Quantity = itemMovement.MainQuantityOut + itemMovement.MainQuantityIn;
                // Price, total, profit and margin default to 0 when the column is null. The direct
                // (decimal) cast requires the mapped value to be a decimal.
                itemMovement.InvoiceItem.ItemPrice = dataItem[14] != null ? (decimal)dataItem[14] : 0;
                itemMovement.InvoiceItem.Total = dataItem[15] != null ? (decimal)dataItem[15] : 0;
                itemMovement.InvoiceItem.ItemProfit = dataItem[16] != null ? (decimal)dataItem[16] : 0;
                itemMovement.InvoiceItem.ItemProfitMargin = dataItem[17] != null ? (decimal)dataItem[17] : 0;
                itemMovement.InvoiceItem.Invoice = new InvoiceVO();
                // When the invoice columns are null, kind and type fall back to Purchase and Cash,
                // the code to an empty string, and the id to Guid.Empty.
                itemMovement.InvoiceItem.Invoice.Kind = dataItem[18] != null ? (InvoiceVO.Kinds)dataItem[18] : InvoiceVO.Kinds.Purchase;
                itemMovement.InvoiceItem.Invoice.Type = dataItem[19] != null ? (InvoiceVO.InvoiceTypes)dataItem[19] : InvoiceVO.InvoiceTypes.Cash;
                itemMovement.InvoiceItem.Invoice.Code = dataItem[20] != null ? dataItem[20].ToString() : "";
                itemMovement.InvoiceItem.Invoice.ClientName = dataItem[21]?.ToString();
                itemMovement.InvoiceItem.Invoice.Id = dataItem[22] != null ? (Guid)dataItem[22] : Guid.Empty;
                itemMovement.InvoiceItem.CostPrice = dataItem[23] != null ? (decimal)dataItem[23] : 0;

                // Color, size and cost center objects are always created, even when their left
                // joins found nothing; in that case both names are null.
                itemMovement.InvoiceItem.ItemColor = new ItemAttributeVO
                {
                    LocalName = (string)dataItem[24],
                    EnglishName = (string)dataItem[25]

                };

                itemMovement.InvoiceItem.ItemSize = new ItemAttributeVO
                {

                    LocalName = (string)dataItem[26],
                    EnglishName = (string)dataItem[27]
                };
                itemMovement.InvoiceItem.CostCenter = new Data.VO.Accounts.CostCenterVO
                {
                    LocalName = (string)dataItem[28],
                    EnglishName = (string)dataItem[29]
                };

                // Convert.ToDecimal turns null into 0, so a missing discount, tax percentage, tax
                // amount or quantity reads as zero. This Quantity is the invoice line's own
                // quantity column.
                itemMovement.InvoiceItem.DiscountedMoney = Convert.ToDecimal(dataItem[30]);
                itemMovement.InvoiceItem.PercentageTax = Convert.ToDecimal(dataItem[31]);
                itemMovement.InvoiceItem.TaxAmount = Convert.ToDecimal(dataItem[32]);
                itemMovement.InvoiceItem.Quantity = Convert.ToDecimal(dataItem[33]);

                {
                    // Tax is attached only when its code column is non-null, so readers of the
                    // result must allow a null Tax.
                    if (dataItem[34] != null)
                    {
                        itemMovement.InvoiceItem.Tax = new Data.VO.Accounts.TaxVO()
                        {
                            Code = Convert.ToString(dataItem[34]),
                            LocalName = Convert.ToString(dataItem[35]),
                            EnglishName = Convert.ToString(dataItem[36])

                        };
                    }

                    // Commission reads as zero when the column is null.
                    itemMovement.InvoiceItem.CommissionPrice = Convert.ToDecimal(dataItem[37]);

                    // The representative is created only when its local name is present, leaving
                    // Representative unset otherwise.
                    if (dataItem[38] != null)
                    {
                        itemMovement.InvoiceItem.Invoice.Representative = new RepresentativeVO()
                        {
                            LocalName = Convert.ToString(dataItem[38]),
                            EnglishName = Convert.ToString(dataItem[39])
                        };
                    }
                    // Convert.ToString returns an empty string for a null note.
                    itemMovement.InvoiceItem.Note = Convert.ToString(dataItem[40]);

                    // The subscription object is built only when the subscriber code is non-null.
                    // Its from and to dates come from the subscription row, and the tax number
                    // comes from the joined subscriber.
                    if(dataItem[41] != null)
                    {
                        itemMovement.InvoiceItem.InvoiceItemSubscription = new InvoiceItemSubscriptionVO();
                        itemMovement.InvoiceItem.InvoiceItemSubscription.Subscriber = new CustomerSupplierVO();
                        itemMovement.InvoiceItem.InvoiceItemSubscription.Subscriber.Code = Convert.ToString(dataItem[41]);
                        itemMovement.InvoiceItem.InvoiceItemSubscription.Subscriber.LocalName = Convert.ToString(dataItem[42]);
                        itemMovement.InvoiceItem.InvoiceItemSubscription.Subscriber.EnglishName = Convert.ToString(dataItem[43]);
                        itemMovement.InvoiceItem.InvoiceItemSubscription.SubscriptionFromDate = Convert.ToDateTime(dataItem[44]);
                        itemMovement.InvoiceItem.InvoiceItemSubscription.SubscriptionToDate = Convert.ToDateTime(dataItem[45]);
                        itemMovement.InvoiceItem.InvoiceItemSubscription.Subscriber.TaxNumber = Convert.ToString(dataItem[46]);
                    }

                    // The editing user is always created; its names are null when the invoice has
                    // no editing user.
                    itemMovement.InvoiceItem.Invoice.UserEdited = new UserVO()
                    {
                        LocalName = (string)dataItem[47],
                        EnglishName = (string)dataItem[48]
                    };
                }
                data.Add(itemMovement);
            }
            // Rows keep the query's order, which is item Number descending.
            return data;
        }
    }
}
