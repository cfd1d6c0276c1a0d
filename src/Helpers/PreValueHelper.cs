/*
 * Maps a transfer PreValue onto a persisted Ufprevalue attached to a given field, and looks
 * prevalues up by Guid through the current NHibernate session. Create and Update work only in
 * memory, so saving is up to the caller.
 */
using System;
using System.Linq;
using Contour.Addons.CourierSupport.EntityClasses;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using NHibernate.Criterion;
using Umbraco.Courier.Persistence.V4.NHibernate;

namespace Contour.Addons.CourierSupport.Helpers
{
    public class PreValueHelper
    {
        public static Ufprevalue Create(ItemProviders.Entities.PreValue prevalue, Uffield field)
        {
            return Update(new Ufprevalue(), prevalue, field);
        }

        public static Ufprevalue Get(string guid)
        {
            return Get(new Guid(guid));
        }

        public static Ufprevalue Get(Guid guid)
        {
            // Returns the first row whose mapped "id" equals the Guid, or null when there is none.
            return NHibernateProvider.GetCurrentSession().CreateCriteria<Ufprevalue>()
                .Add(Restrictions.Eq("id", guid))
                .List<Ufprevalue>().FirstOrDefault();
        }

        /// <summary>
        /// Overwrites pv in place and returns it, setting the owning field as well as the data.
        /// </summary>
        public static Ufprevalue Update(Ufprevalue pv, ItemProviders.Entities.PreValue prevalue, Uffield field)
        {
            pv.Uffield = field;
            // Goes through ToString, so whatever type prevalue.Id has, its text must parse as a
            // Guid or new Guid throws FormatException.
            pv.Id = new Guid(prevalue.Id.ToString());
            pv.SortOrder = prevalue.SortOrder;
            pv.Value = prevalue.Value;

            return pv;
        }
    }
}
