/*
 * Chooses between the depreciation date and the purchase date, each labelled through a
 * LocalResources key.
 */
using Data.VO.Resources;

namespace Data.VO.FixedAsset
{
    [DescriptionResourceClass(typeof(LocalResources))]
    public enum DateSearch
    {
        [DescriptionResourceKey("DepreciationDate")]
        DepreciationDate = 0,
        [DescriptionResourceKey("PurchaseDate")]
        PurchaseDate = 1,
    }
}
