/*
 * Maps UfprevalueSourceSetting with a composite key made of its UfprevalueSource reference and the
 * Key string, so a source holds at most one row for each key.
 */
namespace Contour.Addons.CourierSupport.Mappings
{
    using FluentNHibernate;
    using FluentNHibernate.Data;
    using FluentNHibernate.Mapping;

    using Contour.Addons.CourierSupport.EntityClasses;

    public class UfprevalueSourceSettingMap : ClassMap<UfprevalueSourceSetting>
    {
        public UfprevalueSourceSettingMap()
        {
            this.CompositeId()
                .KeyReference(x => x.UfprevalueSource, MapSourceReference)
                .KeyProperty(x => x.Key, MapKeyColumn);
        }

        #region Methods

        private static void MapSourceReference(KeyManyToOnePart x)
        {
            // NHibernate reads and writes the _ufprevalueSource field directly instead of calling
            // the property.
            x.Access.CamelCaseField(Prefix.Underscore);
        }

        private static void MapKeyColumn(KeyPropertyPart x)
        {
            x.Access.CamelCaseField(Prefix.Underscore).ColumnName("[Key]");
        }

        #endregion
    }
}
