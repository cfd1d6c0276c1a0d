/*
 * Follows the same pattern for fieldsets: Get looks a Uffieldset up by id in the current
 * NHibernate session and returns null when it is absent. Create and Update copy the Id, caption,
 * sort order and owning page from an incoming FieldSet without saving.
 */
using Contour.Addons.CourierSupport.EntityClasses;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;
using Umbraco.Courier.Persistence.V4.NHibernate;
using Umbraco.Courier.Core;

namespace Contour.Addons.CourierSupport.Helpers
{
    public class FieldSetHelper
    {
        public static Uffieldset Create(FieldSet fieldset, Ufpage page)
        {
            return Update(new Uffieldset(), fieldset, page);
        }

        public static Uffieldset Get(string guid)
        {
            return Get(new Guid(guid));
        }

        public static Uffieldset Get(Guid guid)
        {
            return NHibernateProvider.GetCurrentSession().CreateCriteria<Uffieldset>().Add(Restrictions.Eq("id", guid)).List<Uffieldset>().FirstOrDefault();
        }

        public static Uffieldset Update(Uffieldset fs, FieldSet fieldset, Ufpage page)
        {


            fs.Id = fieldset.Id;
            fs.Caption = fieldset.Caption;
            fs.SortOrder = fieldset.SortOrder;
            // Only the child's page link is set; the page's Uffieldsets set is not changed here.
            fs.Ufpage = page;

            return fs;
        }
    }
}
