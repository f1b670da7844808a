/*
 * Holds application-wide static state and WinForms helpers: the current user, account and contact,
 * invoice and order lists, the language direction, and the Fraction setting that every number
 * format here is built from. When a form loads it calls setLabels, which first applies stored
 * positions through setFormLayout and then matches each control's Name against TranslationVO rows;
 * GetControls walks the same control tree to collect those rows. Grid, tree list, tile and pivot
 * layouts are saved to and restored from XML files next to the executable, controlled by the
 * shared SaveXml flag. Alerts go through two AlertControl instances built when the class is first
 * used.
 */
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.DAO.Commons;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Revision;
using Data.VO.Store;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using ExcelDataReader;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Media;
using System.Net;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WinControls;
using Font = System.Drawing.Font;


namespace AppServer.AppCode
{
    public class AppHelper
    {
        public static IList<object> ObjectList { get; set; } = new List<object>();
        public static int ControlLeftShift { get; set; } = 15;
        public static ScheduleRecurringVO ScheduleRecurring { get; set; } = new ScheduleRecurringVO();

        #region Form Methods
        public static RevisionVO Revision { get; set; }
        public static LocationInformationVO LocationInformation { get; set; }

        private static Guid _id;
        public static Guid Id
        {
            get
            {
                return _id;
            }
            set { _id = value; }
        }

        /// <summary>
        /// Acts only on a right click. The menu opens 150 pixels to the right of mousePosition at
        /// the same height, so a click at (400, 300) opens it at (550, 300).
        /// </summary>
        public static void ShowRadialMenu(MouseEventArgs e, ref DevExpress.XtraBars.Ribbon.RadialMenu radialMenu1, Point mousePosition)
        {
            if (e.Button == MouseButtons.Right)
            {
                radialMenu1.ItemAutoSize = DevExpress.XtraBars.Ribbon.RadialMenuItemAutoSize.Default;
                Point menuOpenPoint = new Point(mousePosition.X + 150, mousePosition.Y);
                radialMenu1.ShowPopup(menuOpenPoint, true);
            }
        }

        public static string[] GetBalanceSheetTypes()
        {
            // Both languages return the two entries in the same order, balance sheet first and
            // income statement second, so callers can rely on indexes 0 and 1 whatever RightToLeft
            // is. The two-slot array created here is always replaced.
            string[] types = new string[2];
            if (RightToLeft)
            {
                types = new string[] { "الميزانية العمومية", "قائمة الدخل" };
                return types;
            }

            types = new string[] { "Balance Sheet", "Income Statement" };
            return types;

        }

        /// <summary>
        /// Call this Method if you want to ADD the Balance Sheet directly 
        /// </summary>
        /// <param name="cbType"></param>
        public static void AddBalanceSheetTypes(ref WinComboBox cbType)
        {
            // Clearing first means repeated calls leave exactly the two entries instead of
            // duplicating them. The text follows RightToLeft as it is at the moment of the call.
            cbType.Items.Clear();
            cbType.Items.AddRange(GetBalanceSheetTypes());
        }

        //currentClassObject
        private static object _obj = null;

        public static object Obj
        {
            get
            {
                if (_obj == null)
                {
                    return _obj = null;
                }

                return _obj;
            }
            set { _obj = value; }
        }

        //Parent
        private static object _parent = null;

        public static object Parent
        {
            get
            {
                return _parent;
            }
            set { _parent = value; }
        }


        private static AccountVO _account = null;
        public static AccountVO Account
        {
            get { return _account; }
            set { _account = value; }
        }

        private static bool _rightToLeft = false;
        /// <summary>
        /// Language switch read by every bilingual message in this class, including alerts,
        /// confirmations, the age text and the balance sheet names. It is read at call time, so
        /// text already on screen does not change when it flips.
        /// </summary>
        public static bool RightToLeft
        {
            get
            {
                return (_rightToLeft);
            }
            set { _rightToLeft = value; }
        }

        /// <summary>
        /// Each overload creates a new PrintDefaultHelper for every call, so no print settings are
        /// kept between calls here.
        /// </summary>
        public static void ShowPrintDefault(DevExpress.XtraGrid.GridControl gridControl)
        {
            PrintDefaultHelper printDefaultHelper = new PrintDefaultHelper();
            printDefaultHelper.ShowPrintDefault(gridControl);
        }

        public static void ShowPrintDefault(LayoutControl layoutControl)
        {
            PrintDefaultHelper printDefaultHelper = new PrintDefaultHelper();
            printDefaultHelper.ShowPrintDefault(layoutControl);
        }

        public static void ShowPivotGridPrintDefault(DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl)
        {
            PrintDefaultHelper printDefaultHelper = new PrintDefaultHelper();
            printDefaultHelper.ShowPivotGridPrintDefault(pivotGridControl);
        }

        public static void ShowPrintDefault(DevExpress.XtraTreeList.TreeList treeList)
        {
            PrintDefaultHelper printDefaultHelper = new PrintDefaultHelper();
            printDefaultHelper.ShowPrintDefault(treeList);
        }

        private static string _code = "";
        public static string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private static string _reportName = "";
        public static string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        /// <summary>
        /// Reads AppBaseEntity.UserCurrentStatic on every access with nothing cached, so it always
        /// reflects the latest value and can be null.
        /// </summary>
        public static UserVO CurrentUser
        {
            get
            {
                return AppBaseEntity.UserCurrentStatic;
            }
        }

        /// <summary>
        /// هذا الفلاق سوف يكون توقع ان هذا المستخدم مخول بالصلاحيات لكي لا يسأل مرة اخرى, مثل التنبيهات للمخازن المنخفضة
        /// </summary>
        private static bool _isAuthorised;

        public static bool IsAuthorised
        {
            get { return _isAuthorised; }
            set { _isAuthorised = value; }
        }
        /// <summary>
        /// Number of decimal places, read from AppBaseEntity on every access. FractionDigit and all
        /// the format strings below are rebuilt from it each time they are read.
        /// </summary>
        public static int Fraction
        {
            get
            {
                return AppBaseEntity.Fraction;
            }
        }

        private static ContactVO _contact;

        public static ContactVO Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }

        /// <summary>
        /// Starts as an empty list, whereas Invoices and Orders stay null until something assigns
        /// them.
        /// </summary>
        private static IList<FollowupVO> _voucherFollowupList = new List<FollowupVO>();
        public static IList<FollowupVO> VoucherFollowupList
        {
            get { return _voucherFollowupList; }
            set { _voucherFollowupList = value; }
        }

        private static IList<InvoiceVO> _invoices;
        public static IList<InvoiceVO> Invoices
        {
            get { return _invoices; }
            set { _invoices = value; }
        }

        private static IList<OrderVO> _orders;
        public static IList<OrderVO> Orders
        {
            get { return _orders; }
            set { _orders = value; }
        }


        /// <summary>
        /// Builds the alert text from the exception message followed directly by the first inner
        /// exception's message, with no separator; deeper inner exceptions are not read. When the
        /// inner message mentions an invalid column or object name, the method first announces a
        /// database update. It then runs Data.Connection.DataBaseUpdate on the current connection
        /// and shows the message that call returns, all before the final alert.
        /// </summary>
        public static void ShowException(Form frm, Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ex.Message);
            // Selects template index 1, the warning-styled template added in getHTMLAlert, on the
            // HTML alert control.
            HTML_Alert.HtmlTemplate.Assign(HTML_Alert.HtmlTemplates[1]);

