/*
 * Maps Ufsetting with a composite key of its Key and Id columns. That is the same pair that
 * Ufsetting.Equals and GetHashCode compare, so one Guid can carry many settings as long as each
 * Key differs.
 */
namespace Contour.Addons.CourierSupport.Mappings
{
    using FluentNHibernate;
    using FluentNHibernate.Data;
    using FluentNHibernate.Mapping;

    using Contour.Addons.CourierSupport.EntityClasses;

    public class UfsettingMap : ClassMap<Ufsetting>
    {
        public UfsettingMap()
        {
            this.CompositeId()
                .KeyProperty(x => x.Key, MapKeyColumn)
                .KeyProperty(x => x.Id, MapIdColumn);
        }

        #region Methods

        private static void MapKeyColumn(KeyPropertyPart x)
        {
            x.Access.CamelCaseField(Prefix.Underscore).ColumnName("[Key]");
        }

        private static void MapIdColumn(KeyPropertyPart x)
        {
            // Access goes to the _id field, and the bracketed name is quoted as an identifier.
            x.Access.CamelCaseField(Prefix.Underscore).ColumnName("[Id]");
        }

        #endregion
    }
}
