/*
 * Extension helpers for the WinForms and DevExpress editors used by the server forms. They merge
 * date and time pickers, turn bytes into images, parse text leniently, and fill in a new entity's
 * branch from the current user. Lookup dialogs run through frmServerSelect and exchange data with
 * it through static state: AppHelper.Code goes in, and AppHelper.Obj or AppHelper.ObjectList comes
 * back. Tree helpers build the real-estate TreeView and the store and customer TreeLists, cascade
 * check marks to children and collect the Guid ids of checked or selected nodes. Those ids are
 * read from each TreeNode's Name or from the TreeList "Id" field.
 */
using Business;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using FDM;
using FDM.RealEstate;
using FDM.Settings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WinControls;
using WinControls.DevExpressControls;
using AppServer.BaseForm;
using AppServer.AppCode;
using Data.VO.HR;
using Data.VO.Accounts;
using Data.VO.HR.HRCommon;
using Data.VO.Accounts.Representative;
using static AppServer.BaseForm.frmServerSelect;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace AppServer.Commons
{
    public static partial class WinControlExtention
    {
        /// <summary>
        /// Returns null when the date box is empty; otherwise takes year, month and day from dtDate
        /// and hour, minute and second from dtTime. Milliseconds are dropped, so a time of
        /// 14:30:15.750 yields 14:30:15 on the chosen day.
        /// </summary>
        public static DateTime? CombineDateTime_Nullable(this WinControls.WinDateTime dtDate, WinControls.WinDateTime dtTime)
        {
            return !dtDate.IsNull ? new DateTime(dtDate.Value.Year,
                                             dtDate.Value.Month,
                                             dtDate.Value.Day,
                                                    dtTime.Value.Hour, dtTime.Value.Minute, dtTime.Value.Second) : null as DateTime?;
        }
        /// <summary>
        /// Builds the result only from dtDate.DateTime and dtTime.Value, with seconds as the
        /// smallest unit. Unlike the nullable variant it has no empty-date case and always returns
        /// a value.
        /// </summary>
        public static DateTime CombineDateTime(this DateTime dateTime, WinControls.DevExpressControls.DevDateEdit dtDate, WinControls.WinDateTime dtTime)
        {
            return new DateTime(dtDate.DateTime.Year,
                                             dtDate.DateTime.Month,
                                             dtDate.DateTime.Day,
                                                    dtTime.Value.Hour, dtTime.Value.Minute, dtTime.Value.Second);
        }
        /// <summary>
        /// convert byte to image
        /// </summary>
        /// <param name="Photo">The bytes.</param>
        public static Image ConvertToImage(this byte[] Photo)
        {
            // A null array gives a null image rather than an exception, so callers can pass an
            // unset photo column directly.
            if (Photo != null)
            {
                // The stream stays open for the lifetime of the image, as GDI+ reads from it lazily.
                MemoryStream ms = new MemoryStream(Photo);
                {
                    return Image.FromStream(ms);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Prefills the branch only for an entity that is not yet saved (Id is Guid.Empty) and only
        /// when the current user has a branch. Saved entities and branchless users leave both the
        /// entity and the box untouched.
        /// </summary>
        public static void ShowBranch(this WinSelectionTextbox winSelectionTextbox, EntityBase entityBase)
        {
            if (AppHelper.CurrentUser.Branch == null || !entityBase.Id.Equals(Guid.Empty))
                return;

            // The branch is written both to the entity and to its property object, so the two stay
            // in agreement. Entity types not listed here get no assignment but still get the box
            // text below.
            if (entityBase is OrderVO)
                (entityBase as OrderVO).OrderProperty.Branch = (entityBase as OrderVO).Branch = AppHelper.CurrentUser.Branch;

            else if (entityBase is InvoiceVO)
                (entityBase as InvoiceVO).InvoiceProperty.Branch = (entityBase as InvoiceVO).Branch = AppHelper.CurrentUser.Branch;

            else if (entityBase is VoucherVO)
                (entityBase as VoucherVO).VoucherProperty.Branch = (entityBase as VoucherVO).Branch = AppHelper.CurrentUser.Branch;

            else if (entityBase is StockTransferVO)
                (entityBase as StockTransferVO).StockTransferProperty.Branch = (entityBase as StockTransferVO).StockTransferProperty.Branch = AppHelper.CurrentUser.Branch;

            // The text comes from AppHelper.CurrentUser, while the enabled state below comes from
            // AppBaseEntity.UserCurrentStatic. This lets a user whose branch is not enabled see
            // the branch name in a box they cannot edit.
            winSelectionTextbox.Text = AppHelper.CurrentUser.Branch?.Name;
            // Enabled is only assigned when it differs, which avoids a needless property change on
            // the control.
            if(winSelectionTextbox.Enabled != AppBaseEntity.UserCurrentStatic.Branch.IsBranchEnabled)
            {
                winSelectionTextbox.Enabled = AppBaseEntity.UserCurrentStatic.Branch.IsBranchEnabled;
            }
        }
        /// <summary>
        /// Same logic as the WinSelectionTextbox overload, applied to a WinButtonEdit: unsaved
        /// entities only, the branch copied onto the entity and its property object, then the name
        /// shown and Enabled synced.
        /// </summary>
        public static void ShowBranch(this WinButtonEdit winButtonEdit, EntityBase entityBase)
        {
            if (AppHelper.CurrentUser.Branch == null || !entityBase.Id.Equals(Guid.Empty))
                return;

            if (entityBase is OrderVO)
                (entityBase as OrderVO).OrderProperty.Branch = (entityBase as OrderVO).Branch = AppHelper.CurrentUser.Branch;

            else if (entityBase is InvoiceVO)
                (entityBase as InvoiceVO).InvoiceProperty.Branch = (entityBase as InvoiceVO).Branch = AppHelper.CurrentUser.Branch;

            else if (entityBase is VoucherVO)
                (entityBase as VoucherVO).VoucherProperty.Branch = (entityBase as VoucherVO).Branch = AppHelper.CurrentUser.Branch;

            else if (entityBase is StockTransferVO)
                (entityBase as StockTransferVO).StockTransferProperty.Branch = (entityBase as StockTransferVO).StockTransferProperty.Branch = AppHelper.CurrentUser.Branch;

            winButtonEdit.Text = AppHelper.CurrentUser.Branch?.Name;
            if(winButtonEdit.Enabled != AppBaseEntity.UserCurrentStatic.Branch.IsBranchEnabled)
            {
                winButtonEdit.Enabled = AppBaseEntity.UserCurrentStatic.Branch.IsBranchEnabled;
            }
        }
        /// <summary>
        /// Any exception from ToDecimalBase, whether from null, bad format or overflow, collapses
        /// to 0. A caller therefore cannot tell "0" from unparsable text.
        /// </summary>
        public static decimal ToDecimal(this string text)
        {
            try
            {
                return text.ToDecimalBase();
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// int.TryParse returns false for null, empty, non-numeric or out-of-range text. For
        /// example, "3000000000" exceeds Int32 and yields 0.
        /// </summary>
        public static int ToInt(this string text)
        {
            int i;
            return int.TryParse(text, out i) ? i : 0;
        }

        /// <summary>
        /// Opens the selection dialog for kind, then reads the choice back from AppHelper.Obj,
        /// which frmServerSelect is expected to set. The 'as' cast per case means a chosen object
        /// of another type yields null and clears the box. Only the default branch forwards
        /// objectId to the dialog. This overload does not seed AppHelper.Code.
        /// </summary>
        public static AppBaseEntity ShowEntitySelect(this WinSelectionTextbox winSelectionTextbox, frmServerSelect.Kinds kind, Guid objectId = default)
        {
            AppBaseEntity entity = null;
            switch (kind)
            {
                // Each case narrows AppHelper.Obj to the VO type that the kind returns, for
                // example AccountVO for Accounts.
                case Kinds.Accounts:
                    new frmServerSelect(Kinds.Accounts).ShowDialog();
                    entity = AppHelper.Obj as AccountVO;
                    break;
                case Kinds.Customer:
                // Customer and Supplier share one dialog kind path and both come back as
                // CustomerSupplierVO.
                case Kinds.Supplier:
                    new frmServerSelect(kind).ShowDialog();
                    entity = AppHelper.Obj as CustomerSupplierVO;
                    break;
                case Kinds.branch:
                    new frmServerSelect(Kinds.branch).ShowDialog();
                    entity = AppHelper.Obj as BranchVO;
                    break;
                case Kinds.Representative:
                    new frmServerSelect(kind).ShowDialog();
                    entity = AppHelper.Obj as RepresentativeVO;
                    break;

                case Kinds.RealEstateUnitSub:
                    new frmServerSelect(Kinds.RealEstateUnitSub).ShowDialog();
                    entity = AppHelper.Obj as RealEstateUnitVO;
                    break;

                // All main and sub maintenance kinds fall through to one branch, so each of the
                // ten returns a MaintenanceModuleVO.
                case Kinds.MaintenanceKindMain:
                case Kinds.MaintenanceElementMain:
                case Kinds.MaintenancePartMain:
                case Kinds.MaintenanceModelMain:
                case Kinds.MaintenanceDefectiveMain:

                case Kinds.MaintenanceKindSub:
                case Kinds.MaintenanceElementSub:
                case Kinds.MaintenancePartSub:
                case Kinds.MaintenanceModelSub:
                case Kinds.MaintenanceDefectiveSub:
                    new frmServerSelect(kind).ShowDialog();
                    entity = AppHelper.Obj as MaintenanceModuleVO;
                    break;

                // Kinds not listed above get the objectId filter and no narrowing beyond
                // AppBaseEntity.
                default:
                    new frmServerSelect(kind, objectId).ShowDialog();
                    entity = AppHelper.Obj as AppBaseEntity;
                    break;
            }
            winSelectionTextbox.Text = entity?.Name;
            return entity;
        }

        /// <summary>
        /// The selection dialog for kind; the chosen entity as T (null when nothing of type T was
        /// chosen) and its name in the box.
        /// </summary>
        public static T ShowEntitySelect<T>(this WinButtonEdit winButtonEdit, frmServerSelect.Kinds kind, Guid objectId = default) where T : AppBaseEntity
        {
            // Seeding AppHelper.Code with the current box text before opening the dialog hands the
            // typed text to frmServerSelect.
            AppHelper.Code = winButtonEdit.Text;
            new frmServerSelect(kind, objectId).ShowDialog();
            // The 'as T' cast yields null when nothing was chosen or the chosen object is not a T;
            // the box text is then cleared.
            T entity = AppHelper.Obj as T;
            winButtonEdit.Text = entity?.Name;
            return entity;
        }

        /// <summary>
        /// Same flow as the generic version, but it returns the selection as AppBaseEntity without
        /// a type check.
        /// </summary>
        [Obsolete("This method is deprecated. Use ShowEntitySelect<T>() with Template instead.")]
        public static AppBaseEntity ShowEntitySelect(this WinButtonEdit winButtonEdit, frmServerSelect.Kinds kind, Guid objectId = default)
        {
            AppBaseEntity entity = null;
            AppHelper.Code = winButtonEdit.Text;
            new frmServerSelect(kind, objectId).ShowDialog();
            entity = AppHelper.Obj as AppBaseEntity;
            winButtonEdit.Text = entity?.Name;
            return entity;
        }
        /// <summary>
        /// Returns Guid.Empty both when the dialog returns nothing and when the selection is not a
        /// T.
        /// </summary>
        public static Guid ShowEntitySelectGetID<T>(this WinButtonEdit winButtonEdit, frmServerSelect.Kinds kind, Guid objectId = default) where T : AppBaseEntity
        {
            return ShowEntitySelect<T>(winButtonEdit, kind, objectId)?.Id ?? Guid.Empty;
        }

        /// <summary>
        /// Sets the static frmServerSelect.MultiSelect before ShowDialog so the dialog runs in
        /// multi-select mode, and reads results from AppHelper.ObjectList. With cleanList false,
        /// entries already in that shared list are kept, and the returned list includes them.
        /// </summary>
        public static IList<T> ShowEntityMultiSelect<T>(this WinButtonEdit winButtonEdit, frmServerSelect.Kinds kind, bool cleanList = false, Guid objectId = default) where T : AppBaseEntity
        {
            AppHelper.Code = winButtonEdit.Text;
            if (cleanList)
            {
                AppHelper.ObjectList = new List<object>();
            }
            frmServerSelect fss = new frmServerSelect(kind, objectId);
            frmServerSelect.MultiSelect = true;
            fss.ShowDialog();
            // The direct cast (T)o throws InvalidCastException if any object in ObjectList is not
            // a T. A list holding entries from an earlier lookup of another kind must be cleared
            // with cleanList first.
            return AppHelper.ObjectList.Select(o => (T)o).ToList();
        }

        /// <summary>
        /// Variant for HR dictionary lookups that passes the entity kind and account node type to
        /// the dialog; the chosen entity comes back through AppHelper.Obj as in the other
        /// overloads.
        /// </summary>
        public static AppBaseEntity ShowEntitySelect(this WinButtonEdit winButtonEdit, frmServerSelect.Kinds hRDictionary, HRDictionaryVO.EntityKinds _entityKind, AccountVO.NodeTypes nodeType = AccountVO.NodeTypes.None, Guid objectId = default)
        {
            AppBaseEntity entity = null;
            AppHelper.Code = winButtonEdit.Text;
            frmServerSelect fss = new frmServerSelect(hRDictionary, _entityKind, nodeType, false, null);
            fss.ShowDialog();
            entity = AppHelper.Obj as AppBaseEntity;
            winButtonEdit.Text = entity?.Name;
            return entity;
        }

        /// <summary>
        /// A null entity, or a type whose name the DAO does not flag, passes with no dialog.
        /// Otherwise a reason is required, and failure is signalled by exception rather than a
        /// return value.
        /// </summary>
        public static void ShowDeleteConfirm(this AppBaseEntity appBaseEntity)
        {
            if (appBaseEntity != null)
            {
                EntityDeletedReasonDAO deletedReasonDAO = new EntityDeletedReasonDAO();
                // The check is keyed on the runtime type name, for example "InvoiceVO", which
                // matches the names produced by IsEntityDeletedReason below.
                if (deletedReasonDAO.IsEntityDeletedReason(appBaseEntity.GetType().Name))
                {
                    using (frmAppDeleteConfirmation frm = new frmAppDeleteConfirmation())
                    {
                        frm.FormShow("");
                        // The reason is stored only on InvoiceVO, VoucherVO or OrderVO, and only
                        // if non-empty. An empty reason, or a flagged type outside these three,
                        // reaches the throw, so the caller's delete is aborted.
                        if (appBaseEntity is InvoiceVO && !string.IsNullOrEmpty(frm.deletedReason))
                            (appBaseEntity as InvoiceVO).DeletedReason = frm.deletedReason;

                        else if (appBaseEntity is VoucherVO && !string.IsNullOrEmpty(frm.deletedReason))
                            (appBaseEntity as VoucherVO).DeletedReason = frm.deletedReason;

                        else if (appBaseEntity is OrderVO && !string.IsNullOrEmpty(frm.deletedReason))
                            (appBaseEntity as OrderVO).DeletedReason = frm.deletedReason;

                        else
                            throw new BEException("Deleted reason", BEException.MessageNumber.MissingInformation);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the selection into entityBase by ref and also returns it. When nothing of type
        /// AppBaseEntity comes back, both the box text and entityBase are reset, so an earlier
        /// selection is discarded.
        /// </summary>
        public static AppBaseEntity ShowEntitySelectWithObject(this WinButtonEdit winButtonEdit, frmServerSelect.Kinds kind, ref AppBaseEntity entityBase, Guid objectId = default)
        {
            AppHelper.Code = winButtonEdit.Text;
            new frmServerSelect(kind, objectId).ShowDialog();

            AppBaseEntity entity = AppHelper.Obj as AppBaseEntity;
            if (entity != null)
            {
                winButtonEdit.Text = entity?.Name;
                entityBase = entity;
            }
            else
            {
                winButtonEdit.Text = string.Empty;
                entityBase = null;
            }

            return entityBase;
        }

        /// <summary>
        /// Indexes the four navigation buttons by key without checking they exist. The
        /// ToolStripItemCollection string indexer returns null for a missing key, so the strip must
        /// contain all four.
        /// </summary>
        public static void HideNavigation(this ToolStrip toolStrip)
        {
            toolStrip.Items["btnFirst"].Visible = false;
            toolStrip.Items["btnPrevious"].Visible = false;
            toolStrip.Items["btnNext"].Visible = false;
            toolStrip.Items["btnLast"].Visible = false;
        }

        /// <summary>
        /// Each flag set to true hides its item; items missing from the strip are skipped. Two
        /// flags control a pair each: btnPrint also hides btnPrintDefault, and btnTranslation also
        /// hides the tbSearch box. For example, HideItems(btnPrint: true) hides both print buttons.
        /// </summary>
        public static void HideItems(this ToolStrip toolStrip, bool btnAdd = false, bool btnEdit = false, bool btnDelete = false, bool btnRefresh = false, bool btnPrint = false, bool btnTranslation = false)
        {
            if (toolStrip.Items.ContainsKey("btnAdd"))
                toolStrip.Items["btnAdd"].Visible = !btnAdd;

            if (toolStrip.Items.ContainsKey("btnEdit"))
                toolStrip.Items["btnEdit"].Visible = !btnEdit;

            if (toolStrip.Items.ContainsKey("btnDelete"))
                toolStrip.Items["btnDelete"].Visible = !btnDelete;

            if (toolStrip.Items.ContainsKey("btnRefresh"))
                toolStrip.Items["btnRefresh"].Visible = !btnRefresh;

            if (toolStrip.Items.ContainsKey("btnPrint"))
                toolStrip.Items["btnPrint"].Visible = !btnPrint;

            if (toolStrip.Items.ContainsKey("btnPrintDefault"))
                toolStrip.Items["btnPrintDefault"].Visible = !btnPrint;

            if (toolStrip.Items.ContainsKey("btnTranslation"))
                toolStrip.Items["btnTranslation"].Visible = !btnTranslation;
            if (toolStrip.Items.ContainsKey("tbSearch"))
                toolStrip.Items["tbSearch"].Visible = !btnTranslation;
        }

        /// <summary>
        /// Maps a form name prefix to the VO type name and asks the DAO whether that type needs a
        /// delete reason. Forms matching no prefix return false without a database call.
        /// </summary>
        public static bool IsEntityDeletedReason(string formName)
        {
            string entityName = null;

            if (formName.StartsWith("frmInvoice"))
            {
                entityName = typeof(InvoiceVO).Name;
            }
            // This is a separate if, not an else-if, but a name starting with "frmInvoice" fails
            // both this test and the frmOrder test. "frmInvoiceSale" therefore keeps InvoiceVO,
            // "frmPaymentCash" maps to VoucherVO, and "frmOrderX" maps to OrderVO.
            if (formName.StartsWith("frmEntryVoucher") || formName.StartsWith("frmPayment") || formName.StartsWith("frmReceiveVoucher"))
            {
                entityName = typeof(VoucherVO).Name;
            }
            else if (formName.StartsWith("frmOrder"))
            {
                entityName = typeof(OrderVO).Name;
            }

            if (entityName != null && new EntityDeletedReasonDAO().IsEntityDeletedReason(entityName))
            {
                return true;
            }
            return false;
        }

        #region Realestate Selection

        /// <summary>
        /// Loads the single building image from the images folder beside the executable and fetches
        /// every real estate. It adds an "All" entry at index 0 and builds the tree from the
        /// parentless items down. Image.FromFile throws if the file is missing, before any node is
        /// added.
        /// </summary>
        public static void RealEstate_PopulateTreeView(this System.Windows.Forms.TreeView tvRealEstateIndex)
        {
            string image_path = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + @"/images/building.png";
            ImageList myImageList = new ImageList();
            myImageList.TransparentColor = Color.Transparent;

            Image image = Image.FromFile(image_path);
            myImageList.Images.Add(image);
            myImageList.Images.SetKeyName(0, "folder.png");
            tvRealEstateIndex.ImageList = myImageList;


             IList<RealEstateVO> _listMain = new RealEstateFDM().GetAllForDropDownList("");

            // The "All" entry has an empty code and no parent, so it becomes the first root. Its
            // Id is not assigned here; Building_GetAllSelectedChildren treats a selected node
            // whose name parses to Guid.Empty as "whole tree".
            _listMain.Insert(0, new RealEstateVO { LocalName = "الكل", EnglishName = "All", Code = "" });
            PopulateTreeView_RealEstate(null, null, _listMain, tvRealEstateIndex);

        }

        /// <summary>
        /// Recursive, depth-first. Each call adds the items whose Parent is parentId by reference,
        /// or whose Parent.Id matches parentId.Id, then descends into each new node. With parentId
        /// null, only items with a null Parent qualify, so the first call yields the roots.
        /// </summary>
        private static void PopulateTreeView_RealEstate(RealEstateVO parentId, TreeNode parentNode, IList<RealEstateVO> _listMain, TreeView tvRealEstateIndex)
        {
            TreeNode childNode;

            foreach (RealEstateVO item in _listMain.Where(item => item.Parent == parentId || (parentId != null && item.Parent != null && item.Parent.Id == parentId.Id)).ToList())
            {
                if (parentNode == null)
                {
                    // The node key is the item's Guid as text; the Building_ helpers parse it back
                    // with new Guid(Name). The display text is the code, four spaces and four
                    // tabs, then the name.
                    childNode = tvRealEstateIndex.Nodes.Add(item.Id.ToString(), item.Code.ToString() + "    \t\t\t\t" + item.Name);
                }
                else
                {
                    // Root nodes get no explicit image index. Among children, group nodes ask for
                    // image index 2 and other nodes for index 0 of the tree's image list.
                    if (item.NodeType == RealEstateVO.NodeTypes.GroupNode)
                    {
                        childNode = parentNode.Nodes.Add(item.Id.ToString(), item.Code.ToString() + "    \t\t\t\t" + item.Name, 2);
                    }
                    else
                    {
                        childNode = parentNode.Nodes.Add(item.Id.ToString(), item.Code.ToString() + "    \t\t\t\t" + item.Name, 0);
                    }
                }

                PopulateTreeView_RealEstate(item, childNode, _listMain, tvRealEstateIndex);
            }
        }
        #endregion

        #region DevExpressTreeList

        #region GetSelected
        /// <summary>
        /// Casts each checked node's data record to StoreVO, so the list must be bound to StoreVO
        /// objects; the order follows GetAllCheckedNodes.
        /// </summary>
        public static IList<StoreVO> GetGroupAllCheckedNodes(this TreeList tvGroup)
        {
            IList<StoreVO> storeVOs = new List<StoreVO>();

            var checkedNodes = tvGroup.GetAllCheckedNodes();
            for (int i = 0; i < checkedNodes.Count; i++)
            {
                storeVOs.Add((StoreVO)tvGroup.GetDataRecordByNode(checkedNodes[i]));
            }

            return storeVOs;
        }
        /// <summary>
        /// Visits every node and sets its check from the list, so nodes not in InvoiceItemGroups
        /// are unchecked and earlier checks are cleared. The unboxing cast needs the "Id" column to
        /// hold a Guid on every node.
        /// </summary>
        public static void SetSelectedNode(this TreeList tvStore, IList<InvoiceItemGroupVO> InvoiceItemGroups)
        {
            foreach (TreeListNode node in tvStore.GetNodeList())
            {
                if (InvoiceItemGroups.Any(o => o.ItemGroup.Id == (Guid)node.GetValue("Id")))
                {
                    node.Checked = true;
                }
                else
                {
                    node.Checked = false;
                }
            }
        }
        /// <summary>
        /// OrderItemGroupVO counterpart of the overload above, with the same rule: every node is
        /// checked if its Id matches some ItemGroup.Id and unchecked otherwise.
        /// </summary>
        public static void SetSelectedNode(this TreeList tvStore, IList<OrderItemGroupVO> InvoiceItemGroups)
        {
            foreach (TreeListNode node in tvStore.GetNodeList())
            {
                if (InvoiceItemGroups.Any(o => o.ItemGroup.Id == (Guid)node.GetValue("Id")))
                {
                    node.Checked = true;
                }
                else
                {
                    node.Checked = false;
                }
            }
        }

        /// <summary>
        /// Starts with the lookup's value when it is a non-empty Guid, then appends each checked
        /// node's Id. Duplicates are not removed, so a lookup value that is also checked appears
        /// twice. Empty Guids, such as one from an "All" row, are filtered out at the end.
        /// </summary>
        public static List<Guid> GetIdsAllCheckedNodes(this TreeList tvGroup, WinLookUpEdit cbGroup)
        {
            List<Guid> ids = new List<Guid>();
            object editValue = cbGroup.EditValue;
            if (editValue is Guid)
            {
                Guid id = (Guid)editValue;
                if (id != Guid.Empty)
                    ids.Add(id);
            }

            List<TreeListNode> checkedNodes = tvGroup.GetAllCheckedNodes();
            // Above 2099 checked nodes the whole list, including the lookup id, is cleared and
            // returned empty. For example, 2100 checked nodes give zero ids, the same result as
            // checking nothing.
            if (checkedNodes.Count > 2099)
            {
                ids.Clear();
                return ids;
            }
            for (int i = 0; i < checkedNodes.Count; i++)
            {
                ids.Add((Guid)checkedNodes[i].GetValue("Id"));
                tvGroup.GetDataRecordByNode(checkedNodes[i]);
            }
            if (ids.Any(o => o == Guid.Empty))
            {
                ids = ids.Where(o => o != Guid.Empty).ToList();
            }
            return ids;
        }

        /// <summary>
        /// Same collection as the overload above without a lookup value: checked node ids, an empty
        /// list beyond 2099 nodes, and Guid.Empty removed.
        /// </summary>
        public static List<Guid> GetIdsAllCheckedNodes(this TreeList tvGroup)
        {
            List<Guid> ids = new List<Guid>();

            List<TreeListNode> checkedNodes = tvGroup.GetAllCheckedNodes();
            if (checkedNodes.Count > 2099)
            {
                ids.Clear();
                return ids;
            }
            for (int i = 0; i < checkedNodes.Count; i++)
            {
                ids.Add((Guid)checkedNodes[i].GetValue("Id"));
            }

            if (ids.Any(o => o == Guid.Empty))
            {
                ids = ids.Where(o => o != Guid.Empty).ToList();
            }
            return ids;
        }
        #endregion GetSelected

        #region Create Classification1 (Store)
        /// <summary>
        /// Configures a store TreeList from scratch: two state images, a hidden Parent.Id column,
        /// visible columns and data depending on the mode, then a Parent.Id to Id hierarchy with
        /// auto-filter rows. State images 0 and 1 are loaded from paths relative to the current
        /// directory, and TvStore_GetStateImage picks between them per node.
        /// </summary>
        public static void CreateStoreTreeList(this TreeList tvStore, StoreVO.Kinds Kind, bool isFullView = true, bool isForSearch = false)
        {
            ImageCollection myImageList = new ImageCollection();
            Image image = Image.FromFile("images/BOFolder_32x32.png");
            myImageList.Images.Add(image);
            image = Image.FromFile("images/alignverticalright_32x32.png");
            myImageList.Images.Add(image);
            tvStore.StateImageList = myImageList;

            // Default data for the non-search mode; the search mode replaces it below with
            // GetForSearchCriteria.
            IList<StoreVO> storeVOs = new StoreDAO().GetMainBy("", Kind);
            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn.Caption = "Parent Id";

            treeListColumn.FieldName = "Parent.Id";
            treeListColumn.Visible = false;
            tvStore.Columns.Add(treeListColumn);

            // Search mode shows one CodeName column, enables check boxes and cascades checks to
            // descendants through TvStore_AfterCheckNode. It binds the data only at the end of the
            // method, after the "All" row is inserted.
            if (isForSearch)
            {
                treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                treeListColumn.Caption = "Name";

                treeListColumn.FieldName = "CodeName";
                treeListColumn.VisibleIndex = 2;
                treeListColumn.Caption = HelperName.Name;
                tvStore.Columns.Add(treeListColumn);

                storeVOs = new StoreDAO().GetForSearchCriteria(Kind, false);
                tvStore.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
                tvStore.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(TvStore_AfterCheckNode);
            }
            else
            {
                treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                treeListColumn.Caption = "Code";

                treeListColumn.FieldName = "Code";
                treeListColumn.Width = treeListColumn.MinWidth;
                treeListColumn.AppearanceCell.Options.UseTextOptions = true;
                treeListColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                treeListColumn.VisibleIndex = 1;
                treeListColumn.Caption = HelperName.Code;
                tvStore.Columns.Add(treeListColumn);

                treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                treeListColumn.Caption = "Name";

                treeListColumn.FieldName = "Name";
                treeListColumn.VisibleIndex = 2;
                treeListColumn.Caption = HelperName.Name;
                tvStore.Columns.Add(treeListColumn);

                // In the normal view the data is bound at once, with Code and Name as separate
                // columns and no check boxes.
                tvStore.DataSource = storeVOs;
            }

            // Adds an ApproximateCost column, centred and formatted with
            // AppHelper.FractionDigitHideZeroShowNegative.
            if (isFullView)
            {
                treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                treeListColumn.Caption = "ApproximateCost";

                treeListColumn.FieldName = "ApproximateCost";
                treeListColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn.Format.FormatType = FormatType.Numeric;
                treeListColumn.Format.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
                treeListColumn.VisibleIndex = 3;
                treeListColumn.Caption = HelperName.ApproximateCost;
                tvStore.Columns.Add(treeListColumn);
            }

            // KeyFieldName and ParentFieldName turn the flat StoreVO list into a tree: a row whose
            // Parent.Id equals another row's Id is shown under it.
            tvStore.ParentFieldName = "Parent.Id";
            tvStore.KeyFieldName = "Id";
            // ParentBranch filter mode keeps a match's ancestors visible, so filtered rows stay in
            // their place in the hierarchy.
            tvStore.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.ParentBranch;
            tvStore.OptionsBehavior.EnableFiltering = true;
            tvStore.OptionsView.ShowAutoFilterRow = true;
            tvStore.OptionsBehavior.Editable = false;
            tvStore.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(TvStore_GetStateImage);

            if (isForSearch)
            {
                // The "All" row has no parent, so it becomes a root. ExpandToLevel(0) expands the
                // root level once the data is bound.
                storeVOs.Insert(0, new StoreVO { LocalName = "الكل", EnglishName = "All", Code = "" });
                tvStore.DataSource = storeVOs;
                tvStore.ExpandToLevel(0);
                tvStore.BestFitColumns();
            }
        }


        #region GetStateImage
        /// <summary>
        /// Picks the state image per node: MainNode uses the folder image (0), childNode the second
        /// image (1). Other types and nodes without a StoreVO record keep whatever index the event
        /// supplies.
        /// </summary>
        private static void TvStore_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            var item = sender as DevExpress.XtraTreeList.TreeList;
            if (item != null)
            {
                var currentNode = (e.Node);
                StoreVO storeVO = (StoreVO)item.GetDataRecordByNode(currentNode);
                if (storeVO == null)
                {
                    return;
                }
                if (storeVO.Type == StoreVO.NodeTypes.MainNode)
                {
                    e.NodeImageIndex = 0;
                }
                else if (storeVO.Type == StoreVO.NodeTypes.childNode)
                {
                    e.NodeImageIndex = 1;
                }
            }
        }
        #endregion GetStateImage

        #endregion Create Classification1 (Store)
        #region Create Classification1 (CustomerParent)
        /// <summary>
        /// Builds a checkable tree of customer or supplier group nodes for the given kind, with the
        /// same hierarchy, filter and check-cascade setup as the store tree in search mode. Columns
        /// are created only when the tree has none, so a repeated call keeps the existing column
        /// set.
        /// </summary>
        public static void CreateCustomerParentTreeList(this TreeList tvCustomerParent, CustomerSupplierVO.Kinds Kind, bool isFullView = true, bool isForSearch = false)
        {
            ImageCollection myImageList = new ImageCollection();
            Image image = Image.FromFile("images/BOFolder_32x32.png");
            myImageList.Images.Add(image);
            image = Image.FromFile("images/alignverticalright_32x32.png");
            myImageList.Images.Add(image);
            tvCustomerParent.StateImageList = myImageList;

            // Only GroupNode entries are requested, so a MovementNode image appears only if such
            // rows still come back.
            IList<CustomerSupplierVO> customerSuppliers = new CustomerSupplierDAO().GetCustomerSuppliersBy("", Kind, CustomerSupplierVO.NodeTypes.GroupNode, Guid.Empty);
            DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn.Caption = "Parent Id";

            treeListColumn.FieldName = "Parent.Id";
            treeListColumn.Visible = false;

            if (tvCustomerParent.Columns.Count == 0)
            {
                tvCustomerParent.Columns.Add(treeListColumn);
                treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                treeListColumn.Caption = "Code";

                treeListColumn.FieldName = "Code";
                treeListColumn.OptionsColumn.FixedWidth = true;
                treeListColumn.Width = treeListColumn.MinWidth;
                treeListColumn.AppearanceCell.Options.UseTextOptions = true;
                treeListColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                treeListColumn.VisibleIndex = 1;
                // Width is set again after MinWidth; with FixedWidth on, the Code column keeps
                // this narrow width.
                treeListColumn.Width = 5;
                treeListColumn.Caption = HelperName.Code;
                tvCustomerParent.Columns.Add(treeListColumn);

                treeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
                treeListColumn.Caption = "Name";

                treeListColumn.FieldName = "Name";
                treeListColumn.VisibleIndex = 2;
                treeListColumn.Caption = HelperName.Name;
                tvCustomerParent.Columns.Add(treeListColumn);
            }

            tvCustomerParent.ParentFieldName = "Parent.Id";
            tvCustomerParent.KeyFieldName = "Id";

            tvCustomerParent.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            tvCustomerParent.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(TvStore_AfterCheckNode);
            tvCustomerParent.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.ParentBranch;
            tvCustomerParent.OptionsBehavior.EnableFiltering = true;
            tvCustomerParent.OptionsView.ShowAutoFilterRow = true;
            tvCustomerParent.OptionsBehavior.Editable = false;
            tvCustomerParent.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(TvCustomerParent_GetStateImage);
            tvCustomerParent.DataSource = customerSuppliers;
            tvCustomerParent.ExpandToLevel(0);
            tvCustomerParent.BestFitColumns();
        }

        #region GetStateImage
        /// <summary>
        /// Same image rule as the store tree, keyed on CustomerSupplierVO.NodeType: GroupNode gets
        /// image 0 and MovementNode image 1.
        /// </summary>
        private static void TvCustomerParent_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            var item = sender as DevExpress.XtraTreeList.TreeList;
            if (item != null)
            {
                var currentNode = (e.Node);
                CustomerSupplierVO storeVO = (CustomerSupplierVO)item.GetDataRecordByNode(currentNode);
                if (storeVO == null)
                {
                    return;
                }
                if (storeVO.NodeType == CustomerSupplierVO.NodeTypes.GroupNode)
                {
                    e.NodeImageIndex = 0;
                }
                else if (storeVO.NodeType == CustomerSupplierVO.NodeTypes.MovementNode)
                {
                    e.NodeImageIndex = 1;
                }
            }
        }
        #endregion GetStateImage

        /// <summary>
        /// Pushes a node's new check state down to all its descendants, like
        /// TvStore_AfterCheckNode.
        /// </summary>
        private static void TvCustomerParent_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (sender is DevExpress.XtraTreeList.TreeList)
            {
                SetCheckedChildNodes(e.Node, e.Node.CheckState);
            }
        }
        #endregion Create Classification1 (CustomerParent)

        #region Basic

        /// <summary>
        /// Handles AfterCheckNode for both the store and customer trees. Checking or unchecking a
        /// node applies the same state to its whole subtree; parents are not updated.
        /// </summary>
        public static void TvStore_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (sender is DevExpress.XtraTreeList.TreeList)
            {
                SetCheckedChildNodes(e.Node, e.Node.CheckState);
            }
        }

        /// <summary>
        /// Depth-first recursion over the subtree: each child takes the parent's state before its
        /// own children are visited. Checking a root with two children that have three
        /// grandchildren sets all five.
        /// </summary>
        private static void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].CheckState = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        #endregion Basic


        /// <summary>
        /// Needs a focused node bound to a StoreVO. It returns that node's Id followed by every
        /// descendant's Id in depth-first order, expands the whole branch and makes the branch the
        /// tree's selection.
        /// </summary>
        public static List<Guid> GetAllSelectedChildren(this TreeList tvStore)
        {
            List<Guid> storeIds = new List<Guid>();
            StoreVO storeVO = (StoreVO)tvStore.GetDataRecordByNode(tvStore.FocusedNode);
            tvStore.FocusedNode.Expand();
            storeIds.Add(storeVO.Id);

            ArrayList selection = new ArrayList();
            selectChildren(tvStore.FocusedNode, selection, storeIds, tvStore);
            tvStore.Selection.Set(selection);
            return storeIds;
        }
        /// <summary>
        /// Appends each child to the selection and its StoreVO Id to ids, expands it, then
        /// recurses. Every record in the branch must be a StoreVO.
        /// </summary>
        private static void selectChildren(DevExpress.XtraTreeList.Nodes.TreeListNode parent, ArrayList selectedNodes, List<Guid> ids, TreeList tvStore)
        {
            System.Collections.IEnumerator childEnumerator = parent.Nodes.GetEnumerator();
            while (childEnumerator.MoveNext())
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode child = (DevExpress.XtraTreeList.Nodes.TreeListNode)childEnumerator.Current;
                {
                    selectedNodes.Add(child);
                    child.Expand();
                    ids.Add(((StoreVO)tvStore.GetDataRecordByNode(child)).Id);
                }
                if (child.HasChildren)
                {
                    selectChildren(child, selectedNodes, ids, tvStore);
                }
            }
        }

        /// <summary>
        /// Returns an empty list when nothing is selected. A node whose name parses to Guid.Empty,
        /// such as the "All" root, returns every non-empty id in the tree. Any other node returns
        /// its own id plus its direct children only, not deeper descendants. Every node Name must
        /// be a valid Guid string, or new Guid throws.
        /// </summary>
        public static List<Guid> Building_GetAllSelectedChildren(this TreeView tvRealEstateIndex)
        {
            List<Guid> realEstateIds = new List<Guid>();

            if (tvRealEstateIndex.SelectedNode == null) return realEstateIds;

            Guid selectedId = new Guid(tvRealEstateIndex.SelectedNode.Name);

            if (selectedId == Guid.Empty)
            {
                getAllNodes(ref realEstateIds, tvRealEstateIndex.Nodes);
                return realEstateIds;
            }

            realEstateIds.Add(selectedId);

            foreach (var node in tvRealEstateIndex.SelectedNode.Nodes)
            {
                selectedId = new Guid(((TreeNode)node).Name);
                if (!realEstateIds.Contains(selectedId))
                    realEstateIds.Add(selectedId);
            }

            return realEstateIds;
        }

        /// <summary>
        /// Recursive walk that skips Guid.Empty and ids already collected. A skipped node's subtree
        /// is not visited either, so only nodes reached through collected parents are included.
        /// </summary>
        private static void getAllNodes(ref List<Guid> realEstateIds, TreeNodeCollection nodes)
        {
            foreach (var node in nodes)
            {
                Guid id = new Guid(((TreeNode)node).Name);
                if (!realEstateIds.Contains(id) && id != Guid.Empty)
                {
                    realEstateIds.Add(id);
                    getAllNodes(ref realEstateIds, ((TreeNode)node).Nodes);
                }
            }
        }
        #endregion

        #region for WinLookUpEditControl
        /// <summary>
        /// Copies the chosen financial year's start and end into the two date boxes; with no value
        /// or no data source it leaves them unchanged. The data source must be an
        /// IList&lt;FinancialYearVO&gt; containing an item whose Id equals EditValue, or First
        /// throws.
        /// </summary>
        public static void GetFinancialYear_Start_End(this WinControls.WinLookUpEdit cbFinancialYear, ref WinDateTime dtFrom, ref WinDateTime dtToDate)
        {
            if (cbFinancialYear.EditValue == null || cbFinancialYear.Properties.DataSource == null)
                return;

            dtFrom.Value = ((IList<FinancialYearVO>)cbFinancialYear.Properties.DataSource).First(o => o.Id.Equals(cbFinancialYear.EditValue)).FinancialYearStart;
            dtToDate.Value = ((IList<FinancialYearVO>)cbFinancialYear.Properties.DataSource).First(o => o.Id.Equals(cbFinancialYear.EditValue)).FinancialYearEnd;
        }

        /// <summary>
        /// Same lookup as the WinDateTime overload, writing to DevDateEdit.DateTime instead.
        /// </summary>
        public static void GetFinancialYear_Start_End(this WinControls.WinLookUpEdit cbFinancialYear, ref DevDateEdit dtFrom, ref DevDateEdit dtToDate)
        {
            if (cbFinancialYear.EditValue == null || cbFinancialYear.Properties.DataSource == null)
                return;

            dtFrom.DateTime = ((IList<FinancialYearVO>)cbFinancialYear.Properties.DataSource).First(o => o.Id.Equals(cbFinancialYear.EditValue)).FinancialYearStart;
            dtToDate.DateTime = ((IList<FinancialYearVO>)cbFinancialYear.Properties.DataSource).First(o => o.Id.Equals(cbFinancialYear.EditValue)).FinancialYearEnd;
        }
        #endregion

        /// <summary>
        /// Lets the user pick one file. The box text receives the full path and the Tag receives
        /// SafeFileName, the name without its folder. Cancelling leaves both unchanged.
        /// </summary>
        public static void GetFileFromLocalPC(this WinButtonEdit winButtonEdit)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.RestoreDirectory = true;
            fileDialog.ReadOnlyChecked = true;
            fileDialog.ShowReadOnly = true;
            fileDialog.Multiselect = false;

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    winButtonEdit.Text = fileDialog.FileName;
                    winButtonEdit.Tag = fileDialog.SafeFileName;
                }
                catch (Exception e)
                {
                    // Errors while writing to the box are shown to the user rather than passed to
                    // the caller.
                    AppHelper.ShowException(e);
                }
            }
        }
    }
}
