/*
 * Maps the user-form security entity by a composite key made of User and the owning Ufform, with
 * no separate Id column.
 */
namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;



    public class UfuserFormSecurityMap : ClassMap<UfuserFormSecurity> {
		
		public UfuserFormSecurityMap()
		{
			this.CompositeId()
                .KeyProperty(x => x.User, delegate(FluentNHibernate.Mapping.KeyPropertyPart x)
                    {
                        // The brackets quote the column name, because USER is a reserved word in
                        // SQL Server.
                        x.Access.CamelCaseField(FluentNHibernate.Mapping.Prefix.Underscore).ColumnName("[User]");
                    })
                .KeyReference(x => x.Ufform, delegate(FluentNHibernate.Mapping.KeyManyToOnePart x)
                    {
                        x.Access.CamelCaseField(FluentNHibernate.Mapping.Prefix.Underscore);
                    });
		}
	}
}
