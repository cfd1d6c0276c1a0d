/*
 * Courier persister for forms: PersistItem writes an incoming Form tree into the form, page,
 * fieldset, field and prevalue entities, and RetrieveItem builds a Form back from them.
 * PersistItem walks the tree top down, loading each entity by Id and then either creating and
 * saving it or updating it, and it hands each parent entity to its children so their links are
 * set. It records every incoming Id. When the form already existed, rows still stored under the
 * form whose Ids were not in the incoming tree are deleted, children first, and the form's cache
 * entry is cleared.
 */
using Contour.Addons.CourierSupport.EntityClasses;
using Contour.Addons.CourierSupport.Helpers;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using Umbraco.Courier.Core;
using Umbraco.Courier.Core.ProviderModel;
using Umbraco.Courier.Persistence.V4.NHibernate;
using Umbraco.Forms.Core.Services;
using Form = Contour.Addons.CourierSupport.ItemProviders.Entities.Form;

namespace Contour.Addons.CourierSupport.Persisters
{
    /// <summary>
    /// Ties this class to the Form item type and to NHibernateProvider.
    /// </summary>
    [ItemCrud(typeof(Form), typeof(NHibernateProvider))]
    public class FormItem : ItemCrud
    {
        public override List<SystemItem> AvailableItems<T>(ItemIdentifier itemId)
        {
            throw new NotImplementedException();
        }

        public override bool DeleteItem<T>(ItemIdentifier itemId)
        {
            throw new NotImplementedException();
        }

