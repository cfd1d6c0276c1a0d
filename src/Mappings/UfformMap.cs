namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;

    /// <summary>
    /// A form, keyed by its Guid as the source site assigned it; its pages are read through Ufpages.
    /// </summary>
    public class UfformMap : ClassMap<Ufform> {

        public UfformMap()
        {
            this.Id(x => x.Id).GeneratedBy.Assigned();
            this.Map(x => x.Name);
            this.Map(x => x.Created);
            this.Map(x => x.Indicator);
            this.Map(x => x.ShowValidationSummary);
            this.Map(x => x.HideFieldValidation);
            this.Map(x => x.RequiredErrorMessage);
            this.Map(x => x.InvalidErrorMessage);
            this.Map(x => x.MessageOnSubmit);
            this.Map(x => x.GotoPageOnSubmit);
            this.Map(x => x.ManualApproval);
            this.Map(x => x.Archived);
            this.Map(x => x.StoreRecordsLocally);
            this.Map(x => x.DisableDefaultStylesheet);
            this.HasMany(x => x.Ufpages).Inverse().AsSet();
        }
    }
}