            if (ex.InnerException != null)
            {
                sb.Append(ex.InnerException.Message);
                if (ex.InnerException.Message.Contains("Invalid column name") || ex.InnerException.Message.Contains("Invalid object name"))
                {
                    {
                        string message = "The database will be updated, and the update may take a few minutes";
                        if (RightToLeft)
                        {
                            message = "سوف يتم تحديث قاعدة البيانات, التحديث قد يستغرق بضع دقائق";
                        }

                        alert.Show(frm, HelperName.AlertInfo, message, "Update Data Base", AppServer.Properties.Resources.Info32);
                        // The update runs on the caller's thread and blocks until it finishes. Its
                        // returned text replaces the notice and is shown as a second alert.
                        message = Data.Connection.DataBaseUpdate(Data.Connection.CurrentConnection);
                        alert.Show(frm, HelperName.AlertInfo, message, "Update Data Base", AppServer.Properties.Resources.Info32);
                    }
                }
            }
            // AutoHeight lets the final alert grow to fit a long combined message.
            alert.AutoHeight = true;
            alert.Show(frm, HelperName.AlertInfo, sb.ToString(), Properties.Resources.Info32);
        }

        /// <summary>
        /// Uses the dashboard as the owner form. GetDashBoardForm returns null when no form named
        /// frmDashBoard is open.
        /// </summary>
        public static void ShowException(Exception ex)
        {
            Form form = GetDashBoardForm();
            ShowException(form, ex);
        }

        private static AlertData alertData;
        private static DevExpress.Utils.SvgImageCollection alertImages;

        /// <summary>
        /// Static field initializers run in declaration order when the class is first used.
        /// getAlert and getHTMLAlert therefore find their fields null and build each control once;
        /// later calls return the existing instance.
        /// </summary>
        static AlertControl alert = getAlert();
        static AlertControl HTML_Alert = getHTMLAlert();

        /// <summary>
        /// Plain alert used for messages and exceptions. It uses a fast vertical blind effect and
        /// no hot tracking, and each popup closes itself after 5000 ms (5 seconds).
        /// </summary>
        private static AlertControl getAlert()
        {
            if (alert == null)
            {
                alert = new AlertControl();
                alert.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.BlindVerticalPositive;
                alert.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Fast;
                alert.AllowHotTrack = false;
                alert.AppearanceHotTrackedText.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                alert.AutoFormDelay = 5000;

            }
            return alert;
        }

        /// <summary>
        /// Builds the HTML-template alert: it sets the Office 2019 Colorful skin, wires the header
        /// icons for clicks, loads SVG images from the images folder under the startup path and
        /// registers two templates that share one layout.
        /// </summary>
        private static AlertControl getHTMLAlert()
        {
            if (HTML_Alert == null)
            {
                HTML_Alert = new AlertControl();
                HTML_Alert.FormShowingEffect = AlertFormShowingEffect.BlindVerticalPositive;
                HTML_Alert.FormDisplaySpeed = AlertFormDisplaySpeed.Default;
                HTML_Alert.AllowHotTrack = true;
                HTML_Alert.AppearanceHotTrackedText.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                HTML_Alert.AutoFormDelay = 5000;

                // Specify default look-and-feel.
                HTML_Alert.LookAndFeel.UseDefaultLookAndFeel = false;
                HTML_Alert.LookAndFeel.SkinName = "Office 2019 Colorful";

                // Subscribe to events.
                HTML_Alert.HtmlElementMouseClick += (s, ev) =>
                {
                    // The element ids come from the templates. The image with id close shuts the
                    // popup, the image with id pin keeps it on screen past AutoFormDelay, and
                    // clicks anywhere else do nothing.
                    switch (ev.Element.Id)
                    {
                        case "close":
                            ev.HtmlPopup.Close();
                            break;
                        case "pin":
                            ev.HtmlPopup.Pinned = true;
                            break;
                        default:
                            break;
                    }
                };

                HTML_Alert.BeforeFormShow += (s, ev) => {
                    // Every popup binds to the shared alertData field, so the ${Title} and
                    // ${AlertContent} placeholders are filled from whatever object that field
                    // holds when the popup is shown.
                    ev.HtmlPopup.DataContext = alertData;
                };



                // Create an images object that contains the required icons.
                if (alertImages == null) alertImages = new DevExpress.Utils.SvgImageCollection();
                // The names registered here are the src values used by the img tags in the
                // templates, so the two must match exactly.
                alertImages.Add("pinIcon", Application.StartupPath + @"\images\pinIcon.svg");
                alertImages.Add("closeIcon", Application.StartupPath + @"\images\closeIcon.svg");
                alertImages.Add("successIcon", Application.StartupPath + @"\images\successIcon.svg");
                alertImages.Add("warningIcon", Application.StartupPath + @"\images\warningIcon.svg");

                HTML_Alert.HtmlImages = alertImages;

                // Declare Html templates.
                int width = Screen.PrimaryScreen.Bounds.Width / 7;
                // Template index 0 is success-styled, using the @Success colours and the success
                // icon. Its frame width is one seventh of the primary screen width, fixed when the
                // control is built; a screen 1920 px wide gives a 274 px frame.
                HTML_Alert.HtmlTemplates.AddTemplate(@"
    <div class=""frame"" id=""frame"">
        <div class=""header"">
            <div class=""caption"">${Title}</div>
            <div class=""close-button"" id=""closebutton"">
                <img src=""pinIcon"" class=""close-button-img"" id=""pin"">
                <img src=""closeIcon"" class=""close-button-img"" id=""close"">
            </div>
        </div>
        <div class=""content"" id=""content"">
            <img src=""successIcon"" class=""message icon"">
            <div class=""message text"">${AlertContent}</div>
            <!--<div class=""message button"" tabindex=""1"" id=""dialogresult-ok"">OK</div>-->
        </div>
    </div>", @"
    body {
        padding: 20px;
        font-size: 14px;
        font-family: 'Segoe UI';
    }
    .frame {
        width: " + width + @"px;
        color: @ControlText;
        background-color: @Window;
        border: 1px solid @Success;
        border-radius: 16px;
        display: flex;
        flex-direction: column;
        justify-content: center;
        box-shadow: 0px 8px 16px @Success/0.6;
    }
    .header {
        height: 12px;
        padding: 8px;
        color: @White;
        background-color: @Success;
        border-radius: 15px 15px 0px 0px;
        display: flex;
        justify-content: space-between;
        align-items: center;
    }
    .caption {
        margin: 0px 10px;
        font-weight: bold;
    }
    .close-button {
        padding: 8px;
        border-radius: 5px;
    }
    .close-button:hover {
        background-color: @WindowText/0.1;
    }
    .close-button:active {
        background-color: @ControlText/0.05;
    }
    .close-button-img {
        width: 23px;
        height: 23px;
        opacity: 0.8;
    }
    #pin{
	    fill: Yellow;
    }
    .content {
        display: flex;
        align-items: center;
        flex-direction: column;
        padding: 10px;
    }
    .message {
        margin: 3px;
    }
    .icon {
        width: 28px;
        height: 28px;
        opacity: 0.8;
    }
    .text {
        color: @Black;
        text-align: center;
    }
    .button {
        color: @Success;
        padding: 8px 24px;
        border: 1px solid @Success;
        border-radius: 5px;
    }
    .button:hover {
        color: @White;
        background-color: @Success;
        box-shadow: 0px 0px 10px @Success/0.5;
    }
");
                // Template index 1 is the warning-styled variant with the same structure, and it
                // is the one ShowException assigns. Its close element shows the success icon but
                // keeps the id close, so clicking it still closes the popup.
                HTML_Alert.HtmlTemplates.AddTemplate(@"
    <div class=""frame"" id=""frame"">
        <div class=""header"">
            <div class=""caption"">${Title}</div>
            <div class=""close-button"" id=""closebutton"">
                <img src=""pinIcon"" class=""close-button-img"" id=""pin"">
                <img src=""successIcon"" class=""close-button-img"" id=""close"">
            </div>
        </div>
        <div class=""content"" id=""content"">
            <img src=""warningIcon"" class=""message icon"">
            <div class=""message text"">${AlertContent}</div>
            <!--<div class=""message button"" tabindex=""1"" id=""dialogresult-ok"">OK</div>-->
        </div>
    </div>", @"
    body {
        padding: 20px;
        font-size: 14px;
        font-family: 'Segoe UI';
    }
    .frame {
        width: " + width + @"px;
        color: @ControlText;
        background-color: @Window;
        border: 1px solid @Warning;
        border-radius: 16px;
        display: flex;
        flex-direction: column;
        justify-content: center;
        box-shadow: 0px 8px 16px @Warning/0.6;
    }
    .header {
	    height: 12px;
        padding: 8px;
        color: @White;
        background-color: @Warning;
        border-radius: 15px 15px 0px 0px;
        display: flex;
        justify-content: space-between;
        align-items: center;
    }
    .caption {
        margin: 0px 10px;
        font-weight: bold;
    }
    .close-button {
        padding: 8px;
        border-radius: 5px;
    }
    .close-button:hover {
        background-color: @WindowText/0.1;
    }
    .close-button:active {
        background-color: @WindowText/0.05;
    }
    .close-button-img {
        //fill: White;
        width: 22px;
        height: 22px;
        opacity: 0.8;
    }
    #pin{
	    fill: Yellow;
    }
    .content {
        display: flex;
        align-items: center;
        flex-direction: column;
        padding: 10px;
    }
    .message {
        margin: 3px;
    }
    .icon {
        width: 28px;
        height: 28px;
        opacity: 0.8;
    }
    .text {
        color: @Black;
        text-align: center;
    }
    .button {
        color: @Warning;
        padding: 8px 24px;
        border: 1px solid @Warning;
        border-radius: 5px;
    }
    .button:hover {
        color: @White;
        background-color: @Warning;
        box-shadow: 0px 0px 10px @Warning/0.5;
    }
");
            }
            return HTML_Alert;
        }

        /// <summary>
        /// Does nothing when frm is null, so messages sent through the parameterless overload are
        /// dropped while the dashboard is not open. The same text is passed as both caption and
        /// body.
        /// </summary>
        public static void ShowMessage(Form frm, string msg)
        {
            if (frm == null) return;
            alert.Show(frm, HelperName.Done, msg, msg, AppServer.Properties.Resources.ApplyOk);
        }

        public static void ShowMessage(string msg)
        {
            Form form = GetDashBoardForm();
            ShowMessage(form, msg);
        }

        /// <summary>
        /// Scans only direct children and returns the last ToolStrip found that is not a
        /// StatusStrip (StatusStrip derives from ToolStrip). Returns null when there is none; tool
        /// strips nested inside containers are not found.
        /// </summary>
        public static ToolStrip GetToolStripItm(Control.ControlCollection controlCollection)
        {
            ToolStrip toolStrip = null;
            foreach (Control item in controlCollection)
            {
                if (item is ToolStrip)
                {
                    if (!(item is StatusStrip)) toolStrip = item as ToolStrip;
                }
            }
            return toolStrip;
        }

        /// <summary>
        /// Accumulator shared by GetControls and FindControls for a single walk. GetControls resets
        /// it at the start and nulls it at the end, so only one walk can use it at a time.
        /// </summary>
        static IList<TranslationVO> translationControls = null;

        /// <summary>
        /// Collects one TranslationVO for each labelled editor, grid column and named tool strip
        /// item across the whole control tree. Every FindControls call returns the same shared
        /// list, so the last assignment already holds the entries from all top-level controls.
        /// Entries with an empty LocalName are dropped at the end, for example a WinTextBox whose
        /// LabelArabic was never set.
        /// </summary>
        public static IList<TranslationVO> GetControls(Control.ControlCollection controlCollection)
        {
            IList<TranslationVO> translations = new List<TranslationVO>();
            translationControls = new List<TranslationVO>();
            foreach (Control currentControl in controlCollection)
            {
                if (currentControl != null)
                {
                    translations = FindControls(currentControl);
                }

            }
            controlCollection = null;
            // Nulling the static field leaves translations untouched; it still points at the
            // gathered list.
            translationControls = null;
            translations = translations.Where(o => string.IsNullOrEmpty(o.LocalName) == false).ToList();
            return translations;
        }

        /// <summary>
        /// Applies FractionDigitHideZeroShowNegative to the cell, grand total, total, total value
        /// and value formats. Every numeric part of the field then shows the same number of
        /// decimals and renders zero as blank, using the Fraction value at the time of the call.
        /// </summary>
        public static void pivotGridFieldNumberFormat(PivotGridField pivotGridField)
        {
            pivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.CellFormat.FormatString = FractionDigitHideZeroShowNegative;

            pivotGridField.GrandTotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.GrandTotalCellFormat.FormatString = FractionDigitHideZeroShowNegative;

            pivotGridField.TotalCellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.TotalCellFormat.FormatString = FractionDigitHideZeroShowNegative;

            pivotGridField.TotalValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.TotalValueFormat.FormatString = FractionDigitHideZeroShowNegative;

            pivotGridField.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.ValueFormat.FormatString = FractionDigitHideZeroShowNegative;
        }
        /// <summary>
        /// Adds entries for the current control and then recurses into every child whatever its
        /// type, so containers add nothing themselves but their descendants are collected. The
        /// custom editors map LabelArabic to LocalName and Label to EnglishName, while grid columns
        /// and tool strip items use one caption for both. Only the first view of a GridControl is
        /// read.
        /// </summary>
        private static IList<TranslationVO> FindControls(Control currentControl)
        {
            TranslationVO translationVO = null;
            if (currentControl is WinTextBox)
            {
                var currentInstance = currentControl as WinTextBox;
                translationVO = new TranslationVO();
                translationVO.ControlID = currentInstance.Name;
                translationVO.LocalName = currentInstance.LabelArabic;
                translationVO.EnglishName = currentInstance.Label;
                translationVO.IsShow = true;
                translationControls.Add(translationVO);
            }

            if (currentControl is WinLookUpEdit)
            {
                var currentInstance = currentControl as WinLookUpEdit;
                translationVO = new TranslationVO();
                translationVO.ControlID = currentInstance.Name;
                translationVO.LocalName = currentInstance.LabelArabic;
                translationVO.EnglishName = currentInstance.Label;
            translationVO.IsShow = true;
                translationControls.Add(translationVO);
            }

            if (currentControl is WinDateTime)
            {
                var currentInstance = currentControl as WinDateTime;
                translationVO = new TranslationVO();
                translationVO.ControlID = currentInstance.Name;
                translationVO.LocalName = currentInstance.LabelArabic;
                translationVO.EnglishName = currentInstance.Label;
            translationVO.IsShow = true;
                translationControls.Add(translationVO);
            }

            if (currentControl is WinComboBox)
            {
                var currentInstance = currentControl as WinComboBox;
                translationVO = new TranslationVO();
                translationVO.ControlID = currentInstance.Name;
                translationVO.LocalName = currentInstance.LabelArabic;
                translationVO.EnglishName = currentInstance.Label;
            translationVO.IsShow = true;
                translationControls.Add(translationVO);
            }

            if (currentControl is DataGridView)
            {
                for (int i = 0; i < (currentControl as DataGridView).Columns.Count; i++)
                {
                    var currentInstance = currentControl as DataGridView;
                    translationVO = new TranslationVO();
                    translationVO.ControlID = currentInstance.Columns[i].Name;
                    translationVO.LocalName = currentInstance.Columns[i].HeaderText;
                    translationVO.EnglishName = currentInstance.Columns[i].HeaderText;
                    translationVO.IsGridColumn = true;
                    translationControls.Add(translationVO);
                }
            }

            if (currentControl is DevExpress.XtraGrid.GridControl)
            {
                for (int i = 0; i < ((currentControl as DevExpress.XtraGrid.GridControl).Views[0] as ColumnView).Columns.Count; i++)
                {
                    var currentInstance = currentControl as DevExpress.XtraGrid.GridControl;
                    translationVO = new TranslationVO();
                    translationVO.ControlID = (currentInstance.Views[0] as ColumnView).Columns[i].Name;
                    translationVO.LocalName = (currentInstance.Views[0] as ColumnView).Columns[i].Caption;
                    translationVO.EnglishName = (currentInstance.Views[0] as ColumnView).Columns[i].Caption;
                    translationVO.IsGridColumn = true;
                    translationVO.IsShow = true;
                    translationControls.Add(translationVO);
                }
            }

            if (currentControl is ToolStrip)
            {
                foreach (ToolStripItem item in (currentControl as ToolStrip).Items)
                {
                    // Unnamed items are skipped because ControlID is the only key setLabels uses
                    // to match an entry back to its item.
                    if (item.Name != string.Empty)
                    {
                        translationVO = new TranslationVO();
                        translationVO.ControlID = item.Name;
                        translationVO.LocalName = item.Text;
                        translationVO.EnglishName = item.Text;
                        translationVO.IsShow = true;
                        translationControls.Add(translationVO);

                    }
                }
            }

            if (currentControl.Controls.Count > 0)
            {
                foreach (var control in currentControl.Controls)
                    FindControls((Control)control);
            }



            return translationControls;

        }

        static string _name = "";
        /// <summary>
        /// Applies the form's saved layout and translations and returns the translations read; given
        /// them again (after the form's Load), it applies them without reading anything.
        /// </summary>
        public static IList<TranslationVO> setLabels(AppFormBase thisForm, IList<TranslationVO> translations = null)
        {
            // When a list is passed in, translationControlAndToolControls starts as that list, so
            // a repeat call reuses it without reading the database.
            var translationControlAndToolControls = translations;
            try
            {
                // Layout is applied only on the first call, when translations is null. The reuse
                // path changes labels only and leaves sizes and positions as they are.
                if (translations == null)
                    AppHelper.setFormLayout(thisForm);
                // Rows are looked up by the form's Name together with the text of its Tag, so one
                // form class can carry different translations per Tag; a null Tag passes null.
                translationControlAndToolControls = translations ?? new TranslationDAO().GetByFormID(thisForm.Name, thisForm.Tag?.ToString());
                // The validation entries are stored on the form before the empty check, so a form
                // with no rows ends up with an empty validation list.
                thisForm._controlsValidationList = translationControlAndToolControls.Where(w => w.IsValidate).ToList();
                if (translationControlAndToolControls.Count() == 0) return translationControlAndToolControls;
                // Only top-level controls are matched here; deeper controls are reached through
                // setLabelsSubControl and setLabelsForNavBarControl.
                foreach (Control currentControl in thisForm.Controls)
                {
                    if (currentControl is DevExpress.XtraGrid.GridControl)
                    {
                        AppHelper.setLabelsForGridColumns((currentControl as DevExpress.XtraGrid.GridControl), translationControlAndToolControls);
                        continue;
                    }

                    if (currentControl is DevExpress.XtraNavBar.NavBarControl)
                    {
                        setLabelsForNavBarControl(currentControl as DevExpress.XtraNavBar.NavBarControl, translationControlAndToolControls);
                        continue;
                    }

                    // A container is walked only when it holds more than one child. A panel with a
                    // single child is not descended, although it still falls through to the lookup
                    // of its own name below.
                    if (currentControl.Controls.Count > 1)
                    {
                        AppHelper.setLabelsSubControl(currentControl.Controls, translationControlAndToolControls);
                    }

                    // A tool strip's rows are its items, by their own names.
                    if (currentControl is ToolStrip)
                    {
                        foreach (ToolStripItem item in (currentControl as ToolStrip).Items)
                        {
                            // Tool strip items are matched by their own Name, not by the strip's.
                            // An item keeps its text when its name is empty or when no row names
                            // it.
                            _name = translationControlAndToolControls.FirstOrDefault(o => o.ControlID == item.Name)?.Name;
                            if (!string.IsNullOrEmpty(item.Name) && !string.IsNullOrEmpty(_name)) item.Text = _name;
                        }
                        continue;
                    }

                    // _name is a static field shared by all the label methods, so it keeps the
                    // last match between steps. FirstOrDefault takes the first row when several
                    // rows share a ControlID.
                    _name = translationControlAndToolControls.FirstOrDefault(o => o.ControlID == currentControl.Name)?.Name;
                    if (!string.IsNullOrEmpty(_name))
                    {
                        // Both label properties receive the same text, so afterwards the control
                        // no longer carries separate Arabic and English captions.
                        if (currentControl is WinTextBox)
                        {
                            (currentControl as WinTextBox).LabelArabic = _name;
                            (currentControl as WinTextBox).Label = _name;
                            continue;
                        }

                        if (currentControl is WinLookUpEdit)
                        {
                            (currentControl as WinLookUpEdit).LabelArabic = _name;
                            (currentControl as WinLookUpEdit).Label = _name;
                            continue;
                        }

                        if (currentControl is WinComboBox)
                        {
                            (currentControl as WinComboBox).LabelArabic = _name;
                            (currentControl as WinComboBox).Label = _name;
                            continue;
                        }

                        if (currentControl is DataGridView)
                        {
                            for (int i = 0; i < (currentControl as DataGridView).Columns.Count; i++)
                                (currentControl as DataGridView).Columns[i].HeaderText = _name;
                            continue;
                        }

                        if (currentControl is WinDateTime)
                        {
                            (currentControl as WinDateTime).LabelArabic = _name;
                            (currentControl as WinDateTime).Label = _name;
                            continue;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as an alert, and the method still returns the list it
                // holds. That list is null when the database read itself threw on a first call.
                AppHelper.ShowException(thisForm, ex);
            }
            return translationControlAndToolControls;
        }

        /// <summary>
        /// Only NavBarGroupControlContainer children are walked; other controls inside the nav bar
        /// are not labelled.
        /// </summary>
        private static void setLabelsForNavBarControl(DevExpress.XtraNavBar.NavBarControl navBarControl, IList<TranslationVO> controls)
        {
            foreach (var itm in navBarControl.Controls)
            {
                var ctrl = (Control)itm as DevExpress.XtraNavBar.NavBarGroupControlContainer;
                if (ctrl != null)
                {
                    setLabelsSubControl(ctrl.Controls, controls);
                }
            }
        }

        /// <summary>
        /// A column gets a new caption only when a row exists for its Name and that row has IsShow
        /// set. Columns with no row, or whose row has IsShow false, keep their designer caption.
        /// Only the first view is touched.
        /// </summary>
        private static void setLabelsForGridColumns(DevExpress.XtraGrid.GridControl gridControl, IList<TranslationVO> controls)
        {
            for (int i = 0; i < (gridControl.Views[0] as ColumnView).Columns.Count; i++)
            {
                if (controls.Any(o => o.ControlID.Equals((gridControl.Views[0] as ColumnView).Columns[i].Name)))
                {
                    if (controls.FirstOrDefault(o => o.ControlID.Equals((gridControl.Views[0] as ColumnView).Columns[i].Name)).IsShow)
                        (gridControl.Views[0] as ColumnView).Columns[i].Caption = controls.FirstOrDefault(o => o.ControlID ==
                        (gridControl.Views[0] as ColumnView).Columns[i].Name)?.Name;
                }
            }
        }

        /// <summary>
        /// Counts open forms with the given Name and returns true as soon as a second one is found.
        /// A form checking for itself counts once, so true means another copy is open; zero or one
        /// match returns false.
        /// </summary>
        public static bool EnforceSingleForm(string formName)
        {
            int formCount = 0;
            bool returnType = false;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                if (Application.OpenForms[i].Name.Equals(formName))
                {
                    formCount++;
                    if (formCount > 1)
                    {
                        returnType = true;
                        break;
                    }
                }
            }
            return returnType;
        }


        /// <summary>
        /// Returns true as soon as any open form has the name, including the calling form if it is
        /// already in OpenForms. The message removes every occurrence of frm from the name, so
        /// frmInvoice is reported as Invoice is already open.
        /// </summary>
        public static bool EnforceSingleFormByFormName(string formName)
        {
            bool returnType = false;

            System.Collections.Generic.List<string> lstFormNames = new System.Collections.Generic.List<string>();
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                lstFormNames.Add(Application.OpenForms[i].Name);
            }
            if (lstFormNames.Contains(formName))
            {
                returnType = true;
                formName = formName.Replace("frm", "");
                AppHelper.ShowMessage(formName + " is already open");
            }
            return returnType;
        }

        /// <summary>
        /// Applies stored positions from ControlDAO, keyed by form Name and Tag in the same way as
        /// the translations. A form with IgnoreLayoutDesign set, or with no stored rows, keeps its
        /// designer layout.
        /// </summary>
        public static void setFormLayout(AppFormBase thisForm)
        {

            try
            {
                if (thisForm.IgnoreLayoutDesign) return;

                var controlDesignList = new ControlDAO().GetByFormID(thisForm.Name, thisForm.Tag?.ToString());
                if (controlDesignList.Count() == 0) return;
                foreach (Control currentControl in thisForm.Controls)
                {
                    // Only named top-level controls with more than one child are descended;
                    // top-level controls themselves are never repositioned here.
                    if (string.IsNullOrEmpty(currentControl.Name) == false)
                    {
                        if (currentControl.Controls.Count > 1)
                        {
                            setFormLayoutSubControl(currentControl.Controls, controlDesignList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error ends the whole layout pass and is shown as an alert. This includes the
                // error SingleOrDefault raises in setFormLayoutSubControl when two rows share a
                // ControlID.
                ShowException(thisForm, ex);
            }

        }

        /// <summary>
        /// A container with more than one child is walked and then skipped, so it is never
        /// repositioned itself. Controls with zero or one child are looked up by Name, and
        /// SingleOrDefault throws when two rows share a ControlID.
        /// </summary>
        private static void setFormLayoutSubControl(Control.ControlCollection controlCollection, IList<ControlDetailsVO> controls)
        {
            foreach (Control controlForm in controlCollection)
            {
                if (controlForm.Controls.Count > 1)
                {
                    setFormLayoutSubControl(controlForm.Controls, controls);
                    continue;
                }

                if (!string.IsNullOrEmpty(controlForm.Name))
                {
                    var currentControl = controls.SingleOrDefault(o => o.ControlID == controlForm.Name);
                    if (currentControl != null)
                    {
                        AppHelper.setFormLayoutFirstLevel(currentControl, controlForm);
                    }

                }
            }
        }
        /// <summary>
        /// Each supported type takes its location, width, height and visibility from the row and
        /// then returns. WinTextBox is also forced to Multiline and takes IsReadOnly as ReadOnly,
        /// whereas the other editors are disabled instead. Types not listed here are left
        /// untouched.
        /// </summary>
        private static void setFormLayoutFirstLevel(ControlDetailsVO currentControl, Control controlForm)
        {
            if (controlForm is WinTextBox)
            {
                var control = (controlForm as WinTextBox);
                control.Location = new Point(currentControl.LocationX, currentControl.LocationY);
                control.Width = currentControl.Width;
                control.Height = currentControl.Height;
                control.Visible = currentControl.IsShow;
                control.Multiline = true;
                control.ReadOnly = currentControl.IsReadOnly;
                return;
            }

            if (controlForm is WinComboBox)
            {
                var control = (controlForm as WinComboBox);
                control.Location = new Point(currentControl.LocationX, currentControl.LocationY);
                control.Width = currentControl.Width;
                control.Height = currentControl.Height;
                control.Visible = currentControl.IsShow;
                control.Enabled = !currentControl.IsReadOnly;
                return;
            }

            if (controlForm is WinCheckBox)
            {
                var control = (controlForm as WinCheckBox);
                control.Location = new Point(currentControl.LocationX, currentControl.LocationY);
                control.Width = currentControl.Width;
                control.Height = currentControl.Height;
                control.Visible = currentControl.IsShow;
                control.Enabled = !currentControl.IsReadOnly;
                return;
            }

            if (controlForm is WinDateTime)
            {
                var control = (controlForm as WinDateTime);
                control.Location = new Point(currentControl.LocationX, currentControl.LocationY);
                control.Width = currentControl.Width;
                control.Height = currentControl.Height;
                control.Visible = currentControl.IsShow;
                control.Enabled = !currentControl.IsReadOnly;
                return;
            }

            if (controlForm is WinLookUpEdit)
            {
                var control = (controlForm as WinLookUpEdit);
                control.Location = new Point(currentControl.LocationX, currentControl.LocationY);
                control.Width = currentControl.Width;
                control.Height = currentControl.Height;
                control.Visible = currentControl.IsShow;
                control.Enabled = !currentControl.IsReadOnly;
                return;
            }


        }
        /// <summary>
        /// Turns the elapsed time into a date counted from DateTime.MinValue and reads its calendar
        /// fields minus one. A span of 400 days lands 35 days into year 2, giving 1 year, 1 month
        /// and 4 days. Months and days follow the calendar of year 1, not the birth month. A birth
        /// date later than now makes MinValue plus a negative span throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetAge(DateTime dateOfBirth)
        {
            TimeSpan ageInDays = DateTime.Now - (dateOfBirth);

            DateTime age = DateTime.MinValue + ageInDays;
            int years = age.Year - 1;
            int months = age.Month - 1;
            int days = age.Day - 1;


            if (RightToLeft)
            {
                return $" {years} سنة, {months} أشهر, {days} أيام";
            }

            return $" {years} years, {months} months, {days} days";
        }

        /// <summary>
        /// Walks a control collection the same way setLabels walks the form. It recurses into any
        /// control other than a GridControl that has more than one child, and into an XtraTabPage
        /// whatever its child count. The recursion runs before the control's own lookup, and a row
        /// is applied only when its Name is non-empty and IsShow is set.
        /// </summary>
        private static void setLabelsSubControl(Control.ControlCollection controlCollection, IList<TranslationVO> controls)
        {
            try
            {
                foreach (Control currentControl in controlCollection)
                {
                    if (!(currentControl is DevExpress.XtraGrid.GridControl) && currentControl.Controls.Count > 1)
                    {
                        setLabelsSubControl(currentControl.Controls, controls);
                    }
                    else
                    {
                        if (currentControl is DevExpress.XtraTab.XtraTabPage)
                        {
                            setLabelsSubControl(currentControl.Controls, controls);
                        }
                    }

                    // SingleOrDefault throws when two rows share a ControlID. The empty catch at
                    // this level swallows the error, which stops labelling the rest of this
                    // collection while the outer levels keep going.
                    _name = controls.SingleOrDefault(o => o.ControlID == currentControl.Name)?.Name;
                    if (!string.IsNullOrEmpty(_name) && controls.SingleOrDefault(o => o.ControlID == currentControl.Name).IsShow)
                    {
                        if (currentControl is WinTextBox)
                        {
                            (currentControl as WinTextBox).Label = (currentControl as WinTextBox).LabelArabic = _name;
                            continue;
                        }

                        if (currentControl is WinLookUpEdit)
                        {
                            (currentControl as WinLookUpEdit).Label = (currentControl as WinLookUpEdit).LabelArabic = _name;
                            continue;
                        }

                        if (currentControl is WinComboBox)
                        {
                            (currentControl as WinComboBox).Label = (currentControl as WinComboBox).LabelArabic = _name;
                            continue;
                        }

                        if (currentControl is DataGridView)
                        {
                            for (int i = 0; i < (currentControl as DataGridView).Columns.Count; i++)
                            {
                                (currentControl as DataGridView).Columns[i].HeaderText = _name;
                            }
                            continue;
                        }

                        if (currentControl is WinDateTime)
                        {
                            (currentControl as WinDateTime).Label = (currentControl as WinDateTime).LabelArabic = _name;
                            continue;
                        }

                        if (currentControl is DevExpress.XtraGrid.GridControl)
                        {
                            int index = 0;
                            while (index < ((currentControl as DevExpress.XtraGrid.GridControl).Views[0] as ColumnView).Columns.Count)
                            {
                                ((currentControl as DevExpress.XtraGrid.GridControl).Views[0] as ColumnView).Columns[index].Caption = _name;
                                ((currentControl as DevExpress.XtraGrid.GridControl).Views[0] as ColumnView).Columns[index].Visible = controls.FirstOrDefault(o => o.ControlID == ((currentControl as DevExpress.XtraGrid.GridControl).Views[0] as ColumnView).Columns[index].Name).IsShow;
                                index++;
                            }
                            continue;
                        }

                        if (currentControl is ToolStrip)
                        {
                            foreach (ToolStripItem item in (currentControl as ToolStrip).Items)
                            {
                                if (!string.IsNullOrEmpty(item.Name) && !string.IsNullOrEmpty(_name)) item.Text = _name;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Asks SqlDataSourceEnumerator for the SQL Server instances visible on the network. Column
        /// 0 holds the server name and column 1 the instance name, joined as server\instance, so
        /// SRV1 and SQLEXPRESS give SRV1\SQLEXPRESS while an empty instance gives just SRV1. When
        /// nothing is found, the single entry read from the local registry is returned instead.
        /// </summary>
        public static string[] GetDataSources()
        {
            string[] serverList = new string[0];
            // The using block disposes the DataTable on both return paths.
            using (DataTable dataTable = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources())
            {
                if (dataTable.Rows.Count == 0)
                {
                    // بيانات خاصة, برمجة محلية, اسم الجهاز المحلي
                    serverList = new[] { GetLocalDataSources() };
                    return serverList;
                }

                serverList = new string[dataTable.Rows.Count];
                int index = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    serverList[index] = row[0].ToString() + (
                        (row[1].ToString() != "") ? @"\" + (string)row[1] : string.Empty);
                    index++;
                }
                return serverList;
            }
        }

        /// <summary>
        /// Returns server names only, without instance names, so several named instances on one
        /// host appear as repeated host names. When the enumerator finds nothing, the local machine
        /// name is the only entry.
        /// </summary>
        public static string[] GetServers()
        {
            string[] serverList;
            DataTable dt = System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources();
            if (dt.Rows.Count == 0)
            {
                serverList = new string[1];
                serverList[0] = Environment.MachineName;
            }
            else
            {
                serverList = new string[dt.Rows.Count];
                // Select fills serverList only as a side effect, and ToArray forces the lazy query
                // to run so the array actually gets filled.
                dt.Rows.Cast<DataRow>()
                    .Select((row, index) => serverList[index] = (string)row[0])
                    .ToArray();
            }
            return serverList;
        }

        /// <summary>
        /// Opens the registry view that matches the operating system's bitness, so a 32-bit process
        /// still sees 64-bit SQL Server entries. Only the first value name is used: the default
        /// instance MSSQLSERVER maps to the bare host name and any other instance to host\instance.
        /// A missing key or an empty key returns the host name.
        /// </summary>
        private static string GetLocalDataSources()
        {
            string hostName = Environment.MachineName;
            Microsoft.Win32.RegistryView registryView = (Environment.Is64BitOperatingSystem) ? Microsoft.Win32.RegistryView.Registry64 : Microsoft.Win32.RegistryView.Registry32;

            using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, registryView))
            using (Microsoft.Win32.RegistryKey instanceKey = regKey.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL", false))
            {
                if (instanceKey != null)
                {
                    foreach (string instanceName in instanceKey.GetValueNames())
                    {
                        return instanceName == "MSSQLSERVER" ? hostName : hostName + @"\" + instanceName;
                    }
                }
                return hostName;
            }
        }

        /// <summary>
        /// Format String
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string ConvertToString(decimal number)
        {
            // Math.Round defaults to banker's rounding, so with Fraction 2 the value 2.345 becomes
            // 2.34 and 2.355 becomes 2.36. ToString then uses the current culture.
            return Math.Round(number, Fraction).ToString();
        }

        public static string ConvertCurrencyRateToString(decimal number, int fraction)
        {
            // Same rounding as ConvertToString but with the caller's number of places instead of
            // Fraction, so a rate can keep more places than an amount.
            return Math.Round(number, fraction).ToString();
        }

        public static string ConvertDoubleToString(double number)
        {
            // Convert.ToDecimal throws OverflowException for NaN, infinity or values outside
            // decimal's range, and nothing here catches it.
            return ConvertToString(Convert.ToDecimal(number));
        }

        public static string GetFraction(decimal number, byte fraction)
        {
            // A fraction above 28 makes Math.Round throw ArgumentOutOfRangeException.
            return Math.Round(number, fraction).ToString();
        }

        public static decimal ConvertDecimal(string number)
        {
            try
            {
                // Parses with the current culture and rounds to Fraction places. A null string
                // converts to 0, and text that fails to parse or overflows also returns 0 instead
                // of throwing.
                return Math.Round(Convert.ToDecimal(number), Fraction);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Get Fraction Number to assign Label with this format 
        /// </summary>
        /// <returns></returns>
        public static string Fraction_n_Number
        {
            get
            {
                // Builds a composite format with the n specifier; Fraction 2 gives {0:n2}, which
                // groups thousands and always shows two decimals.
                return $"{{0:n{Fraction}}}";
            }
        }

        public static string FractionDigitShowZero
        {
            get
            {
                // The first section reads the cached _fractionDigit field before FractionDigit is
                // evaluated, so its digits come from the previous read of FractionDigit; the
                // second section refreshes that cache. Zero prints as a space followed by 0.
                return "{0:##,###." + _fractionDigit + ";0." + FractionDigit + "; 0}";
            }
        }

        public static string ToFormattedString(decimal number)
        {
            // With Fraction 2, 1234.5 gives 1,234.50, -3 gives -3.00, and zero gives an empty
            // string because the third section is just #.
            return String.Format(FractionDigitHideZeroShowNegative, number);
        }

        public static string ToFormattedString(double number)
        {
            return String.Format(FractionDigitHideZeroShowNegative, number);
        }

        /// <summary>
        /// Cache written on every read of FractionDigit and read directly by the formats that use
        /// _fractionDigit.
        /// </summary>
        private static string _fractionDigit;
        public static string FractionDigit
        {
            get
            {
                // Pads the digit string of Fraction with zeros to Fraction + 1 characters and
                // drops the last character, which leaves Fraction zeros for single-digit values.
                // For example 2 becomes 002 and then 00, and 0 becomes 0 and then an empty string.
                _fractionDigit = Fraction.ToString().PadLeft(Fraction + 1, '0');
                _fractionDigit = _fractionDigit.ToString().Remove(_fractionDigit.Length - 1);
                return _fractionDigit;
            }
            // The setter only changes the cache; the next get recomputes it from Fraction.
            set { _fractionDigit = value; }
        }


        /// <summary>
        /// The chart formats use the V1, V and TV placeholders in place of 0 but follow the same
        /// three-section pattern as FractionDigitHideZeroShowNegative.
        /// </summary>
        public static string BarChart_FractionDigitHideZeroShowNegative
        {
            get
            {
                return "{V1:##,0." + FractionDigit + ";-##,###." + FractionDigit + ";#}";
            }
        }

        public static string PieChart_FractionDigitHideZeroShowNegative
        {
            get
            {
                return "{V:##,0." + FractionDigit + ";-##,###." + FractionDigit + ";#}";
            }
        }

        public static string BarChartTotal_FractionDigitHideZeroShowNegative
        {
            get
            {
                return "{TV:##,0." + FractionDigit + ";-##,###." + FractionDigit + ";#}";
            }
        }

        public static string FractionDigitHideZeroShowNegative
        {
            get
            {
                // Three sections: positives keep at least one integer digit, negatives get a minus
                // and no forced leading zero, and # for zero prints nothing.
                return "{0:##,0." + FractionDigit + ";-##,###." + FractionDigit + ";#}";
            }
        }

        public static string FractionDigitShowZeroShowNegative
        {
            get
            {
                // As in FractionDigitShowZero, the positive section reads the cached field; here
                // zero prints as 0.
                return "{0:##,###." + _fractionDigit + ";-##,###." + FractionDigit + ";0}";

            }
        }
        public static string FractionDigitHideZeroHideNegative
        {
            get
            {
                // Negatives use the same pattern without a sign, so -5 prints as 5.00 at Fraction
                // 2; zero prints nothing.
                return "{0:##,###." + FractionDigit + ";##,###." + FractionDigit + ";#}";
            }
        }


        public static string FractionDigitHideZeroConvertNegativeToZero
        {
            get
            {
                return @"{0:#.00;;''}";
            }
        }

        public static string NumericFormat
        {
            get
            {
                return "n0";
            }
        }


        public static string FractionDigitBrackets
        {
            get
            {
                // Negatives are wrapped in parentheses with no minus, so -1234.5 at Fraction 2
                // gives (1,234.50); zero prints nothing.
                return "{0:##,###." + FractionDigit + ";(##,###." + FractionDigit + ");#}";
            }
        }

        public static string FractionPlacePositiveInBrackets
        {
            get
            {
                // A single section with literal parentheses, so a positive 12.5 at Fraction 2
                // prints as (12.50).
                return "{0:(##,###." + FractionDigit + ")}";
            }
        }

        /// <summary>
        /// Fraction Place Must be 4 place = Max
        /// for more please, modify the format to be like this
        /// ‏format = {0:(0.00);;'none';}
        /// </summary>
        public static string FractionPlaceNegativeInBrackets_HideZero
        {
            get
            {
                // Produces exactly the same string as FractionDigitBrackets.
                return "{0:##,###." + FractionDigit + ";(##,###." + FractionDigit + ");#}";
            }
        }


        public static string DateMonthYearFormat
        {
            get
            {
                return "MMMM yyyy";
            }
        }

        public static string FormatDate
        {
            get
            {
                return "dd/MM/yyyy";
            }
        }

        public static string FormatDateTime
        {
            get
            {
                // hh is the 12-hour clock and tt the AM/PM designator, whereas FormatTime uses HH
                // for 24-hour time.
                return "dd/MM/yyyy hh:mm tt";
            }
        }

        public static string FormatTime
        {
            get
            {
                return "HH:mm";
            }
        }
        public static string FormatTime_AMPM
        {
            get
            {
                return "hh:mm tt";
            }
        }

        public static string FormatTimeTotal
        {
            get
            {
                return "[h]:mm";
            }
        }


        public static string FractionGridSummary
        {
            get
            {
                return $"{{0:n{Fraction}}}";
            }
        }
        #endregion

        #region Keyboard
        /// <summary>
        /// Tries %WINDIR%\sysnative first, which a 32-bit process on 64-bit Windows needs in order
        /// to reach the real System32 copy. It then tries system32 and finally the bare name,
        /// leaving the process start to search the path. Any failure to start is swallowed.
        /// </summary>
        public static void KeyboardOSK()
        {
            try
            {
                // từ win 7 trở lên
                string oskPath = null;
                // If WINDIR is unset, Path.Combine throws and the catch ends the method without
                // starting anything.
                var winPath = Environment.GetEnvironmentVariable("WINDIR");

                if (oskPath == null)
                {
                    oskPath = Path.Combine(Path.Combine(winPath, "sysnative"), "osk.exe");
                    if (!File.Exists(oskPath))
                        oskPath = null;
                }

                if (oskPath == null)
                {
                    oskPath = Path.Combine(Path.Combine(winPath, "system32"), "osk.exe");
                    if (!File.Exists(oskPath))
                        oskPath = null;
                }

                if (oskPath == null)
                    oskPath = "osk.exe";

                Process.Start(oskPath);
            }
            catch (Exception)
            {

            }
        }

        public static bool GetResultDialogResultDelete(string entityName = "")
        {
            // entityName follows a space in the English text but is appended with no separator in
            // the right-to-left text.
            string message = "Are you sure to DELETE THIS item " + entityName + "?";
            if (RightToLeft)
            {
                message = "هل أنت متأكد من عملية الحذف" + entityName;
            }
            if (DialogResult.No != MessageBox.Show(message, "Confirm",
            MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// true  = DialogResult.Yes
        /// false = otherwise
        /// </summary>
        /// <returns></returns>
        public static bool GetResultDialogResultFor(string message)
        {
            // message is inserted as given, so save changes produces Are you sure to save
            // changes?; the right-to-left text has no question mark.
            string msg = "Are you sure to " + message + "?";
            if (RightToLeft)
            {
                msg = "هل أنت متأكد من " + message;
            }
            // Only an explicit No returns false; every other result returns true.
            if (DialogResult.No == MessageBox.Show(msg, "Confirm",
            MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                return false;
            }
            return true;
        }

        public static ToolStripItem[] FindToolStripItems(ToolStrip item, string btnName = "btnPrint")
        {
            // A null strip yields an empty array rather than null. Find searches nested drop-down
            // items too because searchAllChildren is true, matching on item Name, and the name
            // defaults to btnPrint.
            if (item == null) return new ToolStripItem[0];

            return item.Items.Find(btnName, true);
        }

        public static bool IsEmailAddressValid(string emailaddress)
        {
            try
            {
                // Requires a final suffix of 2 to 4 letters after the last dot, so an address
                // ending in a five-letter suffix fails. A null address makes Regex.Match throw
                // ArgumentNullException, which the FormatException catch does not handle.
                string pattern = @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}$";
                return Regex.Match(emailaddress, pattern).Success;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        #endregion

        #region Data Grid Designer Section as Special User

        /// <summary>
        /// Grid, tree list, tile and pivot layouts all share one XmlLayout folder next to the
        /// executable, with one file per name. Two controls saved under the same name therefore
        /// share a file.
        /// </summary>
        public static string XmlFolderPath()
        {
            return Path.GetDirectoryName(Application.ExecutablePath) + @"\XmlLayout";
        }
        /// <summary>
        /// Creates both layout folders when they are missing. Failures such as no write access next
        /// to the executable are ignored, so later saves fail silently as well.
        /// </summary>
        public static void CreateLayoutXmlFolder()
        {
            try
            {
                string folderName = XmlFolderPath();
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }

                folderName = XmlFormLayoutFolderPath();
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Skipped for users with ReportDesignLock and whenever SaveXml is false. If the write
        /// fails, for example because the folder does not exist yet, the catch creates the folders
        /// so the next save can succeed; this save is not retried.
        /// </summary>
        public static void SaveLayoutToXml(GridView gridView, string name)
        {
            try
            {
                if (AppBaseEntity.UserCurrentStatic != null && AppBaseEntity.UserCurrentStatic.ReportDesignLock) return;
                if (gridView == null) return;
                if (SaveXml)
                {
                    gridView.SaveLayoutToXml(XmlFolderPath() + "\\" + name + ".xml", DevExpress.Utils.OptionsLayoutBase.FullLayout);
                }

            }
            catch (Exception)
            {
                AppHelper.CreateLayoutXmlFolder();
            }
        }


        public static void RestoreLayoutFromXml(GridView gridView, string name)
        {
            try
            {
                // Row fixing and column header auto-height are set up before the restore, and
                // SaveXml is turned back on so the next save writes again. Any failure in the
                // restore, such as a missing file, is ignored and the grid keeps its current
                // layout.
                AppServer.XtraGrid.GridHelper.RefreshData_RowFixed(gridView);
                var helper = new AppServer.XtraGrid.AutoHeightHelper(gridView);
                helper.EnableColumnPanelAutoHeight();
                SaveXml = true;
                gridView.RestoreLayoutFromXml(XmlFolderPath() + "\\" + name + ".xml");
            }
            catch (Exception)
            {
            }
        }

        public static void SaveLayoutToXml(DevExpress.XtraTreeList.TreeList treeList, string name)
        {
            try
            {

                if (AppBaseEntity.UserCurrentStatic != null && AppBaseEntity.UserCurrentStatic.ReportDesignLock) return;
                if (treeList == null) return;
                if (SaveXml)
                {
                    treeList.SaveLayoutToXml(XmlFolderPath() + "\\" + name + ".xml", DevExpress.Utils.OptionsLayoutBase.FullLayout);
                }
            }
            catch (Exception)
            {
                AppHelper.CreateLayoutXmlFolder();
            }
        }
        public static void RestoreLayoutFromXml(DevExpress.XtraTreeList.TreeList treeList, string name)
        {
            try
            {
                // SaveXml is set before the restore, so saving resumes even when the restore
                // fails.
                SaveXml = true;
                treeList.RestoreLayoutFromXml(XmlFolderPath() + "\\" + name + ".xml");
            }
            catch (Exception)
            {
            }
        }

        public static void RestoreLayoutFromXml(DevExpress.XtraGrid.Views.Tile.TileView tileView, string name)
        {
            try
            {
                SaveXml = true;
                tileView.RestoreLayoutFromXml(XmlFolderPath() + "\\" + name + ".xml");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Unlike the grid and tree list saves, this save and the pivot save do not check
        /// ReportDesignLock.
        /// </summary>
        public static void SaveLayoutToXml(DevExpress.XtraGrid.Views.Tile.TileView tileView, string name)
        {
            try
            {

                if (SaveXml)
                {
                    tileView.SaveLayoutToXml(XmlFolderPath() + "\\" + name + ".xml", DevExpress.Utils.OptionsLayoutBase.FullLayout);
                }
            }
            catch (Exception)
            {
                AppHelper.CreateLayoutXmlFolder();
            }
        }


        public static void SavePivotGridControlLayoutToXml(DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl, string name)
        {
            try
            {
                if (SaveXml)
                {
                    pivotGridControl.SaveLayoutToXml(XmlFolderPath() + "\\" + name + ".xml", DevExpress.Utils.OptionsLayoutBase.FullLayout);
                }
            }
            catch (Exception)
            {
                AppHelper.CreateLayoutXmlFolder();
            }
        }

        public static void RestorePivotGridControlLayoutFromXml(DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl, string name)
        {
            try
            {
                SaveXml = true;
                pivotGridControl.RestoreLayoutFromXml(XmlFolderPath() + "\\" + name + ".xml", DevExpress.Utils.OptionsLayoutBase.FullLayout);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Name of the layout file that the default-restore button deletes. It is shared by all
        /// customization windows, so the one opened most recently decides which file is deleted.
        /// </summary>
        static string formName = null;
        /// <summary>
        /// Opens the column chooser and docks an extra Default Restore button at its bottom; that
        /// button deletes the layout file stored under name and closes the form. Users with
        /// ReportDesignLock and a null view get nothing.
        /// </summary>
        public static void ShowCustomizationGridForm(GridView gridView, string name)
        {
            try
            {
                if (AppBaseEntity.UserCurrentStatic != null && AppBaseEntity.UserCurrentStatic.ReportDesignLock) return;
                if (gridView == null) return;
                gridView.ShowCustomization();
                DevExpress.XtraEditors.BaseButton button = new DevExpress.XtraEditors.BaseButton();
                button.Click += RestoreDefaultGridLayout_Click;
                button.Text = "Default Restore";
                button.ForeColor = Color.ForestGreen;
                gridView.CustomizationForm.Controls.Add(button);
                button.Dock = DockStyle.Bottom;
                formName = name;
                SaveXml = true;
            }
            catch (Exception)
            {

            }
        }

        public static void ShowCustomizationTreeList(DevExpress.XtraTreeList.TreeList treeList, string name)
        {
            try
            {
                if (AppBaseEntity.UserCurrentStatic != null && AppBaseEntity.UserCurrentStatic.ReportDesignLock) return;
                if (treeList == null) return;
                treeList.ShowCustomization();
                DevExpress.XtraEditors.BaseButton button = new DevExpress.XtraEditors.BaseButton();
                button.Click += RestoreDefaultGridLayout_Click;
                button.Text = "Default Restore";
                button.ForeColor = Color.ForestGreen;
                treeList.CustomizationForm.Controls.Add(button);
                button.Dock = DockStyle.Bottom;
                formName = name;
                SaveXml = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Deletes the saved layout for formName, then clears SaveXml so any save that runs while
        /// the form closes writes nothing. The form is looked up by formName, and if no open form
        /// has that name the second-to-last open form is used. When the file is missing, a message
        /// is shown and nothing is closed.
        /// </summary>
        private static void RestoreDefaultGridLayout_Click(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(XmlFolderPath() + "\\" + formName + ".xml"))
                {
                    File.Delete(XmlFolderPath() + "\\" + formName + ".xml");
                    var gridForm = Application.OpenForms[formName];
                    if (gridForm == null)
                        gridForm = Application.OpenForms[Application.OpenForms.Count - 2];
                    formName = null;
                    SaveXml = false;
                    gridForm.Close();
                }
                else
                {
                    ShowMessage(GetDashBoardForm(), "File " + formName + ".xml is NOT FOUND");
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(GetDashBoardForm(), ex);
            }
        }
        /// <summary>
        /// Same as ShowCustomizationGridForm but for a pivot grid and without the ReportDesignLock
        /// and null checks; any exception, including one from a null control, is swallowed.
        /// </summary>
        public static void ShowCustomizationPivotGridControl(DevExpress.XtraPivotGrid.PivotGridControl pivotGridControl, string name)
        {
            try
            {
                pivotGridControl.ShowCustomization();
                DevExpress.XtraEditors.BaseButton button = new DevExpress.XtraEditors.BaseButton();
                button.Click += RestoreDefaultGridLayout_Click;
                button.Text = "Default Restore";
                button.ForeColor = Color.ForestGreen;
                pivotGridControl.CustomizationForm.Controls.Add(button);
                button.Dock = DockStyle.Bottom;
                formName = name;
                SaveXml = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared save switch. Every restore and customization call sets it, and only the
        /// default-restore button clears it.
        /// </summary>
        static bool SaveXml = true;
        #endregion

        #region Form Layout Section
        /// <summary>
        /// Form layouts use a separate XMLFormLayout folder, so a form layout and a grid layout
        /// with the same name do not overwrite each other.
        /// </summary>
        private static string XmlFormLayoutFolderPath()
        {
            return Path.GetDirectoryName(Application.ExecutablePath) + @"\XMLFormLayout";
        }


        public static void SaveLayoutToXml(DevExpress.XtraLayout.LayoutControl layoutControl1, string name)
        {
            try
            {
                if (SaveXml)
                {
                    layoutControl1.SaveLayoutToXml(XmlFormLayoutFolderPath() + "\\" + name + ".xml");
                }
            }
            catch (Exception)
            {
                AppHelper.CreateLayoutXmlFolder();
            }
        }

        public static void RestoreLayoutFromXml(DevExpress.XtraLayout.LayoutControl layoutControl1, string name)
        {
            try
            {
                SaveXml = true;
                layoutControl1.RestoreLayoutFromXml(XmlFormLayoutFolderPath() + "\\" + name + ".xml");
            }
            catch (Exception)
            {

            }
        }


        public static void DeleteFromXml(string name)
        {
            try
            {
                // File.Delete does not throw for a file that does not exist, and any other failure
                // is ignored here.
                File.Delete(XmlFormLayoutFolderPath() + "\\" + name + ".xml");
            }
            catch (Exception)
            {

            }
        }
        #endregion


        #region Manage Before deleted 

        /// <summary>
        /// MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter does not confirm
        /// the delete. The caller receives the raw DialogResult.
        /// </summary>
        public static DialogResult IsToBeDeleted(VoucherVO voucher)
        {
            string msg = $"This Movement has Voucher : {voucher.Code} \n Are you sure about Deleting this voucher";
            if (AppHelper.RightToLeft)
                msg = $"هذه الحركة لدية : \n {voucher.Code} \n هل انت متاكد من حذف السند";
            return DevExpress.XtraEditors.XtraMessageBox.Show(msg, "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }


        /// <summary>
        /// Icon.Question
        /// </summary>
        /// <returns></returns>
        public static DialogResult ConfirmBeforeDeleted()
        {
            string msg = "Are you sure to DELETE THIS item";
            if (AppHelper.RightToLeft)
                msg = "هل أنت متأكد من حذف هذا البند";
            return DevExpress.XtraEditors.XtraMessageBox.Show(msg, "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }


        /// <summary>
        /// Returns Yes without asking when the invoice has no linked vouchers. The vouchers are
        /// numbered from 1, so three linked vouchers are listed as 1) to 3) with their codes, and
        /// the kind description is taken from the first voucher only. No is again the default
        /// button.
        /// </summary>
        public static DialogResult ConfirmBeforeDeleted_InvoiceVouchers(InvoiceVO invoice)
        {
            if (invoice.InvoiceVouchers == null || invoice.InvoiceVouchers.Count == 0)
                return DialogResult.Yes;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < invoice.InvoiceVouchers.Count; i++)
                sb.Append($" {i + 1}) Voucher Code: {invoice.InvoiceVouchers[i].Voucher.Code} \n");
            string msg = $"This Invoice {invoice.Code} has : \n {invoice.InvoiceVouchers.Count} , {invoice.InvoiceVouchers[0].Voucher.VoucherKindDescription} Vouchers \n {sb} \n Are you sure about Deleting this invoice Code: {invoice.Code} \n\n Note: after Deleting this invoice, these vouchers Will remain in the system";
            if (AppHelper.RightToLeft)
                msg = $"هذه الفاتورة مرتبطه : \n سندات {invoice.InvoiceVouchers[0].Voucher.VoucherKindDescription} {invoice.InvoiceVouchers.Count} \n  {sb} \n هل انت متاكد من حذف الفاتورة : {invoice.Code} \n\n ملاحظة: بعد حذف الفاتورة تماما, السندات سوف تبقى في البرنامج";
            return DevExpress.XtraEditors.XtraMessageBox.Show(msg, "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Same check as the delete prompt, but for a change of customer or supplier; an invoice
        /// without vouchers returns Yes at once. The right-to-left text leaves out the count and
        /// the invoice code.
        /// </summary>
        public static DialogResult ConfirmCustomerChange_InvoiceVouchers(InvoiceVO invoice)
        {
            if (invoice.InvoiceVouchers == null || invoice.InvoiceVouchers.Count == 0)
                return DialogResult.Yes;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < invoice.InvoiceVouchers.Count; i++)
                sb.Append($" {i + 1}) Voucher Code: {invoice.InvoiceVouchers[i].Voucher.Code} \n");
            string msg = $"This Invoice {invoice.Code} has : \n {invoice.InvoiceVouchers.Count} , {invoice.InvoiceVouchers[0].Voucher.VoucherKindDescription} Vouchers \n {sb} \n Are you sure about changing the {invoice.CustomerSupplier.Name} , invoice Code: {invoice.Code} \n\n Note: after changing the {invoice.CustomerSupplier.Name} , these vouchers Will disconnected from this invoice and remain in the system";
            if (RightToLeft)
                msg = $"هذه الفاتورة مرتبطه : \n سندات \n {sb} هل أنت متأكد من تغير {invoice.CustomerSupplier.Name} , سوف يتم فك الارتباط بالسندات مع إبقاءالسندات في النظام";
            return DevExpress.XtraEditors.XtraMessageBox.Show(msg, "confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }
        /// <summary>
        /// Plays Sounds\Sound1.wav from the executable's folder without waiting for it to finish. A
        /// missing or unreadable file is swallowed by the catch.
        /// </summary>
        public static void PlaySoundItemInsert()
        {
            try
            {
                using (SoundPlayer player = new SoundPlayer(Path.GetDirectoryName(Application.ExecutablePath) + @"\Sounds\Sound1.wav"))
                {
                    player.Play();
                }
            }
            catch (Exception)
            {
            }
        }


        #endregion

        #region Un Defined

        /// <summary>
        /// Looks the form up by Name, not by caption, and returns null when no form named
        /// frmDashBoard is open; several callers pass that result on as the owner of an alert.
        /// </summary>
        public static Form GetDashBoardForm()
        {
            return Application.OpenForms["frmDashBoard"];
        }
        /// <summary>
        /// Writes into the shared SearchParameterVO instance, so the date range stays in effect for
        /// every later reader until it is set again.
        /// </summary>
        public static void SetSearchParamerterForPrint(DateTime fromDate, DateTime toDate)
        {
            SearchParameterVO.Instance.FromDate = fromDate;
            SearchParameterVO.Instance.ToDate = toDate;
        }


        #endregion

        #region Update

        /// <summary>
        /// Runs the two downloads one after the other on the caller's thread; the method has no
        /// await, so async does not change when the work happens. Each download catches its own
        /// errors, so a failure on the first file does not stop the second.
        /// </summary>
        public static async void DownloadWinUpdater()
        {
            try
            {
                string username = "FTP_USERNAME";
                string password = "FTP_PASSWORD";
                string host = "ftp://203.0.113.10"; // Replace with your FTP server's address

                // Download files from FTP
                DownloadFileFromFtp(username, password, host, "WinUpdateApp.exe");
                DownloadFileFromFtp(username, password, host, "FluentFTP.dll");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Streams the FTP response into a file named fileName in the current working directory,
        /// replacing any existing file, in 1024-byte chunks until Read returns 0. Errors are
        /// written to the console and not rethrown.
        /// </summary>
        static void DownloadFileFromFtp(string username, string password, string host, string fileName)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(host + "/" + fileName);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(username, password);

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (FileStream fileStream = File.Create(fileName))
                {
                    byte[] buffer = new byte[1024];
                    int bytesRead;
                    // Read can return fewer bytes than the buffer holds, so only bytesRead bytes
                    // are written on each pass.
                    while ((bytesRead = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error downloading file: " + ex.Message);
            }
        }

        /// <summary>
        /// Waits for the process to exit after Kill, so when this returns the process is gone
        /// unless an error was logged. Failures such as a process that has already exited are
        /// written to the console.
        /// </summary>
        static void KillProcess(Process process)
        {
            try
            {
                process.Kill();
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error killing process: " + ex.Message);
            }
        }

        /// <summary>
        /// Scans the loaded modules of every running process for a case-insensitive match on the
        /// full path, covering both a running executable and a loaded library. Processes whose
        /// modules cannot be read count as not using the file.
        /// </summary>
        static Process[] GetProcessesUsingFile(string filePath)
        {
            return Process.GetProcesses()
                .Where(p =>
                {
                    try
                    {
                        return p.Modules.Cast<ProcessModule>().Any(m => m.FileName.Equals(filePath, StringComparison.OrdinalIgnoreCase));
                    }
                    catch (Exception)
                    {
                        return false; // Unable to access process modules for whatever reason
                    }
                })
                .ToArray();
        }

        #endregion
        #region Get File Name

        public static string getAttendanceName(Data.Connection connection)
        {
            // Appends the connection's DataBaseName to a fixed prefix, so each database gets its
            // own name; getReminderServiceName follows the same pattern.
            return "Ixnono_Attendance_" + connection.DataBaseName;
        }

        public static string getReminderServiceName(Data.Connection connection)
        {
            return "Ixnono_Reminder_" + connection.DataBaseName;
        }

        #endregion
        /// <summary>
        /// Checks only direct children and returns the MainView of the first GridControl whose main
        /// view is a GridView. Grids with any other view type are passed over, and null means no
        /// match was found.
        /// </summary>
        internal static GridView GetGridView(Control.ControlCollection controls)
        {
            GridView gridView = null;

            foreach (Control control in controls)
            {
                if (control is DevExpress.XtraGrid.GridControl)
                {
                    gridView = (control as DevExpress.XtraGrid.GridControl).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                    if (gridView != null)
                    {
                        Console.WriteLine("Found GridView!");
                        break; // Found GridView, no need to continue searching
                    }
                }
            }

            return gridView;
        }

    }
}
