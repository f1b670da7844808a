using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO.Settings;
using Data.VO.Store;

namespace Business.Settings {
  /// <summary>
  /// Saves school settings and picks the invoice property used for school invoices.
  /// </summary>
  public class SchoolSettingBE {
    public  string Persist(SchoolSettingVO schoolSetting) {
        return new SchoolSettingDAO().Persist(schoolSetting);
    }

   public InvoicePropertiesVO SchoolInvoiceProperty() {
      InvoicePropertiesVO invoiceProperty = new SchoolSettingDAO().SchoolInvoiceProperty();
      // With no school-specific property set, the default sales invoice property is used, so the
      // result is null only if that default is null too.
      if (invoiceProperty == null) {
        invoiceProperty = new InvoicePropertiesDAO().GetInvoicePropertyDefault(InvoiceVO.Kinds.Sales, false);
      }

          return invoiceProperty;
    }
  }
}