        public override T PersistItem<T>(T item)
        {
            var form = item as Form;

            // Set only when the form row already existed; only then does the removal pass run,
            // since a new form has no stored children.
            var updating = false;

            // These lists collect the Id of every incoming page, fieldset, field and prevalue as
            // they are saved; the removal pass compares stored rows against them.
            var pagesIds = new List<Guid>();
            var fieldsetsIds = new List<Guid>();
            var fieldsIds = new List<Guid>();
            var prevaluesIds = new List<Guid>();

            var f = FormHelper.Get(form.Id);
            // Null means no stored form with this Id exists yet.
            if (f == null)
            {
                f = FormHelper.Create(form);

                NHibernateProvider.GetCurrentSession().Save(f);
            }
            else
            {
                f = FormHelper.Update(f, form);
                NHibernateProvider.GetCurrentSession().Update(f);

                updating = true;
            }

            foreach (var page in form.Pages)
            {
                var p = PageHelper.Get(page.Id);

                // The Id is added whether the page is created or updated, so that the page
                // survives the removal pass.
                pagesIds.Add(page.Id);

                if (p == null)
                {
                    // f is passed in so the page's form link points at the entity that was just
                    // saved or updated.
                    p = PageHelper.Create(page, f);
                    NHibernateProvider.GetCurrentSession().Save(p);
                }
                else
                {
                    p = PageHelper.Update(p, page, f);
                    NHibernateProvider.GetCurrentSession().Update(p);
                }

                foreach (var fieldset in page.FieldSets)
                {
                    fieldsetsIds.Add(fieldset.Id);

                    var uffieldset = FieldSetHelper.Get(fieldset.Id);

                    if (uffieldset == null)
                    {
                        // p is the page just handled, so a fieldset that moved from another page
                        // is re-linked to this one.
                        uffieldset = FieldSetHelper.Create(fieldset, p);
                        NHibernateProvider.GetCurrentSession().Save(uffieldset);
                    }
                    else
                    {
                        uffieldset = FieldSetHelper.Update(uffieldset, fieldset, p);

                        NHibernateProvider.GetCurrentSession().Update(uffieldset);
                    }

                    foreach (var field in fieldset.Fields)
                    {
                        var uffield = FieldHelper.Get(field.Id);
                        fieldsIds.Add(field.Id);

                        if (uffield == null)
                        {
                            // uffieldset is the fieldset just handled; prevalues below are linked
                            // the same way to uffield.
                            uffield = FieldHelper.Create(field, uffieldset);
                            NHibernateProvider.GetCurrentSession().Save(uffield);
                        }
                        else
                        {
                            uffield = FieldHelper.Update(uffield, field, uffieldset);
                            NHibernateProvider.GetCurrentSession().Update(uffield);
                        }

                        foreach (var prevalue in field.PreValues)
                        {
                            // The prevalue Id is turned into a Guid through its text form; text
                            // that is not a Guid makes new Guid throw FormatException, which ends
                            // the persist at this point.
                            var pre = PreValueHelper.Get(new Guid(prevalue.Id.ToString()));
                            prevaluesIds.Add(new Guid(prevalue.Id.ToString()));

                            if (pre == null)
                            {
                                pre = PreValueHelper.Create(prevalue, uffield);
                                NHibernateProvider.GetCurrentSession().Save(pre);
                            }
                            else
                            {
                                pre = PreValueHelper.Update(pre, prevalue, uffield);
                                NHibernateProvider.GetCurrentSession().Update(pre);
                            }
                        }
                    }
                }
            }

            if (updating)
            {
                var originalPages = new List<Guid>();
                var originalFieldSets = new List<Guid>();
                var originalFields = new List<Guid>();
                var originalPreValues = new List<Guid>();

                // Reads what is stored under the form after the saves above and collects every Id
                // that is missing from the incoming lists.
                foreach (var page in FormHelper.GetPages(f.Id))
                {
                    if (!pagesIds.Contains(page.Id))
                        originalPages.Add(page.Id);

                    // A stored child under a dropped page is still checked on its own Id: for
                    // example, if fieldset X moved from dropped page A to kept page B, X is in
                    // fieldsetsIds and stays, and only A is deleted.
                    foreach (var fieldset in FormHelper.GetFieldSets(page.Id))
                    {
                        if (!fieldsetsIds.Contains(fieldset.Id))
                            originalFieldSets.Add(fieldset.Id);

                        foreach (var field in FormHelper.GetFields(fieldset.Id))
                        {
                            if (!fieldsIds.Contains(field.Id))
                                originalFields.Add(field.Id);

                            foreach (var preValue in FormHelper.GetPrevalues(field.Id))
                            {
                                if (!prevaluesIds.Contains(preValue.Id))
                                    originalPreValues.Add(preValue.Id);
                            }
                        }
                    }
                }

                // Deletion runs from prevalues to fields, fieldsets and pages, so children go
                // before their parents.
                foreach (var id in originalPreValues)
                {
                    var pre = PreValueHelper.Get(id);

                    // A null result means the row is already gone, so its Id is skipped.
                    if (pre != null)
                    {
                        // The entity is taken out of its parent's in-memory set first, so the
                        // loaded parent no longer holds the entity being deleted.
                        pre.Uffield.Ufprevalues.Remove(pre);

                        NHibernateProvider.GetCurrentSession().Delete(pre);
                    }
                }

                foreach (var id in originalFields)
                {
                    var field = FieldHelper.Get(id);

                    if (field != null)
                    {
                        field.Uffieldset.Uffields.Remove(field);

                        NHibernateProvider.GetCurrentSession().Delete(field);
                    }
                }

                foreach (var id in originalFieldSets)
                {
                    var fieldset = FieldSetHelper.Get(id);

                    if (fieldset != null)
                    {
                        fieldset.Ufpage.Uffieldsets.Remove(fieldset);

                        NHibernateProvider.GetCurrentSession().Delete(fieldset);
                    }
                }

                foreach (var id in originalPages)
                {
                    var page = PageHelper.Get(id);

                    if (page != null)
                    {
                        page.Ufform.Ufpages.Remove(page);

                        NHibernateProvider.GetCurrentSession().Delete(page);
                    }
                }

                // Drops the cache entry keyed by the form's Id text; a newly created form never
                // reaches this line.
                CacheService.ClearCacheItem(form.Id.ToString());
            }

            // Returns the incoming item as it was given, not the saved entities.
            return item;
        }

