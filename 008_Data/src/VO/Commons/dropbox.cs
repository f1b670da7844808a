using Data.Mapping;
using FluentNHibernate.Mapping;

namespace Data.VO.Commons
{
    public  class DropboxVO : AppBaseEntity
    {
        public virtual string Api_Key { get; set; }
        public virtual string Api_Secret { get; set; }
        public virtual string AccessToken { get; set; }




    }
    /// <summary>
    /// Maps stored cloud storage credentials; AccessToken allows up to 500 characters, longer
    /// tokens will not fit.
    /// </summary>
    public class DropboxMap : EntityWithIdMapping<DropboxVO>
    {

        public DropboxMap()
        {

            this.Id(x => x.Id);
            this.Map(x => x.Api_Key);
            this.Map(x => x.Api_Secret);
            this.Map(x => x.AccessToken).Length(500);

        }
    }
}
