namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A preset value, keyed by its assigned Guid and pointing at its field.
    /// </summary>
    public class UfprevalueMap : ClassMap<Ufprevalue> {

        public UfprevalueMap()
        {
            this.Id(x => x.Id).GeneratedBy.Assigned();
            this.Map(x => x.SortOrder);
            this.Map(x => x.Value);
            this.References(x => x.Uffield);
        }
    }
}
