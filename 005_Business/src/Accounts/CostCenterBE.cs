/*
 * Applies business rules to cost-center records before they reach the data-access object held in
 * _dao. Persist runs validation, which can rewrite Code and TreeLevel on the object passed in, and
 * then merges it. GetNew and the Excel import get a number and a free code through getLastNumber.
 * Delete refuses nodes that have children, and GetCostCenterForOrderHeader maps raw result rows
 * into lightweight objects.
 */
using System;

namespace Business.Accounts
{
    public class CostCenterBE
    {
        /// <summary>
        /// Shared DAO used by validation, numbering and the order-header query; Delete creates its
        /// own instance instead.
        /// </summary>
        private Data.DAO.Accounts.CostCenterDAO _dao = new Data.DAO.Accounts.CostCenterDAO();

        public string Persist(Data.VO.Accounts.CostCenterVO costCenter)
        {
            // validation runs first because it can change Code and TreeLevel, so Merge stores the
            // adjusted values; if it throws, nothing is merged.
            this.validation(costCenter);
            return _dao.Merge(costCenter);
        }

        public void validation(Data.VO.Accounts.CostCenterVO costCenter)
        {

            // Rejects a node that names itself as parent; only this direct self-reference is
            // checked here.
            if (costCenter.Parent != null && costCenter.Id == costCenter.Parent.Id)
            {
                throw new BEException(costCenter.Code.ToString(), BEException.ExceptionCode.RecursionHappened);
            }


            if (_dao.IsExistCode(costCenter))
            {
                // Repeats until the DAO reports no clash, so the caller may get back a different
                // Code than it passed in.
                while (_dao.IsExistCode(costCenter))
                {
                    costCenter.Code = Business.Tools.StringLib.GetLastDigit(costCenter.Code);
                }
            }


            // An empty LocalName is reported with the same Duplicate error as a name that is
            // already taken.
            if (string.IsNullOrEmpty(costCenter.LocalName) || _dao.IsExistName(costCenter))
            {
                throw new BEException(costCenter.Name, BEException.ExceptionCode.Duplicate);
            }


            // Depth is one more than the parent's, e.g. a parent at level 2 gives 3; root nodes
            // keep whatever TreeLevel they already had.
            if (costCenter.Parent != null) costCenter.TreeLevel = costCenter.Parent.TreeLevel + 1;
        }

        public string Delete(Data.VO.Accounts.CostCenterVO costCenter)
        {

            Data.DAO.Accounts.CostCenterDAO costCenterDao = new Data.DAO.Accounts.CostCenterDAO();
            // A node with children cannot be removed; the exception carries its Code.
            if (costCenterDao.CheckChildren(costCenter))
            {
                throw new BEException(costCenter.Code, BEException.ExceptionCode.HasChildren);
            }

            return costCenterDao.Delete(costCenter);
        }

        public Data.VO.Accounts.CostCenterVO GetNew(Data.VO.Accounts.CostCenterVO parent, Data.VO.Accounts.CostCenterVO.ObjectKinds objectKind)
        {
            Data.DAO.Accounts.CostCenterDAO dao = new Data.DAO.Accounts.CostCenterDAO();
            Data.VO.Accounts.CostCenterVO cost = new Data.VO.Accounts.CostCenterVO();
            // Fills Number and a Code that the DAO does not yet hold.
            this.getLastNumber(ref cost, parent, objectKind);

            if (objectKind == Data.VO.Accounts.CostCenterVO.ObjectKinds.Employee)
            {
                // The prefix is added after the uniqueness check in getLastNumber, e.g. "1231"
                // becomes "emp1231"; Persist's validation checks the prefixed code again.
                cost.Code = cost.Code.Insert(0, "emp");
            }


            cost.Parent = parent;
            cost.ObjectKind = objectKind;

            return cost;
        }

        private void getLastNumber(ref Data.VO.Accounts.CostCenterVO cost, Data.VO.Accounts.CostCenterVO parent, Data.VO.Accounts.CostCenterVO.ObjectKinds objectKind)
        {
            if (parent == null)
            {
                // Root numbers are offset by kind: if getNumberParentRoot returns 5, a Branch gets
                // 1005 and an Employee 1235; any other kind at root leaves Number unchanged.
                if (objectKind == Data.VO.Accounts.CostCenterVO.ObjectKinds.Branch)
                {
                    cost.Number = System.Convert.ToInt32(1000 + this._dao.getNumberParentRoot(objectKind));
                }
                else
                    if (objectKind == Data.VO.Accounts.CostCenterVO.ObjectKinds.Employee)
                {
                    cost.Number = System.Convert.ToInt32(1230 + this._dao.getNumberParentRoot(objectKind));
                }
            }
            else if (parent != null)
            {
                // A child takes the next number after its parent's highest, e.g. 1007 gives 1008.
                cost.Number = _dao.GetLastCostCenterNumberBy(parent) + 1;
            }


            cost.Code = cost.Number.ToString();

            // Code starts as the number's text and is rewritten until no stored record uses it.
            while (_dao.IsExistCode(cost))
            {
                cost.Code = Business.Tools.StringLib.GetLastDigit(cost.Code);
            }


        }

