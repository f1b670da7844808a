/*
 * Audited entity giving one field id, whether it is shown, and its place in the sequence order.
 */
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
	/// <summary>
	///		ItemQRVO
	/// </summary>
	[Audited]
	public class ItemQRVO : AppBaseEntity
	{  
		public virtual string FieldId { get; set; }
 
		public virtual bool IsShow { get; set; }
 		
		public virtual int SequenceOrder { get; set; }
	}
}
