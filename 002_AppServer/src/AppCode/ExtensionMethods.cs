/*
 * Extension and static helpers that WinForms and DevExpress screens call to build and configure
 * their controls. Toolbar builders create buttons whose caption is English or local, chosen by
 * AppHelper.RightToLeft at call time, and whose fixed Name is what later Items[...] lookups depend
 * on, such as those in EnablePrinting and setReadOnly. Column and pivot-field helpers set display
 * formats, editors and summaries. The Bind methods fill checked combo boxes with items whose Tag
 * holds an Id or an enum value, and the matching Get methods read the checked Tags back, so a Bind
 * call must run before its Get. Layout helpers size grids beside nav bars, and Draggable keeps one
 * drag state in static fields shared by every draggable control.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using AppServer.Commons;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.DAO.Commons;
using Data.DAO.HR;
using Data.DAO.Store;
using Data.VO.Accounts.Representative;
using Data.VO.HR;
using Data.VO.Store;
using FDM;
using FDM.Store;
using WinControls;
using AppServer.DisplayScreen;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static Data.VO.HR.HRDictionaryVO;
using static Data.VO.Store.InvoiceVO;
using static Data.VO.Store.OrderVO;
using Business.Accounts.Representative;

namespace AppServer.AppCode
{
    /// <summary>
    /// Apart from the two drag fields, the class keeps no state of its own. Each helper reads
    /// settings such as AppHelper.RightToLeft when it is called, so changing that flag affects only
    /// controls built afterwards.
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Runs action on each element in enumeration order, in one pass, so a lazy LINQ query is
        /// evaluated here. An exception from action stops the loop and leaves later elements
        /// untouched. On a variable typed List&lt;T&gt;, the compiler picks List&lt;T&gt;.ForEach
        /// instead, because instance methods win over extensions.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T element in source)
                action(element);
        }

        /// <summary>
        /// Right-to-left layout for one nav bar group: the control named lUsers is moved and
        /// retitled, and every other control in the group is placed at AppHelper.ControlLeftShift.
        /// In either direction the grid is then sized to the form height minus three toolstrip
        /// heights, so in left-to-right mode only the grid height changes.
        /// </summary>
        public static void AlignControlsInNavGroup(ref GridControl gridControl, ref NavBarGroupControlContainer navBarGroupControlContainer, int formHeight, int toolStripHeight, int width = 0)
        {
            if (AppHelper.RightToLeft)
            {
                foreach (Control navBarControlItems in navBarGroupControlContainer.Controls)
                {
                    if (navBarControlItems.Name.Equals("lUsers"))
                    {
                        // The left edge is computed from the width and text length the label has
                        // before its text is replaced on the next line. Example: width 100, label
                        // width 60 and a 5-character text give Left = 165. A second call reads the
                        // length of the replaced text instead.
                        navBarControlItems.Left = width + navBarControlItems.Width + navBarControlItems.Text.Length;
                        navBarControlItems.Text = "المستخدمين";
                    }
                    else
                    {
                        navBarControlItems.Left = AppHelper.ControlLeftShift;
                    }
                }
            }
            // Example: formHeight 600 and toolStripHeight 40 give a grid 600 - 120 = 480 high.
            gridControl.Height = formHeight - toolStripHeight * 3;
        }

        /// <summary>
        /// Same label handling as the container overload, applied to every group container of the
        /// nav bar. The foreach casts each child of navBarControl to NavBarGroupControlContainer,
        /// so in right-to-left mode it expects the nav bar's child controls to be group containers
        /// only.
        /// </summary>
        public static void AlignControlsInNavGroup(ref GridControl gridControl, ref NavBarControl navBarControl, int formHeight, int toolStripHeight, int width = 0)
        {
            if (AppHelper.RightToLeft)
            {
                foreach (NavBarGroupControlContainer navBarGroupControlContainer in navBarControl.Controls)
                {
                    foreach (Control navBarControlItems in navBarGroupControlContainer.Controls)
                    {
                        if (navBarControlItems.Name.Equals("lUsers"))
                        {
                            navBarControlItems.Left = width + navBarControlItems.Width + navBarControlItems.Text.Length;
                            navBarControlItems.Text = "المستخدمين";
                        }
                        else
                        {
                            navBarControlItems.Left = AppHelper.ControlLeftShift;
                        }
                    }
                }
            }
            gridControl.Height = formHeight - toolStripHeight * 3;
        }

        /// <summary>
        /// Pivot-grid twin of the first overload: it does the same right-to-left label handling,
        /// then sets the pivot grid to formHeight minus three toolstrip heights.
        /// </summary>
        public static void AlignControlsInNavGroup(ref PivotGridControl gridControl, ref NavBarGroupControlContainer navBarGroupControlContainer, int formHeight, int toolStripHeight, int width = 0)
        {
            if (AppHelper.RightToLeft)
            {
                foreach (Control navBarControlItems in navBarGroupControlContainer.Controls)
                {
                    if (navBarControlItems.Name.Equals("lUsers"))
                    {
                        navBarControlItems.Left = width + navBarControlItems.Width + navBarControlItems.Text.Length;
                        navBarControlItems.Text = "المستخدمين";
                    }
                    else
                    {
                        navBarControlItems.Left = AppHelper.ControlLeftShift;
                    }
                }
            }
            gridControl.Height = formHeight - toolStripHeight * 3;
        }

        /// <summary>
        /// Label-only variant: it does the right-to-left label placement and leaves every grid size
        /// alone, so in left-to-right mode it changes nothing.
        /// </summary>
        public static void AlignControlsInNavGroup(ref NavBarGroupControlContainer navBarGroupControlContainer, int formHeight, int toolStripHeight, int width = 0)
        {
            if (AppHelper.RightToLeft)
            {
                foreach (Control navBarControlItems in navBarGroupControlContainer.Controls)
                {
                    if (navBarControlItems.Name.Equals("lUsers"))
                    {
                        navBarControlItems.Left = width + navBarControlItems.Width + navBarControlItems.Text.Length;
                        navBarControlItems.Text = "المستخدمين";
                    }
                    else
                    {
                        navBarControlItems.Left = AppHelper.ControlLeftShift;
                    }
                }
            }
        }

        /// <summary>
        /// Inserting at index 0 shifts every existing element up by one, which costs time in
        /// proportion to the list's length. Calling it for a, then for b, leaves b first.
        /// </summary>
        public static void AddToFront<T>(this List<T> list, T item)
        {
            list.Insert(0, item);
        }

        /// <summary>
        /// Appends the items of list that source does not already contain, in list's order, using
        /// Contains and therefore the element type's Equals. Because source grows as items are
        /// added, a value repeated in list is added once: source [a] with list [a, b, b] becomes
        /// [a, b]. A null source is ignored; a null list throws when it is enumerated.
        /// </summary>
        public static void AddList<T>(this IList<T> source, IList<T> list)
        {
            if (source == null) return;
            // index starts at the end and grows with each insert, so every Insert appends and
            // list's order is kept.
            int index = source.Count;
            foreach (var item in list)
            {
                if (!source.Contains(item))
                {
                    source.Insert(index++, item);
                }
            }
        }

        /// <summary>
        /// Keeps the first item for each Id and drops later items with the same Id, returning a new
        /// List. An empty input is returned as the same instance. Example: Ids [1, 2, 1, 3] give
        /// [1, 2, 3]. Each check scans the result built so far, so the cost grows with the square
        /// of the count.
        /// </summary>
        public static IList<T> RemoveDuplicatesSet<T>(this IList<T> items) where T : AppBaseEntity
        {
            if (items.Count == 0)
                return items;
            // Seeding with items[0] makes the loop's first pass find that Id already present and
            // skip it, so the first item appears exactly once.
            List<T> list = new List<T>
            {
                items[0]
            };

            for (int i = 0; i < items.Count; i++)
            {
                if (!list.Any(o => o.Id == items[i].Id))
                    list.Add(items[i]);
            }

            return list;
        }

        /// <summary>
        /// Appends every item of list to the end of source, in order, with no Contains check, so
        /// [a] plus [a, b] gives [a, a, b].
        /// </summary>
        public static void AddListAllowingDuplicates<T>(this IList<T> source, IList<T> list)
        {
            int index = source.Count;
            foreach (var item in list)
            {
                source.Insert(index++, item);
            }
        }

        /// <summary>
        /// Appends a second copy of every element to list itself and returns a fresh List holding
        /// the result, so [a, b] becomes [a, b, a, b] both in list and in the returned copy.
        /// Enumerating list.ToList() snapshots the elements first; adding to a List&lt;T&gt; while
        /// enumerating it directly would throw.
        /// </summary>
        public static IList AddEach<TItem>(this IList<TItem> list)
        {
            foreach (TItem o in list.ToList())
                list.Add(o);
            return list.ToList();
        }

        /// <summary>
        /// Calls Dispose on each element in order; an exception stops the loop and leaves the later
        /// elements undisposed.
        /// </summary>
        public static void DisposeItems<T>(this IEnumerable<T> source) where T : IDisposable
        {
            foreach (var element in source)
                element.Dispose();

        }

        /// <summary>
        /// Adds the Auditing button only while SessionFactoryGenerator._isAudited is true;
        /// otherwise the strip is left unchanged, so code looking up btnAuditing must allow for it
        /// being absent.
        /// </summary>
        public static void AddToolStripAuditing(this WinToolStripItm source)
        {
            if (SessionFactoryGenerator._isAudited)
            {
                ToolStripButton toolStripButton = new ToolStripButton();
                toolStripButton.Text = "Auditing";
                if (AppHelper.RightToLeft)
                    toolStripButton.Text = "التدقيق";
                // The Name is the stable key for string lookups such as Items["btnAuditing"]; the
                // Text changes with the language, so lookups rely on the Name.
                toolStripButton.Name = "btnAuditing";
                toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
                // Magenta pixels of the image are drawn transparent. Every ToolStripButton built
                // in this class sets this colour.
                toolStripButton.ImageTransparentColor = Color.Magenta;
                toolStripButton.Image = Properties.Resources.Action_Copy_32x32;
                source.Items.Add(toolStripButton);
            }
        }

        /// <summary>
        /// Shares CreateConnect with the WinToolStripIndex overload, so both strip types get an
        /// identically built Connect button.
        /// </summary>
        public static void AddToolStripConnect(this WinToolStripItm source)
        {
            source.Items.Add(CreateConnect());
        }

        /// <summary>
        /// Builds a new button on every call. A ToolStripItem belongs to one strip at a time, so
        /// each strip needs its own instance.
        /// </summary>
        private static ToolStripButton CreateConnect()
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Connect";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "الاتصال";
            toolStripButton.Name = "btnConnect";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Reload32;
            return toolStripButton;
        }

        public static void AddToolStripConnect(this WinToolStripIndex source)
        {
            source.Items.Add(CreateConnect());
        }

        /// <summary>
        /// The Status label keeps a fixed English text in both layouts and is found by its Name,
        /// tsStatus.
        /// </summary>
        public static void AddToolStripLabel(this WinToolStripIndex source)
        {
            ToolStripLabel toolStripButton = new ToolStripLabel();
            toolStripButton.Text = "Status";
            toolStripButton.Name = "tsStatus";
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// The button is found as btnLedger, a Name unrelated to its caption. Inserting at
        /// Items.Count appends, the same as Items.Add. The tooltip copies the caption chosen just
        /// before it, so it follows the language.
        /// </summary>
        public static void AddStatement(this WinToolStripIndex source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Statement";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "كشف الحساب";
            toolStripButton.ToolTipText = toolStripButton.Text;
            toolStripButton.Name = "btnLedger";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.AccountAging;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// Appends a Customization button found by the Name btnShowCustomization, with a tooltip
        /// that repeats the localized caption.
        /// </summary>
        public static void AddCustomization(this WinToolStripIndex source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Customization";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "التخصيص";
            toolStripButton.ToolTipText = toolStripButton.Text;
            toolStripButton.Name = "btnShowCustomization";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Customization;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// Appends a Transfer button named btnTransfer. It uses the Document_Up image, as the
        /// export buttons do, so only the caption and Name tell it apart from them.
        /// </summary>
        public static void AddTransfer(this WinToolStripIndex source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Transfer";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "نقل";
            toolStripButton.ToolTipText = toolStripButton.Text;
            toolStripButton.Name = "btnTransfer";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Document_Up;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// Uses the same image as the Statement button; the two are told apart only by Name, and
        /// this one is btnScheduleRecurring.
        /// </summary>
        public static void AddScheduleRecurring(this WinToolStripIndex source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Schedule Recurring";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تكرار";
            toolStripButton.ToolTipText = toolStripButton.Text;
            toolStripButton.Name = "btnScheduleRecurring";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.AccountAging;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// Takes any ToolStrip rather than a WinToolStripIndex, so it works on any strip; the
        /// button is appended as btnSelectAll.
        /// </summary>
        public static void AddSelectAll(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Select All";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تحديد الكل";
            toolStripButton.ToolTipText = toolStripButton.Text;
            toolStripButton.Name = "btnSelectAll";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Action_Grant;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// Shares its image with the Customization button and, unlike it, sets no tooltip text.
        /// </summary>
        public static void AddRegister(this WinToolStripIndex source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Register";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تسجيل";
            toolStripButton.Name = "btnRegister";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Customization;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// Appended as btnRSDPost with no tooltip; its image is the twitter_loading resource.
        /// </summary>
        public static void AddRSDPost(this WinToolStripIndex source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "RSDPost";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "ترحيل رصد";
            toolStripButton.Name = "btnRSDPost";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.twitter_loading;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// Appended as btnStatusChange with no tooltip; the braces around the caption switch make
        /// no difference to its behaviour.
        /// </summary>
        public static void AddStatusChange(this WinToolStripIndex source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Status Change";
            if (AppHelper.RightToLeft)
            {
                toolStripButton.Text = "الحالة";
            }
            toolStripButton.Name = "btnStatusChange";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.update16;
            source.Items.Insert(source.Items.Count, toolStripButton);
        }

        /// <summary>
        /// AddToolStripExport and ExportReportToMenu build the same caption and image and differ
        /// only in Name, btnExport versus ExportReportToMenu, so only Name lookups tell them apart.
        /// </summary>
        public static void AddToolStripExport(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Export";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تصدير";
            toolStripButton.Name = "btnExport";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Document_Up;
            source.Items.Add(toolStripButton);
        }

        public static void ExportReportToMenu(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Export";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تصدير";
            toolStripButton.Name = "ExportReportToMenu";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Document_Up;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// Appended as btnImport with the Copy32 image, the same Name and image that the Excel
        /// import button uses.
        /// </summary>
        public static void AddToolStripImport(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Import";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "استيراد";
            toolStripButton.Name = "btnImport";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Copy32;
            source.Items.Add(toolStripButton);
        }
        /// <summary>
        /// Uses the Name btnImport, the same as AddToolStripImport. On a strip holding both,
        /// Items["btnImport"] returns only the first match, so the two can't be told apart by Name.
        /// </summary>
        public static void AddToolStripExcelImport(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Excel Import";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "استيراد إكسل";
            toolStripButton.Name = "btnImport";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Copy32;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// Appended as btnMachineImport with the refresh image, the same image the Refresh button
        /// uses.
        /// </summary>
        public static void AddToolStripMachineImport(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Machine's Import";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "استيراد من الجهاز";
            toolStripButton.Name = "btnMachineImport";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.refresh;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// btnSave is one of the Names setReadOnly switches on and off, so a strip passed to it
        /// needs a button with this Name.
        /// </summary>
        public static void AddToolStripSave(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Save";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "حفظ";
            toolStripButton.Name = "btnSave";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.add;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// New, Save and Insert all use the add image and differ by caption and Name only.
        /// </summary>
        public static void AddToolStripNew(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "New";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "جديد";
            toolStripButton.Name = "btnNew";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.add;
            source.Items.Add(toolStripButton);
        }

        public static void AddToolStripAggregating(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Aggregating";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تجمع";
            toolStripButton.Name = "btnAggregating";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Wizard_32x32;
            source.Items.Add(toolStripButton);
        }

        public static void AddToolStripInsert(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Insert";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "إدخال";
            toolStripButton.Name = "btnInsert";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.add;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// The Return button shares the Reload32 image with the Connect button built by
        /// CreateConnect.
        /// </summary>
        public static void AddToolStripReturnInvoice(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Return";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "استرجاع";
            toolStripButton.Name = "btnReturnInvoice";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Reload32;
            source.Items.Add(toolStripButton);
        }

        public static void AddToolStripRepetition(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Repetition";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تكرار";
            toolStripButton.Name = "btnRepetition";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Action_Copy_32x32;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// Calculate (btnCalc) and Save Multi (btnSaveMulti) share the CalculateNow image.
        /// </summary>
        public static void AddToolStripCalculate(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Calculate";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "إحتساب";
            toolStripButton.Name = "btnCalc";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.CalculateNow_32x32;
            source.Items.Add(toolStripButton);
        }

        public static void AddToolStripSaveMulti(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Save Multi";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "حفظ متعدد";
            toolStripButton.Name = "btnSaveMulti";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.CalculateNow_32x32;
            source.Items.Add(toolStripButton);
        }

        public static void AddToolStripRefresh(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Refresh";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تحديث";
            toolStripButton.Name = "btnRefresh";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.refresh;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// Hosts a date picker rather than a button. The picker starts empty because IsNull is
        /// true, and it shows dates as day/month/year. The host is found by the Name btnToDate, and
        /// the picker itself is the host's Control.
        /// </summary>
        public static void AddToolDateTime(this ToolStrip source)
        {
            WinDateTime winDate = new WinDateTime
            {
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "dd/MM/yyyy",
                IsNull = true
            };
            ToolStripControlHost ToDate = new ToolStripControlHost(winDate);
            ToDate.Name = "btnToDate";
            ToDate.TextImageRelation = TextImageRelation.ImageAboveText;
            ToDate.ImageTransparentColor = Color.Magenta;
            source.Items.Add(ToDate);
        }

        /// <summary>
        /// The CheckBox and its host carry the same Name. Items["btnShowLeaseUnit"] on the strip
        /// returns the host, and the CheckBox is that host's Control.
        /// </summary>
        public static void AddToolStripShowLeaseUnit(this ToolStrip source)
        {
            var checkBox = new CheckBox();
            checkBox.Name = "btnShowLeaseUnit";
            checkBox.Text = "Show Lease Unit";
            if (AppHelper.RightToLeft)
                checkBox.Text = "عرض الوحدات المؤجرة";
            var chkShowLeaseUnit = new ToolStripControlHost(checkBox);
            chkShowLeaseUnit.Name = "btnShowLeaseUnit";
            source.Items.Add(chkShowLeaseUnit);
        }

        /// <summary>
        /// The tooltip is always the English caption, even when the button text is localized.
        /// </summary>
        public static void AddCardReader(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Card Reader";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "قراءة البطاقة";
            toolStripButton.Name = "btnCardReader";
            toolStripButton.ToolTipText = "Card Reader";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Card_in_Use_32;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// WhatsApp and SMS keep English captions in both layouts; their tooltip tells the user to
        /// include the country code.
        /// </summary>
        public static void AddToolStripWhatsapp(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "WhatsApp";
            toolStripButton.Name = "btnWhatsapp";
            toolStripButton.ToolTipText = "Include Country Code please";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.whatsapp4;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// The caption is localized, but the tooltip has the same country-code text as the WhatsApp
        /// and SMS buttons.
        /// </summary>
        public static void AddToolStripAdjustment(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Adjustment";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "تسوية";
            toolStripButton.Name = "btnAdjustment";
            toolStripButton.ToolTipText = "Include Country Code please";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Wizard_32x32;
            source.Items.Add(toolStripButton);
        }

        public static void AddToolStripSMS(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "SMS";
            toolStripButton.Name = "btnSMS";
            toolStripButton.ToolTipText = "Include Country Code please";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Comment_32x32;
            source.Items.Add(toolStripButton);
        }
        /// <summary>
        /// Loads the image from images/PenColor_32x32.png beside the executable on each call. A
        /// missing file makes Image.FromFile throw before the button is added, and the file stays
        /// locked while the loaded image is alive.
        /// </summary>
        public static void AddToolStripSign(this ToolStrip source)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Sign";
            toolStripButton.Name = "btnSign";
            toolStripButton.ToolTipText = "Sign";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Image.FromFile(Path.GetDirectoryName(Application.ExecutablePath) + @"/images/PenColor_32x32.png");
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// Adds the Lock button only when UserDAO.GetUserFormTabStatus returns true for
        /// TransactionsLock, the current user's Id and tabId. Each call makes a new UserDAO for
        /// this check.
        /// </summary>
        public static void AddToolStripTransactionsLock(this ToolStrip source, string tabId)
        {
            bool isEnable = new UserDAO().GetUserFormTabStatus("TransactionsLock", AppHelper.CurrentUser.Id, tabId, true);
            if (!isEnable)
            {
                return;
            }

            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Lock";
            if (AppHelper.RightToLeft)
                toolStripButton.Text = "قفل";
            toolStripButton.Name = "btnTransactionsLock";
            toolStripButton.ToolTipText = "Lock";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Properties.Resources.Keys_icon16;
            source.Items.Add(toolStripButton);
        }

        /// <summary>
        /// General form of the fixed builders above: the caller supplies the Name, both captions
        /// and the image. A negative index appends; otherwise the button is inserted at that
        /// position, so 0 puts it first, and an index above Items.Count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static void addButtonBy(this ToolStrip source, string Name, string EnglishText, string LocalText, Bitmap bitmap, int index = -1)
        {
            ToolStripButton toolStripButton = new ToolStripButton();
            toolStripButton.Text = EnglishText;
            if (AppHelper.RightToLeft)
                toolStripButton.Text = LocalText;
            toolStripButton.Name = Name;
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = bitmap;
            source.Items.Insert(index < 0 ? source.Items.Count : index, toolStripButton);
        }

        /// <summary>
        /// Disables btnPrintDefault only when printAfterSaveOnly is true and objectId equals
        /// Guid.Empty; every other combination enables it. The strip must hold a button of that
        /// Name, because Items[...] returns null otherwise and the Enabled assignment then throws.
        /// </summary>
        public static void EnablePrinting(this WinToolStripItm toolStripItm, bool printAfterSaveOnly, Guid objectId)
        {
            if (printAfterSaveOnly && objectId == Guid.Empty)
            {
                toolStripItm.Items["btnPrintDefault"].Enabled = false;
            }
            else
            {
                toolStripItm.Items["btnPrintDefault"].Enabled = true;
            }
        }

        /// <summary>
        /// Ties four buttons to order.IsDeleted: all four are disabled for a deleted order and all
        /// four are enabled otherwise, so this call also re-enables buttons that other code
        /// switched off. All four Names must exist on the strip.
        /// </summary>
        public static void setReadOnly(this WinToolStripItm toolStripItm, OrderVO order)
        {
            if (order.IsDeleted)
            {
                toolStripItm.Items["btnPrintDefault"].Enabled = false;
                toolStripItm.Items["btnSave"].Enabled = false;
                toolStripItm.Items["btnDelete"].Enabled = false;
                toolStripItm.Items["btnConvertToInvoice"].Enabled = false;
            }
            else
            {
                toolStripItm.Items["btnPrintDefault"].Enabled = true;
                toolStripItm.Items["btnSave"].Enabled = true;
                toolStripItm.Items["btnDelete"].Enabled = true;
                toolStripItm.Items["btnConvertToInvoice"].Enabled = true;
            }
        }

        /// <summary>
        /// Adds one group summary that computes summaryItemType over the column's FieldName and
        /// shows it in that column's group footer. Count uses AppHelper.Fraction_n_Number and every
        /// other type uses FractionGridSummary. Each call adds another item, so repeating it shows
        /// the summary twice.
        /// </summary>
        public static void AddGroupSummary(this GridColumn gridColumn, SummaryItemType summaryItemType, ref GridView gridView)
        {
            GridGroupSummaryItem groupSummary = new GridGroupSummaryItem();
            groupSummary.FieldName = gridColumn.FieldName;
            groupSummary.SummaryType = summaryItemType;
            if (summaryItemType == SummaryItemType.Count)
                groupSummary.DisplayFormat = AppHelper.Fraction_n_Number;
            else
                groupSummary.DisplayFormat = AppHelper.FractionGridSummary;
            groupSummary.ShowInGroupColumnFooter = gridColumn;
            gridView.GroupSummary.Add(groupSummary);
        }

        /// <summary>
        /// Switches footers on only when they are off, then adds a column summary. The caption goes
        /// in front of the format with a space, so caption Total gives "Total " followed by the
        /// format, and a null caption leaves just the leading space.
        /// </summary>
        public static void AddFooterSummary(this GridColumn gridColumn, SummaryItemType summaryItemType, ref GridView gridView, string caption = null)
        {
            if (!gridView.OptionsView.ShowFooter)
            {
                gridView.IsShowRowFooters();
                gridView.OptionsView.ShowFooter = true;
                gridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            }
            // Summary.Add receives the column's Name, not its FieldName, as the summary field, so
            // the two must match for the summary to read this column's data.
            if (summaryItemType == SummaryItemType.Count)
                gridColumn.Summary.Add(summaryItemType, gridColumn.Name, caption + " " + AppHelper.Fraction_n_Number);
            else
                gridColumn.Summary.Add(summaryItemType, gridColumn.Name, caption + " " + AppHelper.FractionGridSummary);
        }

        /// <summary>
        /// Banded-view twin without a caption: the display format is used on its own, with no
        /// leading space.
        /// </summary>
        public static void AddFooterSummary(this GridColumn gridColumn, SummaryItemType summaryItemType, ref BandedGridView bandedGridView)
        {
            if (!bandedGridView.OptionsView.ShowFooter)
            {
                bandedGridView.IsShowRowFooters();
                bandedGridView.OptionsView.ShowFooter = true;
                bandedGridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;
            }
            if (summaryItemType == SummaryItemType.Count)
                gridColumn.Summary.Add(summaryItemType, gridColumn.Name, AppHelper.Fraction_n_Number);
            else
                gridColumn.Summary.Add(summaryItemType, gridColumn.Name, AppHelper.FractionGridSummary);
        }

        /// <summary>
        /// Replaces the column's editor with a picture editor that offers its context menu with
        /// zoom, camera and edit items. Squeeze shrinks images larger than the cell and leaves
        /// smaller ones at their own size.
        /// </summary>
        public static void AddRepositoryItemPictureEdit(this GridColumn gridColumn)
        {
            RepositoryItemPictureEdit repositoryItemPictureEdit = new RepositoryItemPictureEdit();
            repositoryItemPictureEdit.ShowMenu = true;
            repositoryItemPictureEdit.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemPictureEdit.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Always;
            repositoryItemPictureEdit.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemPictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            repositoryItemPictureEdit.CreateEditor();
            gridColumn.ColumnEdit = repositoryItemPictureEdit;
        }

        /// <summary>
        /// Disables the contents of every tab page but not the tab control itself, so the user can
        /// still switch tabs.
        /// </summary>
        public static void SetChildrenReadOnly(this XtraTabControl xtraTabControl)
        {
            foreach (XtraTabPage tabPages in xtraTabControl.TabPages)
            {
                DisenablePageChildren(tabPages);
            }
        }
        public static void SetTabPageChildrenReadOnly(this XtraTabPage tabPage)
        {
            DisenablePageChildren(tabPage);
        }

        /// <summary>
        /// Works one level deep: a control without children is disabled, while a control with
        /// children stays enabled and each of its direct children is disabled. A disabled control
        /// also blocks input to its own descendants, so deeper editors are stopped through their
        /// disabled parent.
        /// </summary>
        private static void DisenablePageChildren(XtraTabPage tabPage)
        {
            foreach (Control ctrl in tabPage.Controls)
            {
                if (ctrl.HasChildren)
                {
                    foreach (Control childCtrl in ctrl.Controls)
                    {
                        childCtrl.Enabled = false;
                    }
                }
                else
                {
                    ctrl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// FormatType must be Numeric for the numeric format string to be applied to the column's
        /// values.
        /// </summary>
        public static void AddDisplayFormat_Numeric(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn.DisplayFormat.FormatString = AppHelper.NumericFormat;
        }

        public static void AddDisplayFormat_HideZeroShowNegative(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn.DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
        }

        /// <summary>
        /// Builds a three-section format for positive, negative and zero values. With fraction 2
        /// the string is {0:##,0.00;-##,###.00;#}, so with comma grouping 1234.5 shows as 1,234.50,
        /// -5 as -5.00, and 0 as an empty cell, because the # section prints nothing for zero.
        /// </summary>
        public static void AddDisplayFormat_HideZeroShowNegative(this GridColumn gridColumn, int fraction)
        {
            gridColumn.DisplayFormat.FormatType = FormatType.Numeric;

            string fractionDigit = getFractionDigit(fraction);

            gridColumn.DisplayFormat.FormatString = "{0:##,0." + fractionDigit + ";-##,###." + fractionDigit + ";#}";
        }

        /// <summary>
        /// For a single-digit fraction, returns that many zeros. Example: 2 becomes "2" padded to
        /// "002", and removing the last character leaves "00"; 0 gives an empty string.
        /// </summary>
        public static string getFractionDigit(int fraction)
        {
            string zeros = fraction.ToString().PadLeft(fraction + 1, '0');
            zeros = zeros.Remove(zeros.Length - 1);
            return zeros;
        }

        /// <summary>
        /// Applies the same hide-zero format to the field's header values (ValueFormat) and to its
        /// data cells (CellFormat).
        /// </summary>
        public static void AddValueFormat_HideZeroShowNegative(this PivotGridField pivotGridField)
        {
            pivotGridField.ValueFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.ValueFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
            pivotGridField.CellFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            pivotGridField.CellFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;
        }

        /// <summary>
        /// Attaches a new CustomDrawCell handler on each call. The lambda captures this column, and
        /// the handler blanks zeros only in cells whose column Name matches it; a second call for
        /// the same column adds a duplicate handler.
        /// </summary>
        public static void AddCustomDrawCell_HideZero(this GridColumn gridColumn, ref GridView gridView)
        {
            gridView.CustomDrawCell += (sender, e) => GridView_CustomDrawCell(sender, e, gridColumn);
        }

        /// <summary>
        /// Adds a column whose FieldName equals name, drawn as a progress bar. PercentView false
        /// makes the bar's title show the value itself, and the format adds a percent sign, so 45.5
        /// shows as 45.50% with two default decimals.
        /// </summary>
        public static void AddPercentageColumn(this GridView gridView, string name)
        {
            GridColumn layoutColumn = new GridColumn();
            RepositoryItemProgressBar percentageProgressBar = new RepositoryItemProgressBar();
            percentageProgressBar.PercentView = false;
            percentageProgressBar.ShowTitle = true;
            layoutColumn.ColumnEdit = percentageProgressBar;
            layoutColumn.Name = name;
            layoutColumn.FieldName = name;
            layoutColumn.DisplayFormat.FormatString = "{0:n}%";
            layoutColumn.DisplayFormat.FormatType = FormatType.Numeric;
            // Count + 1 lies past the last visible position, so the view places the column after
            // all existing ones.
            layoutColumn.VisibleIndex = gridView.Columns.Count + 1;
            layoutColumn.Caption = HelperName.IsCalculated;
            gridView.Columns.Add(layoutColumn);

        }

        /// <summary>
        /// Builds the field path of the CreatedDate column. An empty name gives CreatedDate, and
        /// name Order gives Order.CreatedDate, a nested member path. The column uses AddDateFormat
        /// and stays hidden unless isVisible is true.
        /// </summary>
        public static void AddCreatedDateColumn(this GridView gridView, string name = "", bool isVisible = false)
        {
            if (!string.IsNullOrEmpty(name))
            {
                name += ".CreatedDate";
            }
            else
            {
                name = "CreatedDate";
            }

            GridColumn layoutColumn = new GridColumn();
            layoutColumn.Name = name;
            layoutColumn.FieldName = name;
            layoutColumn.AddDateFormat();
            layoutColumn.VisibleIndex = gridView.Columns.Count + 1;
            layoutColumn.Caption = HelperName.CreatedDate;
            layoutColumn.Visible = isVisible;
            gridView.Columns.Add(layoutColumn);

        }

        /// <summary>
        /// Blanks the drawn cell text when its value is zero, and matches by column Name, not
        /// FieldName.
        /// </summary>
        private static void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e, GridColumn gridColumn)
        {
            // Only GridView senders are handled, and cells of other columns keep their text.
            var gridView = sender as GridView;
            if (gridView != null && e.Column.Name == gridColumn.Name)
            {
                var cellValue = e.CellValue;
                // The value's text is parsed as a decimal in the current culture, so 0, 0.00 and a
                // zero of any numeric type are blanked. Values that do not parse, such as plain
                // text, are left as they are.
                if (cellValue != null && decimal.TryParse(cellValue.ToString(), out decimal number) && number == 0)
                    e.DisplayText = "";
            }
        }

        /// <summary>
        /// Same as the hide-zero variant but uses AppHelper.FractionDigitShowZeroShowNegative, so
        /// zero stays visible.
        /// </summary>
        public static void AddDisplayFormat_ShowZeroShowNegative(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn.DisplayFormat.FormatString = AppHelper.FractionDigitShowZeroShowNegative;
        }

        public static void AddDateFormat(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn.DisplayFormat.FormatString = AppHelper.FormatDate;
        }

        /// <summary>
        /// The dddd pattern shows the full weekday name in the current culture instead of the date.
        /// </summary>
        public static void AddDateFormat_DayOfWeek(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn.DisplayFormat.FormatString = "dddd";
        }

        public static void AddTimeFormat(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn.DisplayFormat.FormatString = AppHelper.FormatTime;
        }

        public static void AddDateTimeFormat(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn.DisplayFormat.FormatString = AppHelper.FormatDateTime;
        }

        public static void AddTimeFormat_AMPM(this GridColumn gridColumn)
        {
            gridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn.DisplayFormat.FormatString = AppHelper.FormatTime_AMPM;
        }

        /// <summary>
        /// Rebinds the column to the nested field Item.Photo under the Name Photo and shows the
        /// image stretched, with a {Name} caption over a white band at alpha 200. BestFit runs
        /// before Width is set, so the final width is always 120.
        /// </summary>
        public static void AddItemPhoto(this GridColumn column)
        {
            column.Name = "Photo";
            column.FieldName = "Item.Photo";

            RepositoryItemPictureEdit repositoryItemPictureEdit = new RepositoryItemPictureEdit();
            repositoryItemPictureEdit.Caption.Appearance.BackColor = Color.FromArgb(200, Color.White);
            repositoryItemPictureEdit.Caption.Appearance.ForeColor = Color.FromArgb(40, 40, 40);
            repositoryItemPictureEdit.Caption.Text = "{Name}";
            repositoryItemPictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;

            column.BestFit();
            column.ColumnEdit = repositoryItemPictureEdit;
            column.Width = 120;
        }

        /// <summary>
        /// Grid editor for time spans. The display format and the edit mask both use
        /// AppHelper.FormatTime, the caret moves on to the next part as the user types, and
        /// AddKeyDown sends arrow keys to the spin. The column's own display format is set to the
        /// same time format.
        /// </summary>
        public static void AddTimeFormat_RepositoryItemTimeSpanEdit(this GridColumn gridColumn)
        {
            RepositoryItemTimeSpanEdit repositoryItemTimeSpan = new RepositoryItemTimeSpanEdit();
            repositoryItemTimeSpan.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemTimeSpan.DisplayFormat.FormatString = AppHelper.FormatTime;
            repositoryItemTimeSpan.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            repositoryItemTimeSpan.Mask.EditMask = AppHelper.FormatTime;
            repositoryItemTimeSpan.Mask.UseMaskAsDisplayFormat = true;
            repositoryItemTimeSpan.AddKeyDown();
            gridColumn.AddTimeFormat();
            gridColumn.ColumnEdit = repositoryItemTimeSpan;
        }
        /// <summary>
        /// Pivot version: it sets EditMask on the item directly, attaches no arrow-key handler, and
        /// gets the field's value format from the PivotGridField overload of AddTimeFormat.
        /// </summary>
        public static void AddTimeFormat_RepositoryItemTimeSpanEdit(this PivotGridField pivotGridField)
        {
            RepositoryItemTimeSpanEdit repositoryItemTimeSpan = new RepositoryItemTimeSpanEdit();
            repositoryItemTimeSpan.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemTimeSpan.DisplayFormat.FormatString = AppHelper.FormatTime;
            repositoryItemTimeSpan.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            repositoryItemTimeSpan.EditMask = AppHelper.FormatTime;
            repositoryItemTimeSpan.Mask.UseMaskAsDisplayFormat = true;
            pivotGridField.AddTimeFormat();
            pivotGridField.FieldEdit = repositoryItemTimeSpan;
        }

        /// <summary>
        /// Each call attaches the handler again, so calling it twice on one item makes each arrow
        /// press spin twice.
        /// </summary>
        public static void AddKeyDown(this RepositoryItemDateEdit repositoryItemDateTime)
        {
            repositoryItemDateTime.KeyDown += RepositoryItemDateTime_KeyDown;
        }

        /// <summary>
        /// On Up or Down, looks up TimeEdit's non-public instance method DoSpin by reflection and
        /// calls it on the editor that raised the event, passing true for Up and false for Down. It
        /// then marks the key handled so the editor's own arrow handling does not also run. If
        /// DoSpin is not found, the key is left unhandled. The lookup repeats on every arrow press.
        /// </summary>
        private static void RepositoryItemDateTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                System.Reflection.MethodInfo methodInfo =
                    typeof(DevExpress.XtraEditors.TimeEdit).GetMethod("DoSpin",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (methodInfo != null)
                {
                    methodInfo.Invoke(sender, new object[] { (e.KeyCode == Keys.Up) });
                    e.Handled = true;
                }
            }
        }

        public static void AddKeyDown(this RepositoryItemTimeSpanEdit repositoryItemDateTime)
        {
            repositoryItemDateTime.KeyDown += RepositoryItemDateTime_KeyDown;
        }

        /// <summary>
        /// Sets only ValueFormat, the format of the field's header values; data cells keep their
        /// own format.
        /// </summary>
        public static void AddDateFormat(this PivotGridField pivotGridField)
        {
            pivotGridField.ValueFormat.FormatType = FormatType.DateTime;
            pivotGridField.ValueFormat.FormatString = AppHelper.FormatDate;
        }

        public static void AddTimeFormat(this PivotGridField pivotGridField)
        {
            pivotGridField.ValueFormat.FormatType = FormatType.DateTime;
            pivotGridField.ValueFormat.FormatString = AppHelper.FormatTime;
        }

        /// <summary>
        /// Like AddTimeFormat for pivot fields, but uses AppHelper.FormatTimeTotal.
        /// </summary>
        public static void TotalTimeFormat(this PivotGridField pivotGridField)
        {
            pivotGridField.ValueFormat.FormatType = FormatType.DateTime;
            pivotGridField.ValueFormat.FormatString = AppHelper.FormatTimeTotal;
        }

        /// <summary>
        /// Extension on the file name: writes Photo into the ScreenShots folder under the
        /// application base directory, replacing any file of that name, then opens it with
        /// Process.Start. A null Photo does nothing. Every exception, such as one from a missing
        /// ScreenShots folder, is swallowed, so the caller never learns of a failure.
        /// </summary>
        public static void OpenFile(this string FileName, byte[] Photo)
        {
            try
            {
                if (Photo == null)
                    return;
                string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "ScreenShots", FileName);
                using (FileStream fileStream = new FileStream(FilePath, FileMode.Create))
                {
                    using (BinaryWriter binaryWriter = new BinaryWriter(fileStream))
                    {
                        binaryWriter.Write(Photo);
                        binaryWriter.Close();
                    }
                }
                System.Diagnostics.Process.Start(FilePath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The same as InvoiceItemVO.DisplayPrice_VFD, called on the display: shows the item line on
        /// the display vfd when the display screen config is active.
        /// </summary>
        public static void DisplayPrice_VFD(this Vfd display, InvoiceItemVO invoiceItem, ConfigDisplayScreen configDisplayScreen, Vfd vfd)
        {
            // A null vfd falls back to the display this method is called on, so
            // display.DisplayPrice_VFD(item, config, null) writes to display itself.
            invoiceItem.DisplayPrice_VFD(configDisplayScreen, vfd ?? display);
        }

        /// <summary>
        /// Shows one invoice line on the display when configDisplayScreen is active. It sets the
        /// port from the config, connects, clears the screen, writes the item's English name with
        /// its rounded net total, writes a Total line and disconnects. When Connect returns false,
        /// nothing is written.
        /// </summary>
        public static void DisplayPrice_VFD(this InvoiceItemVO invoiceItem, ConfigDisplayScreen configDisplayScreen, Vfd vfd)
        {
            try
            {
                if (configDisplayScreen.IsActive)
                {
                    vfd.PortName = configDisplayScreen.PortName;
                    if (vfd.Connect())
                    {
                        vfd.SendCommand(VfdCommands.ClearScreen);
                        vfd.SendCommand(VfdCommands.MoveCursorToTopLeft);
                        // decimal.Round rounds a midpoint to the even digit, so 2.345 becomes 2.34
                        // and 2.355 becomes 2.36.
                        decimal roundTotal = decimal.Round(invoiceItem.TotalNet, 2);
                        string displayLine = invoiceItem.Item.EnglishName;
                        // Names of 20 or more characters are cut so that name, colon and total
                        // fill 20 characters. Example: total 123.46 is 6 characters, so the name
                        // keeps 13, and 13 + 1 + 6 = 20. Names of up to 19 characters are kept
                        // whole, so their line can run past 20.
                        if (displayLine.Length > 19)
                        {
                            displayLine = displayLine.Substring(0, 20 - roundTotal.ToString().Length - 1);
                        }
                        // Inserting at Length appends. The total is formatted again from TotalNet,
                        // which gives the same text as roundTotal.
                        displayLine = displayLine.Insert(displayLine.Length, ":" +
                        decimal.Round(invoiceItem.TotalNet, 2));
                        vfd.SendData(displayLine);
                        // The Total line adds this line's TotalNet to the invoice's
                        // InvoiceTotalNet and formats the sum with AppHelper.ConvertToString.
                        vfd.SendData("Total:" + AppHelper.ConvertToString(invoiceItem.Invoice.InvoiceTotalNet + invoiceItem.TotalNet));
                        vfd.Disconnect();
                    }
                }
            }
            catch (Exception)
            {
                // Runs for any exception, including one thrown by Connect, by SendData, or by
                // Substring when the total text leaves no room for the name; the exception is then
                // swallowed.
                vfd.Disconnect();
            }
        }


        /// <summary>
        /// Appends every user from fdm.GetAllUsersForSearch as an unchecked item whose Tag holds
        /// the user Id. Existing items are kept, so a second call lists each user twice.
        /// </summary>
        public static void BindUsersForCheckedListBoxItem(ref CheckedComboBoxEdit checkedComboBoxEdit, FDMBase fdm)
        {
            foreach (var user in fdm.GetAllUsersForSearch())
            {
                CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                checkedListBoxItem.Description = user.Name;
                checkedListBoxItem.Tag = user.Id;
                checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
            }
        }
        /// <summary>
        /// Same pattern for order properties: the Name becomes the description, the Id the Tag, and
        /// each item is appended unchecked to the existing items.
        /// </summary>
        public static void BindOrderProperty(this CheckedComboBoxEdit checkedComboBoxEdit, FDMBase fdm)
        {
            foreach (var orderProperty in fdm.GetOrderProperties())
            {
                CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                checkedListBoxItem.Description = orderProperty.Name;
                checkedListBoxItem.Tag = orderProperty.Id;
                checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
            }
        }

        /// <summary>
        /// When GetUserFormTabStatus returns true for ReportUserFilter, the current user and tabId,
        /// the list holds only the current user from AppBaseEntity.UserCurrentStatic, checked, and
        /// the control is disabled so the user cannot change the selection. Otherwise all users are
        /// listed unchecked.
        /// </summary>
        public static void BindUsersForCheckedListBoxItem_UserFilter(ref WinCheckedComboBoxEdit checkedComboBoxEdit, FDMBase fdm, string tabId)
        {
            if (new UserDAO().GetUserFormTabStatus("ReportUserFilter", AppBaseEntity.UserCurrentStatic.Id, tabId, false))
            {
                CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                checkedListBoxItem.Description = AppBaseEntity.UserCurrentStatic.Name;
                checkedListBoxItem.Tag = AppBaseEntity.UserCurrentStatic.Id;
                checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
                checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
                checkedComboBoxEdit.Enabled = false;
            }
            else
            {
                foreach (var user in fdm.GetAllUsersForSearch())
                {
                    CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                    checkedListBoxItem.Description = user.Name;
                    checkedListBoxItem.Tag = user.Id;
                    checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                    checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list for one invoice property. The types stored for invoicePropertyId come
        /// first, checked; then four base types and a kind-dependent return type are added
        /// unchecked unless already present. Example: a property storing InvoiceSale with kind
        /// PatternRent gives InvoiceSale checked, then InvoicePurchased, InvoiceTransfer,
        /// InvoiceDamaged and InvoiceRentSalesReturn unchecked.
        /// </summary>
        public static void BindUsersForCheckedListBoxItem_InvoicePropertyType(ref WinCheckedComboBoxEdit checkedComboBoxEdit, InvoiceVO.Kinds kind, FDMBase fdm, Guid invoicePropertyId)
        {
            checkedComboBoxEdit.Properties.Items.Clear();
            foreach (var type in new InvoicePropertiesDAO().getInvoicePropertyType(invoicePropertyId))
            {
                CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                // The description comes from DataHelper.GetDescriptionResource. The Tag holds
                // type.Type itself, which GetCheckedInvoiceTypes returns only when it is an
                // InvoiceTypes value.
                checkedListBoxItem.Description = DataHelper.GetDescriptionResource(type.Type);
                checkedListBoxItem.Tag = type.Type;
                checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
                checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
            }
            List<InvoiceTypes> invoiceTypes = new List<InvoiceTypes>();
            invoiceTypes.Add(InvoiceTypes.InvoiceSale);
            invoiceTypes.Add(InvoiceTypes.InvoicePurchased);
            invoiceTypes.Add(InvoiceTypes.InvoiceTransfer);
            invoiceTypes.Add(InvoiceTypes.InvoiceDamaged);
            // Rent and renewal kinds add the rent return type, and purchase and sales kinds add
            // the sale return type; any other kind adds neither.
            if (kind == InvoiceVO.Kinds.PatternRent || kind == InvoiceVO.Kinds.PatternRenewal)
            {
                invoiceTypes.Add(InvoiceTypes.InvoiceRentSalesReturn);
            }
            else
            if (kind == InvoiceVO.Kinds.PatternPurchased || kind == InvoiceVO.Kinds.PatternSales)
            {
                invoiceTypes.Add(InvoiceTypes.InvoiceSaleReturns);
            }

            foreach (InvoiceVO.InvoiceTypes value in invoiceTypes)
            {
                // Tag.Equals compares boxed values, so a stored type counts as present only if its
                // Tag is the same InvoiceTypes value.
                if (!checkedComboBoxEdit.Properties.Items.Any(o => o.Tag.Equals(value)))
                {
                    CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                    checkedListBoxItem.Description = DataHelper.GetDescriptionResource(value);
                    checkedListBoxItem.Tag = value;
                    checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
                }
            }
        }

        /// <summary>
        /// Clears the list, then adds each type in DataHelper.InvoiceTypeList once, unchecked,
        /// skipping values already present.
        /// </summary>
        public static void BindInvoiceType(this WinCheckedComboBoxEdit checkedComboBoxEdit)
        {
            checkedComboBoxEdit.Properties.Items.Clear();
            foreach (InvoiceVO.InvoiceTypes value in DataHelper.InvoiceTypeList)
            {
                if (!checkedComboBoxEdit.Properties.Items.Any(o => o.Tag.Equals(value)))
                {
                    CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                    checkedListBoxItem.Description = DataHelper.GetDescriptionResource(value);
                    checkedListBoxItem.Tag = value;
                    checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
                }
            }
        }

        /// <summary>
        /// Returns the InvoiceTypes tags of the checked items in list order. Checked items whose
        /// Tag has another type are skipped, and nothing checked gives an empty list.
        /// </summary>
        public static List<InvoiceTypes> GetCheckedInvoiceTypes(ref WinCheckedComboBoxEdit cbInvoicePropertyType)
        {
            List<InvoiceTypes> invoiceTypes = new List<InvoiceTypes>();
            for (int i = 0; i < cbInvoicePropertyType.Properties.Items.Count; i++)
            {
                if (cbInvoicePropertyType.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    InvoiceTypes invoiceType;
                    object item = cbInvoicePropertyType.Properties.Items[i].Tag;
                    if (item is InvoiceTypes)
                    {
                        invoiceType = (InvoiceTypes)item;
                        invoiceTypes.Add(invoiceType);
                    }
                }
            }
            return invoiceTypes;
        }

        /// <summary>
        /// Replaces search.UserIds with the Guid tags of the checked items; nothing checked leaves
        /// the list empty. The (Guid) cast throws InvalidCastException if a checked item's Tag is
        /// not a Guid.
        /// </summary>
        public static void AddSelectedUsers(ref InvoiceFDM.Search search, WinCheckedComboBoxEdit cbUsers)
        {
            search.UserIds.Clear();
            for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
            {
                if (cbUsers.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                }
            }
        }

        /// <summary>
        /// Lists OrderVO.Kinds from PatternPurchased to PatternSales inclusive, all checked, by
        /// stepping the underlying number. Every number between the two, named or not, becomes an
        /// item, so the result depends on how the enum members are numbered.
        /// </summary>
        public static void BindOrderKinds(this WinCheckedComboBoxEdit winCheckedComboBoxEdit)
        {
            winCheckedComboBoxEdit.Properties.Items.Clear();
            List<OrderVO.Kinds> enums = new List<OrderVO.Kinds>();
            for (OrderVO.Kinds i = OrderVO.Kinds.PatternPurchased; i <= OrderVO.Kinds.PatternSales; i = i + 1)
            {
                enums.Add(i);
            }
            foreach (var value in enums)
            {
                if (!winCheckedComboBoxEdit.Properties.Items.Any(o => o.Tag.Equals(value)))
                {
                    CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                    checkedListBoxItem.Description = DataHelper.GetDescriptionResource(value);
                    checkedListBoxItem.Tag = value;
                    checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
                    winCheckedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
                }
            }
        }

        /// <summary>
        /// Reads back the checked OrderVO.Kinds tags in list order, skipping tags of other types.
        /// </summary>
        public static List<OrderVO.Kinds> GetOrderKinds(ref WinCheckedComboBoxEdit winCheckedComboBoxEdit)
        {
            List<OrderVO.Kinds> kinds = new List<OrderVO.Kinds>();
            for (int i = 0; i < winCheckedComboBoxEdit.Properties.Items.Count; i++)
            {
                if (winCheckedComboBoxEdit.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    OrderVO.Kinds kind;
                    object item = winCheckedComboBoxEdit.Properties.Items[i].Tag;
                    if (item is OrderVO.Kinds)
                    {
                        kind = (OrderVO.Kinds)item;
                        kinds.Add(kind);
                    }
                }
            }
            return kinds;
        }

        /// <summary>
        /// Same approach as BindOrderKinds for OrderTypes, from Order to Sanad inclusive, with
        /// every item checked.
        /// </summary>
        public static void BindOrderTypes(this WinCheckedComboBoxEdit winCheckedComboBoxEdit)
        {
            winCheckedComboBoxEdit.Properties.Items.Clear();
            List<OrderVO.OrderTypes> enums = new List<OrderTypes>();
            for (OrderVO.OrderTypes i = OrderTypes.Order; i <= OrderTypes.Sanad; i = i + 1)
            {
                enums.Add(i);
            }
            foreach (var value in enums)
            {
                if (!winCheckedComboBoxEdit.Properties.Items.Any(o => o.Tag.Equals(value)))
                {
                    CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                    checkedListBoxItem.Description = DataHelper.GetDescriptionResource(value);
                    checkedListBoxItem.Tag = value;
                    checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Checked;
                    winCheckedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
                }
            }
        }

        /// <summary>
        /// Reads back the checked OrderTypes tags in list order; a checked item with any other Tag
        /// type is skipped.
        /// </summary>
        public static List<OrderVO.OrderTypes> GetOrderTypes(ref WinCheckedComboBoxEdit winCheckedComboBoxEdit)
        {
            List<OrderVO.OrderTypes> kinds = new List<OrderTypes>();
            for (int i = 0; i < winCheckedComboBoxEdit.Properties.Items.Count; i++)
            {
                if (winCheckedComboBoxEdit.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    OrderVO.OrderTypes kind;
                    object item = winCheckedComboBoxEdit.Properties.Items[i].Tag;
                    if (item is OrderVO.OrderTypes)
                    {
                        kind = (OrderVO.OrderTypes)item;
                        kinds.Add(kind);
                    }
                }
            }
            return kinds;
        }

        /// <summary>
        /// Loads the entries for entityKind through HRDictionaryDAO and passes the list to the
        /// lookup through DataSourceIList.
        /// </summary>
        public static void BindHRDictionary(this WinLookUpEdit checkedComboBoxEdit, EntityKinds entityKind)
        {
            IList<HRDictionaryVO> hrDictionaryVOList = new HRDictionaryDAO().GetList(entityKind);
            checkedComboBoxEdit.DataSourceIList<HRDictionaryVO>(hrDictionaryVOList);
        }
        /// <summary>
        /// Appends each entry unchecked, with its Name as the description and its Id as the Tag,
        /// without clearing earlier items.
        /// </summary>
        public static void BindHRDictionary(this WinCheckedComboBoxEdit checkedComboBoxEdit, EntityKinds entityKind)
        {
            IList<HRDictionaryVO> hrDictionaryVOList = new HRDictionaryDAO().GetList(entityKind);
            for (int i = 0; i < hrDictionaryVOList.Count; i++)
            {
                CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                checkedListBoxItem.Description = hrDictionaryVOList[i].Name;
                checkedListBoxItem.Tag = hrDictionaryVOList[i].Id;
                checkedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
            }
        }
        /// <summary>
        /// Collects the Guid tags of checked items, the reverse of the checked-combo
        /// BindHRDictionary; checked items without a Guid Tag are skipped.
        /// </summary>
        public static List<Guid> GetHRDictionaryIds(ref WinCheckedComboBoxEdit winCheckedComboBoxEdit)
        {
            List<Guid> hrDictionaryIdList = new List<Guid>();
            for (int i = 0; i < winCheckedComboBoxEdit.Properties.Items.Count; i++)
            {
                if (winCheckedComboBoxEdit.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    Guid itemId;
                    object item = winCheckedComboBoxEdit.Properties.Items[i].Tag;
                    if (item is Guid)
                    {
                        itemId = (Guid)item;
                        hrDictionaryIdList.Add(itemId);
                    }
                }
            }
            return hrDictionaryIdList;
        }

        /// <summary>
        /// Clears the list, then adds the representatives that RepresentativeBE.GetBy returns for
        /// these arguments, unchecked, with each Id as the Tag.
        /// </summary>
        public static void Bind_Representative(this WinCheckedComboBoxEdit winCheckedComboBoxEdit)
        {
            winCheckedComboBoxEdit.Properties.Items.Clear();
            foreach (var item in new RepresentativeBE().GetBy(Guid.Empty, ""))
            {
                CheckedListBoxItem checkedListBoxItem = new CheckedListBoxItem();
                checkedListBoxItem.Description = item.Name;
                checkedListBoxItem.Tag = item.Id;
                checkedListBoxItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                winCheckedComboBoxEdit.Properties.Items.Add(checkedListBoxItem);
            }
        }

        /// <summary>
        /// Places the nav bar at the left edge and the grid to its right, filling the width less 1%
        /// and matching the nav bar's height. Example: width 1000 and a nav bar 200 wide give a
        /// grid 1000 - 200 - 10 = 790 wide. Convert.ToInt16 rounds the 1% to the nearest whole
        /// number, with halves going to even.
        /// </summary>
        public static void navBarControl_SizeChanged(ref NavBarControl navBarControl, ref GridControl gcDiscountList, WinToolStripIndex winToolStripIndex, int height, int width)
        {
            navBarControl.Left = 0;
            gcDiscountList.Width = width - navBarControl.Width - Convert.ToInt16(width * 0.01);
            gcDiscountList.Left = navBarControl.Right;
            gcDiscountList.Height = navBarControl.Height;
        }

        /// <summary>
        /// Report variant: leaves 1.2% of the width free and sets the grid to height minus 75
        /// rather than the nav bar's height. Example: width 1000, height 700 and a nav bar 200 wide
        /// give a grid 788 wide and 625 high.
        /// </summary>
        public static void navBarControl_SizeChanged(ref NavBarControl navBarControl, ref GridControl gcDiscountList, WinToolStripReportIndex winToolStripIndex, int height, int width)
        {
            navBarControl.Left = 0;
            gcDiscountList.Width = width - navBarControl.Width - Convert.ToInt16(width * 0.012);
            gcDiscountList.Left = navBarControl.Right;
            gcDiscountList.Height = height - 75;
        }

        /// <summary>
        /// Pivot variant: uses the same 1.2% margin as the report grid but takes the nav bar's
        /// height.
        /// </summary>
        public static void navBarControl_SizeChanged(ref NavBarControl navBarControl, ref PivotGridControl pivotGridControl1, WinToolStripReportIndex tsInvoiceVoucherReport, int height, int width)
        {
            navBarControl.Left = 0;
            pivotGridControl1.Width = width - navBarControl.Width - Convert.ToInt16(width * 0.012);
            pivotGridControl1.Left = navBarControl.Right;
            pivotGridControl1.Height = navBarControl.Height;
        }

        /// <summary>
        /// Sets up a tree of records linked by Id and Parent.Id. It adds a hidden Parent.Id column,
        /// an editable Show column bound to IsShow, and read-only Code and Name columns. Node check
        /// boxes write to IsShow, and after each check the handler in Commons.WinControlExtention
        /// runs, not the private handler of the same name in this class.
        /// </summary>
        public static void CreateItemGroupTree(ref TreeList tvStore)
        {
            TreeListColumn column = new TreeListColumn();
            column.Caption = "Parent Id";
            column.FieldName = "Parent.Id";
            column.Visible = false;
            tvStore.Columns.Add(column);
            column = new TreeListColumn();
            column.Caption = "Show";
            column.FieldName = "IsShow";
            column.OptionsColumn.AllowEdit = true;
            column.VisibleIndex = 1;
            tvStore.Columns.Add(column);
            column = new TreeListColumn();
            column.Caption = "Code";
            column.FieldName = "Code";
            column.OptionsColumn.FixedWidth = true;
            column.OptionsColumn.AllowEdit = false;
            // Width is set to MinWidth here and to 125 below; the later value wins, and FixedWidth
            // holds that width when the tree resizes.
            column.Width = column.MinWidth;
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            column.VisibleIndex = 2;
            column.Width = 125;
            tvStore.Columns.Add(column);
            column = new TreeListColumn();
            column.Caption = "Name";
            column.FieldName = "Name";
            column.OptionsColumn.AllowEdit = false;
            column.VisibleIndex = 3;
            tvStore.Columns.Add(column);

            // ParentFieldName and KeyFieldName make the tree nest each record under the record
            // whose Id equals its Parent.Id.
            tvStore.ParentFieldName = "Parent.Id";
            tvStore.KeyFieldName = "Id";
            tvStore.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            tvStore.OptionsBehavior.EnableFiltering = true;
            tvStore.OptionsView.ShowAutoFilterRow = true;
            tvStore.OptionsBehavior.Editable = true;
            tvStore.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
            tvStore.AfterCheckNode += new NodeEventHandler(Commons.WinControlExtention.TvStore_AfterCheckNode);
            tvStore.CheckBoxFieldName = "IsShow";
            // Columns[...] finds columns by field name. In left-to-right mode Code and Name get
            // English captions again and Show keeps its English caption; in right-to-left mode all
            // three visible columns get local captions.
            if (!AppHelper.RightToLeft)
            {
                tvStore.Columns["Code"].Caption = "Code";
                tvStore.Columns["Name"].Caption = "Name";
            }
            else
            {
                tvStore.Columns["Code"].Caption = "كود";
                tvStore.Columns["Name"].Caption = "الاسم ";
                tvStore.Columns["IsShow"].Caption = "إظهار";
            }
        }

        private static void TvStore_AfterCheckNode(object sender, NodeEventArgs e)
        {
        }
            #region Shortcuts the screens call

        /// <summary>
        /// Forwards to AppHelper.ConvertToString, so number.ConvertToString() and
        /// AppHelper.ConvertToString(number) give the same text.
        /// </summary>
        public static string ConvertToString(this decimal number)
        {
            return AppHelper.ConvertToString(number);
        }

        /// <summary>
        /// The decimal written in text, in the current culture or else the invariant one; throws
        /// FormatException for text that is no number (ToDecimal turns that into 0).
        /// </summary>
        public static decimal ToDecimalBase(this string text)
        {
            // The current-culture attempt runs first, so text that culture accepts is never read
            // with invariant rules; only text it rejects reaches decimal.Parse.
            decimal value;
            if (decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out value))
                return value;
            return decimal.Parse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Forwards to AppHelper.ConvertDecimal, a separate conversion from ToDecimalBase with its
        /// own handling of bad text.
        /// </summary>
        public static decimal ConvertDecimal(this string number)
        {
            return AppHelper.ConvertDecimal(number);
        }

        /// <summary>
        /// These shortcuts pass the exception, form or message unchanged to the AppHelper methods
        /// of the same name.
        /// </summary>
        public static void ShowException(this Exception ex)
        {
            AppHelper.ShowException(ex);
        }

        public static void ShowException(this Form frm, Exception ex)
        {
            AppHelper.ShowException(frm, ex);
        }

        public static void ShowMessage(this Form frm, string msg)
        {
            AppHelper.ShowMessage(frm, msg);
        }

        /// <summary>
        /// Forwards to GridHelper.ReportSetting; the group panel and find panel are shown unless
        /// the caller passes false.
        /// </summary>
        public static void ReportSetting(this GridView gridView, bool showGroupPanel = true, bool showFindPanel = true)
        {
            AppServer.XtraGrid.GridHelper.ReportSetting(gridView, showGroupPanel, showFindPanel);
        }

        public static void ShowRowNumber(this GridView gridView)
        {
            AppServer.XtraGrid.GridHelper.ShowRowNumber(gridView);
        }

        /// <summary>
        /// Lets the user move the control inside its parent with the left mouse button (enable
        /// true), or stops that (enable false). The new place is the control's Location.
        /// </summary>
        public static void Draggable(this Control control, bool enable)
        {
            // Removing all three handlers first stops repeated calls from attaching duplicates;
            // removing a handler that is not attached does nothing.
            control.MouseDown -= draggable_MouseDown;
            control.MouseMove -= draggable_MouseMove;
            control.MouseUp -= draggable_MouseUp;
            if (!enable)
                return;
            control.MouseDown += draggable_MouseDown;
            control.MouseMove += draggable_MouseMove;
            control.MouseUp += draggable_MouseUp;
        }

        // The control being dragged and the mouse point inside it where the drag started.
        static Control _draggedControl;
        /// <summary>
        /// The start point is in the dragged control's own coordinates, as MouseEventArgs.Location
        /// is.
        /// </summary>
        static Point _dragStartPoint;

        /// <summary>
        /// Only the left button starts a drag. The sender becomes the single dragged control that
        /// all draggable controls share.
        /// </summary>
        static void draggable_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            _draggedControl = sender as Control;
            _dragStartPoint = e.Location;
        }

        static void draggable_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves with no drag in progress, or events from a control other than the grabbed one,
            // are ignored.
            if (_draggedControl == null || _draggedControl != sender)
                return;
            // The event point is relative to the control, so moving the control by its offset from
            // the start point keeps the grabbed spot under the cursor. Example: grabbed at (10, 5)
            // with the mouse now at (14, 7) in the control, Left grows by 4 and Top by 2.
            _draggedControl.Left += e.X - _dragStartPoint.X;
            _draggedControl.Top += e.Y - _dragStartPoint.Y;
        }

        static void draggable_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag, whichever control raised it.
            _draggedControl = null;
        }

        /// <summary>
        /// The items of list that the view shows after its filter, in the view's order.
        /// </summary>
        public static IList<T> GetFilteredDataSource<T>(this GridView gridView, IList<T> list)
        {
            // Forwards to FilteredDataSourceHelper, which produces the filtered list.
            return AppServer.XtraGrid.FilteredDataSourceHelper.GetFilteredDataSource(gridView, list);
        }

        /// <summary>
        /// The printing and pivot-layout shortcuts below forward to the AppHelper methods of the
        /// same name, passing their arguments unchanged.
        /// </summary>
        public static void ShowPrintDefault(this GridControl gridControl)
        {
            AppHelper.ShowPrintDefault(gridControl);
        }

        public static void ShowPivotGridPrintDefault(this PivotGridControl pivotGridControl)
        {
            AppHelper.ShowPivotGridPrintDefault(pivotGridControl);
        }

        public static void ShowCustomizationPivotGridControl(this PivotGridControl pivotGridControl, string name)
        {
            AppHelper.ShowCustomizationPivotGridControl(pivotGridControl, name);
        }

        public static void SavePivotGridControlLayoutToXml(this PivotGridControl pivotGridControl, string name)
        {
            AppHelper.SavePivotGridControlLayoutToXml(pivotGridControl, name);
        }

        public static void RestorePivotGridControlLayoutFromXml(this PivotGridControl pivotGridControl, string name)
        {
            AppHelper.RestorePivotGridControlLayoutFromXml(pivotGridControl, name);
        }

        public static void pivotGridFieldNumberFormat(this PivotGridField pivotGridField)
        {
            AppHelper.pivotGridFieldNumberFormat(pivotGridField);
        }

        /// <summary>
        /// Extension forms of the ref overloads: each passes its own parameter by ref to the static
        /// overload, so the layout rules are the same as there.
        /// </summary>
        public static void navBarControl_SizeChanged(this NavBarControl navBarControl, ref GridControl gridControl, WinToolStripIndex winToolStripIndex, int height, int width)
        {
            navBarControl_SizeChanged(ref navBarControl, ref gridControl, winToolStripIndex, height, width);
        }

        public static void navBarControl_SizeChanged(this NavBarControl navBarControl, ref GridControl gridControl, WinToolStripReportIndex winToolStripIndex, int height, int width)
        {
            navBarControl_SizeChanged(ref navBarControl, ref gridControl, winToolStripIndex, height, width);
        }

        /// <summary>
        /// The Ids of the focused node's record and of every record below it; records without an
        /// Id (the "All" root) add only their children.
        /// </summary>
        public static IList<Guid> GetAllSubIds(this TreeList treeList)
        {
            // The walk starts at the focused node and goes depth first; with no focused node the
            // list comes back empty.
            var ids = new List<Guid>();
            addSubIds(treeList, treeList.FocusedNode, ids);
            return ids;
        }

        private static void addSubIds(TreeList treeList, DevExpress.XtraTreeList.Nodes.TreeListNode node, List<Guid> ids)
        {
            if (node == null) return;
            // A record that is not an AppBaseEntity, or whose Id equals Guid.Empty, adds no Id,
            // but its children are still visited.
            var record = treeList.GetDataRecordByNode(node) as AppBaseEntity;
            if (record != null && record.Id != Guid.Empty) ids.Add(record.Id);
            // Each parent is added before its children, in node order, so a focused A with
            // children B, then C gives [A, B, C]. The recursion goes as deep as the tree.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode child in node.Nodes)
                addSubIds(treeList, child, ids);
        }

        #endregion
    }
}
