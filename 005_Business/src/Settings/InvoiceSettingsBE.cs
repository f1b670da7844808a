using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using System.Collections.Generic;
using System.Linq;

namespace Business.Settings {
  public class InvoiceSettingsBE {
    public  string Persist(InvoiceSettingsVO invoiceSetting) {
        return  new InvoiceSettingsDAO().Persist(invoiceSetting);
    }

    /// <summary>
    /// Adds an unsaved loyalty-point row for every classification that has none yet, so the
    /// settings screen shows one row per classification; with no row stored yet, a new one.
    /// </summary>
    public  InvoiceSettingsVO GetInvoiceSettings() {
      var dao = new InvoiceSettingsDAO();
      var invoiceSetting = dao.GetInvoiceSettings() ?? new InvoiceSettingsVO();
      if(invoiceSetting != null && invoiceSetting.LoyaltyPointSettings == null) {
        invoiceSetting.LoyaltyPointSettings =new List<LoyaltyPointSettingVO>();
      }

     var classifications = new ClassificationDAO().GetAllBy();
      LoyaltyPointSettingVO loyaltyPointSetting = null;
      foreach (var classification in classifications) {
        // Each existing row must have a Classification set.
        if (!invoiceSetting.LoyaltyPointSettings.Any(o => o.Classification.Id == classification.Id)) {
            loyaltyPointSetting = new LoyaltyPointSettingVO();
            loyaltyPointSetting.Classification = classification;
            loyaltyPointSetting.InvoiceSetting = invoiceSetting;
            invoiceSetting.LoyaltyPointSettings.Add(loyaltyPointSetting);
          }
      }
      return invoiceSetting;
    }

  }
}
