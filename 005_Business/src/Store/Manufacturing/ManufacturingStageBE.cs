/*
 * Manages manufacturing stages: proposing a code and number for a new stage, validating uniqueness
 * before a merge, deleting, and mapping query rows into stage objects. All calls share one
 * ManufacturingStageDAO. Persist must pass validate, which checks code, then number, then local
 * name against other stages of the same type. validate also points every property user back at the
 * stage before the merge.
 */
using Data;
using Data.DAO.Commons;
using Data.DAO.Store.Manufacturing;
using Data.VO.Store.Manufacturing;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Business.Store.Manufacturing {
  public class ManufacturingStageBE {
    private ManufacturingStageDAO _dao = new ManufacturingStageDAO();
    public ManufacturingStageVO GetNew() {
      var manufacturingStageVO = new ManufacturingStageVO();
      // The new stage has no Id yet, so the code-existence checks inside compare against every
      // stored stage.
      getLastCodeNumber(ref manufacturingStageVO);

      return manufacturingStageVO;
    }
    public string Delete(ManufacturingStageVO manufacturingStage) {
      return _dao.Delete(manufacturingStage);
    }
    private void getLastCodeNumber(ref ManufacturingStageVO manufacturingStage) {
      manufacturingStage.Code = _dao.GetLastCode(manufacturingStage.GetType());
      // Number is taken as the DAO returns it; unlike the code, it is not checked against existing
      // stages here.
      manufacturingStage.Number = _dao.GetLastNumber(manufacturingStage.GetType());
      manufacturingStage.Code = Tools.StringLib.GetLastDigit(manufacturingStage.Code);
      // The loop keeps stepping the code with GetLastDigit while IsCodeExist reports it taken, and
      // ends only once a free code is produced.
      while (_dao.IsCodeExist(manufacturingStage.GetType(), manufacturingStage.Id, manufacturingStage.Code, "Code")) {
        manufacturingStage.Code = Tools.StringLib.GetLastDigit(manufacturingStage.Code);
      }
    }
    public IList<ManufacturingStageVO> GetManufacturingStagesBy(string code) {
      IList<ManufacturingStageVO> ManufacturingStages = new List<ManufacturingStageVO>();
      // Rows hold id, code, number, local name and English name in that order; the index resets
      // for each row.
      IList list = _dao.GetManufacturingStagesBy(code);
      var i = 0;
      foreach (object[] ManufacturingStageProperites in list) {
        i = 0;
        var ManufacturingStage = new ManufacturingStageVO();

        ManufacturingStage.Id = (Guid)ManufacturingStageProperites[i++];
        ManufacturingStage.Code = Convert.ToString(ManufacturingStageProperites[i++]);
        ManufacturingStage.Number = Convert.ToInt32(ManufacturingStageProperites[i++]);
        ManufacturingStage.LocalName = Convert.ToString(ManufacturingStageProperites[i++]);
        ManufacturingStage.EnglishName = Convert.ToString(ManufacturingStageProperites[i++]);
        ManufacturingStages.Add(ManufacturingStage);
      }

      return ManufacturingStages;
    }
    public string Persist(ManufacturingStageVO manufacturingStage) {
      // validate throws BEException on the first failed check, so nothing is merged in that case.
      validate(ref manufacturingStage);

      return _dao.Merge(manufacturingStage);
    }
    void validate(ref ManufacturingStageVO manufacturingStage) {
      // Passing the stage's own Id lets an edited stage keep its current code without clashing
      // with itself.
      if (_dao.IsCodeExist(manufacturingStage.GetType(), manufacturingStage.Id, manufacturingStage.Code, "Code")) {
        throw new BEException(manufacturingStage.Code, BEException.MessageNumber.CodeExist);
      }
      // This check passes the number with the field name "Number".
      if (_dao.IsCodeExist(manufacturingStage.GetType(), manufacturingStage.Id, string.Format("{0}", manufacturingStage.Number), "Number")) {
        throw new BEException(string.Format("{0}", manufacturingStage.Number), BEException.MessageNumber.NumerExist);
      }
      if (_dao.IsNameExist(manufacturingStage.GetType(), manufacturingStage.Id, manufacturingStage.LocalName)) {
        // Name may be null, in which case an empty string is put in the message.
        throw new BEException(manufacturingStage.Name ?? "", BEException.MessageNumber.NameIsExist);
      }
      // PropertyUsers must not be null here. Each child gets its back-reference set to this stage,
      // so the merge saves them against it.
      foreach (var propertyUser in manufacturingStage.PropertyUsers) {
        propertyUser.ManufacturingStage = manufacturingStage;
      }

    }
    public IList<ManufacturingStageVO> GetManufacturingStageAll() {
      IList<ManufacturingStageVO> ManufacturingStages = new List<ManufacturingStageVO>();
      // Uses the same query and row layout as GetManufacturingStagesBy, called with an empty code.
      IList list = _dao.GetManufacturingStagesBy("");
      var i = 0;
      foreach (object[] ManufacturingStageProperites in list) {
        i = 0;
        var ManufacturingStage = new ManufacturingStageVO();

        ManufacturingStage.Id = (Guid)ManufacturingStageProperites[i++];
        ManufacturingStage.Code = Convert.ToString(ManufacturingStageProperites[i++]);
        ManufacturingStage.Number = Convert.ToInt32(ManufacturingStageProperites[i++]);
        ManufacturingStage.LocalName = Convert.ToString(ManufacturingStageProperites[i++]);
        ManufacturingStage.EnglishName = Convert.ToString(ManufacturingStageProperites[i++]);
        ManufacturingStages.Add(ManufacturingStage);
      }

      return ManufacturingStages;
    }
  }
}