        public string ImportFromExcel(Data.VO.Accounts.CostCenterVO costCenterParent, System.Data.DataTable dataTable)
        {




            // This first pass validates every row before any save, so a bad row, Type text that
            // Enum.Parse does not know, or an unparseable date stops the import with nothing
            // persisted. LocalName, EnglishName and Type columns must exist; Code, StartDate and
            // EndDate are optional.
            foreach (System.Data.DataRow row in dataTable.Rows)
            {


                Data.VO.Accounts.CostCenterVO cost = new Data.VO.Accounts.CostCenterVO();
                // Imported rows attach to the Parent of the supplied node, not to the node itself,
                // so costCenterParent must be non-null.
                cost.Parent = costCenterParent.Parent;
                cost.ObjectKind = Data.VO.Accounts.CostCenterVO.ObjectKinds.Branch;

                // No numbering runs in this pass, so a row without Code falls back to Number as
                // the constructor left it.
                if (row.Table.Columns.Contains("Code") && !string.IsNullOrEmpty(row["Code"].ToString()))
                    cost.Code = Convert.ToString(row["Code"]);
                else cost.Code = cost.Number.ToString();

                cost.LocalName = Convert.ToString(row["LocalName"]);
                cost.EnglishName = Convert.ToString(row["EnglishName"]);
                cost.Type = (Data.VO.Accounts.CostCenterVO.NodeTypes)Enum.Parse(typeof(Data.VO.Accounts.CostCenterVO.NodeTypes), Convert.ToString(row["Type"]));

                if (row.Table.Columns.Contains("StartDate") && !string.IsNullOrEmpty(row["StartDate"].ToString()))
                    cost.StartDate = Convert.ToDateTime(row["StartDate"]);

                if (row.Table.Columns.Contains("EndDate") && !string.IsNullOrEmpty(row["EndDate"].ToString()))
                    cost.EndDate = Convert.ToDateTime(row["EndDate"]);


                this.validation(cost);
            }

            foreach (System.Data.DataRow row in dataTable.Rows)
            {


                Data.VO.Accounts.CostCenterVO cost = new Data.VO.Accounts.CostCenterVO();
                cost.Parent = costCenterParent.Parent;
                cost.ObjectKind = Data.VO.Accounts.CostCenterVO.ObjectKinds.Branch;
                // Each row is numbered after the rows already saved in this loop, so consecutive
                // rows get increasing numbers; a Code cell then overrides the generated code.
                this.getLastNumber(ref cost, cost.Parent, Data.VO.Accounts.CostCenterVO.ObjectKinds.Branch);
                if (row.Table.Columns.Contains("Code") && !string.IsNullOrEmpty(row["Code"].ToString()))
                    cost.Code = Convert.ToString(row["Code"]);
                else cost.Code = cost.Number.ToString();

                cost.LocalName = Convert.ToString(row["LocalName"]);
                cost.EnglishName = Convert.ToString(row["EnglishName"]);
                cost.Type = (Data.VO.Accounts.CostCenterVO.NodeTypes)Enum.Parse(typeof(Data.VO.Accounts.CostCenterVO.NodeTypes), Convert.ToString(row["Type"]));

                if (row.Table.Columns.Contains("StartDate") && !string.IsNullOrEmpty(row["StartDate"].ToString()))
                    cost.StartDate = Convert.ToDateTime(row["StartDate"]);

                if (row.Table.Columns.Contains("EndDate") && !string.IsNullOrEmpty(row["EndDate"].ToString()))
                    cost.EndDate = Convert.ToDateTime(row["EndDate"]);




                // Persist validates again and can still throw, leaving rows saved earlier in this
                // pass in place.
                this.Persist(cost);
            }





            // Reports the total row count of the table.
            return string.Format("{0} have been imported", dataTable.Rows.Count);
        }

        public System.Collections.Generic.IList<Data.VO.Accounts.CostCenterVO> GetCostCenterForOrderHeader(Data.VO.Accounts.CostCenterVO.ObjectKinds objectKind)
        {

            // Each entry is an object[] read by position as Id, Number, Code, LocalName and
            // EnglishName; a different column order or type throws InvalidCastException.
            System.Collections.IList resultSet = _dao.GetCostCenters(objectKind);
            System.Collections.Generic.IList<Data.VO.Accounts.CostCenterVO> costCenterList = new System.Collections.Generic.List<Data.VO.Accounts.CostCenterVO>();
            foreach (object[] row in resultSet)
            {
                Data.VO.Accounts.CostCenterVO costCenter = new Data.VO.Accounts.CostCenterVO();
                costCenter.Id = (System.Guid)row[0];
                costCenter.Number = (int)row[1];
                costCenter.Code = (string)row[2];
                costCenter.LocalName = (string)row[3];
                costCenter.EnglishName = (string)row[4];
                // Only these five fields are filled; Parent and the other properties stay unset.
                costCenterList.Add(costCenter);
            }
            return costCenterList;
        }
    }
}
