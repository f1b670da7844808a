/*
 * Two object kinds, FixedAssest (1) and Amortization (2), labelled through LocalResources. No
 * member is 0, so default(ObjectKinds) matches neither.
 */
using Data.VO.Resources;

namespace Data.VO.FixedAsset
{
     [DescriptionResourceClass(typeof(LocalResources))]


   public enum ObjectKinds
    {
        [DescriptionResourceKey("AccountVO_AccountTypes_FixedAssest")] FixedAssest = 1,
        [DescriptionResourceKey("ObjectKinds_Amortization")] Amortization = 2,
    }
}
