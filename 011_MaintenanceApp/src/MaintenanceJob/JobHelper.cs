using DevExpress.XtraGrid.Views.Grid;

namespace MaintenanceApp.MaintenanceJob
{
    /// <summary>
    /// Grid settings shared by the maintenance job screens.
    /// </summary>
    public class JobHelper
    {
        /// <summary>
        /// The stage items are typed straight into the grid: the view is editable and an editor
        /// opens on the cell clicked.
        /// </summary>
        public static void StageItem_ShowinEditor(GridView gvStageItem)
        {
            gvStageItem.OptionsBehavior.Editable = true;
            gvStageItem.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
        }
    }
}
