namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A preset value source, keyed by its assigned Guid.
    /// </summary>
    public class UfprevalueSourceMap : ClassMap<UfprevalueSource> {

        public UfprevalueSourceMap()
        {
            this.Id(x => x.Id).GeneratedBy.Assigned();
            this.Map(x => x.Name);
            this.Map(x => x.Type);
        }
    }
}
