/*
 * Exposes floor-plan operations to callers: reading tables, floors, cost centers and table status,
 * saving and deleting floor plans, and finding the order and representative tied to a table. Each
 * method builds a fresh data-access or business object for the call and forwards its arguments
 * unchanged, so calls share no state here.
 */
using System;
using System.Collections.Generic;
using Data.VO.Store;
using Business.Commons;
using Data.DAO.Store;
using Business.Store;
using Data.VO.Commons;
using Data.VO.UserAccess;
using Data.VO.Accounts;
using Business.Accounts;
using Data.VO;
using Data.DAO;

namespace FDM.Store
{
    public class FloorPlanFDM: FDMBase
    {
        public IList<FloorPlanVO> GetFloorPlan_Tables()
        {
            return new FloorPlanDAO().GetFloorPlan_Tables();
        }

        public IList<CostCenterVO> GetCostCenters(CostCenterVO.ObjectKinds objectKind)
        {
            return new CostCenterBE().GetCostCenterForOrderHeader(objectKind);
        }

        /// <summary>
        /// Saves a batch of floor plans; the isPerist flag, false unless given, goes to FloorPlanBE
        /// as it stands, and its result string is returned.
        /// </summary>
        public string Persist(IList<FloorPlanVO> floorPlans ,bool isPerist=false)
        {
            return new FloorPlanBE().Persist(floorPlans, isPerist);
        }
        public string Persist(FloorPlanVO floorPlan ,bool isPerist=false)
        {
            return new FloorPlanBE().Persist(floorPlan, isPerist);
        }
        public IList <TemplateVO> GetFloorPlanTable_ByBranch()
        {
            // Passes the same arguments as GetFloors but calls a different TemplateBE query, so
            // the two lists can differ.
            return new TemplateBE().GetFloorPlanTable_ByBranch("", TemplateVO.Kinds.FloorPlan, false);
        }
        public IList<TemplateVO> GetFloors()
        { 
            return new TemplateBE().GetBy("",TemplateVO.Kinds.FloorPlan, false);
        }
        public string  Delete(FloorPlanVO floorPlan)
        {
            return new FloorPlanBE().Delete(floorPlan);
        }
        public Guid  GetOrderId_ForTable(Guid floorPlanId)
        {
            
            return new OrderDAO().GetOrderId_ForTable(floorPlanId);
        }
       public  OrderPropertiesVO GetOrderProperty(OrderVO.OrderTypes orderType,bool isDefault=true,bool isTouchScreen=false)
       {
           return new OrderPropertiesBE().GetOrderProperty(orderType,isDefault,isTouchScreen);
       }
       public OrderVO GetOrderByFloorId(Guid floorPlanId)
       {
           OrderDAO orderDao = new OrderDAO();
           // Takes two data-access calls on one OrderDAO: first the order id for the table, then
           // the order loaded by that id.
           return orderDao.GetOrderById(orderDao.GetOrderId_ForTable(floorPlanId));
       }
        
       /// <param name="floorPlanId">Current floorplan id</param>
       /// <returns>Floor plan status</returns>
       public FloorPlanVO.Statuses GetTableStatus(Guid floorPlanId)
       {
           return new FloorPlanDAO().GetTableStatus(floorPlanId);
           
       }
       public void UpdateFloorPlanStatus(FloorPlanVO floorPlan, FloorPlanVO.Statuses status)
       {
            // The status change is left wholly to FloorPlanBE, and nothing comes back to the
            // caller from this layer.
            new FloorPlanBE().UpdateFloorPlanStatus(floorPlan,status);
       }





       /// <summary>
       /// The name of the representative serving the table's open order; empty when the table has
       /// no order or the order no representative.
       /// </summary>
       public string getRepresentativeBy(Guid floorPlanId)
       {
           // Checks for an order before loading it, so a table without one returns empty; the
           // order id is then looked up a second time inside GetOrderByFloorId.
           if (GetOrderId_ForTable(floorPlanId) == Guid.Empty)
               return "";
           OrderVO order = GetOrderByFloorId(floorPlanId);
           // Falls back to empty when the loaded order, its representative or the name is null.
           return order?.Representative?.Name ?? "";
       }
    }
}