        public override T RetrieveItem<T>(ItemIdentifier itemId)
        {
            var entityForm = FormHelper.Get(itemId.Id);

            // No stored form yields default(T), which is null for a reference type.
            if (entityForm == null)
                return default(T);

            // Only the properties listed below are copied; Entries, Views, FieldIndicationType and
            // the data source are not set on the returned Form.
            var form = new Form();
            form.ItemId = itemId;
            form.Id = entityForm.Id;
            form.Name = entityForm.Name;
            form.Created = entityForm.Created;
            form.Indicator = entityForm.Indicator;
            form.ShowValidationSummary = entityForm.ShowValidationSummary;
            form.HideFieldValidation = entityForm.HideFieldValidation;
            form.RequiredErrorMessage = entityForm.RequiredErrorMessage;
            form.InvalidErrorMessage = entityForm.InvalidErrorMessage;
            form.MessageOnSubmit = entityForm.MessageOnSubmit;
            form.GoToPageOnSubmit = entityForm.GotoPageOnSubmit;
            form.ManualApproval = entityForm.ManualApproval;
            form.Archived = entityForm.Archived;
            form.StoreRecordsLocally = entityForm.StoreRecordsLocally;
            form.DisableDefaultStylesheet = entityForm.DisableDefaultStylesheet;

            // Rebuilds the tree in the order in which FormHelper returns rows; each child stores
            // the Id of its parent rather than a reference to it.
            foreach (var entityPage in FormHelper.GetPages(entityForm.Id))
            {
                var page = new Page();
                page.Caption = entityPage.Caption;
                page.Form = entityForm.Id;
                page.Id = entityPage.Id;
                page.SortOrder = entityPage.SortOrder;
                foreach (var entityFieldSet in FormHelper.GetFieldSets(entityPage.Id))
                {
                    var fieldSet = new FieldSet();
                    fieldSet.Id = entityFieldSet.Id;
                    fieldSet.Caption = entityFieldSet.Caption;
                    fieldSet.Page = entityPage.Id;
                    fieldSet.SortOrder = entityFieldSet.SortOrder;

                    foreach (var entityField in FormHelper.GetFields(entityFieldSet.Id))
                    {
                        var field = new ItemProviders.Entities.Field();
                        field.Id = entityField.Id;
                        field.Caption = entityField.Caption;
                        field.DataSourceFieldKey = entityField.DataSourceField;
                        field.FieldSet = entityFieldSet.Id;
                        field.FieldTypeId = entityField.Fieldtype;
                        field.Form = entityForm.Id;
                        field.InvalidErrorMessage = entityField.InvalidErrorMessage;
                        field.Mandatory = entityField.Mandatory;
                        field.RegEx = entityField.RegEx;
                        field.RequiredErrorMessage = entityField.RequiredErrorMessage;
                        field.SortOrder = entityField.SortOrder;
                        field.ToolTip = entityField.ToolTip;
                        // A stored null provider leaves PreValueSourceId at its Field default.
                        if (entityField.PreValueProvider.HasValue)
                            field.PreValueSourceId = entityField.PreValueProvider.Value;

                        foreach (var entityPreValue in FormHelper.GetPrevalues(entityField.Id))
                        {
                            var preValue = new PreValue();
                            preValue.Id = entityPreValue.Id;

                            // A null stored sort order likewise leaves the PreValue default in
                            // place.
                            if (entityPreValue.SortOrder.HasValue)
                                preValue.SortOrder = entityPreValue.SortOrder.Value;

                            preValue.Value = entityPreValue.Value;
                            preValue.Field = entityField.Id;

                            field.PreValues.Add(preValue);
                        }

                        fieldSet.Fields.Add(field);
                    }

                    page.FieldSets.Add(fieldSet);
                }

                form.Pages.Add(page);
            }

            // The as cast yields null if the Form cannot be converted to T.
            return form as T;

        }
    }
}
