namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A field, keyed by its assigned Guid, pointing at its field set and holding its preset values.
    /// </summary>
    public class UffieldMap : ClassMap<Uffield> {

        public UffieldMap()
        {
            this.Id(x => x.Id).GeneratedBy.Assigned();
            this.Map(x => x.Caption);
            this.Map(x => x.SortOrder);
            this.Map(x => x.DataSourceField);
            this.Map(x => x.Fieldtype);
            this.Map(x => x.InvalidErrorMessage);
            this.Map(x => x.Mandatory);
            this.Map(x => x.RegEx);
            this.Map(x => x.RequiredErrorMessage);
            this.Map(x => x.ToolTip);
            this.Map(x => x.PreValueProvider);
            this.References(x => x.Uffieldset);
            this.HasMany(x => x.Ufprevalues).Inverse().AsSet();
        }
    }
}
