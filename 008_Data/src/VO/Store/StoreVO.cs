using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// A store, or a group in the store and item-group trees (Kind says which, Type says whether
    /// the node is a group or a leaf).
    /// </summary>
    [Audited]
    public class StoreVO : AppBaseEntity
    {
        public virtual int Number { get; set; }
        public virtual string Code { get; set; }
        public virtual bool IsMain { get; set; }
        public virtual string Note { get; set; }
        public virtual NodeTypes Type { get; set; }
        public virtual Kinds Kind { get; set; }
        public virtual int ArgbColor { get; set; }
        public virtual byte[] Photo { get; set; }
        public virtual string Phone { get; set; }
        public virtual string Email { get; set; }
        public virtual string Fax { get; set; }
        public virtual string Mobile { get; set; }
        public virtual string Country { get; set; }
        public virtual string City { get; set; }
        public virtual string Region { get; set; }
        public virtual string Address { get; set; }
        /// <summary>
        /// Whether the group is shown to the user being edited; set by the user screens, not
        /// saved.
        /// </summary>
        public virtual bool IsShow { get; set; }
        /// <summary>
        /// Save the group as a root of the item-group tree.
        /// </summary>
        public virtual bool SaveItemGroupRoot { get; set; }

        public virtual StoreVO Parent { get; set; }
        public virtual BranchVO Branch { get; set; }

        #region Enum
        /// <summary>
        /// Stores and item groups share one table. The other names the callers use are the same
        /// values under another name.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("StoreVO_Kinds_Store")]
            Store = 0,
            [DescriptionResourceKey("StoreVO_Kinds_Group")]
            Group = 1,
            [DescriptionResourceKey("StoreVO_Kinds_Item")]
            Item = 2,
            [DescriptionResourceKey("StoreVO_Kinds_ManufacturingMachine")]
            ManufacturingMachine = 3,
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            None = 15,
            ItemGroup = Group,
            ItemGroups = Group,
            Items = Group,
            Regular = Store,
            RegularStore = Store,
            MainStore = Store,
            Warehouse = Store,
            SINGLE_LEVEL = Store,
            Basic = Store
        }
        /// <summary>
        /// Main: a group node that holds other nodes; Sub: a leaf. The other names are the same
        /// values under another name.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum NodeTypes
        {
            [DescriptionResourceKey("StoreVO_NodeTypes_Main")]
            Main = 0,
            [DescriptionResourceKey("StoreVO_NodeTypes_Sub")]
            Sub = 1,
            Group = Main,
            Parent = Main,
            MainNode = Main,
            MainAccount = Main,
            MainCategory = Main,
            Account = Main,
            SubAccount = Sub,
            childNode = Sub,
            Leaf = Sub
        }
        #endregion
    }
}
