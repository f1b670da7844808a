/*
 * Builds, validates, saves and deletes financial years of a given kind. GetNew reads the last
 * number and code from the DAO and proposes the next ones. Persist validates first. It then moves
 * this year's opening-balance voucher, if there is one, to the year's start date and saves that
 * voucher. Only after that does it merge the year, so any validation or voucher failure leaves the
 * year unsaved.
 */
using Business.Accounts;
using Business.Tools;
using Data.DAO.Accounts;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Settings;
using System.Linq;

namespace Business.Settings {
  public class FinancialYearBE {
    private FinancialYearDAO _dao = new FinancialYearDAO();
    public FinancialYearVO GetNew(FinancialYearVO.Kinds kind) {
      var financialYear = new FinancialYearVO();
      financialYear.Number = _dao.GetLastNumber(kind); ;
      financialYear.Code = _dao.GetLastCode(financialYear.Number, kind);
      financialYear.Code = StringLib.GetLastDigit(financialYear.Code);
      // The new number is one past the DAO's last one; a last number of 7 gives 8.
      financialYear.Number++;
      financialYear.Kind = kind;
      return financialYear;

    }

    public string Persist(FinancialYearVO financialYear) {
      validation(financialYear);
      // The opening-balance voucher is looked up by this year's Id, so a year that has not been
      // saved yet normally has none.
      var voucher = new VoucherDAO().GetOpeningBalance(financialYear.Id);
      if(voucher != null) {
        voucher.VoucherDate = financialYear.FinancialYearStart;
        var voucherBE = new VoucherBE();
        voucherBE.PersistVoucher(voucher);
      }
      // Runs only after validation passes and any voucher has been re-saved.
      return _dao.Merge(financialYear);
    }
    void validation(FinancialYearVO financialYear) {
      var financialYears = _dao.GetAll(financialYear.Kind);
      foreach (var item in financialYears) {
        // The dates are compared inclusively: a year that starts on the very day another year of
        // the same kind ends already counts as overlapping, because end >= other start and start
        // <= other end both hold.
        if (financialYear.FinancialYearStart >= item.FinancialYearStart && financialYear.FinancialYearEnd <= item.FinancialYearEnd ||
          financialYear.FinancialYearStart <= item.FinancialYearEnd && financialYear.FinancialYearEnd >= item.FinancialYearEnd||
          financialYear.FinancialYearEnd >= item.FinancialYearStart && financialYear.FinancialYearStart <= item.FinancialYearEnd) {
          // Comparing with its own stored row is skipped, so editing a year does not clash with
          // itself.
          if(financialYear.Id != item.Id) {
            throw new BEException(financialYear.Name, BEException.MessageNumber.TwoFinancialYearsInCadence);
          }
        }
      }
      if (financialYear.FinancialYearStart >= financialYear.FinancialYearEnd) {
        throw new BEException(financialYear.Name, BEException.MessageNumber.FinancialYearDateError);
      }
      // Only Accounting years are limited to a single current year; other kinds may have several.
      if(financialYear.Kind == FinancialYearVO.Kinds.Accounting && financialYear.IsCurrent && financialYears.Count(o => o.IsCurrent && financialYear.Id != o.Id) > 0) {
        throw new BEException(financialYear.Name, BEException.MessageNumber.OnlyOneIsDefault);

      }
      // Only if the code is free does the empty local name check run.
      if (_dao.isCodeExisted(financialYear)) {
        throw new BEException(financialYear.Code, BEException.MessageNumber.CodeExist);
      } else if (string.IsNullOrEmpty(financialYear.LocalName)) {
        throw new BEException(financialYear.Code, BEException.MessageNumber.MissingEmpty);
      }
    }
    public string Delete(FinancialYearVO financialYear) {
      return _dao.Delete(financialYear);
    }
  }
}
