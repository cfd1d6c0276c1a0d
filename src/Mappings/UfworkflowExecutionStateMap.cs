/*
 * Maps the workflow execution state with a three-part composite key made of Workflow, the
 * UfformState reference and Form. Each part is read through its underscore-prefixed camel-case
 * field rather than through the property.
 */
namespace Contour.Addons.CourierSupport.Mappings {
    using FluentNHibernate.Mapping;
    using Contour.Addons.CourierSupport.EntityClasses;



    public class UfworkflowExecutionStateMap : ClassMap<UfworkflowExecutionState> {

        public UfworkflowExecutionStateMap()
        {
            this.CompositeId().KeyProperty(x => x.Workflow, delegate (FluentNHibernate.Mapping.KeyPropertyPart x) {
                // The brackets quote the column name, so SQL reads it as an identifier.
                x.Access.CamelCaseField(FluentNHibernate.Mapping.Prefix.Underscore).ColumnName("[Workflow]");
            }).KeyReference(x => x.UfformState, delegate (FluentNHibernate.Mapping.KeyManyToOnePart x) {
                // KeyReference makes this key part a many-to-one link to the UfformState entity
                // rather than a plain value.
                x.Access.CamelCaseField(FluentNHibernate.Mapping.Prefix.Underscore);
            }).KeyProperty(x => x.Form, delegate (FluentNHibernate.Mapping.KeyPropertyPart x) {
                // The Form property is stored in the column named Form.
                x.Access.CamelCaseField(FluentNHibernate.Mapping.Prefix.Underscore).ColumnName("[Form]");
            });
        }
    }
}
