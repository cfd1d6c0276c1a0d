namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A data source, keyed by its assigned Guid.
    /// </summary>
    public class UfdataSourceMap : ClassMap<UfdataSource> {

        public UfdataSourceMap()
        {
            this.Id(x => x.Id).GeneratedBy.Assigned();
            this.Map(x => x.Name);
            this.Map(x => x.Type);
        }
    }
}
