/*
 * Creates, validates, saves and deletes tax records through a TaxDAO, with a new DAO made on each
 * call. Persist runs taxValidation before handing the tax to the DAO, so a failing check throws a
 * BEException and dao.Persist is never reached.
 */
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;

namespace Business.Accounts
{
    public class TaxBE
    {
        public TaxVO GetNewTax()
        {
            TaxVO tax = new TaxVO();

            TaxDAO dao = new TaxDAO();

            // The new tax's Number comes from the DAO's getMaxNumber, and Code is that same value
            // as text.
            tax.Number = dao.getMaxNumber();
            tax.Code = tax.Number.ToString();

            return tax;
        }

        public string Persist(TaxVO tax)
        {
            TaxDAO dao = new TaxDAO();
            taxValidation(tax, dao);
            return dao.Persist(tax);
        }

        private void taxValidation(TaxVO tax, TaxDAO dao)
        {
            if (string.IsNullOrEmpty(tax.LocalName))
                throw new BEException(tax.Code, BusinessErrors.BusinessEntityHasNoLocalName);

            if (dao.IsExistCode(tax))
                throw new BEException(tax.Code.ToString(), BusinessErrors.DuplicatedBusinessEntityCode);

            if (tax.IsDefault && dao.IsTaxKinUnique(tax))
                throw new BEException(tax.Name, BusinessErrors.BusinessEntityIsUniqueTax);

            // A value of exactly 100 passes, since only values above 100 fail; negative values are
            // not checked here.
            if (tax.PercentageTax > 100)
                throw new BEException(tax.Name, BusinessErrors.BusinessEntityIsLagerThanLimit);
        }
        public string Delete(TaxVO tax)
        {
            TaxDAO dao = new TaxDAO();
            return dao.Delete(tax);
        }
    }
}
