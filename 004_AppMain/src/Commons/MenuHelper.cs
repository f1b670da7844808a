/*
 * Builds the application's ribbon from the current user's menu records and adds drop-down menus
 * whose buttons open data-entry, list and report forms. LoadMenuItems is the entry point: it
 * clears the ribbon and turns the menu records into pages, groups and plain buttons by their
 * MenuType and parent link. When a group's FormID matches a known key, a Load*Menu method is
 * called. That method reads the property records the user may see, one button per record, and
 * gathers them in a BarLinkContainerItem added to that group. Each button keeps the record's Guid
 * (or an enum value) in Tag. Its click handler reads that Tag back, reloads the record and opens
 * the matching form, so Tag contents and handler casts must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using AppServer.AppCode;
using FDM;
using FDM.UserAccess;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Cashup;
using Business.Accounts;
using Data;
using Data.VO.Accounts;
using Data.VO.Accounts.Cashup;
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.VO.HR.HRCommon;
using Data.VO.Maintenance;
using Data.DAO.UserAccess;
using Data.VO.UserAccess;
using Data.DAO.Store;
using Business.Store;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;


namespace AppMain.Commons
{
    /// <summary>
    /// Static helper; its members share the one static _fdmUser, and the group-level loaders expect
    /// a group already placed on a page of the ribbon they are given.
    /// </summary>
    public class MenuHelper
    {

        /// <summary>
        /// One shared UserFDM instance, used by both the loaders and the click handlers to fetch
        /// property lists for the user and single properties by Guid.
        /// </summary>
        private static readonly UserFDM _fdmUser = new UserFDM();

        #region EmployeeRequestPropertiesReport
        /// <summary>
        /// Adds an "Employee Requests" drop-down to the group with one button per employee request
        /// property the current user may see; clicking a button opens the request list form for
        /// that property.
        /// </summary>
        public static void LoadEmployeeRequestPropertiesReportMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // The same query as LoadEmployeeRequestPropertiesMenu, so both drop-downs show the
            // same set of properties and differ only in the handler wired to each button.
            IList<EmployeeRequestPropertyVO> employeesRequestProperties = _fdmUser.GetEmployeeRequestProperty(AppHelper.CurrentUser);

            // The container holds all property buttons for this group; if the query returns no
            // rows it is still added, just with no entries.
            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            foreach (var emmployeesRequestProperty in employeesRequestProperties)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = emmployeesRequestProperty.Name;
                FirstToLastNameAndImageToggleButtonItem.Name = emmployeesRequestProperty.EnglishName;
                // The record's Number becomes the bar item Id, while Tag carries the property's
                // Guid, which the click handler casts back with (Guid)e.Item.Tag.
                FirstToLastNameAndImageToggleButtonItem.Id = emmployeesRequestProperty.Number;
                FirstToLastNameAndImageToggleButtonItem.Tag = emmployeesRequestProperty.Id;

                // A property with no stored icon gets a button with no glyph; otherwise the bytes
                // are decoded through a MemoryStream for both the small and large glyph.
                if (emmployeesRequestProperty.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(emmployeesRequestProperty.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                // The handler is static and resolves the property from Tag at click time, so the
                // record is re-read from storage instead of using the one loaded here.
                FirstToLastNameAndImageToggleButtonItem.ItemClick += employeeRequestPropertyReport_ItemClick;
                // The button is registered in the ribbon's Items collection before it is linked
                // into the container.
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            // Chooses the right-to-left caption when the application runs right-to-left, else the
            // English one; the same pattern sets every container caption in this class.
            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "طلبات الموظفين" : "Employee Requests");
            // Image.FromFile is read twice from the images directory passed in; if contract.png is
            // missing, this throws and the container is not added to the group.
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "contract.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "contract.png");
            // Finds the target group again through the ribbon: first the page at the group's
            // PageIndex, then the group by its Name on that page, so the group must already belong
            // to a page with a unique Name.
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }

        /// <summary>
        /// Opens the employee request list for the clicked property; any exception while loading or
        /// showing is passed to AppHelper.ShowException, not rethrown.
        /// </summary>
        private static void employeeRequestPropertyReport_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Tag was set to the property's Guid in the loader, so this cast holds for buttons
                // built there.
                EmployeeRequestPropertyVO employeRequestPropertyVO = _fdmUser.GetEmployeeRequestPropertyBy((Guid)e.Item.Tag);

                HRApp.Common.frmEmployeeRequestList frmEmployeeRequestDisplay = new HRApp.Common.frmEmployeeRequestList();
                // The list form receives the freshly loaded property record.
                frmEmployeeRequestDisplay.ShowForm(employeRequestPropertyVO);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        #endregion

        #region EmployeeRequestProperties
        /// <summary>
        /// LoadEmployeeRequestPropertiesMenu
        /// </summary>
        public static void LoadEmployeeRequestPropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // Builds the second "Employee Requests" drop-down, for the same property set as the
            // report menu, but whose buttons open the request entry form.
            IList<EmployeeRequestPropertyVO> employeesRequestProperties = _fdmUser.GetEmployeeRequestProperty(AppHelper.CurrentUser);

            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            foreach (var emmployeesRequestProperty in employeesRequestProperties)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = emmployeesRequestProperty.Name;
                FirstToLastNameAndImageToggleButtonItem.Name = emmployeesRequestProperty.EnglishName;
                FirstToLastNameAndImageToggleButtonItem.Id = emmployeesRequestProperty.Number;
                FirstToLastNameAndImageToggleButtonItem.Tag = emmployeesRequestProperty.Id;

                if (emmployeesRequestProperty.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(emmployeesRequestProperty.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                // Wired to employeeRequestProperty_ItemClick, which opens the entry form, not the
                // list form used by the report menu.
                FirstToLastNameAndImageToggleButtonItem.ItemClick += employeeRequestProperty_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            // Same caption and icon as the report drop-down, so the two containers in this group
            // look alike and differ only in what their buttons open.
            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "طلبات الموظفين" : "Employee Requests");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "contract.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "contract.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }
        /// <summary>
        /// employeeRequestProperty_ItemClick
        /// </summary>
        private static void employeeRequestProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Exceptions from the property lookup or the form are shown through
            // AppHelper.ShowException, not thrown to the ribbon.
            try
            {
                EmployeeRequestPropertyVO employeRequestPropertyVO = _fdmUser.GetEmployeeRequestPropertyBy((Guid)e.Item.Tag);

                HRApp.Common.frmEmployeeRequest frmEmployeeRequestDisplay = new HRApp.Common.frmEmployeeRequest();
                // new System.Guid() is Guid.Empty, passed together with the property record to
                // ShowForm.
                frmEmployeeRequestDisplay.ShowForm(employeRequestPropertyVO, new System.Guid());
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        #endregion



        /// <summary>
        /// Adds a "contracts" drop-down with one button per maintenance contract property the
        /// current user may see; each opens the maintenance contract form for that property.
        /// </summary>
        public static void LoadMaintenanceContractPropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // Property list filtered for AppHelper.CurrentUser by UserFDM; an empty list yields an
            // empty container that is still added to the group.
            IList<MaintenanceContractPropertyVO> maintenanceContractsProperties = _fdmUser.GetMaintenanceContractProperty(AppHelper.CurrentUser);

            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            foreach (MaintenanceContractPropertyVO maintenanceContractProperty in maintenanceContractsProperties)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = maintenanceContractProperty.Name;
                FirstToLastNameAndImageToggleButtonItem.Name = maintenanceContractProperty.EnglishName;
                FirstToLastNameAndImageToggleButtonItem.Id = maintenanceContractProperty.Number;
                FirstToLastNameAndImageToggleButtonItem.Tag = maintenanceContractProperty.Id;

                if (maintenanceContractProperty.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(maintenanceContractProperty.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                // Each button carries the contract property Guid in Tag, read back by
                // maintenanceContractProperty_ItemClick.
                FirstToLastNameAndImageToggleButtonItem.ItemClick += maintenanceContractProperty_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            // Caption chosen by AppHelper.RightToLeft; icon is contract.png from the images
            // directory.
            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "عقد" : "contracts");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "contract.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "contract.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }
        /// <summary>
        /// Reloads the clicked contract property by Guid and opens the contract form; failures are
        /// shown, not rethrown.
        /// </summary>
        private static void maintenanceContractProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                MaintenanceContractPropertyVO maintenanceContractPropertyVO = _fdmUser.GetMaintenanceContractPropertyBy((Guid)e.Item.Tag);

                MaintenanceApp.MaintenanceContract.frmMaintenanceContract frmMaintenanceContract = new MaintenanceApp.MaintenanceContract.frmMaintenanceContract();
                // Both Guid arguments are empty (Guid.Empty and new Guid()), with the property
                // record passed between them.
                frmMaintenanceContract.ShowForm(Guid.Empty, maintenanceContractPropertyVO, new System.Guid());
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #region PointOfSaleProperties
        /// <summary>
        /// Adds a "Cash Up" drop-down with one button per cash-up property returned for the current
        /// user; a click opens the cash-up form for that property.
        /// </summary>
        public static void LoadPointOfSalePropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();

            // Reads the properties through the static CashUpPropertyDAO.GetBy with an empty first
            // argument, the current user and true; the handler later uses an instance GetById
            // instead.
            foreach (CashUpPropertyVO cashUpPropertyVO in CashUpPropertyDAO.GetBy("", AppHelper.CurrentUser, true))
            {
                BarButtonItem cashUpPropertyBarButton = new BarButtonItem();
                cashUpPropertyBarButton.Caption = cashUpPropertyVO.Name;
                // Uses IdNumber, not Number, for the bar item Id; Tag still holds the property
                // Guid.
                cashUpPropertyBarButton.Id = cashUpPropertyVO.IdNumber;
                cashUpPropertyBarButton.Tag = cashUpPropertyVO.Id;
                // The handler is subscribed before the glyph is set; the order does not affect the
                // result, since nothing is raised until the ribbon is shown.
                cashUpPropertyBarButton.ItemClick += cashUpProperty_ItemClick;
                if (cashUpPropertyVO.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(cashUpPropertyVO.ImageIco);
                    cashUpPropertyBarButton.Glyph = Image.FromStream(stream);
                    cashUpPropertyBarButton.LargeGlyph = Image.FromStream(stream);
                }

                ribbonControl.Items.AddRange(new BarItem[] { cashUpPropertyBarButton });
                barLinkContainerItem.AddItem(cashUpPropertyBarButton);
            }

            // Caption from AppHelper.RightToLeft; icon read from ReceiveCash.png.
            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "إغلاق اليومية" : "Cash Up");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "ReceiveCash.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "ReceiveCash.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }
        /// <summary>
        /// Loads the cash-up property named by the button's Tag Guid and shows the cash-up form;
        /// this method has no try/catch of its own.
        /// </summary>
        private static void cashUpProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            CashUpPropertyVO cashUpPropertyVO = new CashUpPropertyDAO().GetById((Guid)e.Item.Tag);
            AccountsProj.PointOfSale.frmCashUp frmCashUp = new AccountsProj.PointOfSale.frmCashUp();
            // Passes Guid.Empty as the second argument and false as the third.
            frmCashUp.CashUpShow(cashUpPropertyVO, new Guid(), false);
        }
        #endregion

        #region VoucherProperties
        /// <summary>
        /// Adds a "Vouchers" drop-down with one button per voucher property for the current user,
        /// leaving out the cash-up entry kind; clicks are dispatched by voucher kind.
        /// </summary>
        public static void LoadVoucherPropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // EntryVoucherCashUp properties are filtered out here, so those vouchers never get a
            // button in this drop-down.
            List<VoucherPropertiesVO> lstVouchers = _fdmUser.GetVoucherPropertyBy("", AppHelper.CurrentUser).Where(o => o.VoucherKind != VoucherVO.VoucherKinds.EntryVoucherCashUp).ToList();
            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            foreach (VoucherPropertiesVO voucherProperty in lstVouchers)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = voucherProperty.Name;
                // The button Name holds the voucher kind as text, not an English name as in the HR
                // and maintenance loaders.
                FirstToLastNameAndImageToggleButtonItem.Name = voucherProperty.VoucherKind.ToString();
                FirstToLastNameAndImageToggleButtonItem.Id = voucherProperty.Number;
                FirstToLastNameAndImageToggleButtonItem.Tag = voucherProperty.Id;

                if (voucherProperty.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(voucherProperty.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                // All voucher buttons share one handler that branches on the kind of the reloaded
                // property.
                FirstToLastNameAndImageToggleButtonItem.ItemClick += voucherProperty_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            // Caption from AppHelper.RightToLeft; icon from property.png, the same file used for
            // invoices and classifications.
            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "السندات" : "Vouchers");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "property.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "property.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);

        }
        /// <summary>
        /// voucherProperty_ItemClick
        /// </summary>
        private static void voucherProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reloads the property by the Guid in Tag, so the branch below uses the stored
            // VoucherKind, not the Name text on the button.
            VoucherPropertiesVO voucherProperty = new VoucherPropertiesDAO().GetBy((Guid)e.Item.Tag);

            // EntryVoucher opens the entry-voucher form; Receipt and Payment both open frmVoucher
            // with their kind; any other kind matches no branch and the click does nothing.
            if (voucherProperty.VoucherKind == VoucherVO.VoucherKinds.EntryVoucher)
            {
                AccountsProj.Accounts.frmEntryVoucher frmJorunalVoucher = new AccountsProj.Accounts.frmEntryVoucher();
                frmJorunalVoucher.VoucherShowDialog(Guid.Empty, voucherProperty, false, false, false);
            }
            else if (voucherProperty.VoucherKind == VoucherVO.VoucherKinds.Receipt)
            {
                AccountsProj.Accounts.frmVoucher frmReceiveVoucher = new AccountsProj.Accounts.frmVoucher();
                // Guid.Empty for the voucher and null, false or 0 for every other argument, so
                // only the kind and the property record are supplied.
                frmReceiveVoucher.VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, Guid.Empty, voucherProperty, false, false, null, null, false, null, null, null, null, null, false, false, null, null, 0, null, null);
            }
            else if (voucherProperty.VoucherKind == VoucherVO.VoucherKinds.Payment)
            {
                AccountsProj.Accounts.frmVoucher frmPaymentVoucher = new AccountsProj.Accounts.frmVoucher();
                // Same call as the receipt branch with the Payment kind; the form instance and
                // arguments otherwise match.
                frmPaymentVoucher.VoucherShowDialog(VoucherVO.VoucherKinds.Payment, Guid.Empty, voucherProperty, false, false, null, null, false, null, null, null, null, null, false, false, null, null, 0, null, null);
            }
        }
        #endregion

        #region InvoiceProperties
        /// <summary>
        /// Adds an "Invoices" drop-down with one button per invoice property for the current user;
        /// a click opens a point-of-sale, touch point-of-sale or general invoice form depending on
        /// the property's flags.
        /// </summary>
        public static void LoadInvoicePropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            // Properties come from the static InvoicePropertiesDAO.GetBy with string.Empty and the
            // current user; the list is used directly in the foreach.
            foreach (InvoicePropertiesVO invoicePropert in InvoicePropertiesDAO.GetBy(string.Empty, AppHelper.CurrentUser))
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = invoicePropert.Name;
                // Button Name is the invoice kind as text and Id is IdNumber; Tag holds the Guid
                // used by invoicePropert_ItemClick.
                FirstToLastNameAndImageToggleButtonItem.Name = invoicePropert.InvoiceKind.ToString();
                FirstToLastNameAndImageToggleButtonItem.Id = invoicePropert.IdNumber;
                FirstToLastNameAndImageToggleButtonItem.Tag = invoicePropert.Id;

                if (invoicePropert.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(invoicePropert.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                // One handler serves all invoice buttons and selects the form from the reloaded
                // property.
                FirstToLastNameAndImageToggleButtonItem.ItemClick += invoicePropert_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "الفواتير" : "Invoices");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "property.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "property.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);

        }
        /// <summary>
        /// Picks the invoice form from the property's kind and flags; exceptions are shown with the
        /// dashboard form as owner.
        /// </summary>
        private static void invoicePropert_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Reloaded through a new InvoicePropertiesDAO instance using the Guid from Tag.
                InvoicePropertiesVO invoiceProperty = new InvoicePropertiesDAO().GetBy((Guid)e.Item.Tag);
                // First branch: SellingStore, IsPointOfSale set, IsTouchScreen clear. The touch
                // check comes next, so a SellingStore property with IsTouchScreen set opens the
                // touch form whatever IsPointOfSale holds.
                if (invoiceProperty.InvoiceKind == InvoiceVO.Kinds.SellingStore && invoiceProperty.IsPointOfSale && !invoiceProperty.IsTouchScreen)
                {
                    AccountsProj.PointOfSale.frmPointOfSale frmPartscashInvoice = new AccountsProj.PointOfSale.frmPointOfSale();
                    frmPartscashInvoice.ShowForm(invoiceProperty, new Guid(), false, null);
                }
                else if (invoiceProperty.InvoiceKind == InvoiceVO.Kinds.SellingStore && invoiceProperty.IsTouchScreen)
                {
                    // Example: SellingStore with IsPointOfSale true and IsTouchScreen true fails
                    // the first test on !IsTouchScreen and lands here.
                    AccountsProj.PointOfSale.frmPointOfSaleTouch frmPartscashInvoice = new AccountsProj.PointOfSale.frmPointOfSaleTouch();
                    frmPartscashInvoice.ShowForm(invoiceProperty, new Guid(), false, null);
                }
                else
                {
                    AccountsProj.Store.frmInvoice frmInvoice = new AccountsProj.Store.frmInvoice();
                    // Every non-SellingStore kind, and SellingStore properties with neither flag
                    // set, open the general invoice form with the property's own kind and an empty
                    // Guid.
                    frmInvoice.InvoiceShow(invoiceProperty.InvoiceKind, invoiceProperty, new Guid(), false, null, false, false, false, null, null, null, null, null);
                }

            }
            catch (Exception ex)
            {
                // Unlike the HR handlers, this passes the dashboard form to ShowException together
                // with the exception.
                AppHelper.ShowException(AppHelper.GetDashBoardForm(), ex);
            }
        }

        #endregion

        #region OrderProperties
        /// <summary>
        /// Adds an "Orders" drop-down with one button per order property for the current user; a
        /// click opens the touch or standard order form.
        /// </summary>
        public static void LoadOrderPropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            // Read through OrderPropertiesBE.GetProbertyBy with string.Empty and the current user.
            IList<OrderPropertiesVO> orderPropertyVOs = OrderPropertiesBE.GetProbertyBy(string.Empty, AppHelper.CurrentUser);

            // A null result returns before anything is added, so the group gets no Orders
            // container at all; an empty, non-null list still adds an empty container.
            if (orderPropertyVOs is null)
                return;

            foreach (OrderPropertiesVO orderPropertyVO in orderPropertyVOs)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = orderPropertyVO.Name;
                FirstToLastNameAndImageToggleButtonItem.Name = orderPropertyVO.OrderKind.ToString();
                // Id from IdNumber, Name from OrderKind text; Tag carries the Guid reloaded by
                // orderProperty_ItemClick.
                FirstToLastNameAndImageToggleButtonItem.Id = orderPropertyVO.IdNumber;
                FirstToLastNameAndImageToggleButtonItem.Tag = orderPropertyVO.Id;
                FirstToLastNameAndImageToggleButtonItem.ItemClick += orderProperty_ItemClick;
                if (orderPropertyVO.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(orderPropertyVO.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            // Caption from AppHelper.RightToLeft; icon read from Orders.png.
            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "الطلبيات" : "Orders");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "Orders.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "Orders.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);

        }
        /// <summary>
        /// Reloads the order property and opens the touch form when IsTouchScreen is set, otherwise
        /// the standard order form; errors are shown with the dashboard as owner.
        /// </summary>
        private static void orderProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                OrderPropertiesVO orderPropertyVO = new OrderPropertiesDAO().GetById((Guid)e.Item.Tag);
                if (orderPropertyVO.IsTouchScreen)
                {
                    AccountsProj.Orders.frmOrderTouch frmOrder = new AccountsProj.Orders.frmOrderTouch();
                    // The touch form receives only the property record and true.
                    frmOrder.OrderShow(orderPropertyVO, true);
                }
                else
                {
                    AccountsProj.Orders.frmOrder frmOrder = new AccountsProj.Orders.frmOrder();
                    // The standard form receives an empty Guid, the property record, two false
                    // flags and two nulls.
                    frmOrder.OrderShow(new Guid(), orderPropertyVO, false, false, null, null);
                }

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(AppHelper.GetDashBoardForm(), ex);
            }
        }

        #endregion


        /// <summary>
        /// Rebuilds the ribbon from the current user's menu records: top-level QAT entries become
        /// pages, their Page-type children become groups, and File-type children of a group become
        /// buttons. Property drop-downs are then appended to groups whose FormID matches a switch
        /// key, and the personalise group is placed on the settings page.
        /// </summary>
        public static void LoadMenuItems(ref RibbonControl ribbonControl, ref RibbonPageGroup personliseGroup)
        {
            // Images are looked up in an "images" folder beside the executable; the trailing slash
            // lets the loaders append file names such as "contract.png" directly.
            string imagesDirectory = Path.GetDirectoryName(Application.ExecutablePath) + "/images/";

            // The fallback group is fetched by name before Pages.Clear below, since once the pages
            // are cleared it could no longer be found on the ribbon; because the parameter is ref,
            // the caller keeps the group found here.
            if (personliseGroup is null)
                personliseGroup = ribbonControl.GetGroupByName("ribbonPageGroup1");

            // Every existing page is removed, so calling this again rebuilds the ribbon from
            // scratch instead of adding to it.
            ribbonControl.Pages.Clear();

            UserMenuFDM userMenuFDM = new UserMenuFDM();
            IList<MenuVO> menus;
            // A user's own menu list wins when it has any entries, and only the entries marked
            // IsShow are kept, in the menu's order; an empty list falls back to the menu loaded
            // for the user.
            if (AppHelper.CurrentUser.UserMenu.Count > 0)
            {
                menus = AppHelper.CurrentUser.UserMenu.Where(x => x.IsShow).Select(o => o.Menu).OrderBy(o => o.Number).ThenBy(o => o.MenuType).ToList();
            }
            else
            {
                // Menu loaded through UserMenuFDM for the current user; its result is used as is,
                // with no IsShow filter or ordering here.
                menus = userMenuFDM.GetMenu(AppHelper.CurrentUser);
            }
            // Only an Administrator with an empty menu gets the default menu; any other user with
            // no entries ends with an empty ribbon.
            if (menus.Count == 0 && AppHelper.CurrentUser.UserType == UserVO.UserTypes.Administrator)
            {
                Admin.RibbonMenu ribbonMenu = new Admin.RibbonMenu();
                menus = ribbonMenu.createMenu();
                // The generated default menu is persisted, so the next load for this administrator
                // finds entries and skips this branch.
                userMenuFDM.Persist(menus);
            }
            // Root entries are those of type QAT with no parent; null entries are skipped, and
            // pages are added in the order the menu list holds.
            foreach (var menuPage in menus.Where(o => o != null && o.MenuType == MenuVO.MenuTypes.QAT && o.Parent is null).ToList())
            {
                RibbonPage page = new RibbonPage();
                page.Text = menuPage.Name;
                page.Name = menuPage.FormID;
                ribbonControl.Pages.Add(page);
                // Groups are matched to the page by parent Id, and each group's FormID becomes its
                // Name, which the switch below and the loaders' group lookup depend on.
                foreach (var group in menus.Where(o => o.MenuType == MenuVO.MenuTypes.Page && o.Parent.Id == menuPage.Id).ToList())
                {
                    RibbonPageGroup rGroup = new RibbonPageGroup();
                    rGroup.Text = group.Name;
                    rGroup.Name = group.FormID;
                    page.Groups.Add(rGroup);

                    // Buttons are File-type entries whose parent is this group; entries whose
                    // parent is null are filtered out before the Id comparison.
                    foreach (MenuVO menu in menus.Where(o => o.MenuType == MenuVO.MenuTypes.File && o.Parent != null && o.Parent.Id == group.Id).ToList())
                    {
                        BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                        FirstToLastNameAndImageToggleButtonItem.Caption = menu.Name;
                        FirstToLastNameAndImageToggleButtonItem.Name = menu.FormID;
                        // Tag holds the menu's PropertyID; these buttons get no ItemClick
                        // subscription in this method.
                        FirstToLastNameAndImageToggleButtonItem.Tag = menu.PropertyID;
                        // new Guid() is Guid.Empty; when a property is linked, the button Name
                        // switches from FormID to PropertyFormID.
                        if (menu.PropertyID != new Guid())
                        {
                            FirstToLastNameAndImageToggleButtonItem.Name = menu.PropertyFormID;
                        }
                        // Decoding uses Photo even when only ImagePath is set; the empty catch
                        // swallows any failure, including a null Photo, and leaves the button
                        // without a glyph.
                        if (menu.ImagePath != null || menu.Photo != null)
                        {
                            try
                            {
                                MemoryStream stream = new MemoryStream(menu.Photo);
                                Image image = Image.FromStream(stream);
                                FirstToLastNameAndImageToggleButtonItem.Glyph = image;
                                FirstToLastNameAndImageToggleButtonItem.LargeGlyph = image;
                            }
                            catch (Exception)
                            { }
                        }
                        // Registered with the ribbon before being linked into the group, as in the
                        // property loaders.
                        ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                        rGroup.ItemLinks.Add(FirstToLastNameAndImageToggleButtonItem);
                    }
                    // Runs after the group's own buttons are added, so each property drop-down
                    // appears after them; a FormID matching no case gets no drop-down.
                    switch (group.FormID)
                    {
                        case "Vouchers_PageGroup":
                            LoadVoucherPropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        case "Invoices_PageGroup":
                            LoadInvoicePropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        case "Order_PageGroup":
                            LoadOrderPropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        case "PointofSale_PageGroup":
                            LoadPointOfSalePropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        case "MaintenanceContract_PageGroup":
                            LoadMaintenanceContractPropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        // This group gets two containers in sequence: first the entry-form
                        // drop-down, then the list-form drop-down.
                        case "EmployeeRequest_PageGroup":
                            LoadEmployeeRequestPropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            LoadEmployeeRequestPropertiesReportMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;

                        case "MaintenanceRequests_PageGroup":
                            LoadMaintenanceRequestPropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        case "MaintenanceJobProperties_PageGroup":
                            LoadMaintenanceJopPropertiesMenu(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        case "SettingsGroup_PageGroup":
                            // The classification drop-down lists enum values rather than stored
                            // records.
                            LoadClassification(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                        case "StockTransfer_PageGroup":
                            LoadStockTransferProperties(ref rGroup, ref ribbonControl, imagesDirectory);
                            break;
                    }
                }
            }

            // The personalise group is moved onto the settings page only when both that page and
            // the group exist; otherwise it is left off the rebuilt ribbon.
            if (ribbonControl.Pages.GetPageByName("SettingsGroup_Page") != null && personliseGroup != null)
                ribbonControl.Pages.GetPageByName("SettingsGroup_Page").Groups.Add(personliseGroup);

            // Turns on the ribbon's search box once all items have been added.
            ribbonControl.ShowSearchItem = true;
            imagesDirectory = null;
            // Empties the menu list used for the build; the ribbon keeps only the bar items and
            // pages created from it.
            menus.Clear();
        }

        #region StockTransfer
        /// <summary>
        /// Adds a "Stock Transfers" drop-down with one button per stock transfer property the
        /// current user may see; a click opens the stock transfer form.
        /// </summary>
        private static void LoadStockTransferProperties(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // Property list read through the shared _fdmUser for AppHelper.CurrentUser.
            IList<StockTransferPropertyVO> stockTransferPropertyVOs = _fdmUser.GetStockTransferProperty(AppHelper.CurrentUser);

            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            foreach (StockTransferPropertyVO StockTransferPropertyVO in stockTransferPropertyVOs)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = StockTransferPropertyVO.Name;
                FirstToLastNameAndImageToggleButtonItem.Name = StockTransferPropertyVO.EnglishName;
                FirstToLastNameAndImageToggleButtonItem.Id = StockTransferPropertyVO.IdNumber;
                FirstToLastNameAndImageToggleButtonItem.Tag = StockTransferPropertyVO.Id;

                if (StockTransferPropertyVO.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(StockTransferPropertyVO.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                FirstToLastNameAndImageToggleButtonItem.ItemClick += StockTransferProperty_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            // Caption from AppHelper.RightToLeft; icon is PDC.png, also used by the maintenance
            // jobs drop-down.
            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "مناقلة المواد" : "Stock Transfers");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "PDC.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "PDC.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }

        /// <summary>
        /// Reloads the stock transfer property from the Guid in Tag and opens the transfer form;
        /// this method has no try/catch of its own.
        /// </summary>
        private static void StockTransferProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            StockTransferPropertyVO stockTransferPropertyVO = _fdmUser.GetStockTransferPropertyById((Guid)e.Item.Tag);
            AccountsProj.Store.frmStockTransfer frmStockTransfer = new AccountsProj.Store.frmStockTransfer();
            // Passes an empty Guid and false with the property record.
            frmStockTransfer.StockTransferShow(stockTransferPropertyVO, new Guid(), false);
        }
        #endregion

        #region Classification
        /// <summary>
        /// Adds a "Classifications" drop-down with one button for each value of
        /// ClassificationTypes, in enum order; a click opens the classification list for that type.
        /// </summary>
        private static void LoadClassification(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            // Enum.GetValues gives one button per defined value, so adding an enum member adds a
            // button without other changes here.
            foreach (ClassificationVO.ClassificationTypes classificationType in Enum.GetValues(typeof(ClassificationVO.ClassificationTypes)))
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                // The caption is the value's description resource from DataHelper; the Name copies
                // that caption, so two values sharing a description would share a Name.
                FirstToLastNameAndImageToggleButtonItem.Caption = DataHelper.GetDescriptionResource(classificationType);
                FirstToLastNameAndImageToggleButtonItem.Name = FirstToLastNameAndImageToggleButtonItem.Caption;
                // Tag holds the enum value itself, not a Guid, and Classification_ItemClick casts
                // it back to ClassificationTypes.
                FirstToLastNameAndImageToggleButtonItem.Tag = classificationType;

                FirstToLastNameAndImageToggleButtonItem.ItemClick += Classification_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "التصنيفات" : "Classifications");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "property.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "property.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);

        }

        private static void Classification_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The cast matches what LoadClassification stored in Tag.
            ClassificationVO.ClassificationTypes clasificationType = (ClassificationVO.ClassificationTypes)e.Item.Tag;
            AppServer.Commons.CommForms.frmClassificationList frmClassification = new AppServer.Commons.CommForms.frmClassificationList();
            frmClassification.ClassificationListShow(clasificationType, false);
        }

        #endregion
        #region BalanceSheet
        /// <summary>
        /// Adds a drop-down with one button per balance-sheet type name from AppHelper, using the
        /// loop index as each button's Id.
        /// </summary>
        private static void LoadBalanceSheetMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // The array index matters: the handler passes e.Item.Id, which was set to that index,
            // to the balance sheet form.
            string[] balanceSheetTypes = AppHelper.GetBalanceSheetTypes();

            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            for (int i = 0; i < balanceSheetTypes.Length; i++)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = balanceSheetTypes[i];
                FirstToLastNameAndImageToggleButtonItem.Name = balanceSheetTypes[i];
                // Example: for a three-name array the buttons get Ids 0, 1 and 2, and clicking the
                // second opens the form with 1.
                FirstToLastNameAndImageToggleButtonItem.Id = i;
                FirstToLastNameAndImageToggleButtonItem.Tag = balanceSheetTypes[i];

                FirstToLastNameAndImageToggleButtonItem.ItemClick += BalanceSheet_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            // The container takes the first type name as its caption, so an empty array throws
            // IndexOutOfRangeException here, after the loop has added nothing.
            barLinkContainerItem.Caption = balanceSheetTypes[0];
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "balanceSheet.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "balanceSheet.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }

        /// <summary>
        /// Opens the balance sheet form for the type index stored in the clicked item's Id.
        /// </summary>
        private static void BalanceSheet_ItemClick(object sender, ItemClickEventArgs e)
        {
            AccountsProj.Accounts.Reports.frmBalanceSheet frmBalance = new AccountsProj.Accounts.Reports.frmBalanceSheet();
            // Uses Id rather than Tag; Tag holds the type's name string.
            frmBalance.BalanceShetShow(e.Item.Id, false);
        }
        #endregion

        #region MaintenanceJopProperties
        /// <summary>
        /// Adds a "Maintenance Jobs" drop-down with one button per maintenance job property the
        /// current user may see; a click opens the maintenance job form.
        /// </summary>
        private static void LoadMaintenanceJopPropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // Property list read through the shared _fdmUser for AppHelper.CurrentUser; Number
            // becomes the Id and the Guid goes in Tag.
            IList<MaintenanceJobPropertyVO> maintenanceJobPropertyVOs = _fdmUser.GetMaintenanceJobProperty(AppHelper.CurrentUser);

            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            foreach (MaintenanceJobPropertyVO MaintenanceJobPropertyVO in maintenanceJobPropertyVOs)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = MaintenanceJobPropertyVO.Name;
                FirstToLastNameAndImageToggleButtonItem.Name = MaintenanceJobPropertyVO.EnglishName;
                FirstToLastNameAndImageToggleButtonItem.Id = MaintenanceJobPropertyVO.Number;
                FirstToLastNameAndImageToggleButtonItem.Tag = MaintenanceJobPropertyVO.Id;

                if (MaintenanceJobPropertyVO.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(MaintenanceJobPropertyVO.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                FirstToLastNameAndImageToggleButtonItem.ItemClick += maintenanceJobProperty_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "مهام الصيانة" : "Maintenance Jobs");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "PDC.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "PDC.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }

        /// <summary>
        /// Reloads the job property from the Guid in Tag and opens the job form; this method has no
        /// try/catch of its own.
        /// </summary>
        private static void maintenanceJobProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            MaintenanceJobPropertyVO maintenanceJobPropertyVO =  _fdmUser.GetMaintenanceJobPropertyBy((Guid)e.Item.Tag);

            MaintenanceApp.MaintenanceJob.frmMaintenanceJob frmMaintenanceJob = new MaintenanceApp.MaintenanceJob.frmMaintenanceJob();
            // Guid.Empty and new Guid() are both empty; the last argument is false.
            frmMaintenanceJob.ShowForm(Guid.Empty, maintenanceJobPropertyVO, new Guid(),false);
        }
        #endregion

        #region Maintenance Properties

        /// <summary>
        /// Adds a "Maintenance Requests" drop-down with one button per maintenance request property
        /// the current user may see; a click opens the maintenance request form.
        /// </summary>
        private static void LoadMaintenanceRequestPropertiesMenu(ref RibbonPageGroup ribbonPageGroup, ref RibbonControl ribbonControl, string resourceDirectory)
        {
            // Same shape as the job loader: Number becomes the Id, the property Guid goes in Tag,
            // and the icon is MaintenanceRequestList.png.
            IList<MaintenanceRequestPropertyVO> maintenanceRequestPropertyVOs = _fdmUser.GetMaintenanceRequestProperty(AppHelper.CurrentUser);

            BarLinkContainerItem barLinkContainerItem = new BarLinkContainerItem();
            foreach (MaintenanceRequestPropertyVO MaintenanceRequestPropertyVO in maintenanceRequestPropertyVOs)
            {
                BarButtonItem FirstToLastNameAndImageToggleButtonItem = new BarButtonItem();
                FirstToLastNameAndImageToggleButtonItem.Caption = MaintenanceRequestPropertyVO.Name;
                FirstToLastNameAndImageToggleButtonItem.Name = MaintenanceRequestPropertyVO.EnglishName;
                FirstToLastNameAndImageToggleButtonItem.Id = MaintenanceRequestPropertyVO.Number;
                FirstToLastNameAndImageToggleButtonItem.Tag = MaintenanceRequestPropertyVO.Id;

                if (MaintenanceRequestPropertyVO.ImageIco != null)
                {
                    MemoryStream stream = new MemoryStream(MaintenanceRequestPropertyVO.ImageIco);
                    FirstToLastNameAndImageToggleButtonItem.Glyph = Image.FromStream(stream);
                    FirstToLastNameAndImageToggleButtonItem.LargeGlyph = Image.FromStream(stream);
                }

                FirstToLastNameAndImageToggleButtonItem.ItemClick += maintenanceRequestProperty_ItemClick;
                ribbonControl.Items.AddRange(new BarItem[] { FirstToLastNameAndImageToggleButtonItem });
                barLinkContainerItem.AddItem(FirstToLastNameAndImageToggleButtonItem);
            }

            barLinkContainerItem.Caption = (AppHelper.RightToLeft ? "طلبات الصيانة" : "Maintenance Requests");
            barLinkContainerItem.Glyph = Image.FromFile(resourceDirectory + "MaintenanceRequestList.png");
            barLinkContainerItem.LargeGlyph = Image.FromFile(resourceDirectory + "MaintenanceRequestList.png");
            ribbonControl.Pages[ribbonPageGroup.Page.PageIndex].Groups[ribbonPageGroup.Name].ItemLinks.Add(barLinkContainerItem);
        }
        /// <summary>
        /// Reloads the request property from the Guid in Tag and opens the request form with two
        /// empty Guids around the record.
        /// </summary>
        private static void maintenanceRequestProperty_ItemClick(object sender, ItemClickEventArgs e)
        {
            MaintenanceRequestPropertyVO maintenanceRequestPropertyVO =  _fdmUser.GetMaintenanceRequestPropertyBy((Guid)e.Item.Tag);

            MaintenanceApp.MaintenanceRequest.frmMaintenanceRequest frmMaintenanceRequest = new MaintenanceApp.MaintenanceRequest.frmMaintenanceRequest();
            frmMaintenanceRequest.ShowForm(Guid.Empty, maintenanceRequestPropertyVO, new System.Guid());
        }

        #endregion

        #region RefreshLastVoucher

        /// <summary>
        /// Closes child forms named "frmVoucher" found directly in the dashboard form's Controls
        /// collection.
        /// </summary>
        private static void closeAllVoucherForm()
        {
            Form frm = AppHelper.GetDashBoardForm();
            foreach (Control control in frm.Controls)
            {
                Form childForm = control as Form;
                // Matches on the form's Name string, so a voucher form hosted under a different
                // Name, or nested deeper than the dashboard's direct controls, is left open.
                if (childForm != null && childForm.Name == "frmVoucher")
                {
                    childForm.Close();
                }
            }
        }
        #endregion
    }
}
