/*
 * Asset status choices, with paired include and exclude values for stopped and for sold assets.
 * Each choice gets its display text from a LocalResources key.
 */
using Data.VO.Resources;

namespace Data.VO.FixedAsset
{
    [DescriptionResourceClass(typeof(LocalResources))]
    public enum AssetStatuses
    {
        /// <summary>
        /// All is 0, so default(AssetStatuses) means All.
        /// </summary>
        [DescriptionResourceKey("TemplateVO_Kinds_All")]
        All = 0,
        [DescriptionResourceKey("DepreciationKinds_IsStopped")]
        IsStopped = 1,
        [DescriptionResourceKey("DepreciationKinds_ExcludeIsStopped")]
        ExcludeIsStopped = 2,       
        [DescriptionResourceKey("ItemSerialNumberVO_Statuses_Sold")]
        IsSold = 3,
        [DescriptionResourceKey("ItemSerialNumberVO_Statuses_ExcludeIsSold")]
        ExcludeIsSold = 4,
    }

}
