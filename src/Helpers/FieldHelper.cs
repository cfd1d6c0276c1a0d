/*
 * Copies an incoming Field onto the Uffield entity and looks Uffield rows up by Id through the
 * current NHibernate session. Create and Update share one copy path, so a new and an existing
 * entity receive the same values; neither method saves anything, which is left to the caller.
 */
using Contour.Addons.CourierSupport.EntityClasses;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using Umbraco.Courier.Core;
using Umbraco.Courier.Persistence.V4.NHibernate;

namespace Contour.Addons.CourierSupport.Helpers
{
    public class FieldHelper
    {
        public static Uffield Create(Field field, Uffieldset fieldset)
        {
            return Update(new Uffield(), field, fieldset);
        }

        public static Uffield Get(string guid)
        {
            // new Guid throws FormatException when the text is not in a Guid format.
            return Get(new Guid(guid));
        }

        public static Uffield Get(Guid guid)
        {
            // Returns the first match, or null when no row has that id, which callers treat as the
            // signal to create instead.
            return NHibernateProvider.GetCurrentSession().CreateCriteria<EntityClasses.Uffield>().Add(Restrictions.Eq("id", guid)).List<EntityClasses.Uffield>().FirstOrDefault();
        }

        public static Uffield Update(Uffield f, Field field, Uffieldset fieldset)
        {
            f.Id = field.Id;
            f.Caption = field.Caption;
            f.SortOrder = field.SortOrder;
            // The data source key is stored as text; a null key stays null.
            f.DataSourceField = field.DataSourceFieldKey?.ToString();
            f.Fieldtype = field.FieldTypeId;
            f.InvalidErrorMessage = field.InvalidErrorMessage;
            f.Mandatory = field.Mandatory;
            f.RegEx = field.RegEx;
            f.RequiredErrorMessage = field.RequiredErrorMessage;
            f.ToolTip = field.ToolTip;
            // Sets only the child's parent link; the fieldset's Uffields set is not changed here.
            f.Uffieldset = fieldset;
            f.PreValueProvider = field.PreValueSourceId;

            return f;
        }
    }
}
