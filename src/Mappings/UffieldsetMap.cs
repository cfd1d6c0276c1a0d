namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A field set, keyed by its assigned Guid, pointing at its page and holding its fields.
    /// </summary>
    public class UffieldsetMap : ClassMap<Uffieldset> {

        public UffieldsetMap()
        {
            this.Id(x => x.Id).GeneratedBy.Assigned();
            this.Map(x => x.Caption);
            this.Map(x => x.SortOrder);
            this.References(x => x.Ufpage);
            this.HasMany(x => x.Uffields).Inverse().AsSet();
        }
    }
}
