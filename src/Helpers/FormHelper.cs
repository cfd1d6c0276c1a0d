/*
 * Static helpers that map the transfer Form entity onto the persisted Ufform and read a form's
 * page, fieldset, field and prevalue tree. Each lookup runs a criteria query on the current
 * NHibernate session, filtered on the mapped property "id", and takes the first match or null.
 * Create and Update only fill in a Ufform in memory. Saving it, and copying its child collections,
 * is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Contour.Addons.CourierSupport.EntityClasses;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using NHibernate;
using NHibernate.Criterion;
using Umbraco.Courier.Persistence.V4.NHibernate;

namespace Contour.Addons.CourierSupport.Helpers
{
    public class FormHelper
    {
        public static Ufform Create(ItemProviders.Entities.Form form)
        {
            // Builds an empty Ufform and reuses Update so new and existing forms get the same
            // field copy.
            return Update(new Ufform(), form);
        }

        public static Ufform Get(string guid)
        {
            // new Guid throws FormatException for text that isn't a Guid and ArgumentNullException
            // for null, before any query runs.
            return Get(new Guid(guid));
        }

        public static Ufform Get(Guid guid)
        {
            // "id" must match the property name in the NHibernate mapping; a Guid with no row
            // returns null.
            return NHibernateProvider.GetCurrentSession().CreateCriteria<Ufform>()
                .Add(Restrictions.Eq("id", guid))
                .List<Ufform>().FirstOrDefault();
        }

        /// <summary>
        /// Overwrites the scalar settings of f in place and returns that same instance, including
        /// Id, so an update can change the key. Pages, fieldsets and other collections are left as
        /// they are. The source's GoToPageOnSubmit feeds the target's GotoPageOnSubmit despite the
        /// spelling difference.
        /// </summary>
        public static Ufform Update(Ufform f, ItemProviders.Entities.Form form)
        {
            f.Id = form.Id;
            f.Name = form.Name;
            f.Created = form.Created;
            f.Indicator = form.Indicator;
            f.ShowValidationSummary = form.ShowValidationSummary;
            f.HideFieldValidation = form.HideFieldValidation;
            f.RequiredErrorMessage = form.RequiredErrorMessage;
            f.InvalidErrorMessage = form.InvalidErrorMessage;
            f.MessageOnSubmit = form.MessageOnSubmit;
            f.GotoPageOnSubmit = form.GoToPageOnSubmit;
            f.ManualApproval = form.ManualApproval;
            f.Archived = form.Archived;
            f.StoreRecordsLocally = form.StoreRecordsLocally;
            f.DisableDefaultStylesheet = form.DisableDefaultStylesheet;

            return f;
        }

        public static List<Ufpage> GetPages(Guid formGuid)
        {
            // Get returns null for an unknown form, which makes this throw a
            // NullReferenceException instead of returning an empty list.
            return Get(formGuid).Ufpages.ToList();
        }

        public static List<Uffieldset> GetFieldSets(Guid pageGuid)
        {
            var page = NHibernateProvider.GetCurrentSession().CreateCriteria<Ufpage>()
                                         .Add(Restrictions.Eq("id", pageGuid))
                                         .List<Ufpage>().FirstOrDefault();
            // Same pattern as GetPages: an unknown page Guid leaves page null, and dereferencing
            // it throws.
            return page.Uffieldsets.ToList();
        }

        public static List<Uffield> GetFields(Guid fieldsetGuid)
        {
            var fieldset = NHibernateProvider.GetCurrentSession().CreateCriteria<Uffieldset>()
                                             .Add(Restrictions.Eq("id", fieldsetGuid))
                                             .List<Uffieldset>().FirstOrDefault();
            // An unknown fieldset Guid throws here; a fieldset with no fields returns an empty
            // list.
            return fieldset.Uffields.ToList();
        }

        public static List<Ufprevalue> GetPrevalues(Guid fieldGuid)
        {
            var field = NHibernateProvider.GetCurrentSession().CreateCriteria<Uffield>()
                                          .Add(Restrictions.Eq("id", fieldGuid))
                                          .List<Uffield>().FirstOrDefault();
            // An unknown field Guid throws here; a field with no prevalues returns an empty list.
            return field.Ufprevalues.ToList();
        }
    }
}
