/*
 * Sets up DevExpress grid views for user lists, maintenance job items, basic code/name lookup
 * lists and user accounts. Each builder adds columns with a running VisibleIndex counter and fixed
 * field paths. Lookup columns are added through GridHelper.AddSearchLookUpEdit, using lists
 * fetched from the maintenance, branch and order-property data classes. Most builders end by
 * hiding the group and find panels, showing the auto-filter row, striping even and odd rows and
 * setting whether the whole view can be edited. Callers bind data whose property paths match these
 * field names.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using Data.CommonMethods;
using FDM.Accounts;
using FDM.Store;

using Data.VO.Commons;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Store;
using Data.VO.Maintenance;
using Data.VO.HR.HRCommon;
using FDM.HR;
using Data.VO.RealEstate;
using Data.VO.HR;
using Data.DAO.Store;
using FDM.Maintenance;
using AppServer.XtraGrid;
using AppServer.AppCode;
using Data.DAO.Accounts;

namespace AppServer.Commons
{
    public static class PropertyHelper
    {
          /// <summary>
          /// Adds Code, Name and UserName columns read through UserProperty. Code and UserName are
          /// marked read-only per column, but the view as a whole is made non-editable at the end.
          /// </summary>
          public static void CreateUserProperty(ref GridView gvUsers)
        {
            int i = 1;
            gvUsers.RowHeight = 25;

            gvUsers.Columns.Add(new GridColumn()
            {
                Name = "Code",
                FieldName = "UserProperty.Code",
                VisibleIndex = i++,
                OptionsColumn = { AllowEdit = false },
            });
            gvUsers.Columns.Add(new GridColumn() { Name = "Name", FieldName = "UserProperty.Name", VisibleIndex = i++, });
            gvUsers.Columns.Add(new GridColumn() { Name = "UserName", FieldName = "UserProperty.UserName", VisibleIndex = i++,OptionsColumn =
                    {
                        AllowEdit=false
                    }
});


            // The column indexer looks columns up by FieldName, so these captions break if the
            // field paths above change.
            gvUsers.Columns["UserProperty.Code"].Caption = HelperName.Code;
            gvUsers.Columns["UserProperty.Name"].Caption = HelperName.Name;
            gvUsers.Columns["UserProperty.UserName"].Caption = HelperName.UserName;
            gvUsers.OptionsView.ShowGroupPanel = false;
            gvUsers.OptionsFind.AllowFindPanel = false;
            gvUsers.OptionsView.ShowAutoFilterRow = true;
            gvUsers.OptionsView.EnableAppearanceEvenRow = true;
            gvUsers.OptionsView.EnableAppearanceOddRow = true;
            gvUsers.OptionsBehavior.Editable = false;
        }


        /// <summary>
        /// Extension that turns sorting off on every column present at call time and sets whether
        /// each can be hidden. Columns added later keep their defaults.
        /// </summary>
        public static void DisableSorting(this GridView gridView,bool allowShowHide=true)
        {
            foreach (GridColumn item in gridView.Columns)
            {
                item.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                item.OptionsColumn.AllowShowHide = allowShowHide;
            }
            }
        /// <summary>
        /// Builds the job item grid. Stage and repeat editing belong to the checking stage, and the
        /// optional columns follow maintenanceJobProperty. A null maintenanceJobProperty omits the
        /// part, defective and photo columns.
        /// </summary>
        public static void CreateGrid_MaintenanceJobItems(ref GridView gvJobItems, bool isCheckingStage = false, MaintenanceJobPropertyVO maintenanceJobProperty = null)
        {
            // The counter starts at 0 and only numbers the plain columns; the lookup columns take
            // their position from the unattached column's VisibleIndex.
            byte i = 0;

            GridColumn column = new GridColumn();

            //Stage
            MaintenanceJobFDM mjFDM = new MaintenanceJobFDM();
            // Passing an empty string fetches the stage list used as the lookup's data.
            IList<MaintenanceStageVO> comboStages = mjFDM.GetMaintenanceStages(string.Empty);
            // All lookups before Quantity are positioned from the same fresh, unattached column,
            // so they share one requested index.
            GridHelper.AddSearchLookUpEdit(gvJobItems, XtraGrid.GridHelper.GridViewKinds.MaintenanceStage, comboStages, "MaintenanceJobStage.MaintenanceStage", column.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, string.Empty);
            // The lookup is found under its path plus ".Id", and it is shown only in the checking
            // stage.
            gvJobItems.Columns["MaintenanceJobStage.MaintenanceStage.Id"].Visible = isCheckingStage;
            gvJobItems.Columns["MaintenanceJobStage.MaintenanceStage.Id"].Caption = HelperName.MaintenanceStage;


            //Maintenance
            IList<MaintenanceModuleVO> comboList = mjFDM.GetMaintenanceModule("", MaintenanceModuleVO.ModuleTypes.Maintenance, TreeListKindOptions.OwnRecordDefault);
            GridHelper.AddSearchLookUpEdit(gvJobItems, GridHelper.GridViewKinds.MaintenanceKind, comboList, "MaintenanceKind", column.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, HelperName.MaintenanceKind);

            //Part
            if (maintenanceJobProperty != null && !maintenanceJobProperty.HideMaintenancePart)
            {
                comboList = mjFDM.GetMaintenanceModule("", MaintenanceModuleVO.ModuleTypes.Part, TreeListKindOptions.OwnRecordDefault);
                GridHelper.AddSearchLookUpEdit(gvJobItems, GridHelper.GridViewKinds.MaintenancePart, comboList, "MaintenancePart", column.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, HelperName.MaintenancePart);
            }

            //Defective
            if (maintenanceJobProperty != null && !maintenanceJobProperty.HideMaintenanceDefective)
            {
                comboList = mjFDM.GetMaintenanceModule("", MaintenanceModuleVO.ModuleTypes.Defective, TreeListKindOptions.OwnRecordDefault);
                GridHelper.AddSearchLookUpEdit(gvJobItems, GridHelper.GridViewKinds.MaintenanceDefective, comboList, "MaintenanceDefective", column.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, HelperName.MaintenanceDefective);
            }

            //Quantity
            column = new GridColumn()
            {
                Name = "Quantity",
                FieldName = "Quantity",
                VisibleIndex = i++,
                Caption = HelperName.QuantityName,
                OptionsColumn = { AllowEdit = isCheckingStage },
            };
            // Quantity and Description can be edited only in the checking stage; Note keeps the
            // column default.
            gvJobItems.Columns.Add(column);


            //Note
            column = new GridColumn() { Name = "Note", FieldName = "Note", VisibleIndex = i++, Caption = HelperName.Note };
            gvJobItems.Columns.Add(column);

            //Description
            column = new GridColumn()
            {
                Name = "Description",
                FieldName = "Description",
                VisibleIndex = i++,
                Caption = HelperName.Description,
                OptionsColumn = { AllowEdit = isCheckingStage },
            };
            gvJobItems.Columns.Add(column);


            if (maintenanceJobProperty != null && !maintenanceJobProperty.HidePhoto1)
            {
                column = new GridColumn()
                {
                    Name = "Photo1",
                    FieldName = "Photo1",
                    VisibleIndex = i++,
                    Caption = HelperName.Photo + " 1",
                    OptionsColumn = { AllowEdit = isCheckingStage },
                };
                // Each shown photo column gets a picture editor so the stored image is displayed,
                // and it is editable only in the checking stage.
                column.AddRepositoryItemPictureEdit();
                gvJobItems.Columns.Add(column);
            }

            if (maintenanceJobProperty != null && !maintenanceJobProperty.HidePhoto2)
            {
                column = new GridColumn()
                {
                    Name = "Photo2",
                    FieldName = "Photo2",
                    VisibleIndex = i++,
                    Caption = HelperName.Photo + " 2",
                    OptionsColumn = { AllowEdit = isCheckingStage },
                };
                column.AddRepositoryItemPictureEdit();
                gvJobItems.Columns.Add(column);

            }

            if (maintenanceJobProperty != null && !maintenanceJobProperty.HidePhoto3)
            {
                column = new GridColumn()
                {
                    Name = "Photo3",
                    FieldName = "Photo3",
                    VisibleIndex = i++,
                    Caption = HelperName.Photo + " 3",
                    OptionsColumn = { AllowEdit = isCheckingStage },

                };
                column.AddRepositoryItemPictureEdit();
                gvJobItems.Columns.Add(column);

            }


            //Repeated
            if (isCheckingStage)
            {
                column = new GridColumn()
                {
                    Name = "Repeated",
                    FieldName = "Repeated",
                    VisibleIndex = i++,
                    Caption = HelperName.Repeated,
                    OptionsColumn = { AllowEdit = true },
                };
                // Repeated exists only in the checking stage and is always editable there.
                gvJobItems.Columns.Add(column);
            }



            // Sorting is turned off for every column, including the lookup columns, which keeps
            // rows in their bound order.
            foreach (GridColumn item in gvJobItems.Columns)
            {
                item.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            }

        }

        /// <summary>
        /// Builds a code/name grid. The flags add parent, kind and lookup columns and decide
        /// whether names are edited as separate local and English fields.
        /// </summary>
        public static void CreateBasicGrid(ref GridView gvBase,bool editable=false, bool showBranch = false,bool showParent=false ,bool showKind=false)
        {
            // The counter starts at 1, so Code is at index 1 and each optional column takes the
            // next value.
            byte i = 1;
           
            gvBase.RowHeight = 25;

            GridColumn column = new GridColumn() { Name = "Code", FieldName = "Code", VisibleIndex = i++ ,Caption=HelperName.Code};
            gvBase.Columns.Add(column);

            if (showParent)
            {
                column= new GridColumn() { Name = "Parent.Name", FieldName = "Parent.Name", VisibleIndex = i++ , Caption= HelperName.Parent };
                gvBase.Columns.Add(column);
            }

            // When editable, LocalName and EnglishName replace Name, and both carry the same Name
            // caption.
            if (editable)
            {
                column = new GridColumn() { Name = "LocalName", FieldName = "LocalName", VisibleIndex = i++ , Caption = HelperName.Name };
                gvBase.Columns.Add(column);

                column =new GridColumn() { Name = "EnglishName", FieldName = "EnglishName", VisibleIndex = i++ , Caption = HelperName.Name };
                gvBase.Columns.Add(column);

            }
            else
            {
                column = new GridColumn() { Name = "Name", FieldName = "Name", VisibleIndex = i++, Caption = HelperName.Name };
                gvBase.Columns.Add(column);
            }

            if (showKind)
            {
                // Merging is turned off for Kind so that equal adjacent kinds stay in separate
                // cells.
                column = new GridColumn() { Name="Kind",FieldName = "Kind", VisibleIndex = i++ , Caption = HelperName.Kind , OptionsColumn= { AllowMerge=DevExpress.Utils.DefaultBoolean.False}};
                gvBase.Columns.Add(column);
            }

            // The showBranch flag adds both the branch lookup and the sales product order-property
            // lookup.
            if (showBranch)
            {
              
                IList<BranchVO> branches = new BranchDAO().GetSubBranch();

                // An empty BranchVO is put first when the list exists; a null list is passed on as
                // it is.
                if (branches != null)
                    branches.Insert(0, new BranchVO());

                // Both lookups are positioned one after the last column added above, so they ask
                // for the same index.
                GridHelper.AddSearchLookUpEdit(gvBase, XtraGrid.GridHelper.GridViewKinds.Branch, branches, "Branch", column.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, string.Empty);


                // The order properties are limited to product sales orders.
                IList<OrderPropertiesVO> orderProperties = new OrderPropertiesDAO().GetProbertiesBy(OrderVO.Kinds.Product, OrderVO.OrderTypes.Sales);

                if (orderProperties != null)
                    orderProperties.Insert(0, new OrderPropertiesVO());

                GridHelper.AddSearchLookUpEdit(gvBase, XtraGrid.GridHelper.GridViewKinds.OrderProperty, orderProperties, "OrderProperty", column.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, string.Empty);

            }

            
            gvBase.OptionsView.ShowGroupPanel = false;
            gvBase.OptionsFind.AllowFindPanel = false;
            gvBase.OptionsView.ShowAutoFilterRow = true;
            gvBase.OptionsView.EnableAppearanceEvenRow = true;
            gvBase.OptionsView.EnableAppearanceOddRow = true;
            // editable sets whether the whole view can be edited, and it also decides the name
            // columns chosen above.
            gvBase.OptionsBehavior.Editable = editable;
        }


        /// <summary>
        /// Shows an account's code and name at indexes 1 and 2, read through the Account property
        /// of each row.
        /// </summary>
        public static void CreateUserAccountView(ref GridView gvBase, bool editable = false)
        {
            byte count = 1;
            gvBase.RowHeight = 25;

          
            gvBase.Columns.Add(new GridColumn() { Name = "Account.Code", FieldName = "Account.Code", VisibleIndex = count++, Caption = HelperName.Code });
            gvBase.Columns.Add(new GridColumn() { Name = "Account.Name", FieldName = "Account.Name", VisibleIndex = count++, Caption = HelperName.Name });

            gvBase.OptionsView.ShowGroupPanel = false;
            gvBase.OptionsFind.AllowFindPanel = false;
            gvBase.OptionsView.ShowAutoFilterRow = true;
            gvBase.OptionsView.EnableAppearanceEvenRow = true;
            gvBase.OptionsView.EnableAppearanceOddRow = true;
            gvBase.OptionsBehavior.Editable = editable;
        }

        
    }
}
