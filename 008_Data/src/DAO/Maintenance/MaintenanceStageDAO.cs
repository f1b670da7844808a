/*
 * Looks up and validates maintenance stages through the NHibernate Session. Stages are ordered by
 * an integer Number. Min and max aggregate queries find the two ends. The first, last, next and
 * previous lookups each end in a query for one Number, so a step finds a stage only if that exact
 * Number exists. The duplicate checks for number, code and name count matching rows other than the
 * stage's own Id. A text search and a per-user visibility query return lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using System.Data;
using Data.VO.Maintenance;

namespace Data.DAO.Maintenance
{
    public class MaintenanceStageDAO : RepositoryBase
    {
        /// <summary>
        /// The default stage is the first by number: the one made when the stage list was empty.
        /// </summary>
        public MaintenanceStageVO GetMaintenanceStageDefault()
        {
            // The lowest Number is read in its own query first. Then the stage holding that Number
            // is loaded together with its PropertyUsers collection.
            int firstNumber = GetFirstNumber();
            return Session.QueryOver<MaintenanceStageVO>()
                .Where(o => o.Number == firstNumber)
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        public MaintenanceStageVO GetMaintenanceStageById(Guid maintenanceStageId)
        {
            return Session.QueryOver<MaintenanceStageVO>()
                .Where(o => o.Id == maintenanceStageId)
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        private MaintenanceStageVO GetMaintenanceStageByNumber(int number)
        {
            return Session.QueryOver<MaintenanceStageVO>()
                .Where(o => o.Number == number)
                .Fetch(o => o.PropertyUsers).Eager
                .SingleOrDefault();
        }

        public IList<MaintenanceStageVO> GetMaintenanceStagesBy(string code)
        {
            // A null code becomes empty so that the Anywhere LIKE below matches every stage.
            if (code == null)
                code = "";

            // Eager-fetching the PropertyUsers collection joins one row per property user, so a
            // stage can come back several times. DistinctRootEntity collapses these duplicates to
            // one entity per stage.
            return Session.QueryOver<MaintenanceStageVO>()
                .Where(o => o.LocalName.IsLike(code, MatchMode.Anywhere)
                    || o.EnglishName.IsLike(code, MatchMode.Anywhere)
                    || o.Code.IsLike(code, MatchMode.Anywhere))
                .Fetch(o => o.PropertyUsers).Eager
                
                .TransformUsing(Transformers.DistinctRootEntity)
                .List();
        }

        public bool isNumberExist(MaintenanceStageVO maintenanceStage)
        {
            // The Id <> :id clause keeps the stage being saved from matching itself. For example,
            // editing a stage without changing its Number gives a count of 0 unless another stage
            // already holds that Number.
            var query = Session.CreateQuery(@"
            SELECT COUNT (maintenanceStage.Id)
			FROM MaintenanceStageVO as maintenanceStage

            WHERE maintenanceStage.Number= :number
			AND maintenanceStage.Id <> :id
			")
            .SetParameter("number", maintenanceStage.Number)
            .SetParameter("id", maintenanceStage.Id);
            
            long result = Convert.ToInt32(query.UniqueResult());

            // Any count above zero is reported as a clash.
            if(result > 0)
                return true;

            return false;
        }

        public bool isCodeExist(MaintenanceStageVO maintenanceStage)
        {
            // This follows the same pattern as the number check, applied to Code and again
            // excluding the stage's own Id.
            var query = Session.CreateQuery(@"
            SELECT COUNT (maintenanceStage.Id)
			FROM MaintenanceStageVO as maintenanceStage

            WHERE maintenanceStage.Code= :code
			AND maintenanceStage.Id <> :id
			")
            .SetParameter("code", maintenanceStage.Code)
            .SetParameter("id", maintenanceStage.Id);
            
            long result = Convert.ToInt32(query.UniqueResult());

            if(result > 0)
                return true;

            return false;
        }

        public int GetLastNumber()
        {
            // Returns the highest Number across all stages as a single scalar, read without
            // tracking entities.
            return Session.QueryOver<MaintenanceStageVO>()
            .Select(Projections.Max<MaintenanceStageVO>(m => m.Number))
            .ReadOnly()
            .SingleOrDefault<int>();
        }

        public int GetFirstNumber()
        {
            return Session.QueryOver<MaintenanceStageVO>()
            .Select(Projections.Min<MaintenanceStageVO>(m => m.Number))
            .ReadOnly()
            .SingleOrDefault<int>();
        }

        public MaintenanceStageVO getFirst()
        {
            return this.GetMaintenanceStageByNumber(this.GetFirstNumber());
        }

        public MaintenanceStageVO getLast()
        {
            return this.GetMaintenanceStageByNumber(this.GetLastNumber());
        }

        public MaintenanceStageVO getNext(int number)
        {
            // Steps by exactly one. With Numbers 1, 2 and 4, a call with 2 looks for 3 and gets
            // null from SingleOrDefault.
            return this.GetMaintenanceStageByNumber(number+1);
        }

        public MaintenanceStageVO getPrevious(int number)
        {
            // Likewise steps back by one. The stage numbered number-1 must exist, or the result is
            // null.
            return this.GetMaintenanceStageByNumber(number-1);
        }

        public bool IsExistName(MaintenanceStageVO maintenanceStage)
        {
            // Both name columns are compared with the stage's LocalName, because only LocalName is
            // bound to :name.
            var query = Session.CreateQuery(@"
            SELECT COUNT (maintenanceStage.Id)
			FROM MaintenanceStageVO as maintenanceStage

            WHERE
            ( maintenanceStage.LocalName= :name OR maintenanceStage.EnglishName= :name)
			AND maintenanceStage.Id <> :id
			")
            .SetParameter("name", maintenanceStage.LocalName)
            .SetParameter("id", maintenanceStage.Id);

            long result = Convert.ToInt32(query.UniqueResult());

            if (result > 0)
                return true;

            return false;
        }

        public int getLastIdNumber()
        {
            // Adds one to the highest IdNumber. For example, a highest value of 41 returns 42.
            return Session.QueryOver<MaintenanceStageVO>()
            .Select(Projections.Max<MaintenanceStageVO>(m => m.IdNumber))
            .ReadOnly().SingleOrDefault<int>()  + 1;
        }

        public IList<MaintenanceStageVO> GetMaintenanceStageProperty(UserVO currentUser, string code)
        {

            // An admin is replaced by null, which switches on the AllUsers branch of the query
            // below.
            if (currentUser.UserType == UserVO.UserTypes.Admin)
                currentUser = null;
            // A stage is returned if a PropertyUserVO links it to this user, if AllUsers is 1, or
            // if no PropertyUserVO references it at all. A null user sends Guid.Empty for :user
            // and 1 for AllUsers.
            var rows = Session.CreateQuery(@"
            SELECT maintenanceStage.Id,maintenanceStage.Code,maintenanceStage.Number,maintenanceStage.LocalName,maintenanceStage.EnglishName
			FROM MaintenanceStageVO as maintenanceStage

			WHERE

            (
                maintenanceStage.Id IN (SELECT propertyUser.MaintenanceStage.Id from PropertyUserVO as propertyUser WHERE propertyUser.UserProperty.Id = :user)
                OR 1 =:AllUsers
                OR
                (
                    (SELECT COUNT(*) from PropertyUserVO as propertyUser WHERE propertyUser.MaintenanceStage.Id = maintenanceStage.Id) = 0
                )
            )
			")
            .SetParameter("user", currentUser != null ? currentUser.Id : Guid.Empty)
            .SetParameter("AllUsers", currentUser != null ? 0 : 1)
            .SetReadOnly(true).List();

            IList<MaintenanceStageVO> elements = new List<MaintenanceStageVO>();
            MaintenanceStageVO element;

            // Each row is an untyped list of the five selected columns in SELECT order. Only those
            // five properties are copied onto new MaintenanceStageVO objects, which are not loaded
            // through the session.
            foreach (IList row in rows)
            {
                element = new MaintenanceStageVO();

                element.Id = (Guid)row[0];
                element.Code = Convert.ToString(row[1]);
                element.Number = Convert.ToInt32(row[2]);
                element.LocalName = Convert.ToString(row[3]);
                element.EnglishName = Convert.ToString(row[4]);

                elements.Add(element);
            }

            return elements;
        }

    }
}
