/*
 * Maps UffieldSetting with a two-part composite key: the owning Uffield reference and the Key
 * string column. NHibernate reaches both through their underscore-prefixed camel-case backing
 * fields rather than the properties.
 */
namespace Contour.Addons.CourierSupport.Mappings
{
    using FluentNHibernate;
    using FluentNHibernate.Data;
    using FluentNHibernate.Mapping;

    using Contour.Addons.CourierSupport.EntityClasses;

    public class UffieldSettingMap : ClassMap<UffieldSetting>
    {
        public UffieldSettingMap()
        {
            this.CompositeId()
                .KeyReference(x => x.Uffield, MapFieldReference)
                .KeyProperty(x => x.Key, MapKeyColumn);
        }

        #region Methods

        private static void MapFieldReference(KeyManyToOnePart x)
        {
            x.Access.CamelCaseField(Prefix.Underscore);
        }

        private static void MapKeyColumn(KeyPropertyPart x)
        {
            // The bracketed name is quoted as an identifier in SQL Server syntax.
            x.Access.CamelCaseField(Prefix.Underscore).ColumnName("[Key]");
        }

        #endregion
    }
}
