/*
 * Turns an item-provider Page into a Ufpage entity and loads Ufpage rows by Guid through the
 * current NHibernate session. Create and Update share one copy routine, so new and existing pages
 * receive the same values.
 */
using System;
using System.Linq;
using FluentNHibernate.Cfg;
using NHibernate.Criterion;
using Umbraco.Courier.Persistence.V4.NHibernate;
using Contour.Addons.CourierSupport.ItemProviders.Entities;

namespace Contour.Addons.CourierSupport.Helpers
{
    using Contour.Addons.CourierSupport.EntityClasses;

    public class PageHelper
    {
        public static EntityClasses.Ufpage Create(ItemProviders.Entities.Page page, Ufform form)
        {
            return Update(new Ufpage(), page, form);
        }

        public static Ufpage Get(string guid)
        {
            // new Guid(string) throws on null or badly formatted text instead of returning null.
            return Get(new Guid(guid));
        }

        public static Ufpage Get(Guid guid)
        {
            // FirstOrDefault returns null when no row matches the "id" restriction.
            return NHibernateProvider.GetCurrentSession()
                .CreateCriteria<Ufpage>()
                .Add(Restrictions.Eq("id", guid))
                .List<Ufpage>()
                .FirstOrDefault();
        }

        /// <summary>
        /// Copies Id, Caption and SortOrder and attaches the given form; page.Form and FieldSets
        /// are not read. Nothing is saved here, so the caller must persist the returned instance,
        /// which is p itself.
        /// </summary>
        public static EntityClasses.Ufpage Update(Ufpage p, ItemProviders.Entities.Page page, Ufform form)
        {
            p.Id = page.Id;
            p.Caption = page.Caption;
            p.SortOrder = page.SortOrder;
            p.Ufform = form;

            return p;
        }
    }
}
