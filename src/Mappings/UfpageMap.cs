namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A form page, keyed by its assigned Guid, pointing at its form and holding its field sets.
    /// </summary>
    public class UfpageMap : ClassMap<Ufpage> {

        public UfpageMap()
        {
            this.Id(x => x.Id).GeneratedBy.Assigned();
            this.Map(x => x.Caption);
            this.Map(x => x.SortOrder);
            this.References(x => x.Ufform);
            this.HasMany(x => x.Uffieldsets).Inverse().AsSet();
        }
    }
}
