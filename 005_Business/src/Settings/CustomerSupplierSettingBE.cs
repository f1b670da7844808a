/*
 * Saves a customer/supplier setting through a new CustomerSupplierSettingDAO and returns that
 * DAO's result string.
 */
using Data.DAO.Commons;
using Data.DAO.Settings;
using Data.VO.Commons;
using Data.VO.Settings;

namespace Business.Settings {
  public class CustomerSupplierSettingBE {
    public  string Persist(CustomerSupplierSettingVO customerSupplierSetting) {
        return  new CustomerSupplierSettingDAO().Persist(customerSupplierSetting);
    }
   }
}
