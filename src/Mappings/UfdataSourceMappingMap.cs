/*
 * Fluent NHibernate mapping for UfdataSourceMapping, whose identity is a three-part composite key:
 * a reference to UfdataSource, the DataSourceField string column and a reference to Ufform. Each
 * key part is configured by a small static callback, which tells NHibernate to read and write the
 * underscore-prefixed camel-case backing field, for example _dataSourceField, instead of the
 * property.
 */
namespace Contour.Addons.CourierSupport.Mappings
{
    using FluentNHibernate;
    using FluentNHibernate.Cfg;
    using FluentNHibernate.Data;
    using FluentNHibernate.Mapping;

    using Contour.Addons.CourierSupport.EntityClasses;

    public class UfdataSourceMappingMap : ClassMap<UfdataSourceMapping>
    {
        public UfdataSourceMappingMap()
        {
            this.CompositeId()
                .KeyReference(x => x.UfdataSource, MapDataSourceReference)
                .KeyProperty(x => x.DataSourceField, MapDataSourceFieldColumn)
                .KeyReference(x => x.Ufform, MapFormReference);
        }

        #region Methods

        private static void MapDataSourceReference(KeyManyToOnePart x)
        {
            x.Access.CamelCaseField(Prefix.Underscore);
        }

        private static void MapDataSourceFieldColumn(KeyPropertyPart x)
        {
            // The square brackets quote the column name as an identifier in SQL Server syntax.
            x.Access.CamelCaseField(Prefix.Underscore).ColumnName("[DataSourceField]");
        }

        private static void MapFormReference(KeyManyToOnePart x)
        {
            x.Access.CamelCaseField(Prefix.Underscore);
        }

        #endregion
    }
}
