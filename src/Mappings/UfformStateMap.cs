namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A form state, keyed by its State text.
    /// </summary>
    public class UfformStateMap : ClassMap<UfformState> {

        public UfformStateMap()
        {
            this.Id(x => x.State).GeneratedBy.Assigned();
        }
    }
}
