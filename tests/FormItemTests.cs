/*
 * xUnit tests that store a sample form through the FormItem persister in a fresh SQLite file, read
 * it back and compare both trees as text. They also check that an update leaves exactly the
 * incoming tree and clears the form's cache entry, and that an unknown id gives null. Each test
 * first points the provider at a new database. Each persist or retrieve is followed by a Commit,
 * because the provider keeps a single static session, which is also why parallel runs are
 * disabled. ProviderTests reuses the helpers here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Contour.Addons.CourierSupport.EntityClasses;
using Contour.Addons.CourierSupport.Helpers;
using Contour.Addons.CourierSupport.ItemProviders.Entities;
using Contour.Addons.CourierSupport.Persisters;
using Umbraco.Courier.Core;
using Umbraco.Courier.Persistence.V4.NHibernate;
using Umbraco.Forms.Core.Services;
using Xunit;

// The host's persistence provider holds one static unit of work.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class FormItemTests
    {
        internal static void UseNewDatabase()
        {
            // A random file name gives each test an empty database. Its tables are created on
            // first use, and a new session factory is cached for the new connection string.
            NHibernateProvider.ConnectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        }

        /// <summary>
        /// Builds 2 pages, each with one field set of 2 fields, each field with 2 values: 2 pages,
        /// 2 sets, 4 fields and 8 values, all with fresh Guids.
        /// </summary>
        internal static Form SampleForm()
        {
            var form = new Form { Id = Guid.NewGuid(), Name = "Contact", Created = new DateTime(2026, 1, 2, 3, 4, 5), Indicator = "*", MessageOnSubmit = "Thanks", GoToPageOnSubmit = 7, ManualApproval = true, StoreRecordsLocally = true };
            for (var p = 0; p < 2; p++)
            {
                var page = new Page { Id = Guid.NewGuid(), Caption = "Page " + p, SortOrder = p, Form = form.Id };
                var fieldSet = new FieldSet { Id = Guid.NewGuid(), Caption = "Set " + p, SortOrder = 1, Page = page.Id };
                for (var f = 0; f < 2; f++)
                {
                    // Field 0 is mandatory with a null key, and field 1 has the key "key" plus the
                    // page number, so both kinds of key are stored.
                    var field = new Field { Id = Guid.NewGuid(), Caption = "Field " + p + f, SortOrder = f, FieldTypeId = Guid.NewGuid(), FieldSet = fieldSet.Id, Form = form.Id, Mandatory = f == 0, RegEx = "^.+$", ToolTip = "tip", DataSourceFieldKey = f == 0 ? null : "key" + p };
                    field.PreValues.Add(new PreValue { Id = Guid.NewGuid(), Value = "yes", SortOrder = 0, Field = field.Id });
                    field.PreValues.Add(new PreValue { Id = Guid.NewGuid(), Value = "no", SortOrder = 1, Field = field.Id });
                    fieldSet.Fields.Add(field);
                }
                page.FieldSets.Add(fieldSet);
                form.Pages.Add(page);
            }
            return form;
        }

        /// <summary>
        /// The form tree as text, children in sort order, so two trees compare as strings.
        /// </summary>
        internal static string Describe(Form form)
        {
            // Sorting every level by SortOrder makes the text independent of the order in which
            // stored children come back. Each part's values are joined with "|" and indented by
            // depth.
            return string.Join("\n", new[] { string.Join("|", form.Id, form.Name, form.Created, form.Indicator, form.MessageOnSubmit, form.GoToPageOnSubmit, form.ManualApproval, form.StoreRecordsLocally) }
                .Concat(form.Pages.OrderBy(p => p.SortOrder).SelectMany(p => new[] { string.Join("|", " page", p.Id, p.Caption, p.Form) }
                .Concat(p.FieldSets.OrderBy(s => s.SortOrder).SelectMany(s => new[] { string.Join("|", "  set", s.Id, s.Caption, s.Page) }
                .Concat(s.Fields.OrderBy(f => f.SortOrder).SelectMany(f => new[] { string.Join("|", "   field", f.Id, f.Caption, f.FieldTypeId, f.FieldSet, f.Form, f.Mandatory, f.RegEx, f.ToolTip, f.DataSourceFieldKey) }
                .Concat(f.PreValues.OrderBy(v => v.SortOrder).Select(v => string.Join("|", "    value", v.Id, v.Value, v.SortOrder, v.Field))))))))));
        }

        internal static Form Retrieve(Guid id)
        {
            // The persister is called directly, with the form Guid as the id text. Commit closes
            // the unit of work, so the next call opens a new session.
            var form = new FormItem().RetrieveItem<Form>(new ItemIdentifier(id.ToString(), Guid.Empty));
            NHibernateProvider.Commit();
            return form;
        }

        [Fact]
        public void NewFormIsStoredAndRetrievedWithItsWholeTree()
        {
            UseNewDatabase();
            var form = SampleForm();

            new FormItem().PersistItem(form);
            NHibernateProvider.Commit();

            Assert.Equal(Describe(form), Describe(Retrieve(form.Id)));

            // Each stored part, loaded in two units of work, is one element of a hashed set.
            var field = form.Pages[0].FieldSets[0].Fields[0];
            // The two calls load the same parts in two separate sessions, so each pair is two
            // instances. Assert.Single passes only if the entity classes compare equal and hash
            // alike across sessions.
            object[] Load()
            {
                var parts = new object[] { FormHelper.Get(form.Id), PageHelper.Get(form.Pages[0].Id), FieldSetHelper.Get(field.FieldSet), FieldHelper.Get(field.Id), PreValueHelper.Get((Guid)field.PreValues[0].Id) };
                NHibernateProvider.Commit();
                return parts;
            }
            var first = Load();
            var second = Load();
            for (var i = 0; i < first.Length; i++)
                Assert.Single(new HashSet<object> { first[i], second[i] });
        }

        [Fact]
        public void ExistingFormIsUpdatedToExactlyTheIncomingTree()
        {
            UseNewDatabase();
            var original = SampleForm();
            new FormItem().PersistItem(original);
            NHibernateProvider.Commit();
            // A cache entry is seeded under the form's Guid text, so the update's removal of it
            // can be checked.
            CacheService.Items[original.Id.ToString()] = "cached form";

            var form = Retrieve(original.Id);
            form.Name = "Contact us";
            var kept = form.Pages[0].FieldSets[0];
            var dropped = form.Pages[1];
            // A field of the dropped page moves into the kept page's field set.
            var moved = dropped.FieldSets[0].Fields[1];
            moved.SortOrder = 5;
            moved.FieldSet = kept.Id;
            kept.Fields.Add(moved);
            form.Pages.Remove(dropped);
            var field = kept.Fields[0];
            // The replacement value has a new Id, so the count stays at 6 only if the old row is
            // deleted.
            field.PreValues[1] = new PreValue { Id = Guid.NewGuid(), Value = "maybe", SortOrder = 1, Field = field.Id };

            new FormItem().PersistItem(form);
            NHibernateProvider.Commit();

            Assert.Equal(Describe(form), Describe(Retrieve(form.Id)));
            // Counting whole tables is valid because this database holds only this form.
            var session = NHibernateProvider.GetCurrentSession();
            Assert.Equal(1, session.QueryOver<Ufpage>().RowCount());
            Assert.Equal(1, session.QueryOver<Uffieldset>().RowCount());
            Assert.Equal(3, session.QueryOver<Uffield>().RowCount());
            Assert.Equal(6, session.QueryOver<Ufprevalue>().RowCount());
            NHibernateProvider.Commit();
            Assert.False(CacheService.Items.ContainsKey(form.Id.ToString()));
        }

        [Fact]
        public void UnknownFormIdGivesNoItem()
        {
            UseNewDatabase();

            // The Guid was never stored, so no form is found. Retrieve still commits.
            Assert.Null(Retrieve(Guid.NewGuid()));
        }
    }
}
