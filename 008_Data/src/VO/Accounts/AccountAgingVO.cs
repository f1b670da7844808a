namespace Data.VO.Accounts
{
    using DAO.Commons;

    /// <summary>
    /// One customer or supplier in one ageing period of the account ageing report. Not mapped:
    /// built from the rows of AccountDAO.GetAccountAging.
    /// </summary>
    public class AccountAgingVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual CustomerSupplierVO.Kinds Kind { get; set; }

        public virtual string KindDescription => DataHelper.GetDescriptionResource(Kind);

        public virtual string CodeName => Code + " - " + Name;

        /// <summary>
        /// The position of the period, 0 being the oldest.
        /// </summary>
        public virtual int PeriodOrder { get; set; }

        /// <summary>
        /// The period's caption, for example "31 - 60".
        /// </summary>
        public virtual string DurationPeriod { get; set; }

        public virtual decimal BalancePeriod { get; set; }

        public virtual decimal Debit { get; set; }

        public virtual decimal Credit { get; set; }
    }
}
