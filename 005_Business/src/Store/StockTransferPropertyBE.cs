/*
 * Creates, validates, lists and deletes stock transfer properties. GetNew fills a fresh property
 * with a number, a code and names derived from that number, the local currency and an empty grid
 * list. Persist rejects a missing or duplicate name, a duplicate code and a second default. It
 * then links every grid row back to its property and merges. Listing creates and saves a default
 * property when the query returns nothing, and the default one cannot be deleted.
 */
using Data;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.Store.StockTransfer;
using Data.VO.Accounts;
using Data.VO.Store.StockTransfer;
using System;
using System.Collections.Generic;

namespace Business.Store {
  public class StockTransferPropertyBE {
    private StockTransferPropertyDAO _dao = new StockTransferPropertyDAO();
    public StockTransferPropertyVO GetNew() {
      var currencyDAO = new CurrencyDAO();
      var property = new StockTransferPropertyVO();
      property.BookNumber = "A";
      // Code and both names derive from this number; a value of 4 gives code "4" and English name
      // "Stock Transfer 4".
      property.IdNumber = _dao.getLastIdNumber();
      property.Code = Convert.ToString(property.IdNumber);
      property.LocalName = "مناقلة مواد " + property.Code;
      property.EnglishName = "Stock Transfer " + property.Code;
      property.Currency = currencyDAO.GetCurrencyBy(CurrencyVO.Types.Local);
      property.AutoNumber = 1;
      property.IsDefault = (int)IsDefault.No;
      property.SpecialNumber = 1;

      property.StockTransferPropertyGrids = new List<StockTransferPropertyGridVO>();
      return property;
    }

    public String Persist(StockTransferPropertyVO property) {

      // An empty Name also fails here and reports NameIsExist, with the code as the message
      // argument.
      if (_dao.IsNameExist(property.GetType(), property.Id, property.LocalName) || string.IsNullOrEmpty(property.Name)) {
        throw new BEException(property.Code,
                              BEException.MessageNumber.NameIsExist);
      }

      if (_dao.CheckCode(property)) {
        throw new BEException(property.Name, BEException.MessageNumber.CodeExist);
      } else if (_dao.CheckIsUniqueDefault(property) ) {
        throw new BEException(property.Name, BEException.MessageNumber.OnlyOneIsDefault);
      }


       // A property that arrives with IdNumber 0 gets a number from the DAO just before saving.
       if(property.IdNumber == 0) {
        property.IdNumber = _dao.getLastIdNumber();
      }
      // Every grid row must point at this property before the merge so they are saved together.
      foreach (var grid in property.StockTransferPropertyGrids) {
        grid.StockTransferProperty = property;
      }
      return _dao.Merge(property);
    }

    public IList<StockTransferPropertyVO> GetProbertyBy(string code) {

      var list = new StockTransferPropertyDAO().GetProbertyBy(code);
      // On an empty result a default property is saved and the same query runs again. With a code
      // filter that the default's code does not match, the second list can still be empty.
      if (list.Count==0) {
        CreteDefaultStockTransferProperty();
        list = new StockTransferPropertyDAO().GetProbertyBy(code);
      }
      return list;
    }
    public string Delete(StockTransferPropertyVO stockTransferProperty) {

      // The default property is refused; any other is passed to the DAO.
      if (stockTransferProperty.IsDefault == (int)IsDefault.Yes) {
        throw new BEException(stockTransferProperty.Name,
                              BEException.MessageNumber.CanNOTDeleteDefaultProperty);
      }

      return _dao.Delete(stockTransferProperty);
    }
    public void CreteDefaultStockTransferProperty() {
      var property = GetNew();
      property.IsDefault = (int)IsDefault.Yes;

      // Goes through full Persist validation, so this throws if the name or code is taken or if
      // another default exists.
      Persist(property);
    }

  }
}
