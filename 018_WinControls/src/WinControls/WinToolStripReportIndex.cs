/*
 * Builds the fixed report tool strip from WinToolStripBuilder items and exposes its buttons as
 * readonly fields. Every item that enters or leaves Items goes to the relay's Attach or Detach.
 * Each click reaches the relay's Raised before the base class raises ItemClicked.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// Tool strip of the report forms: Refresh, Print, Print Default, Customization, the search box
    /// tbSearch and Exit,
    /// also reachable as fields so that the forms can switch on nameof(strip.btnPrint).
    /// </summary>
    public class WinToolStripReportIndex : ToolStrip
    {
        private readonly ItemClickRelay _itemClickRelay;

        public readonly ToolStripButton btnRefresh;
        public readonly ToolStripButton btnPrint;
        public readonly ToolStripButton btnPrintDefault;
        public readonly ToolStripButton btnShowCustomization;
        public readonly ToolStripButton btnExit;

        public WinToolStripReportIndex()
        {
            // Created first because the AddRange below runs OnItemAdded, which calls Attach on
            // this field.
            _itemClickRelay = new ItemClickRelay(OnItemClicked);
            GripStyle = ToolStripGripStyle.Hidden;
            // nameof passes the field's own name, such as "btnPrint", so the name handed to the
            // builder matches the field.
            btnRefresh = WinToolStripBuilder.Button(nameof(btnRefresh), "Refresh", "تحديث");
            btnPrint = WinToolStripBuilder.Button(nameof(btnPrint), "Print", "طباعة");
            btnPrintDefault = WinToolStripBuilder.Button(nameof(btnPrintDefault), "Print Default", "طباعة افتراضية");
            btnShowCustomization = WinToolStripBuilder.Button(nameof(btnShowCustomization), "Customization", "التخصيص");
            btnExit = WinToolStripBuilder.ExitButton();
            // The item from SearchBox is kept in no field, and Exit comes from ExitButton rather
            // than Button.
            Items.AddRange(new ToolStripItem[] { btnRefresh, btnPrint, btnPrintDefault, btnShowCustomization, WinToolStripBuilder.SearchBox(), btnExit });
        }

        public WinToolStripReportIndex(IContainer container) : this()
        {
            // This is the designer's container overload; a null container just skips registration.
            container?.Add(this);
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            _itemClickRelay.Attach(e.Item);
        }

        protected override void OnItemRemoved(ToolStripItemEventArgs e)
        {
            base.OnItemRemoved(e);
            _itemClickRelay.Detach(e.Item);
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            _itemClickRelay.Raised(e.ClickedItem);
            base.OnItemClicked(e);
        }
    }
}
