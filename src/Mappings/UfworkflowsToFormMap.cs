/*
 * Maps UfworkflowsToForm as a link table whose composite key is the Workflow and Form Guid
 * columns, so each workflow-form pair is stored once.
 */
namespace Contour.Addons.CourierSupport.Mappings
{
    using FluentNHibernate.Mapping;

    using Contour.Addons.CourierSupport.EntityClasses;

    public class UfworkflowsToFormMap : ClassMap<UfworkflowsToForm>
    {
        public UfworkflowsToFormMap()
        {
            this.CompositeId()
                .KeyProperty(x => x.Workflow, MapWorkflowColumn)
                .KeyProperty(x => x.Form, MapFormColumn);
        }

        #region Methods

        private static void MapWorkflowColumn(KeyPropertyPart x)
        {
            // Access goes to the _workflow field, and the bracketed name is quoted as an
            // identifier in SQL Server syntax.
            x.Access.CamelCaseField(Prefix.Underscore).ColumnName("[Workflow]");
        }

        private static void MapFormColumn(KeyPropertyPart x)
        {
            x.Access.CamelCaseField(Prefix.Underscore).ColumnName("[Form]");
        }

        #endregion
    }
}
