using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;

namespace Business.Accounts
{
    public class TaxBE
    {
        public TaxVO GetNewTax()
        {
            TaxVO o = new TaxVO();

            TaxDAO dao = new TaxDAO();

            o.Number = dao.getMaxNumber();
            // The code starts as the text of the number, keeping the two in step until the user
            // edits it.
            o.Code = o.Number.ToString();

            return o;
        }

        public string Persist(TaxVO tax)
        {
            TaxDAO d = new TaxDAO();
            // Validation runs before the save, so any failed rule throws and nothing is persisted.
            taxValidation(tax, d);
            return d.Persist(tax);
        }

        private void taxValidation(TaxVO tax, TaxDAO dao)
        {
            if (string.IsNullOrEmpty(tax.LocalName))
                throw new BEException(tax.Code, BusinessErrors.BusinessEntityHasNoLocalName);

            if (dao.IsExistCode(tax))
                throw new BEException(tax.Code.ToString(), BusinessErrors.DuplicatedBusinessEntityCode);

            // Refused only when the tax is marked default and the kind check reports a clash, so a
            // non-default tax skips the lookup entirely.
            if (tax.IsDefault && dao.IsTaxKinUnique(tax))
                throw new BEException(tax.Name, BusinessErrors.BusinessEntityIsUniqueTax);

            // Exactly 100 is accepted; only rates above it are refused.
            if (tax.PercentageTax > 100)
                throw new BEException(tax.Name, BusinessErrors.BusinessEntityIsLagerThanLimit);
        }
        public string Delete(TaxVO tax)
        {
            TaxDAO d = new TaxDAO();
            return d.Delete(tax);
        }
    }
}
