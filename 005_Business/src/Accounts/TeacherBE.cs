/*
 * Builds ledger-style report rows for accounts and cost centers from rows fetched by TeacherDAO.
 * It converts amounts to the requested currency, adds opening-balance rows, computes running
 * balances, and appends monthly or closing summary rows. The voucher method wraps one voucher's
 * lines in caption rows and a total. The account report fetches rows, converts currency, prepends
 * opening balances, sorts by account code, optionally merges repeated lines through
 * aggregationTeacherList, then walks the sorted list keeping a running balance per account before
 * summarising; the cost center report follows the same order keyed by cost center. Each method
 * creates its own DAO and shares no state beyond the rows it passes along.
 */
using Data;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Commons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Business.Accounts
{
	/// <summary>
	/// Report logic over TeacherVO rows; each returned row is either a fetched movement or a
	/// caption, opening, monthly or closing row built here.
	/// </summary>
	public class TeacherBE : BaseBE<TeacherVO>
	{
		/// <summary>
		/// Returns a voucher's lines framed for display: a heading row with movement number, type
		/// and date, a debit caption, the DAO rows, a credit caption and a total row. Returns null
		/// when the voucher has no lines. The credit caption's position assumes the DAO returns all
		/// debit lines before the credit lines.
		/// </summary>
		public IList<TeacherVO> GetByVoucherId(Guid voucherId)
		{
			IList<TeacherVO> list = new TeacherDAO().GetByVoucherId(voucherId);
			// Counted before any caption is inserted, so it covers only real lines and fixes where
			// the credit caption goes.
			int debitLineCount = list.Where((TeacherVO o) => o.LocalDebit > 0m).ToList().Count;
			if (list.Count == 0)
			{
				return null;
			}
			// The heading describes the movement of the first line, in both the local language and
			// English.
			TeacherVO teacherVO = new TeacherVO();
			teacherVO.Account = new AccountVO();
			teacherVO.Account.LocalName = "حركة رقم  : " + list[0].MovementNumber.ToString() + ", من نوع : " + DataHelper.GetDescriptionResource(list[0].MovementType) + ", تاريخ " + list[0].MovementDate.ToShortDateString();
			teacherVO.Account.EnglishName = " Transaction No : " + list[0].MovementNumber.ToString() + ", Type of : " + list[0].MovementType.ToString() + ", Date: " + list[0].MovementDate.ToShortDateString();
			list.Insert(0, teacherVO);
			teacherVO = new TeacherVO();
			teacherVO.Account = new AccountVO();
			teacherVO.Account.LocalName = " ........... من المذكورين  ......";
			teacherVO.Account.EnglishName = " ......... From the Debit Accounts ... ";
			list.Insert(1, teacherVO);
			teacherVO = new TeacherVO();
			teacherVO.Account = new AccountVO();
			teacherVO.Account.LocalName = " ...........  الى المذكورين ......";
			teacherVO.Account.EnglishName = " ......... To the Credit Accounts ... ";
			// Two captions now sit above the lines, so debit lines occupy indexes 2 to
			// debitLineCount+1. With 2 debit lines, for example, the credit caption lands at index
			// 4, just before the first credit line.
			list.Insert(debitLineCount + 2, teacherVO);
			teacherVO = new TeacherVO();
			teacherVO.Account = new AccountVO();
			// Only the total row is given an account code.
			teacherVO.Account.Code = 1L;
			teacherVO.Account.LocalName = " ...........  مجموع .........  ";
			teacherVO.Account.EnglishName = " .........  Total .........  ";
			// The sums run before the total row is added, so the total is not counted in itself;
			// caption rows contribute only their default amounts.
			teacherVO.LocalCredit = list.Sum((TeacherVO o) => o.LocalCredit);
			teacherVO.LocalDebit = list.Sum((TeacherVO o) => o.LocalDebit);
			list.Add(teacherVO);
			return list;
		}

		/// <summary>
		/// Fetches rows without aggregation, note, reference or book filters. When Primary or Other
		/// currency is requested, the displayed local amounts are replaced by the main or
		/// other-currency amounts; Local currency leaves them as fetched. No opening rows or
		/// balances are added.
		/// </summary>
		public async Task<IList<TeacherVO>> GetGeneralLedgerBy(string code, List<Guid> accountIds, List<Guid> customerIds, List<Guid> costCenterIds, DateTime from, DateTime toDate, CurrencyVO currency, int fromCode, int toCode, BranchVO branch, VoucherVO.VoucherKinds? voucherKind, bool previousBalance, CostCenterVO.RangeKinds rangeKind, bool groupByDate, Guid propertyID)
		{
			TeacherDAO dao = new TeacherDAO();
			IList<TeacherVO> list = await dao.GetTeacherBy(code, accountIds, customerIds, costCenterIds, from, toDate, currency, fromCode, toCode, branch, voucherKind, false, "", "", propertyID, "");
			if (currency.Type == CurrencyVO.Types.Primary)
			{
				foreach (TeacherVO item in list)
				{
					item.LocalCredit = item.MainCredit;
					item.LocalDebit = item.MainDebit;
				}
			}
			else if (currency.Type == CurrencyVO.Types.Other)
			{
				foreach (TeacherVO item in list)
				{
					item.LocalCredit = item.OtherCredit;
					item.LocalDebit = item.OtherDebit;
				}
			}
			return list;
		}

		/// <summary>
		/// Main account report, whose steps run in a fixed order: fetch, currency conversion,
		/// opening rows, sort by account code, optional merge, running balance, then either monthly
		/// summary rows (groupByDate) or one closing row per account appended at the end. The
		/// running balance depends on the sort, and the summaries depend on the balances and on the
		/// opening amounts collected along the way.
		/// </summary>
		public async Task<IList<TeacherVO>> GetTeacherBy(string code, List<Guid> accountIds, List<Guid> customerIds, List<Guid> costCenterIds, DateTime from, DateTime toDate, CurrencyVO currency, int fromCode, int toCode, BranchVO branch, VoucherVO.VoucherKinds? voucherKind, bool previousBalance, CostCenterVO.RangeKinds rangeKind, bool groupByDate, bool aggregationAccounts, bool isFullFetched, string note, string reference, bool aggregationEntryVouchers, string bookNumber)
		{
			TeacherDAO dao = new TeacherDAO();
			IList<TeacherVO> list;
			// isFullFetched chooses the DAO query; only the second query receives the book number
			// filter.
			if (isFullFetched)
			{
				list = await dao.GetFullFetchedTeacherBy(code, accountIds, customerIds, costCenterIds, from, toDate, currency, fromCode, toCode, branch, voucherKind, aggregationAccounts, note, reference);
			}
			else
			{
				list = await dao.GetTeacherBy(code, accountIds, customerIds, costCenterIds, from, toDate, currency, fromCode, toCode, branch, voucherKind, aggregationAccounts, note, reference, Guid.Empty, bookNumber);
			}
			// For another currency, a side entered in that same currency keeps its original
			// amount, and any other side is converted from local by the currency price. A local
			// debit of 200 at price 0.5, for example, shows 100.
			if (currency.Type == CurrencyVO.Types.Other)
			{
				foreach (TeacherVO item in list)
				{
					if (item.OtherDebit != 0m && item.Currency != null && item.Currency.Id == currency.Id)
					{
						item.LocalDebit = item.OtherDebit;
					}
					else
					{
						item.LocalDebit *= currency.Price;
					}
					if (item.OtherCredit != 0m && item.Currency != null && item.Currency.Id == currency.Id)
					{
						item.LocalCredit = item.OtherCredit;
					}
					else
					{
						item.LocalCredit *= currency.Price;
					}
				}
			}
			// Raw opening debit and credit per account, kept for the summaries because the opening
			// rows themselves are rewritten in the balance loop below.
			IList<AccountPreviousBalance> accountPreviousBalanceList = new List<AccountPreviousBalance>();
			if (previousBalance)
			{
				// Opening balances run up to the last second of the day before the report starts,
				// so no movement is counted both as opening and as a report line.
				DateTime previousDayEnd = from.AddDays(-1.0);
				previousDayEnd = new DateTime(previousDayEnd.Year, previousDayEnd.Month, previousDayEnd.Day, 23, 59, 59);
				// Each balance row holds debit at index 0, credit at index 1 and account id at
				// index 2.
				foreach (object[] balanceRow in dao.GetPreviousBalance(code, accountIds, customerIds, costCenterIds, new DateTime(1999, 1, 1), previousDayEnd, currency, fromCode, toCode, branch, voucherKind, true))
				{
					TeacherVO dr = new TeacherVO();
					dr.Id = (Guid)balanceRow[2];
					dr.Account = new AccountVO();
					// Reuses the account object from a fetched row when one exists, otherwise
					// loads it, so opening rows sort and group with that account's lines.
					TeacherVO teacherVO = list.FirstOrDefault((TeacherVO o) => o.Account != null && o.Account.Id == (Guid)balanceRow[2]);
					dr.Account = teacherVO?.Account;
					if (dr.Account == null)
					{
						dr.Account = dao.GetAccount_ForTeacherBy(dr.Id);
					}
					dr.LocalDebit = (decimal)balanceRow[0];
					dr.LocalCredit = (decimal)balanceRow[1];
					dr.Balance = (decimal)balanceRow[0] - (decimal)balanceRow[1];
					dr.MovementDate = from;
					dr.MovementType = MovementTypes.Previous_Balance;
					AccountPreviousBalance accountPreviousBalance = new AccountPreviousBalance();
					accountPreviousBalance.LocalCredit = dr.LocalCredit;
					accountPreviousBalance.LocalDebit = dr.LocalDebit;
					accountPreviousBalance.AccountId = dr.Account.Id;
					accountPreviousBalanceList.Add(accountPreviousBalance);
					if (dr.LocalDebit - dr.LocalCredit > 0m)
					{
						dr.Note = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Debit);
					}
					else
					{
						dr.Note = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Credit);
					}
					// When any row carries a customer, the opening row takes the first row's
					// customer.
					if (list.Any((TeacherVO o) => o.Customer != null))
					{
						dr.Customer = list.First().Customer;
					}
					// Inserted at the front; the stable OrderBy below keeps opening rows ahead of
					// their account's movements.
					list.Insert(0, dr);
				}
			}
			decimal mainBalance = 0m;
			Guid previousAccountId = Guid.Empty;
			// Rows without an account are dropped here; everything after relies on Account being
			// set and the list being ordered by account code.
			list = list.Where((TeacherVO o) => o.Account != null).OrderBy((TeacherVO o) => o.Account.Code).ToList();
			// Merging runs before the balance loop, so merged amounts enter the running balance
			// once.
			aggregationTeacherList(ref list, previousAccountId, aggregationAccounts, aggregationEntryVouchers);
			int i = 0;
			while (i < list.Count)
			{
				// An opening row restarts the balance at its net amount and is rewritten as a
				// one-sided amount. Debit 300 and credit 100, for example, become balance 200,
				// debit 200, credit 0; a net of zero or less goes to the credit side.
				if (list[i].MovementType == MovementTypes.Previous_Balance)
				{
					mainBalance = 0m;
					mainBalance += list[i].LocalDebit - list[i].LocalCredit;
					list[i].Balance = mainBalance;
					if (mainBalance > 0m)
					{
						list[i].LocalDebit = mainBalance;
						list[i].LocalCredit = 0m;
					}
					else
					{
						list[i].LocalDebit = 0m;
						list[i].LocalCredit = Math.Abs(mainBalance);
					}
					previousAccountId = list[i].Account.Id;
				}
				else
				{
					// The balance restarts when the account changes, except on the first row; an
					// account with an opening row carries on from that row's net amount.
					if (previousAccountId != list[i].Account.Id && previousAccountId != Guid.Empty)
					{
						mainBalance = 0m;
					}
					list[i].Balance = (mainBalance += list[i].LocalDebit - list[i].LocalCredit);
					previousAccountId = list[i].Account.Id;
				}
				i++;
			}
			if (groupByDate)
			{
				list = (from o in list
						orderby o.MovementDate descending
						select o).ToList();
				// Builds one summary per account and calendar month, dated the month's last day.
				// The opening row is dated from, so it falls in that month's group, and every
				// group of an account has the account's recorded raw opening debit and credit
				// subtracted.
				var accountMonthlyResult = (from x in list
											orderby x.MovementDate descending
											group x by new
											{
												x.MovementDate.Year,
												x.MovementDate.Month,
												x.Account.Id
											} into teacherMonthlyGroup
											select new TeacherVO
											{
												Id = teacherMonthlyGroup.Key.Id,
												Account = list.FirstOrDefault((TeacherVO o) => o.Account.Id == teacherMonthlyGroup.Key.Id).Account,
												LocalCredit = teacherMonthlyGroup.Sum((TeacherVO x) => x.LocalCredit) - getAccountPreviousBalance(accountPreviousBalanceList, teacherMonthlyGroup.Key.Id, isCredit: true),
												LocalDebit = teacherMonthlyGroup.Sum((TeacherVO x) => x.LocalDebit) - getAccountPreviousBalance(accountPreviousBalanceList, teacherMonthlyGroup.Key.Id),
												MovementDate = new DateTime(teacherMonthlyGroup.Key.Year, teacherMonthlyGroup.Key.Month, DateTime.DaysInMonth(teacherMonthlyGroup.Key.Year, teacherMonthlyGroup.Key.Month))
											}).ToList();
				foreach (TeacherVO monthSummary in accountMonthlyResult)
				{
					// The summary shows only its net in Balance, and its amounts are zeroed so it
					// adds nothing to totals. Its reference caption follows the sign, with zero
					// counting as credit.
					monthSummary.Balance = monthSummary.LocalDebit - monthSummary.LocalCredit;
					monthSummary.LocalCredit = (monthSummary.LocalDebit = 0m);
					if (monthSummary.Balance > 0m)
					{
						monthSummary.Reference = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Debit) ?? "";
					}
					else
					{
						monthSummary.Reference = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Credit) ?? "";
					}
					monthSummary.MovementType = MovementTypes.TeacherJournalEntryGroupDate;
					// Places the summary after the earliest row of the same account dated before
					// the month end; with no such row, IndexOf gives -1 and the summary goes to
					// the front. The final date sort is stable, so this position only decides
					// order among rows that share a date.
					TeacherVO teacherVO = (from o in list
										   orderby o.MovementDate
										   select o).FirstOrDefault((TeacherVO o) => o.Account.Id == monthSummary.Account.Id && o.MovementDate < monthSummary.MovementDate);
					int index = list.IndexOf(teacherVO);
					list.Insert(index + 1, monthSummary);
				}
				list = (from o in list
						orderby o.MovementDate
						select o).ToList();
				return list;
			}
			if (!groupByDate)
			{
				// One closing row per account totals the period's movements, leaving out the
				// opening row, whose amounts were rewritten above.
				var oldResultDtos = (from row in list
									 group row by new
									 {
										 row.Account.Id
									 } into teacherAccountBalance
									 select new TeacherVO
									 {
										 Id = teacherAccountBalance.Key.Id,
										 Account = list.FirstOrDefault((TeacherVO o) => o.Account.Id == teacherAccountBalance.Key.Id).Account,
										 LocalCredit = teacherAccountBalance.Where((TeacherVO x) => x.MovementType != MovementTypes.Previous_Balance).Sum((TeacherVO x) => x.LocalCredit),
										 LocalDebit = teacherAccountBalance.Where((TeacherVO x) => x.MovementType != MovementTypes.Previous_Balance).Sum((TeacherVO x) => x.LocalDebit),
										 MovementDate = @from
									 }).ToList();
				foreach (TeacherVO closingRow in oldResultDtos)
				{
					// The closing balance adds back the raw opening amounts. Movements of debit
					// 500 and credit 200 with an opening debit 300 and credit 100, for example,
					// give 500+300-(200+100)=500.
					if (accountPreviousBalanceList.Any((AccountPreviousBalance x) => x.AccountId == closingRow.Account.Id))
					{
						closingRow.Balance = closingRow.LocalDebit + accountPreviousBalanceList.First((AccountPreviousBalance x) => x.AccountId == closingRow.Account.Id).LocalDebit - (closingRow.LocalCredit + accountPreviousBalanceList.First((AccountPreviousBalance x) => x.AccountId == closingRow.Account.Id).LocalCredit);
					}
					else
					{
						closingRow.Balance = closingRow.LocalDebit - closingRow.LocalCredit;
					}
					// Closing rows are dated at the report end and typed by sign, with a zero
					// balance counting as credit; they are appended after all movement rows.
					closingRow.MovementDate = toDate;
					if (closingRow.Balance > 0m)
					{
						closingRow.MovementType = MovementTypes.Teacher_Start_First_Time_Debit;
					}
					else
					{
						closingRow.MovementType = MovementTypes.Teacher_Start_First_Time_Credit;
					}
					list.Insert(list.Count, closingRow);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the recorded opening debit, or the credit when isCredit is set, for one account,
		/// and 0 when no openings were recorded. When the list is not empty it expects an entry for
		/// the account, since First throws if none matches.
		/// </summary>
		private decimal getAccountPreviousBalance(IList<AccountPreviousBalance> accountPreviousBalanceList, Guid accountId, bool isCredit = false)
		{
			if (accountPreviousBalanceList.Count == 0)
			{
				return 0m;
			}
			if (isCredit)
			{
				return accountPreviousBalanceList.First((AccountPreviousBalance x) => x.AccountId == accountId).LocalCredit;
			}
			return accountPreviousBalanceList.First((AccountPreviousBalance x) => x.AccountId == accountId).LocalDebit;
		}

		/// <summary>
		/// Merges a line into an earlier line with the same account, movement number and type when
		/// both carry the same side (credit with credit or debit with debit), adds its amount to
		/// the earlier line and drops it. The tracked key starts as the empty Guid, number 0 and
		/// the group-date type, so the first considered row only sets the key. Consecutive credit
		/// lines of 50 and 30 on one voucher, for example, become one credit line of 80.
		/// </summary>
		private void aggregationTeacherList(ref IList<TeacherVO> list, Guid accountId, bool aggregationAccounts, bool aggregationEntryVouchers)
		{
			if (!aggregationAccounts && !aggregationEntryVouchers)
			{
				return;
			}
			int movementNumber = 0;
			MovementTypes movementTypes = MovementTypes.TeacherJournalEntryGroupDate;
			IList<TeacherVO> absorbedRows = new List<TeacherVO>();
			for (int i = 0; i < list.Count; i++)
			{
				// aggregationEntryVouchers alone merges only journal vouchers, aggregationAccounts
				// alone merges only other movement types, and both together merge all. Skipped
				// rows leave the tracked key unchanged.
				if (!aggregationEntryVouchers && list[i].MovementType == MovementTypes.Journal_Voucher)
				{
					continue;
				}
				if (!aggregationAccounts && list[i].MovementType != MovementTypes.Journal_Voucher)
				{
					continue;
				}
				// The note to carry over comes from the invoice, else the voucher, else the row; a
				// voucher note is also written back onto the row.
				string note = list[i].Note;
				if (list[i].Voucher == null)
				{
					note = list[i].Note;
				}
				else if (list[i].Voucher != null && list[i].Invoice == null)
				{
					note = list[i].Voucher.Note;
					list[i].Note = list[i].Voucher.Note;
				}
				else if (list[i].Invoice != null)
				{
					note = list[i].Invoice.Note;
				}
				if (accountId == list[i].Account.Id && movementNumber == list[i].MovementNumber && movementTypes == list[i].MovementType)
				{
					// The target is the first row in the whole list matching the tracked key; it
					// receives the amount and any non-empty note.
					if (list[i].LocalCredit > 0m && list.First((TeacherVO o) => o.Account.Id == accountId && o.MovementType == movementTypes && o.MovementNumber == movementNumber).LocalCredit > 0m)
					{
						list.First((TeacherVO o) => o.Account.Id == accountId && o.MovementType == movementTypes && o.MovementNumber == movementNumber).LocalCredit += list[i].LocalCredit;
						absorbedRows.Add(list[i]);
						if (!string.IsNullOrEmpty(note))
						{
							list.First((TeacherVO o) => o.Account.Id == accountId && o.MovementType == movementTypes && o.MovementNumber == movementNumber).Note = note;
						}
						continue;
					}
					if (list[i].LocalDebit > 0m && list.First((TeacherVO o) => o.Account.Id == accountId && o.MovementType == movementTypes && o.MovementNumber == movementNumber).LocalDebit > 0m)
					{
						list.First((TeacherVO o) => o.Account.Id == accountId && o.MovementType == movementTypes && o.MovementNumber == movementNumber).LocalDebit += list[i].LocalDebit;
						absorbedRows.Add(list[i]);
						if (!string.IsNullOrEmpty(note))
						{
							list.First((TeacherVO o) => o.Account.Id == accountId && o.MovementType == movementTypes && o.MovementNumber == movementNumber).Note = note;
						}
						continue;
					}
				}
				// A row that is not absorbed becomes the new key, so merging happens only within a
				// run of consecutive considered rows.
				accountId = list[i].Account.Id;
				movementNumber = list[i].MovementNumber;
				movementTypes = list[i].MovementType;
			}
			// Absorbed rows are removed after the loop so indexes stay valid during it; the
			// caller's list is replaced through ref.
			list = list.Except(absorbedRows).ToList();
		}

		/// <summary>
		/// Cost center report, built like the account report but keyed by cost center: opening
		/// rows, a running balance per cost center, then either monthly summaries or
		/// per-cost-center totals compared with the approximate cost.
		/// </summary>
		public async Task<IList<TeacherVO>> GetCostCenterTeacherBy(string code, List<Guid> accountIds, List<Guid> customerIds, List<Guid> costCenterIds, DateTime from, DateTime toDate, CurrencyVO currency, int fromCode, int toCode, BranchVO branch, VoucherVO.VoucherKinds? voucherKind, bool previousBalance, CostCenterVO.RangeKinds rangeKind, bool groupByDate)
		{
			TeacherDAO dao = new TeacherDAO();
			IList<TeacherVO> list = await dao.GetTeacherBy(code, accountIds, customerIds, costCenterIds, from, toDate, currency, fromCode, toCode, branch, voucherKind, aggregationAccounts: false, "", "", Guid.Empty, "");
			// Primary and Other types swap in the main or other-currency amounts directly, without
			// the price conversion used in the account report.
			if (currency.Type == CurrencyVO.Types.Primary)
			{
				foreach (TeacherVO item in list)
				{
					item.LocalCredit = item.MainCredit;
					item.LocalDebit = item.MainDebit;
				}
			}
			else if (currency.Type == CurrencyVO.Types.Other)
			{
				foreach (TeacherVO item in list)
				{
					item.LocalCredit = item.OtherCredit;
					item.LocalDebit = item.OtherDebit;
				}
			}
			if (previousBalance)
			{
				// The opening period here ends at from itself rather than the day before, and the
				// DAO's final flag is passed as false.
				foreach (object[] balanceRow in dao.GetPreviousBalance(code, accountIds, customerIds, costCenterIds, new DateTime(1999, 1, 1), from, currency, fromCode, toCode, branch, voucherKind, false))
				{
					// A balance row is skipped when any fetched row has a cost center other than
					// the balance row's id, so openings are added only when every fetched row with
					// a cost center belongs to that one.
					if (list.Any((TeacherVO o) => o.CostCenter != null && o.CostCenter.Id != (Guid)balanceRow[2]))
					{
						continue;
					}
					TeacherVO teacher = new TeacherVO();
					teacher.Id = (Guid)balanceRow[2];
					teacher.CostCenter = new CostCenterVO();
					// Reuses the cost center object from a fetched row when one exists, otherwise
					// loads it by id.
					TeacherVO teacherVO = list.FirstOrDefault((TeacherVO o) => o.CostCenter != null && o.CostCenter.Id == teacher.Id);
					teacher.CostCenter = teacherVO?.CostCenter;
					if (teacher.CostCenter == null)
					{
						teacher.CostCenter = dao.GetEntityById<CostCenterVO>(teacher.Id);
					}
					teacher.LocalDebit = (decimal)balanceRow[0];
					teacher.LocalCredit = (decimal)balanceRow[1];
					teacher.Balance = (decimal)balanceRow[0] - (decimal)balanceRow[1];
					teacher.MovementDate = from;
					teacher.MovementType = MovementTypes.Previous_Balance;
					if (teacher.LocalDebit - teacher.LocalCredit > 0m)
					{
						teacher.Note = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Debit);
					}
					else
					{
						teacher.Note = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Credit);
					}
					list.Insert(0, teacher);
				}
			}
			decimal balance = 0m;
			Guid previousCostCenterId = Guid.Empty;
			// Rows without a cost center are dropped and the rest ordered by cost center code; the
			// stable sort keeps opening rows first within each cost center.
			list = (from o in list
					where o.CostCenter != null
					orderby o.CostCenter.Code
					select o).ToList();
			// Opening rows start the running balance and are reset to zero amounts, so they show
			// only a balance.
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].MovementType == MovementTypes.Previous_Balance)
				{
					balance = list[i].LocalDebit - list[i].LocalCredit;
					list[i].Balance = balance;
					list[i].LocalDebit = 0m;
					list[i].LocalCredit = 0m;
					previousCostCenterId = list[i].CostCenter.Id;
				}
				else
				{
					// The running balance restarts at zero whenever the cost center changes, so it
					// carries only that cost center's opening amount and movements.
					if (previousCostCenterId != list[i].CostCenter.Id)
					{
						balance = 0m;
					}
					list[i].Balance = (balance += list[i].LocalDebit - list[i].LocalCredit);
					previousCostCenterId = list[i].CostCenter.Id;
				}
			}
			if (groupByDate)
			{
				list = (from o in list
						orderby o.MovementDate descending
						select o).ToList();
				// Monthly summaries per cost center, dated the month's last day. Nothing is
				// subtracted here, since the opening rows' amounts are already zero.
				var accountCostCenterDailyResult = (from x in list
													orderby x.MovementDate descending
													group x by new
													{
														x.MovementDate.Year,
														x.MovementDate.Month,
														x.CostCenter.Id
													} into teacherMonthlyGroup
													select new TeacherVO
													{
														Id = teacherMonthlyGroup.Key.Id,
														CostCenter = list.FirstOrDefault((TeacherVO o) => o.CostCenter.Id == teacherMonthlyGroup.Key.Id).CostCenter,
														LocalCredit = teacherMonthlyGroup.Sum((TeacherVO x) => x.LocalCredit),
														LocalDebit = teacherMonthlyGroup.Sum((TeacherVO x) => x.LocalDebit),
														MovementDate = new DateTime(teacherMonthlyGroup.Key.Year, teacherMonthlyGroup.Key.Month, DateTime.DaysInMonth(teacherMonthlyGroup.Key.Year, teacherMonthlyGroup.Key.Month))
													}).ToList();
				foreach (TeacherVO monthSummary in accountCostCenterDailyResult)
				{
					monthSummary.Balance = monthSummary.LocalDebit - monthSummary.LocalCredit;
					monthSummary.LocalCredit = (monthSummary.LocalDebit = 0m);
					if (monthSummary.Balance > 0m)
					{
						monthSummary.Reference = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Debit) ?? "";
					}
					else
					{
						monthSummary.Reference = DataHelper.GetDescriptionResource(MovementTypes.Teacher_Start_First_Time_Credit) ?? "";
					}
					monthSummary.MovementType = MovementTypes.TeacherJournalEntryGroupDate;
					// Same placement rule as the account report: after the earliest earlier-dated
					// row of that cost center, or at the front when none exists.
					TeacherVO teacherVO = (from o in list
										   orderby o.MovementDate
										   select o).FirstOrDefault((TeacherVO o) => o.CostCenter.Id == monthSummary.CostCenter.Id && o.MovementDate < monthSummary.MovementDate);
					int index = list.IndexOf(teacherVO);
					list.Insert(index + 1, monthSummary);
				}
				list = (from o in list
						orderby o.MovementDate
						select o).ToList();
			}
			else if (!groupByDate)
			{
				// Per-cost-center totals include every row; opening rows add nothing because their
				// amounts were zeroed.
				List<TeacherVO> oldResultDtos = (from row in list
												 group row by new
												 {
													 row.CostCenter.Id
												 } into teacherAccountBalance
												 select new TeacherVO
												 {
													 Id = teacherAccountBalance.Key.Id,
													 CostCenter = list.FirstOrDefault((TeacherVO o) => o.CostCenter.Id == teacherAccountBalance.Key.Id).CostCenter,
													 LocalCredit = teacherAccountBalance.Sum((TeacherVO x) => x.LocalCredit),
													 LocalDebit = teacherAccountBalance.Sum((TeacherVO x) => x.LocalDebit),
													 MovementDate = @from
												 }).ToList();
				string approximateCostCaption = "App. Cost:";
				string withinRangeCaption = "Within Range:";
				string outOfRangeCaption = "Out of Range:";
				// Captions switch to the local language when the application runs right-to-left.
				if (AppBaseEntity.RightToLeft)
				{
					approximateCostCaption = "الكلفة:";
					withinRangeCaption = "ضمن الموازنه:";
					outOfRangeCaption = "خارج الموازنه:";
				}
				foreach (TeacherVO costCenterTotal in oldResultDtos)
				{
					costCenterTotal.Balance = costCenterTotal.LocalDebit - costCenterTotal.LocalCredit;
					// The remaining budget is the approximate cost minus the absolute total
					// balance. A cost of 1000 and a balance of -400, for example, leave 600 and
					// get the within-range caption; zero or below gets the out-of-range caption.
					balance = costCenterTotal.CostCenter.ApproximateCost - Math.Abs(costCenterTotal.Balance);
					if (balance > 0m)
					{
						costCenterTotal.Reference = withinRangeCaption + decimal.Round(balance, 2);
					}
					else
					{
						costCenterTotal.Reference = outOfRangeCaption + decimal.Round(balance, 2);
					}
					costCenterTotal.Note = approximateCostCaption + decimal.Round(costCenterTotal.CostCenter.ApproximateCost, 2);
					// Totals are typed by sign, with a zero balance counting as credit, and
					// appended after all rows.
					if (costCenterTotal.Balance > 0m)
					{
						costCenterTotal.MovementType = MovementTypes.Teacher_Start_First_Time_Debit;
					}
					else
					{
						costCenterTotal.MovementType = MovementTypes.Teacher_Start_First_Time_Credit;
					}
					list.Insert(list.Count, costCenterTotal);
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the fetched rows with each row's own Balance set to its debit minus credit in
		/// the chosen currency. No running balance, opening rows or summaries are added; a currency
		/// type other than the three handled leaves the rows as fetched.
		/// </summary>
		public async Task<IList<TeacherVO>> GetCostCenterAccountTeacherBy(string code, List<Guid> accountIds, List<Guid> customerIds, List<Guid> costCenterIds, DateTime from, DateTime toDate, CurrencyVO currency, int fromCode, int toCode, BranchVO branch, VoucherVO.VoucherKinds? voucherKind, bool previousBalance, CostCenterVO.RangeKinds rangeKind, bool groupByDate)
		{
			TeacherDAO dao = new TeacherDAO();
			IList<TeacherVO> list = await dao.GetTeacherBy(code, accountIds, customerIds, costCenterIds, from, toDate, currency, fromCode, toCode, branch, voucherKind, aggregationAccounts: false, "", "", Guid.Empty, "");
			if (currency.Type == CurrencyVO.Types.Local)
			{
				foreach (TeacherVO item in list)
				{
					item.Balance = item.LocalDebit - item.LocalCredit;
				}
			}
			else if (currency.Type == CurrencyVO.Types.Primary)
			{
				foreach (TeacherVO item in list)
				{
					item.LocalCredit = item.MainCredit;
					item.LocalDebit = item.MainDebit;
					item.Balance = item.LocalDebit - item.LocalCredit;
				}
			}
			else if (currency.Type == CurrencyVO.Types.Other)
			{
				foreach (TeacherVO item in list)
				{
					item.LocalCredit = item.OtherCredit;
					item.LocalDebit = item.OtherDebit;
					item.Balance = item.LocalDebit - item.LocalCredit;
				}
			}
			return list;
		}
	}
}
