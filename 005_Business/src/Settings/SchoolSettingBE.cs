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
      // With no school-specific property set, the default sales invoice property is used.
      if (invoiceProperty == null) {
        var dao = new InvoicePropertiesDAO();
        // A company whose invoice types were never listed gets the default types first, as the
        // Invoice Types screen makes them.
        if (dao.GetBy("").Count < 3)
          new Business.Store.InvoicePropertiesBE().CreateInvoicePropertiesDefault();
        invoiceProperty = dao.GetInvoicePropertyDefault(InvoiceVO.Kinds.Sales, false);
      }

          return invoiceProperty;
    }
  }
}
