using Data.VO.Settings;

namespace Data.DAO.Settings
{
    public class InvoiceSettingsDAO : RepositoryBase
    {
        public InvoiceSettingsVO GetInvoiceSettings()
        {
            // The result is cached and limited to the first settings row. Until Settings > Invoices
            // is first saved, the settings that screen shows (a new row) apply.
            return Session.CreateQuery(@"
			FROM InvoiceSettingsVO as invoiceSetting
			")
            .SetMaxResults(1).SetCacheable(true)
            .UniqueResult<InvoiceSettingsVO>() ?? new InvoiceSettingsVO();

        }
        public byte getBarcodeFormatLength()
        {
            // UniqueResult<byte> gives 0 when no settings row exists.
            return Session.CreateQuery(@"
            SELECT u.BarcodeFormatLength
            FROM InvoiceSettingsVO as u
			")
            .SetMaxResults(1).SetReadOnly(true)
            .UniqueResult<byte>();
        }
    }

}
